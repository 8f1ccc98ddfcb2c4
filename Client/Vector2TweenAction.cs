/*
 * Supplies Vector2 interpolation for the reflection-driven variable tween, easing the x and y
 * channels independently. Each channel can be switched off by its flag.
 */
using CinemaDirector;
using UnityEngine;
using Flux;

[CutsceneItem("Flux Tween", "Vector2Tween", CutsceneItemGenre.ActorItem)]
public class Vector2TweenAction : VariableTweenActionBase<Vector2>
{
        /// <summary>
        /// A cleared channel keeps the member's current component whenever that value could be
        /// read.
        /// </summary>
        [SerializeField]
        protected bool m_ChannelFlag_X = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Y = true;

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

        protected override object GetValueAt(float t, object curVal)
        {
                Vector2 retValue = new Vector2();
                
                // With no readable current value there is nothing to preserve, so both channels
                // are tweened regardless of the flags.
                if (curVal != null)
                {
                        // The cast requires the reflected member to hold a Vector2.
                        retValue = (Vector2) curVal;

                        if (m_ChannelFlag_X)
                                retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);

                        if (m_ChannelFlag_Y)
                                retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);
                }
                else
                {
                        retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);
                        retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);
                }
                
                return retValue;
        }


}
