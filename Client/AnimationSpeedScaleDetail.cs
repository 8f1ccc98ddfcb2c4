/*
 * Stores a speed scale value and a duration for an animation event and round-trips them as strings
 * through an AnimationEventStruct.
 */
using System;

public class AnimationSpeedScaleDetail : AnimationEventStructDetail
{
    public float ScaleValue = 0;

    public float DuraTime = 0;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        // Convert.ToSingle and float.ToString both use the current culture, so the decimal
        // separator that is written is the one expected on read.
        this.ScaleValue = Convert.ToSingle(eventStruct["ScaleValue"]);
        this.DuraTime = Convert.ToSingle(eventStruct["DuraTime"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["ScaleValue"] = this.ScaleValue.ToString();
        eventStruct["DuraTime"] = this.DuraTime.ToString();
    }
}
