/*
 * Stores a main-player-only flag and six string fields for a script event. The strings pass
 * through an AnimationEventStruct unchanged, and the flag is stored as "True" or "False" text.
 */
using System;

public class ScriptTriggerDetail : AnimationEventStructDetail
{
    public bool MainPlayerOnly = false;
    public string Desc = "";
    public string Method = "";
    public string Arg3 = "";
    public string Arg4 = "";
    public string Arg5 = "";
    public string Arg6 = "";

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.MainPlayerOnly = Convert.ToBoolean(eventStruct["MainPlayerOnly"]);
        // The strings are assigned exactly as the indexer returns them, with no conversion, so a
        // null there replaces the empty-string defaults with null.
        this.Desc = eventStruct["Desc"];
        this.Method = eventStruct["Method"];
        this.Arg3 = eventStruct["Arg3"];
        this.Arg4 = eventStruct["Arg4"];
        this.Arg5 = eventStruct["Arg5"];
        this.Arg6 = eventStruct["Arg6"];
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        // Only the flag needs ToString; the string fields are stored as they are.
        eventStruct["MainPlayerOnly"] = this.MainPlayerOnly.ToString();
        eventStruct["Desc"] = this.Desc;
        eventStruct["Method"] = this.Method;
        eventStruct["Arg3"] = this.Arg3;
        eventStruct["Arg4"] = this.Arg4;
        eventStruct["Arg5"] = this.Arg5;
        eventStruct["Arg6"] = this.Arg6;
    }
}
