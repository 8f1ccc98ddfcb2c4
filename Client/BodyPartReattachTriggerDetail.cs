/*
 * Describes a body-part reattach event by part id, target node type, a duration and an
 * end-of-animation reset flag. It maps these four values onto string keys of an
 * AnimationEventStruct after the base class has handled its own keys.
 */
using System;

public class BodyPartReattachTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 部位标识
    /// </summary>
    public int BodyPart = 0;

    /// <summary>
    /// 重绑定的 节点 类型
    /// </summary>
    public int ReattachNode = 0;
    /// <summary>
    /// 延时销毁时间
    /// </summary>
    public float DuraTime = -1f;
    /// <summary>
    /// 动作结束后 自动 重绑定
    /// </summary>
    public bool AnimEndReset = true;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.BodyPart = Convert.ToInt32(eventStruct["BodyPart"]);
        this.ReattachNode = Convert.ToInt32(eventStruct["ReattachNode"]);
        // A null DuraTime reads as 0, not the -1 default, and a value that is not numeric text
        // throws FormatException.
        this.DuraTime = Convert.ToSingle(eventStruct["DuraTime"]);
        this.AnimEndReset = Convert.ToBoolean(eventStruct["AnimEndReset"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["BodyPart"] = this.BodyPart.ToString();
        eventStruct["ReattachNode"] = this.ReattachNode.ToString();
        eventStruct["DuraTime"] = this.DuraTime.ToString();
        eventStruct["AnimEndReset"] = this.AnimEndReset.ToString();
    }
}
