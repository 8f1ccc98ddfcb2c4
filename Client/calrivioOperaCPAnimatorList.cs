/*
 * A cutscene action that moves one or more objects along CameraPath curves during its time span.
 * On Trigger, each configured CPPathObject gets a fresh CPPathObjectInstance, which subscribes to
 * its path's delay events and starts playing. While the cutscene is Playing or PreviewPlaying, the
 * action turns the absolute times it receives into deltas and passes them to every instance. Each
 * instance advances a 0..1 percentage according to its animation mode, places the object at that
 * point, sets its rotation by orientation mode, and updates camera field of view or orthographic
 * size. SetTime is empty, so scrubbing does not move the objects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CinemaDirector;

/// <summary> 调度Camera Path动画列表 </summary>
[CutsceneItem("calrivioOpera", "Play Camera Path Animator List", CutsceneItemGenre.ActorItem,CutsceneItemGenre.GlobalItem)]
public class calrivioOperaCPAnimatorList : CinemaActorAction
{
	/// <summary>
	/// once and reverse stop at the far end, loop and reverseLoop wrap around, and pingPong bounces
	/// between the ends; see UpdateAnimationTime.
	/// </summary>
	public enum AnimationModes{once,loop,reverse,reverseLoop,pingPong}
	/// <summary>
	/// Each value maps to a case in UpdateAnimatedOrientation; none leaves the object's rotation
	/// untouched.
	/// </summary>
	public enum OrientationModes {custom, target, followpath, reverseFollowpath, followTransform, fixedOrientation, none}
	
	
	/// <summary> 动画类型，以及相机路径列表 </summary>
	[System.Serializable]
	public class CPPathObject {
		public CameraPath m_CameraPath;
		public Transform m_AnimationObject;
		public AnimationModes m_AnimModes;
		public OrientationModes m_RotateMode;
		/// <summary>
		/// When set, only the yaw of the computed rotation is kept.
		/// </summary>
		public bool m_OnlyRotateYAxis;
		/// <summary>
		/// Used only by target and followTransform; when it is null, those modes leave the rotation
		/// unchanged.
		/// </summary>
		public Transform m_OrientationTarget;
		/// <summary>
		/// Distance along the path per second; the constructor divides pathLength by it to get the
		/// first traversal time.
		/// </summary>
		public float m_PathSpeed = 10.0f;
		/// <summary>
		/// Serves two roles: Euler angles in fixedOrientation, and a position offset added to the
		/// target in target and followTransform modes.
		/// </summary>
		public Vector3 m_FixedEulerAngles = Vector3.zero;
	};
	
	/// <summary> 每项保存一个Camera Path的播放状态 </summary>
	public class CPPathObjectInstance {

		CPPathObject m_PathObject;
		/// <summary>
		/// Seconds the object is held in place after a delay event; UpdateTime counts it down and
		/// may leave it negative.
		/// </summary>
		float m_fDelayTime = 0;
		/// <summary>
		/// Normalized position along the path, clamped to [0,1] after every step.
		/// </summary>
		float m_fPercentage = 0;
		/// <summary>
		/// m_fPathTime is the seconds needed to cover the whole path at the current speed, and it
		/// is recomputed in every UpdateAnimation.
		/// </summary>
		float m_fPathSpeed = 10.0f, m_fPathTime = 10.0f;
		/// <summary>
		/// Cleared when once or reverse finishes; UpdateAnimation then does nothing, so the object
		/// stays at its last pose.
		/// </summary>
		bool m_bPlaying = false;
		Camera m_animationCamera = null;
		float m_accumTime;

		/// <summary>
		/// +1 moves toward 1, -1 moves toward 0; used only by pingPong.
		/// </summary>
		int pingPongDirection = 1;

		/// <summary> 构建播放每项Camera Path的状态 </summary> 
		public CPPathObjectInstance(CPPathObject o, float fDuration) {
			m_PathObject = o;
			m_fPathSpeed = m_PathObject.m_PathSpeed;
			// Example: pathLength 40 and speed 10 give 4 s, so each second adds 0.25 to the
			// percentage until UpdateAnimation recomputes the time.
			m_fPathTime = m_PathObject.m_CameraPath.pathLength / m_PathObject.m_PathSpeed;
			m_accumTime = 0;
			// Only reverse starts at the end; reverseLoop starts at 0, and its first step wraps it
			// to 1.
			if (m_PathObject.m_AnimModes == AnimationModes.reverse) {
				m_fPercentage = 1.0f;
			}
		}
		
		/// <summary> 开始播放 </summary>  
		public void Play()
		{
			m_accumTime = 0;
			// Without an animation object the instance never plays or subscribes; Stop uses the
			// same guard so -= runs only where += ran.
			if (null == m_PathObject.m_AnimationObject) return;
			
			m_bPlaying = true;
			m_fDelayTime = 0;
			// Must be matched by the removal in Stop, or the path keeps calling into this instance
			// after it is discarded.
			m_PathObject.m_CameraPath.delayList.CameraPathDelayEvent += OnDelayEvent;
			// May be null for a non-camera object; in that case UpdateAnimation skips the FOV
			// step.
			m_animationCamera = m_PathObject.m_AnimationObject.GetComponent<Camera>();
		}
		
		/// <summary> 结束播放 </summary>  
		public void Stop()
		{
			m_fDelayTime = 0;
			m_bPlaying = false;
			// Returns to the default; UpdateAnimation recomputes it before it is used again.
			m_fPathTime = 10.0f;
			pingPongDirection = 1;
			m_animationCamera = null;
			
			if (null == m_PathObject.m_AnimationObject) return;
			m_PathObject.m_CameraPath.delayList.CameraPathDelayEvent -= OnDelayEvent;
		}
		
		/// <summary> 增加延迟时间 </summary>  
		private void OnDelayEvent(float time)
		{
			// A non-positive delay is ignored, so any running countdown continues.
			if (time <= 0) {
				return;
			}
			
			// Replaces the remaining delay rather than adding to it.
			m_fDelayTime = time;
		}

		/// <summary> 放置设置的Time </summary>  
		public void UpdateTime(float deltaTime)
		{
			if (null == m_PathObject.m_AnimationObject) return;
			
			// Example: delay 0.5 with 0.2 s frames reaches -0.1 on the third frame, and that
			// frame's full 0.2 s is then applied to movement.
			m_fDelayTime -= deltaTime;
			if (m_fDelayTime > 0) {
				return;
			}
			
			m_accumTime += deltaTime;
			// The percentage advances before the object is placed, so each frame shows the new
			// position.
			UpdateAnimationTime(deltaTime);
			UpdateAnimation();
		}

		/// <summary> 根据类型播放SetTime </summary> 
		void UpdateAnimationTime(float deltaTime)
		{
			AnimationModes animMode = m_PathObject.m_AnimModes;
			// Every mode steps by deltaTime / m_fPathTime, using the path time from the previous
			// UpdateAnimation.
			switch (animMode) {
				case AnimationModes.once:
				{
					// The frame that finds 1 stops playback; the object keeps the pose it got when
					// it first reached 1.
					if (m_fPercentage >= 1.0f) {
						m_bPlaying = false;
					} else {
						m_fPercentage += deltaTime * (1.0f/m_fPathTime);
					}
					break;
				}
				
				case AnimationModes.loop:
				{
					// Because of the clamp below, an overshoot such as 1.05 is shown once as 1,
					// then restarts from 0 on the next frame.
					if (m_fPercentage >= 1.0f) {
						m_fPercentage = 0;
					}
					m_fPercentage += deltaTime * (1.0f/m_fPathTime);
					break;
				}
				
				case AnimationModes.reverseLoop:
				{
					// Mirror of loop: reaching 0 is shown once, then the next frame starts again
					// from 1.
					if (m_fPercentage <= 0) {
						m_fPercentage = 1.0f;
					}
					m_fPercentage += -deltaTime * (1.0f/m_fPathTime);
					break;
				}
				
				case AnimationModes.reverse:
				{
					// Reverse stops once percentage reaches 0; a new reverse instance begins at 1.
					if (m_fPercentage <= 0) {
						m_fPercentage = 0;
						m_bPlaying = false;
					} else {
						m_fPercentage += -deltaTime * (1.0f/m_fPathTime);
					}
					break;
				}
				
				case AnimationModes.pingPong:
				{
					// Example: a step of 0.1 at 0.95 gives 1.05, which becomes 0.9 with direction
					// -1; the end is bounced off without holding there.
					float percentageDelta = deltaTime * (1.0f/m_fPathTime);
					m_fPercentage += percentageDelta * pingPongDirection;
					if (m_fPercentage >= 1.0f) {
						m_fPercentage = 1.0f - percentageDelta;
						pingPongDirection = -1;
					}
					if (m_fPercentage <= 0) {
						m_fPercentage = percentageDelta;
						pingPongDirection = 1;
					}
					break;
				}
			}
			
			// Keeps every GetPath* call below inside [0,1].
			m_fPercentage = Mathf.Clamp01(m_fPercentage);
		}

		/// <summary> 根据Euler Angles设置相机方向 </summary>
		void UpdateAnimatedOrientation()
		{
    		CameraPath myPath = m_PathObject.m_CameraPath;
			Vector3 pathPosition, lookDirection;

			Transform myAnimationObject = m_PathObject.m_AnimationObject;

			Quaternion rot = Quaternion.identity;

			OrientationModes orientationMode = m_PathObject.m_RotateMode;
			// target with a null target, followTransform with a null target, and none all return
			// early, which also skips the Y-axis filter.
			switch(orientationMode) {
				case OrientationModes.custom:
				{
					rot = myPath.GetPathRotation(m_fPercentage, false);
					break;
				}

				case OrientationModes.target:
   		        {
					// 相机当前位置
            		pathPosition = myPath.GetPathPosition(m_fPercentage);
					if(m_PathObject.m_OrientationTarget == null){
                		return;
					}
					// The offset is added to the target's position as a vector, not applied as a
					// rotation.
					Vector3 target = m_PathObject.m_OrientationTarget.position + m_PathObject.m_FixedEulerAngles;
					// view向量
					lookDirection = target - pathPosition;
					lookDirection.Normalize();
            		rot = Quaternion.LookRotation(lookDirection);
            		break;
   		        }
				
				case OrientationModes.followpath:
   		        {
            		// Looks along the path tangent, then rolls about the forward axis by the
            		// negated path tilt.
            		rot = Quaternion.LookRotation(myPath.GetPathDirection(m_fPercentage));
            		rot *= Quaternion.Euler(Vector3.forward * -myPath.GetPathTilt(m_fPercentage));
            		break;
   		        }
				
				case OrientationModes.reverseFollowpath:
				{
            		rot = Quaternion.LookRotation(-myPath.GetPathDirection(m_fPercentage));
            		rot *= Quaternion.Euler(Vector3.forward * -myPath.GetPathTilt(m_fPercentage));
            		break;
				}

				case OrientationModes.followTransform:
				{
					if (m_PathObject.m_OrientationTarget == null){
						return;
					}
					// 相机目标位置
					Vector3 pos = m_PathObject.m_OrientationTarget.position + m_PathObject.m_FixedEulerAngles;
					// 对齐曲线
					float normalPos = myPath.GetNearestPoint(pos);
					float offset = 0f;
					// With a zero offset, the clamp only keeps the nearest-point value in range.
					normalPos = Mathf.Clamp01(normalPos + offset);
					// 相机当前位置
					pathPosition = myPath.GetPathPosition(normalPos);
					// view向量
					lookDirection = pos - pathPosition;
					lookDirection.Normalize();
					rot = Quaternion.LookRotation(lookDirection);
					break;
				}
				
				case OrientationModes.none:
				{
					return;
				}

				case OrientationModes.fixedOrientation:
   		        {
					rot = Quaternion.Euler(m_PathObject.m_FixedEulerAngles);
            		break;
   		        }
			}
			
			// Example: a rotation of (30, 90, 10) becomes (0, 90, 0).
			if (m_PathObject.m_OnlyRotateYAxis) {
				Vector3 euler = rot.eulerAngles;
				rot = Quaternion.Euler(0, euler.y, 0);	
			}

			// Runs after UpdateAnimation has set the position, and replaces the whole rotation.
			myAnimationObject.rotation = rot;
		}

		/// <summary> 计算相机位置&方向 </summary>
		void UpdateAnimation()
		{
			if (!m_bPlaying) return;

    		CameraPath myPath = m_PathObject.m_CameraPath;
    		Transform myAnimationObject = m_PathObject.m_AnimationObject;

			// The floor avoids a zero divisor: an ease of 0 at speed 10 gives a divisor of 0.01,
			// so the path time is pathLength × 100.
			float minSpeed = 0.01f;
    		// With the speed list enabled, the path supplies the speed; otherwise the configured
    		// speed is scaled by the ease curve. The result takes effect on the next step.
    		if (myPath.speedList.listEnabled){
        		m_fPathTime = myPath.pathLength / Mathf.Max(myPath.GetPathSpeed(m_fPercentage), minSpeed);
    		} else {
        		m_fPathTime = myPath.pathLength / Mathf.Max((m_fPathSpeed * myPath.GetPathEase(m_fPercentage)), minSpeed);
    		}
    
    		// 平移
    		myAnimationObject.position = myPath.GetPathPosition(m_fPercentage, true);
    		
    		// 旋转
    		UpdateAnimatedOrientation();

			// 视角
    		if (m_animationCamera != null && myPath.fovList.listEnabled) {
        		// For orthographic cameras, the FOV list value is used as orthographicSize.
        		if (m_animationCamera.orthographic) {
					m_animationCamera.orthographicSize = myPath.GetPathFOV(m_fPercentage);
        		} else {
					m_animationCamera.fieldOfView = myPath.GetPathFOV(m_fPercentage);
				}
    		}

			// Lets the path run its event checks at the new percentage.
			myPath.CheckEvents(m_fPercentage);
		}
	};
		
	/// <summary>
	/// Each entry becomes one runtime instance on every Trigger.
	/// </summary>
	[SerializeField]
	public List<CPPathObject> m_PathObjectList = new List<CPPathObject>();
	List<CPPathObjectInstance> m_PathObjectInstanceList = new List<CPPathObjectInstance>();
	
	/// <summary>
	/// The cutscene-local time last passed to the instances, used to turn absolute times into
	/// deltas.
	/// </summary>
	float runningTime = 0.0f;
	
	public override void Initialize()
	{
		base.Initialize ();
		
		m_PathObjectInstanceList = new List<CPPathObjectInstance>();
	}
	
	/// <summary> 开始播放 </summary>  
	public override void Trigger(GameObject Actor)
	{
		// Old instances are stopped first so that their delay subscriptions are removed before new
		// ones are added.
		m_PathObjectInstanceList.ForEach(i => i.Stop());
		m_PathObjectInstanceList.Clear();
		
		foreach(CPPathObject cppObject in m_PathObjectList){
			CPPathObjectInstance cppObjectInstance = new CPPathObjectInstance(cppObject, Duration);
			m_PathObjectInstanceList.Add(cppObjectInstance);
			cppObjectInstance.Play();
		}
		
		// Resetting before the update below makes its delta 0, which places each object at its
		// starting percentage without advancing it.
		runningTime = 0;
		
		if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying) {
			Playing_UpdatePathTime(0);
		}
	}

	/// <summary> 结束播放 </summary>  
	public override void End(GameObject Actor)
	{
		// After the list is cleared, the update below only moves runningTime to Duration.
		m_PathObjectInstanceList.ForEach(o=>o.Stop());
		m_PathObjectInstanceList.Clear();
		
		if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying) {
			Playing_UpdatePathTime(Duration);
		}
	}
	
	/// <summary> 根据播放时间进行插值 </summary>  
	void Playing_UpdatePathTime(float time)
	{
		// Example: runningTime 1.2 and time 1.25 give a delta of 0.05 for every instance.
		float deltaTime = time - runningTime;
		
		m_PathObjectInstanceList.ForEach(i=>i.UpdateTime(deltaTime));

		runningTime = time;
	}

	/// <summary> Update Time 调用 </summary>  
	public override void UpdateTime(GameObject Actor, float time, float deltaTime)
	{
		base.UpdateTime(Actor, time, deltaTime);
		
  		// While Playing use the original Input time
		if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying) {
			// Passes the absolute action time; Playing_UpdatePathTime converts it into a delta.
			Playing_UpdatePathTime(time);
		}
	}

	/// <summary> Set Time加速播放 </summary>  
	public override void SetTime(GameObject Actor, float time, float deltaTime)
	{
	}
}
