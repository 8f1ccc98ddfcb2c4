/*
 * Holds the parameters of a global effect event: a '|'-separated list of effect resources, an
 * end-of-animation notify flag, a hold time, and two flags that choose the caster and the target.
 * It converts these to and from an AnimationEventStruct's string parameters.
 */
using System;
using System.Collections.Generic;

public class GlobalEffectTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 特效资源路径
    /// </summary>
    public List<string> EffectPrefabArray = new List<string>();
    /// <summary>
    /// 通知动作结束
    /// </summary>
    public bool AnimEndNotify = false;
    /// <summary>
    /// 持续时间
    /// </summary>
    public float HoldTime = -1;
    /// <summary>
    /// 施法者 是 自己 (否则随机自身与共鸣者之一)
    /// </summary>
    public bool CasterIsMainPlayer = true;
    /// <summary>
    /// 目标者 是 自己 (否则是共鸣者)
    /// </summary>
    public bool TargetIsMainPlayer = false;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        this.EffectPrefabArray.Clear();
        string value = eventStruct["EffectPrefabArray"];
        if (false == string.IsNullOrEmpty(value))
        {
            // Because Split uses RemoveEmptyEntries, "x||y" gives two entries; the list is cleared
            // first, so a second load does not append to it.
            this.EffectPrefabArray.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.AnimEndNotify = Convert.ToBoolean(eventStruct["AnimEndNotify"]);
        // A null HoldTime converts to 0 rather than the -1 default, and null flags become false,
        // which also overrides CasterIsMainPlayer's true default.
        this.HoldTime = Convert.ToSingle(eventStruct["HoldTime"]);
        this.CasterIsMainPlayer = Convert.ToBoolean(eventStruct["CasterIsMainPlayer"]);
        this.TargetIsMainPlayer = Convert.ToBoolean(eventStruct["TargetIsMainPlayer"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        eventStruct["EffectPrefabArray"] = string.Join("|", this.EffectPrefabArray.ToArray());
        eventStruct["AnimEndNotify"] = this.AnimEndNotify.ToString();
        eventStruct["HoldTime"] = this.HoldTime.ToString();
        eventStruct["CasterIsMainPlayer"] = this.CasterIsMainPlayer.ToString();
        eventStruct["TargetIsMainPlayer"] = this.TargetIsMainPlayer.ToString();
    }
}
