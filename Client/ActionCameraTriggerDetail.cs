/*
 * Holds the parameters of an action-camera animation event and converts them to and from the
 * string-keyed parameters of an AnimationEventStruct, letting the base class handle its own keys
 * first.
 */
using System;

public class ActionCameraTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 仅有主角触发
    /// </summary>
    public bool MainPlayerOnly = false;
    /// <summary>
    /// 不设置则记录当前相机状态结束播放
    /// </summary>
    public int EndFrame = -1;
    /// <summary>
    /// 镜头结束后等冻屏结束
    /// </summary>
    public bool EndFreezing = false;

    /// <summary>
    /// A null value reads as false or 0, so EndFrame then becomes 0 rather than its -1 default;
    /// text that Convert cannot parse throws FormatException.
    /// </summary>
    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.MainPlayerOnly = Convert.ToBoolean(eventStruct["MainPlayerOnly"]);
        this.EndFrame = Convert.ToInt32(eventStruct["EndFrame"]);
        this.EndFreezing = Convert.ToBoolean(eventStruct["EndFreezing"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        // bool.ToString writes "True" or "False", which Convert.ToBoolean accepts on reload.
        eventStruct["MainPlayerOnly"] = this.MainPlayerOnly.ToString();
        eventStruct["EndFrame"] = this.EndFrame.ToString();
        eventStruct["EndFreezing"] = this.EndFreezing.ToString();
    }
}
