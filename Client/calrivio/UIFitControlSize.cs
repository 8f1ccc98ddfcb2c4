/*
 * Computes a size for another RectTransform from this object's rect and a list of extra rects,
 * then writes it to that target's sizeDelta. CalcFitSize takes the widest width and the summed
 * height, adds Padding, and passes each axis through Fit. Within this class only Start calls
 * CalcFitSize, so after the content changes size a caller has to invoke it again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace calrivio
{
    /// <summary>
    /// 根据内容调整控件大小
    /// Sizes AffectTarget to hold this rect and the addOtherSourceRects stacked under it: the widest
    /// source and the summed heights, plus Padding, never below the target's default size and
    /// clamped to the min/max (a max of 0 means no limit).
    /// </summary>
    public class UIFitControlSize : UIBehaviour
    {
        public RectTransform AffectTarget;
        public RectTransform[] addOtherSourceRects;
        public float EffectTargetDefaultWidth = 0f;
        public float EffectTargetDefaultHeight = 0f;
        public float m_maxWidth = 0f;
        public float m_maxHeight = 0f;
        public float m_minWidth = 0f;
        public float m_minHeight = 0f;
        public Vector2 Padding = Vector2.zero;

        public void CalcFitSize()
        {
            if (null == AffectTarget)
            {
                return;
            }
            RectTransform source = transform as RectTransform;
            float width = 0f;
            float height = 0f;
            if (null != source)
            {
                width = source.rect.width;
                height = source.rect.height;
            }
            if (null != addOtherSourceRects)
            {
                for (int i = 0; i < addOtherSourceRects.Length; ++i)
                {
                    RectTransform other = addOtherSourceRects[i];
                    // activeSelf ignores the parents, so a source under an inactive parent still
                    // counts toward the size.
                    if (null == other || !other.gameObject.activeSelf)
                    {
                        continue;
                    }
                    width = Mathf.Max(width, other.rect.width);
                    height += other.rect.height;
                }
            }
            width = Fit(width + Padding.x, EffectTargetDefaultWidth, m_minWidth, m_maxWidth);
            height = Fit(height + Padding.y, EffectTargetDefaultHeight, m_minHeight, m_maxHeight);
            // sizeDelta is the final size only when the target's anchors meet at one point; with
            // stretched anchors it is added to the anchored area.
            AffectTarget.sizeDelta = new Vector2(width, height);
        }

        private static float Fit(float value, float defaultValue, float min, float max)
        {
            // Example: value 80, default 120 and min 100 give 120. With max 0 that stands; with
            // max 110 it becomes 110, so a positive max beats both default and min.
            value = Mathf.Max(Mathf.Max(value, defaultValue), min);
            if (max > 0f)
            {
                value = Mathf.Min(value, max);
            }
            return value;
        }

        void Start()
        {
            CalcFitSize();
        }
    }
}
