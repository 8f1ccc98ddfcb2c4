/*
 * A UI button that drops repeated left clicks made within a cooldown. A click reaches the normal
 * onClick only once the cooldown has passed; any earlier click fires onColdClick instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;

public class ColdButton : Button
{

    private float lastClickTime = 0f;

    /// <summary>
    /// (0.1~0.3秒)冷却时间,默认为0.15
    /// </summary>
    private float m_clickColdTime = 0.15f;
    public float clickColdTime { get { return m_clickColdTime; } set { m_clickColdTime = value; } }

    [FormerlySerializedAs("onColdClick")]
    [SerializeField]
    private ButtonClickedEvent m_OnColdClick = new ButtonClickedEvent();
    public ButtonClickedEvent onColdClick { get { return m_OnColdClick; } set { m_OnColdClick = value; } }


    public override void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button != PointerEventData.InputButton.Left)
            return;



        // A click passes only if more than the cooldown plus 0.01 s has passed. With 0.15, a click
        // exactly 0.15 s later still goes to onColdClick. Real time is not affected by
        // Time.timeScale.
        if (Time.realtimeSinceStartup - lastClickTime - m_clickColdTime > 0.01f)
        {
            lastClickTime = Time.realtimeSinceStartup;
            base.OnPointerClick(eventData);
        }
        else
        {
            m_OnColdClick.Invoke();
        }
    }

}
