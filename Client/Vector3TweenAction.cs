/*
 * Supplies Vector3 interpolation for the reflection-driven variable tween, easing x, y and z
 * independently. Channels can be switched off by their flags so they keep the member's current
 * component.
 */
using CinemaDirector;
using UnityEngine;
using Flux;

[CutsceneItem("Flux Tween", "Vector3Tween", CutsceneItemGenre.ActorItem)]
public class Vector3TweenAction : VariableTweenActionBase<Vector3>
{
        /// <summary>
        /// With only Z enabled, a current value of (1, 2, 3) keeps x = 1 and y = 2 and gets a
        /// tweened z.
        /// </summary>
        [SerializeField]
        protected bool m_ChannelFlag_X = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Y = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Z = true;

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

        protected override object GetValueAt(float t, object curVal)
        {
                Vector3 retValue = new Vector3();
                
                // A null current value means the property has no getter, so all three channels are
                // tweened and the flags are ignored.
                if (curVal != null)
                {
                        // The cast requires the reflected member to hold a Vector3.
                        retValue = (Vector3) curVal;

                        if (m_ChannelFlag_X)
                                retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);

                        if (m_ChannelFlag_Y)
                                retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);

                        if (m_ChannelFlag_Z)
                                retValue.z = FEasing.Tween(m_FromValue.z, m_ToValue.z, t, this.m_EaseType);
                }
                else
                {
                        // Unreadable members get a fully computed vector, since missing components
                        // would otherwise default to zero.
                        retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);
                        retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);
                        retValue.z = FEasing.Tween(m_FromValue.z, m_ToValue.z, t, this.m_EaseType);
                }
                
                return retValue;
        }


}
