/*
 * Supplies Vector4 interpolation for the reflection-driven variable tween, easing x, y, z and w
 * independently. A channel whose flag is cleared keeps the member's current component when that
 * value can be read. When the member has no getter, all four channels are written.
 */
using CinemaDirector;
using UnityEngine;
using Flux;

[CutsceneItem("Flux Tween", "Vector4Tween", CutsceneItemGenre.ActorItem)]
public class Vector4TweenAction : VariableTweenActionBase<Vector4>
{
        [SerializeField]
        protected bool m_ChannelFlag_X = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Y = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Z = true;
        
        /// <summary>
        /// The W flag works like the other three, letting the fourth component stay fixed while x,
        /// y and z animate.
        /// </summary>
        [SerializeField]
        protected bool m_ChannelFlag_W = true;

        public bool ChannelFlag_X
        {
                get { return this.m_ChannelFlag_X; }
                set { this.m_ChannelFlag_X = value; }
        }
        
        public bool ChannelFlag_Y
        {
                get { return this.m_ChannelFlag_Y; }
                set { this.m_ChannelFlag_Y = value; }
        }
        
        public bool ChannelFlag_Z
        {
                get { return this.m_ChannelFlag_Z; }
                set { this.m_ChannelFlag_Z = value; }
        }
        
        public bool ChannelFlag_W
        {
                get { return this.m_ChannelFlag_W; }
                set { this.m_ChannelFlag_W = value; }
        }

        protected override object GetValueAt(float t, object curVal)
        {
                Vector4 retValue = new Vector4();
                
                // A readable current value is the starting point, so disabled channels pass
                // through unchanged.
                if (curVal != null)
                {
                        // The cast requires the reflected member to hold a Vector4.
                        retValue = (Vector4) curVal;

                        if (m_ChannelFlag_X)
                                retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);

                        if (m_ChannelFlag_Y)
                                retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);

                        if (m_ChannelFlag_Z)
                                retValue.z = FEasing.Tween(m_FromValue.z, m_ToValue.z, t, this.m_EaseType);

                        if (m_ChannelFlag_W)
                                retValue.w = FEasing.Tween(m_FromValue.w, m_ToValue.w, t, this.m_EaseType);
                }
                else
                {
                        // With no current value, every component is tweened regardless of the
                        // flags; skipping one would leave it at zero from the fresh Vector4.
                        retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);
                        retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);
                        retValue.z = FEasing.Tween(m_FromValue.z, m_ToValue.z, t, this.m_EaseType);
                        retValue.w = FEasing.Tween(m_FromValue.w, m_ToValue.w, t, this.m_EaseType);
                }

                return retValue;
        }
}
