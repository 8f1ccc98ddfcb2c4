/*
 * Turns animator state transitions on an entity's body parts into entity events, per-state event
 * playback and Lua leave callbacks. Animator state behaviours call the Do* methods. Entering a
 * state creates or reuses an AnimatorEventsInstance, loads its events and starts it; updates
 * advance it; exits, state-machine exits and part detaches fire leave events and drop instances. A
 * non-looping state that runs past its end is recorded so its over-time event fires once until the
 * state is entered or left again. Per-part speed scales multiply with per-state ones. Virtual
 * animations with no Animator are advanced by Update and dropped when they reach their frame
 * count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace calrivio
{
    public class AnimatorEventTrigger : EntityComponent
	{
		private static Action<AnimatorEventTrigger, IEventArgs> en;
		
		public override string EntityComponentType
		{
			get { return "AnimatorEventTrigger"; }
		}

        /// <summary>
        /// Routes the controller-changed entity event to each trigger; the private handler is
        /// reached only through this registration.
        /// </summary>
        public static void Register()
        {
            EntityViewEvent.RegisterEvent<AnimatorEventTrigger>(EntityEvent.OnEntityPartAnimatorControllerChanged,
                (trigger, args) =>
                {
                    trigger.OnEntityPartAnimatorControllerChanged(args);
                });
        }
		
		/// <summary>
		/// One entry per combination of model name, state hash, animator instance id and state
		/// machine class. Entries stay in the list after a normal state exit and are reused on
		/// re-entry. They are removed on state-machine exit or part detach.
		/// </summary>
		protected List<AnimatorEventsInstance> EventsInstanceList = new List<AnimatorEventsInstance>();
        protected List<VirtualAnimEventsInstance> VirtualEventsInstanceList = new List<VirtualAnimEventsInstance>();
		
		/// <summary>
		/// These three arrays are indexed by (int)EntityBodyPart and have 14 slots. The speed
		/// setters ignore parts at 14 or above, but the getters and the event-list accessors do no
		/// range check.
		/// </summary>
		protected float[] AnimatorSpeedScale = new float[14];
		protected AnimationEventStructList[] EventListAssetList = new AnimationEventStructList[14];
		protected string[] EventListAssetPath = new string[14];
		
		/// <summary>
		/// Holds only scales other than 1, because a missing entry already reads as 1.
		/// </summary>
		protected List<AnimatorStateSpeedScale> m_AnimatorStateSpeedScaleList = new List<AnimatorStateSpeedScale>();
		
		/// <summary>
		/// Runtime-added events. They are matched by dynamicEntityPart and state hash rather than
		/// by per-part asset slot.
		/// </summary>
		protected List<AnimationEventStruct> m_DynamicEventList = new List<AnimationEventStruct>();
		
		/// <summary>
		/// Identifies a non-looping state that has already passed normalized time 1 on a given
		/// animator and part.
		/// </summary>
		protected struct OverTimeHashStruct
		{
			public int AnimatorInstanceID;
			public int shortAnimaNameHash;
			public int EntityPart;
		}
		
		/// <summary>
		/// Keeps the over-time event from firing on every update. Records are removed per state on
		/// enter or exit, per animator on state-machine exit or controller change, and per part on
		/// detach.
		/// </summary>
		protected List<OverTimeHashStruct> m_OverTimeList = new List<OverTimeHashStruct>();

        /// <summary>
        /// Scratch list, so that removals happen after iterating VirtualEventsInstanceList. It is
        /// cleared after each use.
        /// </summary>
        protected List<VirtualAnimEventsInstance> m_VirtualInstanceRemoveList = new List<VirtualAnimEventsInstance>();
		
		/// <summary>
		/// A Lua leave subscription. Matching uses animNameHash; animName is only stored.
		/// </summary>
		protected struct StateLeaveEventData
		{
			public EntityBodyPart bodyPart;
			public string animName;
			public int animNameHash;

			public UnityAction<LuaTable, bool> callback;
		}
		
		protected List<StateLeaveEventData> m_StateLeaveEventDataList = new List<StateLeaveEventData>();
        /// <summary>
        /// Keyed by animNameHash * 100 + (int)bodyPart, so hash 12345 on part 2 is stored under key
        /// 1234502.
        /// </summary>
        protected Dictionary<long, AnimaRequestInfo> m_AnimaRequestInfoMap = new Dictionary<long, AnimaRequestInfo>(); 
        public struct AnimaRequestInfo
        {
            public EntityBodyPart bodyPart;
            public int animNameHash;
            public float transTime;
            public float offsetTime;
        }

		
		public EntityEffectComponent EntityEffect
		{
			get{
				return Owner.CachedEntityEffect;
			}
		}
		
		/// <summary>
		/// Reallocates the arrays if OnShutDown set them to null, then resets every slot to speed 1
		/// with no asset and no path.
		/// </summary>
		public override void OnPreInit ()
		{
			if (AnimatorSpeedScale == null)
				AnimatorSpeedScale = new float[14];
			if (EventListAssetList == null)
				EventListAssetList = new AnimationEventStructList[14];
			if (EventListAssetPath == null)
				EventListAssetPath = new string[14];
			for (int i = 0; i < 14; i++)
			{
				AnimatorSpeedScale[i] = 1;
				EventListAssetList[i] = null; 
				EventListAssetPath[i] = null;
			}
			EventsInstanceList.Clear();
            VirtualEventsInstanceList.Clear();
			m_AnimatorStateSpeedScaleList.Clear();
			m_DynamicEventList.Clear();
			m_OverTimeList.Clear();

            m_VirtualInstanceRemoveList.Clear();
		}

        public override void OnInit()
        {
        }

		/// <summary>
		/// Sets the per-part arrays to null, so OnPreInit must run again before any per-part getter
		/// or setter is used.
		/// </summary>
		public override void OnShutDown ()
		{
			EventsInstanceList.Clear();
            VirtualEventsInstanceList.Clear();
			
			AnimatorSpeedScale = null;
			EventListAssetList = null;
			EventListAssetPath = null;
			m_AnimatorStateSpeedScaleList.Clear();
			
			m_OverTimeList.Clear();

            m_VirtualInstanceRemoveList.Clear();
		}
		
		/// <summary>
		/// Copies the 14 asset references slot for slot, so both triggers share the same asset
		/// objects. Returns silently when part is not an AnimatorEventTrigger.
		/// </summary>
		public override void CopyFrom (EntityComponent part)
		{
			AnimatorEventTrigger data = part as AnimatorEventTrigger;
			if (data == null)
				return;
			System.Array.Copy(data.EventListAssetList, EventListAssetList, 14);
		}
		
		/// <summary>
		/// part must map to 0–13; a larger index throws IndexOutOfRangeException.
		/// </summary>
		public void SetAnimationEventList(EntityBodyPart part, AnimationEventStructList asset, string assetPath)
		{
			EventListAssetList[(int)part] = asset;
			EventListAssetPath[(int)part] = assetPath;
		}
		
		public AnimationEventStructList GetAnimationEventList(EntityBodyPart part)
		{
			return EventListAssetList[(int)part];
		}
		
		public string GetAnimationEventAssetPath(EntityBodyPart part)
		{
			return EventListAssetPath[(int)part];
		}
		
		/// <summary>
		/// Appends to events without clearing it. Matching dynamic events come first, then asset
		/// events for the hash. Asset events are filtered only by hash, because the asset is
		/// already chosen per part.
		/// </summary>
		public void GetAnimationEventList(List<AnimationEventStruct> events, EntityBodyPart part, int animShortHash)
		{
			
			int i;
			AnimationEventStruct evt;
			for (i = 0; i < m_DynamicEventList.Count; i++)
			{
				evt = m_DynamicEventList[i];
				if (evt.dynamicEntityPart == (int)part && evt.animNameHash == animShortHash)
				{
					events.Add(evt);
				}
			}
			
			AnimationEventStructList list;
			list = EventListAssetList[(int)part];
			if (list == null)
				return;
			for (int j = 0; j < list.Events.Count; j++)
			{
				evt = list.Events[j];
				if (evt.animNameHash == animShortHash)
					events.Add(evt);
			}
		}
		
		/// <summary>
		/// Linear search that requires all four keys to match. Returns the first match, or null.
		/// </summary>
		public AnimatorEventsInstance findEventInstance(string modelName, int shortAnimNameHash, int animatorInstanceId, AnimatorStateMachineClass modelClass)
		{
			AnimatorEventsInstance instance = null;
			for (int i = 0; i < EventsInstanceList.Count; i++)
			{
				AnimatorEventsInstance inst = EventsInstanceList[i];
				if (inst.ModelName == modelName &&
				    inst.ShortNameHash == shortAnimNameHash &&
				    inst.AnimatorInstanceID == animatorInstanceId &&
					inst.ModelClass == modelClass)
				{
					instance = inst;	
					break;			
				}	
			}
			return instance;
		}
		
		/// <summary>
		/// Matches on body part instead of animator id and class, and removes every match.
		/// </summary>
		public void removeEventInstance(string modelName, int shortAnimNameHash, EntityBodyPart part)
		{
			EventsInstanceList.RemoveAll(ins => {
				return ins.ModelName == modelName && 
				ins.ShortNameHash == shortAnimNameHash && 
				ins.BodyPart == part;
			});
		}
		
		public virtual void DoStateMachineEnter(Animator animator, int stateMachinePathHash, IAnimatorStateBehaviour behaviour)
		{
			//do nothing
		}
		
		/// <summary>
		/// Walks backward so that RemoveAt does not skip entries. Only instances whose LastFrame is
		/// not -1 get a leave event and are removed. Every over-time record for this animator is
		/// then dropped.
		/// </summary>
		public virtual void DoStateMachineExit(Animator animator, int stateMachinePathHash, IAnimatorStateBehaviour behaviour)
		{
			int animInstanceId = animator.GetInstanceID();
			for (int i = EventsInstanceList.Count - 1; i >= 0; i--)
			{
				AnimatorEventsInstance instance = EventsInstanceList[i];
				if (instance.LastFrame != -1 && instance.AnimatorInstanceID == animInstanceId)
				{
					_TriggerAnimatorEvent(animator, EntityEvent.OnAnimatorStateLeave, instance.ShortNameHash, instance.BodyPart);
					EventsInstanceList.RemoveAt(i);
				}
			}
			
			if (m_OverTimeList.Count > 0)
			{
				RemoveOverTimeRecordByAnimatorInstanceId(animInstanceId);
			}
		}
		
		/// <summary>
		/// The over-time record is cleared first, so a re-entered non-looping state can raise
		/// over-time again. The enter event fires before the instance is found or created.
		/// </summary>
		public virtual void DoStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, IAnimatorStateBehaviour behaviour)
		{
			EntityBodyPart part = MachineClassToBodyPart(animator, behaviour.classid);
			int animInstanceId = animator.GetInstanceID();
			
			if (!stateInfo.loop && m_OverTimeList.Count > 0)
			{
				RemoveOverTimeRecord(animInstanceId, (int)part, stateInfo.shortNameHash);
			}
			
			_TriggerAnimatorEvent(animator, EntityEvent.OnAnimatorStateEnter, stateInfo.shortNameHash, part);
			
			AnimatorEventsInstance instance = findEventInstance(behaviour.modelName, stateInfo.shortNameHash, animInstanceId, behaviour.classid);
			if (instance == null)
			{
				instance = new AnimatorEventsInstance();
				
				EventsInstanceList.Add(instance);
				instance.BodyPart = part;
				instance.AnimatorInstanceID = animInstanceId;
				instance.ModelClass = behaviour.classid;
				instance.Create(behaviour.modelName, stateInfo.shortNameHash, this);
				// TotalFrame starts from the state length. It is replaced by the length of the
				// first controller clip whose name the state's IsName accepts, if there is one.
				instance.TotalFrame = AnimatorEventsInstance.AnimTimeToFrame(stateInfo.length);
				RuntimeAnimatorController controller = animator.runtimeAnimatorController;
				if (null != controller)
				{
					var clips = animator.runtimeAnimatorController.animationClips;
					var clip = System.Array.Find(clips, p => stateInfo.IsName(p.name));
					if (null != clip)
					{
						instance.__debug__AnimName = clip.name;
						instance.TotalFrame = AnimatorEventsInstance.AnimTimeToFrame(clip.length);
					}			
				}
			}
			
			// Events load only while the instance has none, so re-entering a state reuses the
			// events already loaded.
			if (instance.eventsCount == 0)
				instance.LoadEvents();
				
			instance.PassThrough();
			
			instance.EnterState(animator, stateInfo, layerIndex);
		}
		
		/// <summary>
		/// Order on exit: the instance's dynamic leave events, then ExitState, then the entity
		/// leave event, then Lua callbacks with isOverTime false. The instance stays in the list
		/// for reuse.
		/// </summary>
		public virtual void DoStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, IAnimatorStateBehaviour behaviour)
		{
			EntityBodyPart part = MachineClassToBodyPart(animator, behaviour.classid);
			int animInstanceId = animator.GetInstanceID();
			if (!stateInfo.loop && m_OverTimeList.Count > 0)
			{
				RemoveOverTimeRecord(animInstanceId, (int)part, stateInfo.shortNameHash);
			}
			AnimatorEventsInstance instance = findEventInstance(behaviour.modelName, stateInfo.shortNameHash, animator.GetInstanceID(), behaviour.classid);
			
			if (instance != null)
			{
				instance.TriggerStateLeaveDynamicEvents(animator);
				instance.ExitState(animator, stateInfo, layerIndex);
			}
			
			_TriggerAnimatorEvent(animator, EntityEvent.OnAnimatorStateLeave, stateInfo.shortNameHash, part);
			
			TriggerStateLeaveEvent(part, stateInfo.shortNameHash, false);
		}
		
		/// <summary>
		/// The main player and entities with id below 1000 update every frame. Other entities
		/// update one frame in three, staggered by id. For id 1001, frame 5 gives 1006 % 3 = 1, so
		/// the update is skipped; frame 7 gives 1008 % 3 = 0, so it runs.
		/// </summary>
		public virtual void DoStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, IAnimatorStateBehaviour behaviour)
		{
			if (Owner.IsMainPlayer || Owner.EntityID < 1000)
			{
				//player do not have LOD
			}
			else
			{
				//dynamic frame rate
				int ratio = 3;
				if (((int)Owner.EntityID + Time.frameCount) % ratio != 0)
					return;
			}
			_realDoStateUpdate(animator, stateInfo, layerIndex, behaviour);
		}
		
		/// <summary>
		/// A non-looping state past its end is handled once per record. The first time, the record
		/// is added, the over-time entity event and Lua callbacks (isOverTime true) fire, and the
		/// instance updates once more and raises its over-time dynamic events.
		/// </summary>
		protected virtual void _realDoStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, IAnimatorStateBehaviour behaviour)
		{
			int animInstanceId = animator.GetInstanceID();
			
			bool isOverTime = false;
			// part is resolved only in the over-time branch, where it is needed.
			var part = EntityBodyPart.Skeleton;
			if (!stateInfo.loop && (stateInfo.normalizedTime >= 1))
			{
				//动作超结束时间了
                part = MachineClassToBodyPart(animator, behaviour.classid);

				OverTimeHashStruct record = new OverTimeHashStruct(){
					AnimatorInstanceID = animInstanceId,
					EntityPart = (int)part,
					shortAnimaNameHash = stateInfo.shortNameHash,
				};

                bool hasRecord = false;
                OverTimeHashStruct temp;
                for (int i = 0; i < m_OverTimeList.Count; i++)
                {
                    temp = m_OverTimeList[i];
                    if (temp.AnimatorInstanceID == animInstanceId &&
                        temp.EntityPart == (int) part &&
                        temp.shortAnimaNameHash == stateInfo.shortNameHash)
                    {
                        hasRecord = true;
                        break;
                    }
                }
                // Later updates return here, so the instance is not advanced again until the
                // record is removed.
                if (hasRecord)
                    return;

                m_OverTimeList.Add(record);
                _TriggerAnimatorEvent(animator, EntityEvent.OnAnimatorStateOverTime, stateInfo.shortNameHash, part);
                TriggerStateLeaveEvent(part, stateInfo.shortNameHash, true);
                isOverTime = true;
            }
			
			AnimatorEventsInstance instance = findEventInstance(behaviour.modelName, stateInfo.shortNameHash, animInstanceId, behaviour.classid);
			// Null when DoStateEnter never ran for this key.
			if (instance == null)
			{
				//instance never created
				return;
			}
			
			if (isOverTime)
			{
				//超出不循环的Anim时间
				instance.UpdateFrame(animator, stateInfo, layerIndex);
				instance.TriggerStateOverTimeDynamicEvents(animator);
				// The record is kept until the state is entered or left again. The state is left
				// playing and is not stopped here.
				//不能主动关闭动画！不然放技能时会导致动画没动直接死了
                return;
			}
			
			instance.UpdateFrame(animator, stateInfo, layerIndex);
		}

        /// <summary>
        /// Delegates to the effect component and reads false when there is none.
        /// </summary>
        public bool HasEventLayer(EntityBodyPart part, int layer)
        {
            if ((Owner.CachedEntityEffect != null) && Owner.CachedEntityEffect.HasEventLayer(part, layer))
                return true;

            return false;
        }
		
		/// <summary>
		/// Applies the new part scale to every instance of the part, including ones that are no
		/// longer playing. Parts at 14 or above are ignored.
		/// </summary>
		public void SetAnimatorSpeedScale(EntityBodyPart part, float scale)
		{
			if ((int)part >= 14)
				return;
			AnimatorSpeedScale[(int)part] = scale;
			
			//设置所有这个模型的动作（包括在播放中的和过去播放过的）速率
			for (int i = 0; i < EventsInstanceList.Count; i++)
			{
				AnimatorEventsInstance instance = EventsInstanceList[i];
				if (instance.BodyPart == part)
				{
					instance.ForceUpdateAnimatorSpeed();
				}
			}
			
			//无需更新avatarpart.animator.speed，此行为应该由所有更新animator.speed的地方来统一设置
			//播放中的瞬时改变速度是使用Animator类的speed，即m_Animator.speed = m_AnimatorSpeedScale了
		}
		
		public float GetAnimatorSpeedScale(EntityBodyPart part)
		{
			return AnimatorSpeedScale[(int)part];
		}

        /// <summary>
        /// A scale of 1 deletes the entry. Stored entries are found by name here and by hash in
        /// GetAnimatorStateSpeedScale. If no instance for this part and state exists, and layer 0
        /// of the visible part's animator is in the state, the animator speed is set directly.
        /// </summary>
        public void SetAnimatorStateSpeedScale(EntityBodyPart part, string animStateName, float scale)
        {
            if ((int)part >= 14)
                return;

            int shortNameHash = Animator.StringToHash(animStateName);
            var data = m_AnimatorStateSpeedScaleList.Find(ite => { return ite.bodyPart == part && ite.animStateName == animStateName; });
            
            if (scale == 1)
            {
                if (data != null)
                {
                    m_AnimatorStateSpeedScaleList.Remove(data);
                    data = null;
                }
            }
            else
            {
                if (data == null)
                {
                    data = new AnimatorStateSpeedScale();
                    data.bodyPart = part;
                    data.animStateName = animStateName;
                    data.shortNameHash = shortNameHash;

                    m_AnimatorStateSpeedScaleList.Add(data);
                }
                data.speedScale = scale;
            }

            //设置所有这个模型的动作（包括在播放中的和过去播放过的）速率
            bool mark = false;
            for (int i = 0; i < EventsInstanceList.Count; i++)
            {
                AnimatorEventsInstance instance = EventsInstanceList[i];
                if (instance.BodyPart == part && instance.ShortNameHash == shortNameHash)
                {
                    instance.ForceUpdateAnimatorSpeed();
                    mark = true;
                }
            }

            if (mark)
                return;

            if (Owner.CachedEntityAvatar)
            {
                var body = Owner.CachedEntityAvatar.GetBodyPart(part, false);
                if (body != null && body.visiabled && body.animator)
                {
                    if (body.animator.GetCurrentAnimatorStateInfo(0).IsName(animStateName))
                    {
                        body.animator.speed = GetAnimatorStateFinalSpeedScale(part, shortNameHash);
                    }
                }
            }            
        }

        /// <summary>
        /// Returns the first matching scale, or 1.0 when there is none.
        /// </summary>
        public float GetAnimatorStateSpeedScale(EntityBodyPart part, int shortNameHash)
        {
            for (int i = 0; i < m_AnimatorStateSpeedScaleList.Count; i++)
            {
                AnimatorStateSpeedScale scale = m_AnimatorStateSpeedScaleList[i];
                if (scale.bodyPart == part && scale.shortNameHash == shortNameHash)
                {
                    return scale.speedScale;
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// For example, a part scale of 0.5 and a state scale of 2 give a final speed of 1.0.
        /// </summary>
        public float GetAnimatorStateFinalSpeedScale(EntityBodyPart part, int shortNameHash)
        {
            return GetAnimatorSpeedScale(part)*GetAnimatorStateSpeedScale(part, shortNameHash);
        }
		
		/// <summary>
		/// Null when the owner has no cached avatar.
		/// </summary>
		public Animator GetAnimator(EntityBodyPart bodyPart)
		{
			if (Owner.CachedEntityAvatar == null)
				return null;
			return Owner.CachedEntityAvatar.GetAnimator(bodyPart);
		}
		
		/// <summary>
		/// Entity, Vehicle and unknown classes map to Skeleton. Horse and Wing check whether their
		/// own part's object is the animator's GameObject, then the skeleton's, and default to
		/// their own part, which they also return when there is no avatar. Weapon first checks
		/// LWeaponPart and defaults to RWeaponPart.
		/// </summary>
		private EntityBodyPart MachineClassToBodyPart(Animator animator, AnimatorStateMachineClass machineClass)
		{
			switch (machineClass)
			{
				case AnimatorStateMachineClass.Entity:
					return EntityBodyPart.Skeleton;
				case AnimatorStateMachineClass.Horse:
				{
					if (Owner.CachedEntityAvatar == null)
						return EntityBodyPart.HorsePart;
					//若寻找mount失败，我们认定animator的实例属于马，即使不能100%确定
					EntityBodyPartObject horsePartWhant = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.HorsePart, false);
					if (horsePartWhant != null && horsePartWhant.obj == animator.gameObject)
						return EntityBodyPart.HorsePart;
					EntityBodyPartObject horsePartSk = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton, false);
					if (horsePartSk != null && horsePartSk.obj == animator.gameObject)
						return EntityBodyPart.Skeleton;
					return EntityBodyPart.HorsePart;
				}
				case AnimatorStateMachineClass.Vehicle:
				{
					return EntityBodyPart.Skeleton;
				}
				case AnimatorStateMachineClass.Wing:
				{
					if (Owner.CachedEntityAvatar == null)
						return EntityBodyPart.WingPart;
					EntityBodyPartObject wingPartWhant = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.WingPart, false);
					if (wingPartWhant != null && wingPartWhant.obj == animator.gameObject)
						return EntityBodyPart.WingPart;
					EntityBodyPartObject wingPartSk = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton, false);
					if (wingPartSk != null && wingPartSk.obj == animator.gameObject)
						return EntityBodyPart.Skeleton;
					return EntityBodyPart.WingPart;
				}
				case AnimatorStateMachineClass.Weapon:
				{
					if (Owner.CachedEntityAvatar == null)
						return EntityBodyPart.RWeaponPart;
					EntityBodyPartObject LwpnPart = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.LWeaponPart, false);
					if (LwpnPart != null && LwpnPart.obj == animator.gameObject)
						return EntityBodyPart.LWeaponPart;
					EntityBodyPartObject RWeaponPart = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.LWeaponPart, false);
					if (RWeaponPart != null && RWeaponPart.obj == animator.gameObject)
						return EntityBodyPart.RWeaponPart;
					EntityBodyPartObject weaponPartSk = Owner.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton, false);
					if (weaponPartSk != null && weaponPartSk.obj == animator.gameObject)
						return EntityBodyPart.Skeleton;
					return EntityBodyPart.RWeaponPart;
				}
			}
			return EntityBodyPart.Skeleton;
		}
		
		/// <summary>
		/// For leave and over-time events, the effect component is told first, when present. A new
		/// event object is raised each time. animator is null when the call comes from a detach.
		/// </summary>
		private void _TriggerAnimatorEvent(Animator animator, EntityEvent evt, int animNameHash, EntityBodyPart bodyPart)
		{
            if (evt == EntityEvent.OnAnimatorStateLeave && (Owner.CachedEntityEffect != null))
                Owner.CachedEntityEffect.OnAnimationDeactive(animator, bodyPart, animNameHash);
            else if (evt == EntityEvent.OnAnimatorStateOverTime && (Owner.CachedEntityEffect != null))
                Owner.CachedEntityEffect.OnAnimationOverTime(animator, bodyPart, animNameHash);

			EntityAnimatorEvent d = new EntityAnimatorEvent();
			d.animator = animator;
			d.animNameHash = animNameHash;
			d.bodyPart = bodyPart;
			Owner.TriggerEvent(evt, d);
		}

        /// <summary>
        /// Finished instances, where LastFrame is at or past TotalFrame, are queued and removed
        /// after the loop so that indices stay valid.
        /// </summary>
        public override void Update()
        {
            if (VirtualEventsInstanceList.Count == 0)
                return;

            for (int i = 0; i < VirtualEventsInstanceList.Count; i++)
            {
                VirtualAnimEventsInstance inst = VirtualEventsInstanceList[i];
                inst.UpdateFrame();
                if (inst.LastFrame >= inst.TotalFrame)
                {
                    m_VirtualInstanceRemoveList.Add(inst);
                }    
            }

            if (m_VirtualInstanceRemoveList.Count > 0)
            {
                for (int i = 0; i < m_VirtualInstanceRemoveList.Count; i++)
                {
                    VirtualEventsInstanceList.Remove(m_VirtualInstanceRemoveList[i]);
                }
                m_VirtualInstanceRemoveList.Clear();
            }
        }

        /// <summary>
        /// Skipped in LiteMode. An explicit eventList replaces LoadEvents. The instance starts at
        /// normalizedTime * animLength, so 0.25 of a 2.0 clip starts at 0.5. Repeated plays of the
        /// same name create separate instances.
        /// </summary>
        public void PlayVirtualAnimation(EntityBodyPart part, string anim_name, float normalizedTime, float animLength, AnimationEventStructList eventList = null)
        {
            if (Owner.LiteMode)
                return;

            VirtualAnimEventsInstance instance = new VirtualAnimEventsInstance();
            instance.BodyPart = part;
            instance.Create(Animator.StringToHash(anim_name), animLength, this);

            if (eventList == null)
            {
                instance.LoadEvents();
            }
            else
            {
                instance.SetEvents(eventList);
            }
            VirtualEventsInstanceList.Add(instance);
            instance.EnterState(normalizedTime * animLength);

            _TriggerVirtualAnimatorEvent(EntityEvent.OnAnimatorStateEnter, instance.ShortNameHash, instance.BodyPart);
        }

        /// <summary>
        /// Removes every matching instance. For each one, the effect component is notified with a
        /// null animator and a leave event is raised.
        /// </summary>
        public void StopVirtualAnimation(EntityBodyPart part, string anim_name)
        {
            int shortNameHash = Animator.StringToHash(anim_name);
            for (int i = 0; i < VirtualEventsInstanceList.Count; i++)
            {
                VirtualAnimEventsInstance inst = VirtualEventsInstanceList[i];
                if (inst.BodyPart == part && inst.ShortNameHash == shortNameHash)
                {
                    m_VirtualInstanceRemoveList.Add(inst);
                }
            }

            for (int i = 0; i < m_VirtualInstanceRemoveList.Count; i++)
            {
                VirtualAnimEventsInstance theInstance = m_VirtualInstanceRemoveList[i];
                VirtualEventsInstanceList.Remove(theInstance);

                if (Owner.CachedEntityEffect != null)
                    Owner.CachedEntityEffect.OnAnimationDeactive(null, theInstance.BodyPart, theInstance.ShortNameHash);
                _TriggerVirtualAnimatorEvent(EntityEvent.OnAnimatorStateLeave, theInstance.ShortNameHash,
                    theInstance.BodyPart);
            }  

            m_VirtualInstanceRemoveList.Clear();
        }

        private void _TriggerVirtualAnimatorEvent(EntityEvent evt, int animNameHash, EntityBodyPart bodyPart)
        {
            EntityAnimatorEvent e = new EntityAnimatorEvent();
            e.animNameHash = animNameHash;
            e.bodyPart = bodyPart;
            Owner.TriggerEvent(evt, e);
        }
		
		/// <summary>
		/// Reapplies the part speed scale to the new controller's animator. It also drops that
		/// animator's over-time records so that the new states can report over-time.
		/// </summary>
		private void OnEntityPartAnimatorControllerChanged(IEventArgs args)
		{
			EntityPartAttachEvent evtData = args as EntityPartAttachEvent;
			if (evtData == null)
				return;
			//refresh all anim state info the the animator.
			Animator animator = Owner.CachedEntityAvatar.GetAnimator(evtData.bodyPart);
			if (null == animator)
			{
				return;
			}
				
			animator.speed = GetAnimatorSpeedScale(evtData.bodyPart);
			int animatorInstanceId = animator.GetInstanceID();
			RemoveOverTimeRecordByAnimatorInstanceId(animatorInstanceId);
		}
		
		/// <summary>
		/// Only restores the stored part speed scale on the attached animator.
		/// </summary>
		public void OnEntityPartAttached(EntityPartAttachEvent evtData)
		{
			//reset animator speed
			Animator animator = Owner.CachedEntityAvatar.GetAnimator(evtData.bodyPart);
			if (null == animator)
			{
				return;
			}
				
			animator.speed = GetAnimatorSpeedScale(evtData.bodyPart);
		}
		
		/// <summary>
		/// Instances of the detached part whose LastFrame is not -1 get a leave event with a null
		/// animator and are removed, along with all over-time records for the part.
		/// </summary>
		public void OnEntityPartDeatched(EntityPartAttachEvent evtData)
		{
			for (int i = EventsInstanceList.Count - 1; i >= 0; i--)
			{
				AnimatorEventsInstance instance = EventsInstanceList[i];
				if (instance.LastFrame != -1 && instance.BodyPart == evtData.bodyPart)
				{
					//we should send exit event
					_TriggerAnimatorEvent(null, EntityEvent.OnAnimatorStateLeave, instance.ShortNameHash, instance.BodyPart);
					EventsInstanceList.RemoveAt(i);
				}
			}
			
			if (m_OverTimeList.Count > 0)
			{
				RemoveOverTimeRecordByBodyPart((int)evtData.bodyPart);
			}
		}
		
		/// <summary>
		/// An entry equal to one already stored is ignored. The state hash is computed from
		/// anim_name before the entry is stored, and GetAnimationEventList matches on that hash.
		/// </summary>
		public void AddDynamicFrame(AnimationEventStruct evt)
		{
			if (m_DynamicEventList.Contains(evt))
				return;
			evt.animNameHash = Animator.StringToHash(evt.anim_name);
			m_DynamicEventList.Add(evt);
		}
		
		/// <summary>
		/// Removes every stored entry matching id, name and part. If any were removed, every
		/// instance with that state hash, on any part, drops the event id.
		/// </summary>
		public void RemoveDynamicFrame(int evtId, string animName, int part)
		{
			if (m_DynamicEventList.Count == 0)
				return;
			int removeCount = m_DynamicEventList.RemoveAll(item => { return item.event_id == evtId && item.anim_name == animName && item.dynamicEntityPart == part;});
			if (removeCount == 0)
				return;
			int animNameHash = Animator.StringToHash(animName);
			for (int i = 0; i < EventsInstanceList.Count; i++)
			{
				AnimatorEventsInstance inst = EventsInstanceList[i];
				if (inst.ShortNameHash == animNameHash)
				{
					inst.RemoveDynamicFrame(evtId);
				}
			}
		}
		
		/// <summary>
		/// Removes one equal entry. Instances are told only when the removal succeeded.
		/// </summary>
		public void RemoveDynamicFrame(AnimationEventStruct evt)
		{
			if (m_DynamicEventList.Count == 0)
				return;
			if (!m_DynamicEventList.Remove(evt))
				return;
			int animNameHash = Animator.StringToHash(evt.anim_name);
			for (int i = 0; i < EventsInstanceList.Count; i++)
			{
				AnimatorEventsInstance inst = EventsInstanceList[i];
				if (inst.ShortNameHash == animNameHash)
				{
					inst.RemoveDynamicFrame(evt.event_id);
				}
			}
		}
		
		/// <summary>
		/// Needs subscribers, an entity view and its logicEntity table, and otherwise does nothing.
		/// Walking backward means a callback that removes its own entry does not shift entries
		/// still to be visited.
		/// </summary>
		private void TriggerStateLeaveEvent(EntityBodyPart part, int animNameHash, bool isOverTime)
		{
			if (m_StateLeaveEventDataList.Count == 0)
				return;
				
			if (Owner.entityView == null)
				return;
			
			LuaTable callbackParam = Owner.entityView.logicEntity;
			if (null == callbackParam)
				return;
			
			for (int i = m_StateLeaveEventDataList.Count - 1; i >= 0; i--)
			{
				StateLeaveEventData data = m_StateLeaveEventDataList[i];
				if (data.bodyPart == part && data.animNameHash == animNameHash)
				{
					data.callback(callbackParam, isOverTime);
				}
			}
		}
		
		/// <summary>
		/// Duplicates are allowed, and each one fires.
		/// </summary>
		public void SubAnimStateLeave(EntityBodyPart part, string anim, UnityAction<LuaTable, bool> callback)
		{
			StateLeaveEventData data = new StateLeaveEventData();
			data.bodyPart = part;
			data.animNameHash = Animator.StringToHash(anim);
			data.animName = anim;
			data.callback = callback;
			m_StateLeaveEventDataList.Add(data);
		}
		
		/// <summary>
		/// Removes only the first entry with the same part, hash and delegate.
		/// </summary>
		public void UnsubAnimStateLeave(EntityBodyPart part, string anim, UnityAction<LuaTable, bool> callback)
		{
			int hash = Animator.StringToHash(anim);
			
			for (int i = 0; i < m_StateLeaveEventDataList.Count; i++)
			{
				StateLeaveEventData data = m_StateLeaveEventDataList[i];
				if (part == data.bodyPart && (hash == data.animNameHash) && callback == data.callback)
				{
					m_StateLeaveEventDataList.RemoveAt(i);
					
					break;
				}
			}
		}

        public void RecordAnimaRequestInfo(EntityBodyPart bodyPart, int animNameHash, float transTime, float offsetTime)
        {
            var info = new AnimatorEventTrigger.AnimaRequestInfo()
            {
                bodyPart = bodyPart,
                animNameHash = animNameHash,
                transTime = transTime,
                offsetTime = offsetTime
            };
            RecordAnimaRequestInfo(info);
        }

        /// <summary>
        /// A later request for the same state and part overwrites the earlier one.
        /// </summary>
        public void RecordAnimaRequestInfo(AnimatorEventTrigger.AnimaRequestInfo info)
        {
            long key = info.animNameHash*100 + (int) info.bodyPart;
            m_AnimaRequestInfoMap[key] = info;
        }

        public bool TryGetAnimaRequestInfo(EntityBodyPart bodyPart, int animNameHash, out AnimaRequestInfo info)
        {
            long key = animNameHash * 100 + (int)bodyPart;
            return m_AnimaRequestInfoMap.TryGetValue(key, out info);
        }
		
		/// <summary>
		/// All three removals walk backward so that RemoveAt does not skip adjacent matches.
		/// </summary>
		private void RemoveOverTimeRecordByAnimatorInstanceId(int animatorInstanceId)
		{
			for (int i = m_OverTimeList.Count - 1; i >= 0; i--)
			{
				OverTimeHashStruct record = m_OverTimeList[i];
				if (record.AnimatorInstanceID == animatorInstanceId)
				{
					m_OverTimeList.RemoveAt(i);
				}
			}
		}
		
		private void RemoveOverTimeRecordByBodyPart(int bodyPart)
		{
			for (int i = m_OverTimeList.Count - 1; i >= 0; i--)
			{
				OverTimeHashStruct record = m_OverTimeList[i];
				if (record.EntityPart == bodyPart)
				{
					m_OverTimeList.RemoveAt(i);
				}
			}
		}
		
		private void RemoveOverTimeRecord(int animatorInstanceId, int bodyPart, int shortNameHash)
		{
			for (int i = m_OverTimeList.Count - 1; i >= 0; i--)
			{
				OverTimeHashStruct record = m_OverTimeList[i];
				if (record.EntityPart == bodyPart &&
					record.AnimatorInstanceID == animatorInstanceId && record.shortAnimaNameHash == shortNameHash)
				{
					m_OverTimeList.RemoveAt(i);
				}
			}
		}
	}	
}
