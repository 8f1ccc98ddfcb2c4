/*
 * Carries one duration for a pause event and round-trips it as a culture-formatted float string in
 * an AnimationEventStruct.
 */
using System;

public class PauseSecondsDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 持续 时间
    /// </summary>
    public float DuraTime = 0;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        // A null value gives 0; non-numeric text throws FormatException.
        this.DuraTime = Convert.ToSingle(eventStruct["DuraTime"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["DuraTime"] = this.DuraTime.ToString();
    }
}
