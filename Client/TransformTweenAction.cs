/*
 * Drives a cutscene actor action that tweens the actor transform's position, rotation or local
 * scale between two Vector3 values over the action's duration. Trigger writes the start value and
 * ReverseTrigger writes the end value. UpdateTime turns elapsed time into a fraction of the
 * duration, and SetTime forwards to it only when the time lies strictly inside the span.
 * ApplyProperty can reshape that fraction through the custom curve, reads the current transform
 * value, and lets GetValueAt overwrite only the enabled channels. In the editor, position tweens
 * draw the from-to segment as a gizmo.
 */
using UnityEngine;
using CinemaDirector;
using Flux;

/// <summary>
/// Action that tweens a position, rotation or scale of the actor's transform.
/// </summary>
[CutsceneItem("Flux Tween", "TransformTween", CutsceneItemGenre.ActorItem)]
public class TransformTweenAction : CinemaActorAction
{
        /// <summary>
        /// Selects which transform property ApplyProperty reads and writes; the two rotation modes
        /// work on Euler angles in degrees.
        /// </summary>
        public enum ApplyType
        {
                Position,
                LocalPosition,
                
                Rotation,
                LocalRotation,

                LocalScale,
        }
        
        [SerializeField]
        protected ApplyType m_ApplyType = ApplyType.Position;        

	[SerializeField]
	protected FEasingType m_EaseType;

        [SerializeField]
        protected Vector3 m_FromValue ;
        [SerializeField]
        protected Vector3 m_ToValue ;

        /// <summary>
        /// Used only when the ease type is EaseCustomCurve, where it remaps the time fraction
        /// before FEasing.Tween runs.
        /// </summary>
        [SerializeField]
	protected AnimationCurve m_CustomCurve = new AnimationCurve();
        
        /// <summary>
        /// A cleared channel keeps the transform's current component, so with only Y enabled, x and
        /// z stay wherever they are.
        /// </summary>
        [SerializeField]
        protected bool m_ChannelFlag_X = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Y = true;
        
        [SerializeField]
        protected bool m_ChannelFlag_Z = true;

        public ApplyType applyType
        {
                get { return this.m_ApplyType; }
                set { this.m_ApplyType = value; }
        }
        
	public FEasingType EaseType
	{
		get { return this.m_EaseType; }
		set { this.m_EaseType = value; }
	}

	public AnimationCurve CustomCurve
	{
		get { return this.m_CustomCurve; }
		set { this.m_CustomCurve = value; }
	}

        public Vector3 FromValue
        {
                get { return this.m_FromValue; }
                set { this.m_FromValue = value; }
        }
        public Vector3 ToValue
        {
                get { return this.m_ToValue; }
                set { this.m_ToValue = value; }
        }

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
        
        // Lifecycle
        public override void Trigger( GameObject Actor )
        {
                // Snaps the transform to the from value when the action starts.
                ApplyProperty( Actor.transform, 0.0f );
        }
        
	public override void ReverseTrigger( GameObject Actor )
	{
                // A duration under 0.001 counts as instantaneous, so reversing restores the start
                // value rather than the end value.
                if (this.Duration < 0.001f){
                        ApplyProperty( Actor.transform, 0.0f );
                        return;
                }

                ApplyProperty( Actor.transform, 1.0f );
	}
        
        public override void End( GameObject Actor )
        {
                
        }
        
        public override void UpdateTime( GameObject Actor, float time, float deltaTime )
        {
                // Guards the division below against a zero or near-zero duration.
                if (this.Duration < 0.001f){
                        return;
                }
                
                // The fraction is not clamped: time 1.5 with duration 3 gives 0.5, but a time past
                // the duration gives a value above 1.
                float t = time / this.Duration;

                ApplyProperty( Actor.transform, t );

	}
        
        public override void SetTime( GameObject Actor, float time, float deltaTime )
        {
                // the tween is applied the first time it is reached in playback or runtime.
                // Setting the time directly to 0 or the duration allows the developer to by-pass the
                // tween.
                if ( time > 0 && time < this.Duration )
                {
                        // Times of exactly 0 or the full duration write nothing here.
                        UpdateTime( Actor, time, deltaTime );
                }
        }

        protected virtual void ApplyProperty(Transform target, float t)
        {
		if ( this.m_EaseType == FEasingType.EaseCustomCurve )
		{
			// The curve output replaces t, and that value is still passed to FEasing.Tween along
			// with the same ease type.
			t = this.m_CustomCurve.Evaluate( t );
		}
                        
                // Each case reads the current value first, so GetValueAt can carry disabled
                // channels over unchanged.
                switch (this.applyType)
                {
                        case ApplyType.Position:
                                target.position = GetValueAt(t, target.position);
                                break;
                        case ApplyType.LocalPosition:
                                target.localPosition = GetValueAt(t, target.localPosition);
                                break;
                        case ApplyType.Rotation:
                                // Disabled rotation channels take the angle as Unity reports it,
                                // which can be a wrapped equivalent of the angle that was set.
                                target.eulerAngles = GetValueAt(t, target.eulerAngles);
                                break;
                        case ApplyType.LocalRotation:
                                target.localEulerAngles = GetValueAt(t, target.localEulerAngles);
                                break;
                        case ApplyType.LocalScale:
                                target.localScale = GetValueAt(t, target.localScale);
                                break;
                }

        }

        /// <summary>
        /// Starts from curVal and replaces only the enabled components with the eased value between
        /// the from and to components.
        /// </summary>
        protected virtual Vector3 GetValueAt(float t, Vector3 curVal)
        {
                Vector3 retValue = curVal;

                if (this.m_ChannelFlag_X)
                        retValue.x = FEasing.Tween(m_FromValue.x, m_ToValue.x, t, this.m_EaseType);

                if (this.m_ChannelFlag_Y)
                        retValue.y = FEasing.Tween(m_FromValue.y, m_ToValue.y, t, this.m_EaseType);

                if (this.m_ChannelFlag_Z)
                        retValue.z = FEasing.Tween(m_FromValue.z, m_ToValue.z, t, this.m_EaseType);
                
                return retValue;
        }

        void OnDrawGizmos()
        {
                // Only the Position mode holds world coordinates that match the gizmo line, so the
                // other modes draw nothing.
                if (this.m_ApplyType != ApplyType.Position)
                        return;

                Gizmos.color = CameraPathColours.GREY;
                Gizmos.DrawLine(m_FromValue, m_ToValue);
        }
        
        void OnDrawGizmosSelected()
        {
                if (this.m_ApplyType != ApplyType.Position)
                        return;

                // Green marks the selected action and grey marks unselected ones.
                Gizmos.color = CameraPathColours.GREEN;
                Gizmos.DrawLine(m_FromValue, m_ToValue);
        }
}
