/*
 * A cutscene action that plays an animation on one body part of the entity behind the actor's
 * calrivioOperaEntityViewAgent. Trigger always registers OnEntityPartAnimControllerChanged. When
 * the part's Animator does not exist yet, Trigger also registers OnEntityPartAttached, and that
 * handler plays the animation once the part appears. PlayAnimator chooses, by PlayMode, between
 * Animator.Play, Animator.CrossFade, or building a context for EntityEffectComponent.PlayExhibit.
 * Outside Playing state, UpdateTime samples the named clip directly so scrubbing shows the pose.
 * End removes whichever handlers were registered and can return the part to its stand animation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CinemaDirector;
using calrivio;

/// <summary> 角色动画播放 </summary>
[CutsceneItem("calrivioOpera", "Entity Animator", CutsceneItemGenre.ActorItem)]
public class calrivioOperaEntityAnimatorAction : CinemaActorAction
{ 
	/// <summary>
	/// Play and CrossFade drive the part's Animator; EntityExhibit goes through the entity's effect
	/// component.
	/// </summary>
	public enum PlayAnimMode
	{
		Play,
		CrossFade,
		EntityExhibit = 3,
	}

	/// <summary>
	/// Cast to EntityBodyPart for lookups, and compared as an int with each event's bodyPart to
	/// filter handlers.
	/// </summary>
	public int BodyPart=0;
	public string AnimationName;
    public PlayAnimMode PlayMode=PlayAnimMode.Play;
	public bool RevertToStandAnim=false;
	public int  AnimStateLayer=0;
	public float normalizedTime = 0.0f;
	public float transitionDuration;

	/// <summary>
	/// Set as bits in the exhibit context's EventLayerMask through CoreUtility.MaskSet; used only
	/// in EntityExhibit mode.
	/// </summary>
	public int     EventLayer_0=-1;
	public int     EventLayer_1=-1;
	/// <summary>
	/// TargetPosition and TargetList are read only in EntityExhibit mode.
	/// </summary>
	public Vector3 TargetPosition=Vector3.zero;
	public calrivioOperaEntityViewAgent[] TargetList;
	
	/// <summary>
	/// Record which handlers Trigger registered, so End unregisters exactly those.
	/// </summary>
	bool m_bNeedUnRegAnimControllerEvent=false;
	bool m_bNeedUnRegPartAttachedEvent=false;

	public override void Trigger(GameObject Actor)
	{
		// With no name nothing is registered, so both flags stay false and End skips the
		// unregistrations.
		if (string.IsNullOrEmpty(AnimationName))
			return;

        calrivioOperaEntityViewAgent calrivioOperaEntityAgent = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null == calrivioOperaEntityAgent || null == calrivioOperaEntityAgent.Entity)
			return;

		// 注入各种监听
		calrivioOperaEntityAgent.Entity.GetComponent<EntityViewComponent>().RegisterDynamicEvent(19, new UtilEventHandler(OnEntityPartAnimControllerChanged));
		// Registered even when the Animator exists, so a later controller change on this part
		// replays the animation.
		m_bNeedUnRegAnimControllerEvent = true;

        Animator ani = calrivioOperaEntityAgent.GetEntityPartAnimator((EntityBodyPart)BodyPart);
        // The part is not attached yet; playback is deferred to OnEntityPartAttached.
        if (null == ani)
        {
            calrivioOperaEntityAgent.Entity.GetComponent<EntityViewComponent>().RegisterDynamicEvent(1, new UtilEventHandler(OnEntityPartAttached));
            m_bNeedUnRegPartAttachedEvent = true;
			return;
        }
        else
        {
            PlayAnimator(calrivioOperaEntityAgent);
        }
    }

    /// <summary>
    /// Looks up the Animator on each call, since the part or its controller may have changed since
    /// Trigger; if it is missing, nothing plays.
    /// </summary>
    void PlayAnimator(calrivioOperaEntityViewAgent agent)
	{
		switch (PlayMode)
		{
			case PlayAnimMode.Play:
			{				
				Animator ani= agent.GetEntityPartAnimator((EntityBodyPart)BodyPart);
				if ( null != ani)
				{
					ani.Play(AnimationName, AnimStateLayer, normalizedTime);
				}
				break;
			}
			case PlayAnimMode.CrossFade:
		    {
				Animator ani = agent.GetEntityPartAnimator((EntityBodyPart)BodyPart);
				if (null != ani)
				{
					ani.CrossFade(AnimationName, transitionDuration, AnimStateLayer, normalizedTime);
				}
				break;
			}
			
			case PlayAnimMode.EntityExhibit:
			{
				EntityViewComponent v = agent.Entity.GetComponent<EntityViewComponent>();
				if (v == null)
				{
					return;
				}
				
				EntityEffectComponent effectComponent = v.GetEntityComponent<EntityEffectComponent>();
				
				if (effectComponent != null)
				{
					EntitySkillEffectContext effectContext = new EntitySkillEffectContext();
					// The id is built from the animation name, so two actions with the same name
					// produce the same ContextId.
					effectContext.ContextId = "calrivioOperaEntityAnimatorAction_" + AnimationName;
					effectContext.BodyPart = BodyPart;
					effectContext.AnimName = AnimationName;
					effectContext.transitionDuration = transitionDuration;
					effectContext.normalizedTime = normalizedTime;
					effectContext.AnimStateLayer = AnimStateLayer;
					// Both layers are merged into the mask, starting from the context's initial
					// value.
					effectContext.EventLayerMask = (int)CoreUtility.MaskSet((uint)effectContext.EventLayerMask,EventLayer_0);
					effectContext.EventLayerMask = (int)CoreUtility.MaskSet((uint)effectContext.EventLayerMask,EventLayer_1);
					effectContext.RevertToStandAnim = RevertToStandAnim;
					effectContext.TargetPosition = TargetPosition;					
					
					List<long> targetList = new List<long>();
					
					foreach (calrivioOperaEntityViewAgent viewAgent in TargetList)
					{
						targetList.Add(viewAgent.EntityId);
					}
				
					// TargetList on the context is assigned only when at least one target exists.
					if (targetList.Count > 0)
					{
						effectContext.TargetList = targetList.ToArray();
					}
					
					effectComponent.PlayExhibit(effectContext);
				}
				break;
			}
		}
	}
	
	void OnEntityPartAnimControllerChanged(IEventArgs arg)
	{
		EntityPartAttachEvent PartAttachArg = arg as EntityPartAttachEvent;
		if (null == PartAttachArg || (int)PartAttachArg.bodyPart != BodyPart)
		{
			return;
		}
		
		// Handlers get no Actor argument, so the actor is taken from the owning track.
		ActorItemTrack Track = this.TimelineTrack as ActorItemTrack;
        if (null == Track || null == Track.Actor)
            return;

        calrivioOperaEntityViewAgent calrivioOperaEntityAgent = Track.Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null == calrivioOperaEntityAgent || null == calrivioOperaEntityAgent.Entity)
            return;
		
		// An event that arrives after this action's end time does not replay the animation.
		if (this.Cutscene.RunningTime > this.EndTime)
		{
			Debug.LogError("Cutscene.RunningTime > EndTime");
			return;
		}
		
		PlayAnimator(calrivioOperaEntityAgent);
	}
	
	void OnEntityPartAttached(IEventArgs arg)
	{
		EntityPartAttachEvent PartAttachArg = arg as EntityPartAttachEvent;
		if (null == PartAttachArg || (int)PartAttachArg.bodyPart != BodyPart)
		{
			return;
		}
		
		ActorItemTrack Track = this.TimelineTrack as ActorItemTrack;
        if (null == Track || null == Track.Actor)
            return;

        calrivioOperaEntityViewAgent calrivioOperaEntityAgent = Track.Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null == calrivioOperaEntityAgent || null == calrivioOperaEntityAgent.Entity)
            return;
		
		// 注销监听
		calrivioOperaEntityAgent.Entity.GetComponent<EntityViewComponent>().UnregisterDynamicEvent(1, new UtilEventHandler(OnEntityPartAttached));
		m_bNeedUnRegPartAttachedEvent = false;
		
		if (this.Cutscene.RunningTime > this.EndTime)
		{
			Debug.LogError("Cutscene.RunningTime > EndTime");
			return;
		}
		PlayAnimator(calrivioOperaEntityAgent);
		
		return;
	}
	
	/// <summary> 根据时间映射Animation </summary>  
	public override void UpdateTime(GameObject Actor, float time, float deltaTime)
	{
		// During Playing, the Animator runs by itself; sampling is only for preview and scrubbing.
		if (Cutscene.State == Cutscene.CutsceneState.Playing)
		return;
		
		if (string.IsNullOrEmpty(AnimationName))
			return;

        calrivioOperaEntityViewAgent calrivioOperaEntityAgent = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null == calrivioOperaEntityAgent)
        {
            return;
        }

        Animator ani = calrivioOperaEntityAgent.GetEntityPartAnimator((EntityBodyPart)BodyPart);
        if (null == ani || null == ani.runtimeAnimatorController)
        {
			return;
		}

		// Takes the first clip in the controller whose name matches AnimationName.
		AnimationClip clip = Array.Find<AnimationClip>(ani.runtimeAnimatorController.animationClips, delegate( AnimationClip _clip )
		{ return _clip.name == AnimationName; });
		
		if (null == clip)
        {
			return;
		}

		// Looping clips wrap: length 2 and time 5 sample at 1; non-looping clips are sampled at
		// the raw time.
		if (clip.isLooping)
		{
			clip.SampleAnimation(ani.gameObject, time % clip.length);
		}
		else
		{
			clip.SampleAnimation(ani.gameObject, time);
		}
	}
	
	/// <summary> 结束播放 </summary>  
	public override void End(GameObject Actor)
	{
        calrivioOperaEntityViewAgent calrivioOperaEntityAgent = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null == calrivioOperaEntityAgent || null == calrivioOperaEntityAgent.Entity)
            return;

		// 注销监听
		if (m_bNeedUnRegAnimControllerEvent)
		{
			calrivioOperaEntityAgent.Entity.GetComponent<EntityViewComponent>().UnregisterDynamicEvent(19, new UtilEventHandler(OnEntityPartAnimControllerChanged));
			m_bNeedUnRegAnimControllerEvent = false;
		}
		
		if (m_bNeedUnRegPartAttachedEvent)
		{
			calrivioOperaEntityAgent.Entity.GetComponent<EntityViewComponent>().UnregisterDynamicEvent(1, new UtilEventHandler(OnEntityPartAttached));
			m_bNeedUnRegPartAttachedEvent = false;
		}
		// Only the Animator modes revert here; EntityExhibit passes RevertToStandAnim inside its
		// context instead.
		switch (PlayMode)
		{
			case PlayAnimMode.Play:
			case PlayAnimMode.CrossFade:
				if (RevertToStandAnim)
					calrivioOperaEntityAgent.RevertToStandAnim((EntityBodyPart)BodyPart);
				break;
		}
	}

	/// <summary> Set Time加速播放 </summary>  
	public override void SetTime(GameObject Actor, float time, float deltaTime)
	{
		// Times outside [0, Duration] are ignored, leaving the last sampled pose.
		if (time >= 0.0f && time <= Duration)
			   UpdateTime(Actor, time, deltaTime);
	}
}
