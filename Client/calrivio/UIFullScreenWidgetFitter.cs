using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// 全屏控件适配
    /// When DoFit is set, scales the widget (keeping its aspect) until it covers the whole parent
    /// rect, so a background designed for one resolution leaves no border on wider or taller
    /// screens. The widget is centred on its parent.
    /// </summary>
    public class UIFullScreenWidgetFitter : MonoBehaviour
    {
        private bool m_DoFit = false;
        private Vector2 m_DesignSize = Vector2.zero;

        public bool DoFit
        {
            get { return m_DoFit; }
            set
            {
                m_DoFit = value;
                if (m_DoFit)
                {
                    Fit();
                }
            }
        }

        void OnRectTransformDimensionsChange()
        {
            if (m_DoFit)
            {
                Fit();
            }
        }

        private void Fit()
        {
            RectTransform rect = transform as RectTransform;
            RectTransform parent = null != rect ? rect.parent as RectTransform : null;
            if (null == parent)
            {
                return;
            }
            if (m_DesignSize.x <= 0 || m_DesignSize.y <= 0)
            {
                m_DesignSize = rect.rect.size;
                if (m_DesignSize.x <= 0 || m_DesignSize.y <= 0)
                {
                    return;
                }
            }
            Vector2 area = parent.rect.size;
            float scale = Mathf.Max(area.x / m_DesignSize.x, area.y / m_DesignSize.y);
            Vector2 size = m_DesignSize * scale;
            rect.anchorMin = new Vector2(0.5f, 0.5f);
            rect.anchorMax = new Vector2(0.5f, 0.5f);
            rect.anchoredPosition = Vector2.zero;
            rect.sizeDelta = size;
        }
    }
}
