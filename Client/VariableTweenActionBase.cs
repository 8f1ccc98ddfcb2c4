/*
 * Tweens a public field or property on one of the actor's components, located by class full name
 * and member name through reflection. Subclasses supply GetValueAt for each value type. Initialize
 * must run first. It finds the type among the components of the first actor returned by GetActors,
 * then resolves the member, looking for a field before a property. Trigger, ReverseTrigger and
 * SetTime bind the matching component on the playing actor. ApplyProperty then reads the member,
 * passes the value and the eased fraction to GetValueAt, and writes the result back. Static
 * members are read and written without any instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CinemaDirector;
using Flux;
using UnityEngine;


public abstract class VariableTweenActionBase<T> : CinemaActorAction
{
        /// <summary>
        /// Only public members are found, whether static or instance; FlattenHierarchy also picks
        /// up public static members declared on base classes.
        /// </summary>
        public const BindingFlags VARIABLE_FLAGS = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// Compared against Type.FullName, so it must include the namespace.
        /// </summary>
        [SerializeField]
        protected string m_ClassName;	

        [SerializeField]
        protected string m_VariableName;	
        
        [SerializeField]
	protected FEasingType m_EaseType;
        
        [SerializeField]
        protected T m_FromValue;
        
        [SerializeField]
        protected T m_ToValue;
        
	[SerializeField]
	protected AnimationCurve m_CustomCurve = new AnimationCurve();

        /// <summary>
        /// The type and member info are cached by Initialize; the component instance is bound
        /// separately for each actor by InitRunningData.
        /// </summary>
        protected Type m_ClassType;

        protected object m_ObjectReference;
        
        protected FieldInfo m_FieldInfo;

        protected PropertyInfo m_PropertyInfo;


        protected VariableTweenActionBase()
        {
        }

        public string ClassName
        {
                get { return this.m_ClassName; }
                set { this.m_ClassName = value;
                      // Clearing the type also clears the cached member, so the variable must be
                      // resolved again before the tween writes anything.
                      this.ResetScriptType();
                }
        }

        public string VariableName
        {
                get { return this.m_VariableName; }
                set { this.m_VariableName = value;
                      // Resolution depends on the class type already being set, otherwise both
                      // member infos end up null.
                      this.ResetScriptVariable();
                }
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
        

        public T FromValue
        {
                set { this.m_FromValue = value; }
                get { return this.m_FromValue; }
        }


        public T ToValue
        {
                set { this.m_ToValue = value; }
                get { return this.m_ToValue; }
        }

        public Type ScriptType
        {
                get { return this.m_ClassType; }
        }
        
        public Type ResetScriptType()
        {
                // Everything is reset first, so a failed lookup leaves the action inert instead of
                // keeping stale reflection data.
                m_ClassType = null;
                m_ObjectReference = null;
                m_FieldInfo = null;
                m_PropertyInfo = null;

                if ( !string.IsNullOrEmpty(m_ClassName) )
                {
                        // Only the first actor is searched; with no actors or no matching
                        // component the type stays null.
                        List<Transform> actors = GetActors();
                        if (actors != null && actors.Count > 0)
                        {
                                var components = actors[0].GetComponents<Component>();
                                foreach (var component in components)
                                {
                                        Type cType = component.GetType();
                                        
                                        // The first component whose full name matches wins, so
                                        // duplicate components of that type resolve to the
                                        // earliest one.
                                        if (cType.FullName == m_ClassName)
                                        {
                                                m_ClassType = cType;
                                                break;
                                        }
                                }
                        }
                }

                return m_ClassType;
        }

        public void ResetScriptVariable()
        {
                if ( m_ClassType == null )
                {
                        m_FieldInfo = null;
                        m_PropertyInfo = null;
                        return;
                }

                m_FieldInfo = m_ClassType.GetField( m_VariableName, VARIABLE_FLAGS );
                // A field takes precedence; the property lookup runs only when no field of that
                // name exists, and ApplyProperty checks the field first too.
                if ( m_FieldInfo == null )
                {
                        // not a field, check if it is a property
                        m_PropertyInfo = m_ClassType.GetProperty( m_VariableName, VARIABLE_FLAGS );
                }		
        }
        
        public override void Initialize()
        {
                // Order matters: ResetScriptVariable needs the type that ResetScriptType finds.
                this.ResetScriptType();
                this.ResetScriptVariable();
        }

	
        protected virtual void InitRunningData(GameObject Actor)
        {
                if (m_ClassType == null)
                {
                        this.m_ObjectReference = null;
                        return;
                }

                // Binds the first component of the resolved type on this actor; if the actor has
                // none, instance members are skipped later.
                this.m_ObjectReference = Actor.GetComponent(m_ClassType);
        }

        /// <summary>
        /// Receives the member's current value boxed, or null when the property cannot be read, and
        /// returns the boxed value to assign.
        /// </summary>
        protected abstract object GetValueAt(float t, object curVal);

        // Lifecycle
        public override void Trigger( GameObject Actor )
        {
                // The component is bound again on each trigger because the actor passed in can
                // differ from the one the type was resolved on.
                InitRunningData(Actor);
                
                ApplyProperty( 0.0f );
        }
        
	public override void ReverseTrigger( GameObject Actor )
	{
                InitRunningData(Actor);
                // With a real duration, reversing jumps to the end value; a near-zero duration
                // restores the start value instead.
                if (this.Duration > 0.001f){
                        ApplyProperty(1.0f);
                }
                else{
                        ApplyProperty(0.0f);
                }
	}
        
        public override void End( GameObject Actor )
        {
        }
        
        public override void UpdateTime( GameObject Actor, float time, float deltaTime )
        {
                if (this.Duration < 0.001f){
                        return;
                }
                
                // Not clamped, so t can exceed 1 if time runs past the duration.
                float t = time / this.Duration;

                ApplyProperty( t );

	}
        
        public override void SetTime( GameObject Actor, float time, float deltaTime )
        {
                // the tween is applied the first time it is reached in playback or runtime.
                // Setting the time directly to 0 or the duration allows the developer to by-pass the
                // tween.

                if ( time > 0f && time < this.Duration )
                {
                        // Scrubbing can reach SetTime without a prior Trigger, so the component is
                        // bound on first use.
                        if ( m_ObjectReference == null )
                                InitRunningData(Actor);
                        
                        UpdateTime( Actor, time, deltaTime );
                }
        }

        protected virtual void ApplyProperty(float t)
        {
		if ( this.m_EaseType == FEasingType.EaseCustomCurve )
		{
			// The curve output replaces t before it reaches GetValueAt.
			t = this.m_CustomCurve.Evaluate( t );
		}
                        
                if ( this.m_FieldInfo != null )
                {
                        if ( this.m_FieldInfo.IsStatic )
                        {
                                // Static fields are read and written with a null target, so they
                                // work even when no component is bound.
                                this.m_FieldInfo.SetValue( null, GetValueAt( t, this.m_FieldInfo.GetValue( null ) ) );
                        }
                        else if ( this.m_ObjectReference != null )
                        {
                                // An instance field with no bound component is silently left
                                // untouched.
                                this.m_FieldInfo.SetValue( this.m_ObjectReference, GetValueAt( t, this.m_FieldInfo.GetValue( this.m_ObjectReference ) ) );
                        }
			return;
                }
                else if ( this.m_PropertyInfo != null )
                {
                        // Only the first accessor is checked for staticness; an instance property
                        // with no bound component is skipped.
                        if ( this.m_ObjectReference == null && !this.m_PropertyInfo.GetAccessors( true )[0].IsStatic )
                        {
                                return;
                        }
                        // The current value is read so subclasses can keep disabled channels; a
                        // property without a getter receives null instead.
                        if ( this.m_PropertyInfo.CanRead )
                        {
                                this.m_PropertyInfo.SetValue( this.m_ObjectReference, this.GetValueAt( t, this.m_PropertyInfo.GetValue(this.m_ObjectReference, null) ), null);
                        }
                        else
                        {
                                this.m_PropertyInfo.SetValue( this.m_ObjectReference, this.GetValueAt( t, null ), null );
                        }
			return;
                }
                
        }
}
