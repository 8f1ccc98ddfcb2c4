/*
 * Holds hit-effect event settings: lists of effect resources and hurt animations, pause, scale and
 * duration values, hit-back and shake flags, and two runtime counters. Lists travel as '|'-joined
 * strings and the other values as their ToString text. Each value is read back with the matching
 * Convert call after the base class has processed its own keys.
 */
using System;
using System.Collections.Generic;

public class HitEffectTriggerDetail : AnimationEventStructDetail
{
    /// <summary>
    /// 特效资源路径 数组
    /// </summary>
    public List<string> EffectPrefabArray = new List<string>();

    /// <summary>
    /// 特效 播放 方式
    /// </summary>
    public bool HitScaleFrame = false;

    /// <summary>
    /// Hit 时, 暂停 播放 动作
    /// </summary>
    public bool HitPauseAnim = false;

    /// <summary>
    /// 缩放 比例
    /// </summary>
    public float ScaleValue = 1f;

    /// <summary>
    /// 缩放 持续 时间
    /// </summary>
    public float DuraTime = 0f;

    /// <summary>
    /// HitBack 表现
    /// </summary>
    public bool HitBack = false;

    /// <summary>
    /// 受击者播放 Anim 表现
    /// </summary>
    public List<String> HurtAnimArray = new List<string>();

    /// <summary>
    /// Hit 时,Shake 表现
    /// </summary>
    public bool HitShake = false;

    /// <summary>
    /// These counters are not part of the stored parameters, and neither conversion method touches
    /// them.
    /// </summary>
    public int RunningHitIndex = -1;
    public int RunningHitCount = 0;

    public override void FromEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.FromEventStructParameter(eventStruct);

        // Clearing the list before AddRange makes a load replace the prior contents; a null or
        // empty value leaves the list empty.
        this.EffectPrefabArray.Clear();
        string value = eventStruct["EffectPrefabArray"];
        if (false == string.IsNullOrEmpty(value))
        {
            this.EffectPrefabArray.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.HitScaleFrame = Convert.ToBoolean(eventStruct["HitScaleFrame"]);

        this.HitPauseAnim = Convert.ToBoolean(eventStruct["HitPauseAnim"]);

        // A null ScaleValue converts to 0, not the default of 1, and a null DuraTime likewise
        // converts to 0.
        this.ScaleValue = Convert.ToSingle(eventStruct["ScaleValue"]);

        this.DuraTime = Convert.ToSingle(eventStruct["DuraTime"]);

        this.HitBack = Convert.ToBoolean(eventStruct["HitBack"]);

        this.HurtAnimArray.Clear();
        value = eventStruct["HurtAnimArray"];
        if (false == string.IsNullOrEmpty(value))
        {
            this.HurtAnimArray.AddRange(value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        this.HitShake = Convert.ToBoolean(eventStruct["HitShake"]);
    }

    public override void ToEventStructParameter(AnimationEventStruct eventStruct)
    {
        base.ToEventStructParameter(eventStruct);

        // Entries are joined with '|', so an entry that itself contains '|' reads back as several
        // entries.
        eventStruct["EffectPrefabArray"] = string.Join("|", this.EffectPrefabArray.ToArray());
        eventStruct["HitScaleFrame"] = this.HitScaleFrame.ToString();
        eventStruct["HitPauseAnim"] = this.HitPauseAnim.ToString();
        eventStruct["ScaleValue"] = this.ScaleValue.ToString();
        eventStruct["DuraTime"] = this.DuraTime.ToString();
        eventStruct["HitBack"] = this.HitBack.ToString();
        eventStruct["HurtAnimArray"] = string.Join("|", this.HurtAnimArray.ToArray());
        eventStruct["HitShake"] = this.HitShake.ToString();
    }
}
