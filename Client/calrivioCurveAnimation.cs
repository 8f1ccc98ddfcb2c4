/*
 * Animates component properties along AnimationCurves every frame. OnEnable and Update both call
 * Sample, which turns the time since one shared start time into a curve position for each item and
 * hands the interpolated Vector4 to Apply, which writes it to the property the item's target type
 * picks. SetCurveItemValue adds or updates an item and restarts the shared clock, so all items
 * start over together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 曲线动画
/// Drives component values along AnimationCurves: each item moves its target from m_FromValue to
/// m_ToValue by m_AnimCurve over m_LoopTime seconds. m_Option: 0 plays once, 1 loops, 2 ping-pongs.
/// Scalar targets (fill amount, alpha) use the x component.
/// </summary>
public class calrivioCurveAnimation : MonoBehaviour
{
    /// <summary>
    /// Picks the property Apply writes. Transform and size targets take the Vector4 through Unity's
    /// implicit conversions, which drop w (and z for size). Colours map x, y, z and w to r, g, b
    /// and a.
    /// </summary>
    public enum CurveTargetType
    {
        TransformPosition,
        TransformRotation,
        TransformLocalScale,
        RectTransform_SizeDelta,
        SpriteRenderer_Color,
        UGUI_Graphic_Color,
        UGUI_Image_FillAmount,
        CanvasGroup_Alpha,
    }

    [Serializable]
    public class CurveItem
    {
        public CurveTargetType m_TargetType;
        public Component m_TargetObject;
        public Vector4 m_FromValue;
        public Vector4 m_ToValue;
        /// <summary>
        /// With the default linear curve the factor equals t, so the motion is even.
        /// </summary>
        public AnimationCurve m_AnimCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        /// <summary>
        /// A zero or negative value skips the time math: t stays 1 and the target sits at
        /// m_ToValue.
        /// </summary>
        public float m_LoopTime = 1f;
        public int m_Option = 1;
    }

    public List<CurveItem> m_CurveItems = new List<CurveItem>();

    private float m_StartTime;

    void OnEnable()
    {
        // Resetting here makes a re-enabled object start from the beginning, and sampling now
        // shows the start value before the first Update.
        m_StartTime = Time.time;
        Sample();
    }

    void Update()
    {
        Sample();
    }

    /// <summary>
    /// Sets new end values on the item animating target's value of that type (a new item when
    /// there is none) and starts the animation over.
    /// </summary>
    public void SetCurveItemValue(Component target, CurveTargetType targetType, Vector4 fromValue, Vector4 toValue)
    {
        // Matches on both target and type, so one component can have a separate item per property.
        CurveItem item = m_CurveItems.Find(x => x.m_TargetObject == target && x.m_TargetType == targetType);
        if (null == item)
        {
            item = new CurveItem();
            item.m_TargetObject = target;
            item.m_TargetType = targetType;
            m_CurveItems.Add(item);
        }
        item.m_FromValue = fromValue;
        item.m_ToValue = toValue;
        // The clock is shared, so this restarts every item, not just the one changed.
        m_StartTime = Time.time;
        Sample();
    }

    private void Sample()
    {
        // Time.time is scaled game time, so a timeScale of 0 also freezes the animation.
        float elapsed = Time.time - m_StartTime;
        for (int i = 0; i < m_CurveItems.Count; ++i)
        {
            CurveItem item = m_CurveItems[i];
            // Component's == is Unity's overload, so a destroyed target is skipped too.
            if (null == item || null == item.m_TargetObject)
            {
                continue;
            }
            float t = 1f;
            if (item.m_LoopTime > 0f)
            {
                t = elapsed / item.m_LoopTime;
                if (item.m_Option == 1)
                {
                    // Looping keeps only the fraction: elapsed 2.5 s over an m_LoopTime of 1 gives
                    // t 2.5, then 0.5.
                    t = t - Mathf.Floor(t);
                }
                else if (item.m_Option == 2)
                {
                    // Takes t modulo 2, then folds it back: t 1.5 stays 1.5 and becomes 0.5; t 2.5
                    // becomes 0.5 and stays 0.5.
                    t = t - 2f * Mathf.Floor(t / 2f);
                    t = t > 1f ? 2f - t : t;
                }
                else
                {
                    // Option 0, or any value other than 1 and 2, plays once and holds the end
                    // value.
                    t = Mathf.Clamp01(t);
                }
            }
            float factor = null != item.m_AnimCurve ? item.m_AnimCurve.Evaluate(t) : t;
            // The factor is not clamped, so a curve that rises above 1 overshoots: going from 0 to
            // 10 with a factor of 1.2 gives 12.
            Apply(item, item.m_FromValue + (item.m_ToValue - item.m_FromValue) * factor);
        }
    }

    private static void Apply(CurveItem item, Vector4 value)
    {
        Component target = item.m_TargetObject;
        switch (item.m_TargetType)
        {
            case CurveTargetType.TransformPosition:
                target.transform.localPosition = value;
                break;
            case CurveTargetType.TransformRotation:
                target.transform.localEulerAngles = value;
                break;
            case CurveTargetType.TransformLocalScale:
                target.transform.localScale = value;
                break;
            case CurveTargetType.RectTransform_SizeDelta:
                // Each typed case uses an as-cast, so a component of the wrong type is left alone
                // without an error.
                RectTransform rect = target as RectTransform;
                if (null != rect)
                {
                    rect.sizeDelta = value;
                }
                break;
            case CurveTargetType.SpriteRenderer_Color:
                SpriteRenderer spriteRenderer = target as SpriteRenderer;
                if (null != spriteRenderer)
                {
                    spriteRenderer.color = value;
                }
                break;
            case CurveTargetType.UGUI_Graphic_Color:
                Graphic graphic = target as Graphic;
                if (null != graphic)
                {
                    graphic.color = value;
                }
                break;
            case CurveTargetType.UGUI_Image_FillAmount:
                Image image = target as Image;
                if (null != image)
                {
                    image.fillAmount = value.x;
                }
                break;
            case CurveTargetType.CanvasGroup_Alpha:
                CanvasGroup group = target as CanvasGroup;
                if (null != group)
                {
                    group.alpha = value.x;
                }
                break;
        }
    }
}
