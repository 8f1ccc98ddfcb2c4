/*
 * Plays a named animation on the actor, using its Animator when one exists and falling back to the
 * legacy Animation component otherwise. Trigger can swap in m_Controller and saves the previous
 * controller so End can restore it; playback starts only in Playing state. In other states,
 * UpdateTime and SetTime sample the clip at the given time so scrubbing shows the pose.
 * BakeAnimation records the Animator over Duration at a fixed step.
 */
using UnityEngine;
using System;
using CinemaDirector;

/// <summary> 角色动画播放(Deprecated) </summary>
[CutsceneItem("calrivioOpera", "Play Animation", CutsceneItemGenre.ActorItem)]
public class calrivioOperaPlayAnimationAction : CinemaActorAction
{
	public RuntimeAnimatorController m_Controller;
	public string AnimationName;

	/// <summary>
	/// Saved on every Trigger, but restored only when m_Controller was set.
	/// </summary>
	private RuntimeAnimatorController m_OriginController;

	/// <summary> 开始播放 </summary>  
	public override void Trigger(GameObject Actor)
	{
		if (string.IsNullOrEmpty(AnimationName))
			return;

		Animator actorAnimation = Actor.GetComponent<Animator>();

        if (actorAnimation)
		{
			m_OriginController = actorAnimation.runtimeAnimatorController;
			if (null != m_Controller)
			{
				actorAnimation.runtimeAnimatorController = m_Controller;
			}
			// The controller swap happens in every state, but playback starts only when the
			// cutscene is Playing.
			if (Cutscene.State != Cutscene.CutsceneState.Playing)
			    return;

			actorAnimation.Play(AnimationName);
		}
		else 
		{
			Animation actorAnimation2 = Actor.GetComponent<Animation>();
			if (actorAnimation2 && Cutscene.State == Cutscene.CutsceneState.Playing)
				actorAnimation2.Play(AnimationName);
		}
	}
	
	/// <summary> 根据时间映射Animation </summary>  
	public override void UpdateTime(GameObject Actor, float time, float deltaTime)
	{
		if (Cutscene.State == Cutscene.CutsceneState.Playing)
			return;

		if (string.IsNullOrEmpty(AnimationName))
			return;

		AnimationClip clip = null;
		Animator actorAnimation = Actor.GetComponent<Animator>();
		if (actorAnimation)
		{
			// Prefers the override controller so that sampling uses the same clips Trigger
			// installed.
			RuntimeAnimatorController controller = m_Controller;
			if (null == m_Controller)
				controller = actorAnimation.runtimeAnimatorController;

			if (null == controller)
			{
				return;
			}

			clip = Array.Find<AnimationClip>(controller.animationClips, delegate (AnimationClip _clip)
			{ return _clip.name == AnimationName; });
		}
		else
		{
			Animation Animation = Actor.GetComponent<Animation>();
			if (Animation)
			{
				clip = Animation.GetClip(AnimationName);
			}		
		}
		
		if (null == clip)
		{
			return;
		}
		// Example: a looping clip of length 1.5 at time 4 samples at 1.0.
		if (clip.isLooping)
		{
			clip.SampleAnimation(Actor, time % clip.length);
		}
		else
		{
			clip.SampleAnimation(Actor, time);
		}
	}
	
	/// <summary> 结束播放 </summary>  
	public override void End(GameObject Actor)
	{	
		Animator actorAnimation = Actor.GetComponent<Animator>();
		// When an Animator exists, the legacy Animation branch is skipped entirely.
		if (actorAnimation)
		{
			if (null != m_Controller && null != m_OriginController)
			{
				actorAnimation.runtimeAnimatorController = m_OriginController;
			}
			return;
		}

		Animation Animation = Actor.GetComponent<Animation>();

        if (Animation)
        {
            Animation.Stop(AnimationName);
        }
	}

	/// <summary> Set Time加速播放 </summary>  
	public override void SetTime(GameObject Actor, float time, float deltaTime)
	{
		if (time >= 0 && time <= this.Duration)
			UpdateTime(Actor, time, deltaTime);
	}

    /// <summary> 烘焙Animator动画 </summary>  
    protected void BakeAnimation(Animator animator)
    {
        AnimatorCullingMode cullingMode = animator.cullingMode;
        animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        animator.StopPlayback();
        animator.StartRecording(-1);
        animator.recorderStartTime = 0.0f;
        animator.Play(AnimationName);
        // The manual stepping below runs only when the recorder is in Record mode.
        bool useDeltaTime = animator.recorderMode == AnimatorRecorderMode.Record;
        float deltaTime = 0.033f;
        if (useDeltaTime)
        {
            animator.enabled = false;
            float time = 0.0f;
            // Fixed 0.033 s steps while time ≤ Duration; a Duration of 1 gives 31 updates.
            while (time <= Duration)
            {
                animator.Update(deltaTime);
                time += deltaTime;
            }
            animator.StopRecording();
            animator.StartPlayback();
            animator.enabled = true;
        }
        // Restores the culling mode that was changed to AlwaysAnimate for recording.
        animator.cullingMode = cullingMode;
    }
}
