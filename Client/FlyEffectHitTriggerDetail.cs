/*
 * Holds the settings of a flying-effect hit event: four lists of effect resources or hurt
 * animations, an affect count, two flags and two running counters. FromEventStructParameter
 * rebuilds each list by splitting a '|'-joined string and parses the scalar values with Convert.
 * ToEventStructParameter joins the lists back with '|' and writes the scalars with ToString. The
 * two methods therefore invert each other for list entries that are non-empty and contain no '|'.
 */
using System;
using System.Collections.Generic;

public class FlyEffectHitTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 特效资源路径
    /// </summary>
    public List<string> EffectPrefabArray = new List<string>();

    /// <summary>
    /// 受击者播放 Anim 表现
    /// </summary>
    public List<String> HurtAnimArray = new List<string>();

    /// <summary>
    /// 受击角色 的 受击表现资源
    /// </summary>
    public List<String> TargetHurtEffectList = new List<string>();

    /// <summary>
    /// 受击角色 的 无击中表现资源
    /// </summary>
    public List<String> TargetHitNullEffectList = new List<string>();

    /// <summary>
    /// 作用 次数
    /// </summary>
    public int AffectCount = 0;

    /// <summary>
    /// Neither conversion method reads or writes these two counters, so a reload leaves them
    /// untouched and they are never stored in the event parameters.
    /// </summary>
    public int RunningHitIndex = -1;
    public int RunningHitCount = 0;

    /// <summary>
    /// HitBack 表现
    /// </summary>
    public bool HitBack = false;

    /// <summary>
    /// Hit 时,Shake 表现
    /// </summary>
    public bool HitShake = false;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        // Each list is cleared before it is refilled, so repeated loads replace the contents
        // rather than append; an empty or null string leaves the list empty.
        this.EffectPrefabArray.Clear();
        string value = eventStruct["EffectPrefabArray"];
        if (false == string.IsNullOrEmpty(value))
        {
            // RemoveEmptyEntries drops blank segments, so "a||b|" yields exactly two entries, a
            // and b.
            this.EffectPrefabArray.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.HurtAnimArray.Clear();
        value = eventStruct["HurtAnimArray"];
        if (false == string.IsNullOrEmpty(value))
        {
            this.HurtAnimArray.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.TargetHurtEffectList.Clear();
        value = eventStruct["TargetHurtEffectList"];
        if (false == string.IsNullOrEmpty(value))
        {
            this.TargetHurtEffectList.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.TargetHitNullEffectList.Clear();
        value = eventStruct["TargetHitNullEffectList"];
        if (false == string.IsNullOrEmpty(value))
        {
            this.TargetHitNullEffectList.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.AffectCount = Convert.ToInt32(eventStruct["AffectCount"]);

        this.HitBack = Convert.ToBoolean(eventStruct["HitBack"]);

        this.HitShake = Convert.ToBoolean(eventStruct["HitShake"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        // An empty list joins to an empty string, which reads back as an empty list.
        eventStruct["EffectPrefabArray"] = string.Join("|", this.EffectPrefabArray.ToArray());
        eventStruct["HurtAnimArray"] = string.Join("|", this.HurtAnimArray.ToArray());
        eventStruct["TargetHurtEffectList"] = string.Join("|", this.TargetHurtEffectList.ToArray());
        eventStruct["TargetHitNullEffectList"] = string.Join("|", this.TargetHitNullEffectList.ToArray());
        eventStruct["AffectCount"] = this.AffectCount.ToString();
        eventStruct["HitBack"] = this.HitBack.ToString();
        eventStruct["HitShake"] = this.HitShake.ToString();
    }
}
