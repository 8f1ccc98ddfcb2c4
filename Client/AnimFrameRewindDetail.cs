/*
 * Carries the target frame and play count of a frame-rewind event and copies both to and from an
 * AnimationEventStruct's string parameters, after the base class's keys.
 */
using System;

public class AnimFrameRewindDetail : AnimationEventStructDetail
{
    /// <summary>
    /// to frame
    /// </summary>
    public int RewindFrame = 0;
    /// <summary>
    /// 播放次数
    /// </summary>
    public int Count = 1;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.RewindFrame = Convert.ToInt32(eventStruct["RewindFrame"]);
        // A null Count value converts to 0, not the field's default of 1.
        this.Count = Convert.ToInt32(eventStruct["Count"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["RewindFrame"] = this.RewindFrame.ToString();
        eventStruct["Count"] = this.Count.ToString();
    }
}
