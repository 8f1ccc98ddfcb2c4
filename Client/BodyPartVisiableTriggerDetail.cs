/*
 * Describes showing or hiding a body part by id, with a duration and a flag for restoring it when
 * the animation ends. It copies these values to and from an AnimationEventStruct's string
 * parameters.
 */
using System;

public class BodyPartVisiableTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 受击部位标识
    /// </summary>
    public int BodyPart = 0;
    /// <summary>
    /// 隐藏状态
    /// </summary>
    public bool Hiden = true;
    /// <summary>
    /// 延时销毁时间
    /// </summary>
    public float DuraTime = -1f;
    /// <summary>
    /// 动作结束后 自动显示
    /// </summary>
    public bool AnimEndShow = true;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.BodyPart = Convert.ToInt32(eventStruct["BodyPart"]);
        // Convert.ToBoolean accepts "True" or "False" in any letter case, as written by
        // bool.ToString below; null gives false, which replaces Hiden's true default.
        this.Hiden = Convert.ToBoolean(eventStruct["Hiden"]);
        this.DuraTime = Convert.ToSingle(eventStruct["DuraTime"]);
        this.AnimEndShow = Convert.ToBoolean(eventStruct["AnimEndShow"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["BodyPart"] = this.BodyPart.ToString();
        eventStruct["Hiden"] = this.Hiden.ToString();
        eventStruct["DuraTime"] = this.DuraTime.ToString();
        eventStruct["AnimEndShow"] = this.AnimEndShow.ToString();
    }
}
