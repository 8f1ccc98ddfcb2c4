/*
 * Tweens a Color for a cutscene item, easing each channel from m_FromValue to m_ToValue at
 * progress t with m_EaseType. When a current value is supplied, the per-channel flags decide which
 * channels the tween writes, and unflagged channels keep that value.
 */
using UnityEngine;
using Flux;

[CinemaDirector.CutsceneItem("Flux Tween", "ColorTween", CinemaDirector.CutsceneItemGenre.ActorItem)]
public class ColorTweenAction : VariableTweenActionBase<Color> 
{
    [SerializeField]
    protected bool m_ChannelFlag_R = true;
    public bool ChannelFlag_R { get { return m_ChannelFlag_R; } set { m_ChannelFlag_R = value; } }

    [SerializeField]
    protected bool m_ChannelFlag_G = true;
    public bool ChannelFlag_G { get { return m_ChannelFlag_G; } set { m_ChannelFlag_G = value; } }

    [SerializeField]
    protected bool m_ChannelFlag_B = true;
    public bool ChannelFlag_B { get { return m_ChannelFlag_B; } set { m_ChannelFlag_B = value; } }

    [SerializeField]
    protected bool m_ChannelFlag_A = true;
    public bool ChannelFlag_A { get { return m_ChannelFlag_A; } set { m_ChannelFlag_A = value; } }

    /// <summary>
    /// Without a current value every channel is tweened regardless of the flags, so the flags only
    /// take effect when curVal is non-null.
    /// </summary>
    protected override object GetValueAt(float t, object curVal)
    {
        Color newVal = Color.clear;
        if (curVal != null)
        {
            // Starting from the current color keeps unflagged channels untouched: with only R
            // flagged and curVal (0.2, 0.4, 0.6, 1), G, B and A stay 0.4, 0.6 and 1.
            newVal = (Color)(curVal);
            
            if( m_ChannelFlag_A)
                newVal.a = FEasing.Tween(m_FromValue.a, m_ToValue.a, t, m_EaseType);
            
            if ( m_ChannelFlag_R)
                newVal.r = FEasing.Tween(m_FromValue.r, m_ToValue.r, t, m_EaseType);

            if( m_ChannelFlag_G)
                newVal.g = FEasing.Tween(m_FromValue.g, m_ToValue.g, t, m_EaseType);
            
            if (m_ChannelFlag_B)
                newVal.b = FEasing.Tween(m_FromValue.b, m_ToValue.b, t, m_EaseType);
        }
        else
        {
            newVal.a = FEasing.Tween(m_FromValue.a, m_ToValue.a, t, m_EaseType);
            newVal.r = FEasing.Tween(m_FromValue.r, m_ToValue.r, t, m_EaseType);
            newVal.g = FEasing.Tween(m_FromValue.g, m_ToValue.g, t, m_EaseType);
            newVal.b = FEasing.Tween(m_FromValue.b, m_ToValue.b, t, m_EaseType);
        }

        return newVal;
    }
}
