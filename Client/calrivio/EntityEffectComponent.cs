/*
 * Plays and tracks the visual effects of one entity. A list of effect triggers, each built from a
 * skill effect context, is matched either by body part plus animation short-name hash or by
 * context id. A shared common trigger takes effects that no listed trigger owns. PlayExhibit
 * creates triggers, animation callbacks (timeout, deactivation, part detachment, part hidden)
 * deactivate or remove them, and animation events route self, global, target, fly-hit, script and
 * camera actions to the matching trigger or to the common one. Update ticks every trigger, then
 * the common trigger, then expires timed body-part hide and reattach records. Register binds the
 * property, event and vote handlers, and creating or destroying a trigger toggles attack-state
 * flags between the owner, its targets and the main player.
 */
using UnityEngine;
using System.Collections.Generic;
using calrivio;
using System;
using LuaInterface;

namespace calrivio
{
    public class EntityEffectComponent : EntityComponent
    {
		/// <summary>
		/// Single-bit values (1, 2, 4) so several can share one int mask, e.g. Effect | Slash = 5.
		/// </summary>
		public const int EntityHitedFlag_Effect		= 1 << 0;
		public const int EntityHitedFlag_Anim		= 1 << 1;
		public const int EntityHitedFlag_Slash		= 1 << 2;
		/// <summary>
		/// NonSerialized keeps this public field out of Unity serialization, so it is not saved
		/// with the component.
		/// </summary>
		[NonSerialized]
		public bool _debug_exhibit_trace = false;
		/// <summary>
		/// 效果Trigger
		/// </summary>
		protected List<EntityEffectTrigger> m_EffectTriggers;

		/// <summary>
		/// Fallback trigger created in OnPreInit. It is not in m_EffectTriggers, so the
		/// FindEffectTrigger lookups never return it and every broadcast below has to reach it
		/// separately.
		/// </summary>
		protected EntityCommonEffectTrigger m_CommonEffectTrigger;

		//部位隐藏信息
		public struct BodyPartHidenInfo
		{
			public EntityBodyPart showBodyPart;
			/// <summary>
			/// Time.time at which the part is shown again, or -1 when the event gave a negative
			/// duration; UpdateBodyPartVisiableInfo ignores values not above zero.
			/// </summary>
			public float showTime;
			/// <summary>
			/// Together with animShortHash, names the animation whose deactivation can reveal the
			/// part, but only when endAnimShow is set.
			/// </summary>
			public EntityBodyPart animBodyPart;
			public int animShortHash;
            //动画结束会不会显示
            public bool endAnimShow;
		}
		/// <summary>
		/// At most one record per showBodyPart, because AddBodyPartHidenInfo replaces an existing
		/// one. The list stays null until the first hide event.
		/// </summary>
		protected List<BodyPartHidenInfo> m_BodyPartHidenInfoList;

        //部位连接信息
        public struct BodyPartReattachInfo
        {
            public EntityBodyPart reattachBodyPart;
            /// <summary>
            /// Time.time at which the part returns to its default node, or -1 for no timed reset.
            /// </summary>
            public float resetTime;
            public EntityBodyPart animBodyPart;
            public int animShortHash;
            //动画结束会不会改变绑定
            public bool endAnimReset;
        }
        /// <summary>
        /// At most one record per reattachBodyPart; created lazily like the hide list.
        /// </summary>
        protected List<BodyPartReattachInfo> m_BodyPartReattachInfoList;

		/// <summary>
		/// Filled on first read of HitedSlashCurve and refreshed when the curve name property
		/// changes.
		/// </summary>
		protected AnimationCurve m_HitedSlashCurve;
		/// <summary>
		/// Bit flags. Besides this entity, other entities' components write them through
		/// UpdateEntityAttackState.
		/// </summary>
		protected EntityAttackState m_entityAttackState;

		public override string EntityComponentType{ get { return "EntityEffectComponent"; } }

        /// <summary>
        /// Frame number of the last switch into lite mode.
        /// </summary>
        protected int m_LiteModeBeginFrame;

		#region 属性
		/// <summary>
		/// Handlers are registered per component type, so each callback receives the firing
		/// entity's own EntityEffectComponent. The two votes let this component hold back the
		/// fallback to a stand animation while an animated trigger is still active.
		/// </summary>
		static public void Register()
		{
			EntityViewProperty.ConnectProperty<EntityEffectComponent>(EntityPropertyID.HitedSlashCurveName, (EntityEffectComponent effect) => {
				effect.OnHitedSlashCurveNameChanged();
			});

            EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.SDChangeEntityMaterial, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnChangeEntityMaterialColor(args);
            });

			EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.FlyEffectArrived_EndPoint, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnFlyEffectArrived_EndPoint(args);
            });
			EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.FlyEffectArrived_Impede, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnFlyEffectArrived_Impede(args);
            });
			EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.FlyEffect_StrikeEntity, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnFlyEffectStrikeEntity(args);
            });

            EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.SDChangeEntityTransform, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnSDChangeEntityTransform(args);
            });

            EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.SDGetEntityMeshes, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnSDGetEntityGetMeshes(args);
            });

            EntityViewEvent.RegisterEvent<EntityEffectComponent>(EntityEvent.OnEntityBodyPartVisiableChanged, (EntityEffectComponent effect, IEventArgs args) => {
                effect.OnEntityBodyPartActiveChanged(args);
            });

			EntityViewVote.RegisterVote<EntityEffectComponent>(EntityVote.AtMoveRevertToStandAnim, (EntityEffectComponent effect, IEventArgs args) => {
				return effect.AtMoveRevertToStandAnim(args);
			});
			EntityViewVote.RegisterVote<EntityEffectComponent>(EntityVote.AtAutoPlayDefaultStandAnim, (EntityEffectComponent effect, IEventArgs args) => {
				return effect.AtAutoPlayDefaultStandAnim(args);
			});
        }
        #endregion

        #region 接口属性
		public EntityAttackState EntityAttackState
		{
			get{ return m_entityAttackState; }
			set{ m_entityAttackState = value; }
		}

		/// <summary>
		/// Resolved on first read. If the lookup returns null, the field stays null and the next
		/// read tries again.
		/// </summary>
		public AnimationCurve HitedSlashCurve
		{
			get{ 
				if( m_HitedSlashCurve == null )
				{
					m_HitedSlashCurve = EntityUtil.CheckHitSlashIntensityCurve(Owner.Property.HitedSlashCurveName);
				}
				return m_HitedSlashCurve;
			}
		}

		/// <summary>
		/// Returns the list itself rather than a copy, so removing from it skips the cleanup in
		/// DestroyEffectTrigger.
		/// </summary>
		public List<EntityEffectTrigger> EffectTriggers
		{
			get{ return m_EffectTriggers; }
		}

		public EntityCommonEffectTrigger CommonEffectTrigger
		{ 
			get{ return m_CommonEffectTrigger; }
		}

		public EntityAvatarComponent EntityAvatar
		{ 
			get{ return Owner.CachedEntityAvatar; }
		}

		public AnimatorEventTrigger EventTrigger
		{ 
			get{ return Owner.CachedAnimEventTrigger; }
		}
		#endregion

		/// <param name="animShortNameHash">动画名字hash值</param>
		public EntityEffectTrigger FindEffectTrigger(EntityBodyPart bodyPart, int animShortNameHash) 
		{
			EntityEffectTrigger ret = null;

			int index = 0;
			for (; index < m_EffectTriggers.Count; ++index) 
			{
				EntityEffectTrigger newTrigger = m_EffectTriggers[index];
				if (newTrigger.ActionBodyPart == bodyPart && newTrigger.AnimShortNameHash == animShortNameHash) 
				{
					ret = newTrigger;
					break;
				}
			}

			return ret;
		}

		public EntityEffectTrigger FindEffectTrigger(string contextId)
		{			
			// Null or empty ids return null immediately, so triggers without a context id can only
			// be found by part and hash.
			if (string.IsNullOrEmpty(contextId))
				return null;

			EntityEffectTrigger ret = null;
			for (int index = 0; index < m_EffectTriggers.Count; ++index) 
			{
				EntityEffectTrigger newTrigger = m_EffectTriggers[index];
				if (newTrigger.ContextId == contextId) 
				{
					ret = newTrigger;
					break;
				}
			}

			return ret;
		}

		public void DestroyEffectTrigger(EntityBodyPart bodyPart, int animShortNameHash) 
		{
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animShortNameHash);
			if (trigger != null)
				DestroyEffectTrigger(trigger);
		}

		public void DestroyEffectTrigger(string contextId)
		{
			EntityEffectTrigger trigger = FindEffectTrigger(contextId);
			if (trigger != null)
				DestroyEffectTrigger(trigger);
		}

		/// <summary>
		/// Order matters. Attack-state flags are cleared while the context is still readable, then
		/// the animation is stopped, then the effects are destroyed before the trigger leaves the
		/// list. The residual exhibit id on the property is cleared only when it names this
		/// trigger.
		/// </summary>
		protected void DestroyEffectTrigger(EntityEffectTrigger trigger)
		{
			if(trigger == null)
				return;

			UpdateEntityAttackState(false, trigger.EffectContext);
			trigger.StopAnimation();
			trigger.ForceAllEffectDestory();
			
			m_EffectTriggers.Remove(trigger);

			if(trigger.ContextId == Owner.Property.ResidualExhibitContextId)
			{
				Owner.Property.ResidualExhibitContextId = "";
			}
		}

        /// <summary>
        /// The checks run in order and the first one that passes returns true: main player, culling
        /// disabled on the property, not a normal scene entity, or inside the view frustum. Only a
        /// normal scene entity that is off screen and culled gets false.
        /// </summary>
        public bool ShouldTriggerEffect()
        {
            if (Owner.IsMainPlayer)
            {
                return true;
            }
            else if (Owner.Property.DontCullExhibit)
            {
                return true;
            }
            else if (!EntityUtil.IsNormalSceneEntity(Owner))
            {
                return true;
            }
            else if (EntityUtil.IsEntityInViewFrustum(Owner))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		#region 引用恢复部分逻辑
        /// <summary>
        /// Puts every field back to its starting state before init. The hide and reattach lists
        /// stay null and are allocated on demand.
        /// </summary>
        public override void OnPreInit()
		{
			m_EffectTriggers = new List<EntityEffectTrigger>();
			m_CommonEffectTrigger = new EntityCommonEffectTrigger(this, new EntitySkillEffectContext());
			
			m_BodyPartHidenInfoList = null;
            m_BodyPartReattachInfoList = null;

			m_HitedSlashCurve = null;
			
			m_entityAttackState = EntityAttackState.None;
            m_LiteModeBeginFrame = 0;
		}

        public override void OnInit()
		{ 
		}

		/// <summary>
		/// Destroys each trigger's effects and clears the list directly instead of calling
		/// DestroyEffectTrigger for each one, so neither attack-state flags on targets nor the
		/// residual id are touched here. The common trigger and the footprint manager are then
		/// dropped.
		/// </summary>
		public override void OnPreShutDown()
		{
			for (int index = 0; index < m_EffectTriggers.Count; ++index) {
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				trigger.ForceAllEffectDestory();
			}
			m_EffectTriggers.Clear();

			if(m_CommonEffectTrigger != null)
			{
				m_CommonEffectTrigger.ForceAllEffectDestory();
				m_CommonEffectTrigger = null;
			}

            if (m_footPrintManager != null)
            {
                m_footPrintManager.OnDestroy();
                m_footPrintManager = null;
            }
		}

        public override void OnShutDown()
		{
		}

        /// <summary>
        /// Same teardown as shutdown, except the common trigger object is kept after its effects
        /// are destroyed, and the attack state is reset to None for reuse.
        /// </summary>
        public override void OnPreRecycle()
		{
            for (int index = 0; index < m_EffectTriggers.Count; ++index)
            {
                EntityEffectTrigger trigger = m_EffectTriggers[index];
                trigger.ForceAllEffectDestory();
            }
            m_EffectTriggers.Clear();

            if (m_CommonEffectTrigger != null)
            {
                m_CommonEffectTrigger.ForceAllEffectDestory();
            }

            m_entityAttackState = EntityAttackState.None;

            if (m_footPrintManager != null)
            {
                m_footPrintManager.OnDestroy();
                m_footPrintManager = null;
            }
		}

        /// <summary>
        /// Records the frame when lite mode turns on. Footprints are disabled for as long as lite
        /// mode lasts and enabled again when it ends.
        /// </summary>
        public override void OnLiteModeChanged()
        {
            if (Owner.LiteMode)
            {
                m_LiteModeBeginFrame = Time.frameCount;
            }

            if (m_footPrintManager != null)
            {
                m_footPrintManager.Enabled = !Owner.LiteMode;
            }
        }
		#endregion

		private void OnHitedSlashCurveNameChanged()
		{
			m_HitedSlashCurve = EntityUtil.CheckHitSlashIntensityCurve(Owner.Property.HitedSlashCurveName);
		}

		public void OnEntityPartDeatched(EntityPartAttachEvent evtData)
		{
			EntityBodyPart bodyPart = evtData.bodyPart;

			// Common-trigger effects on the detached part go first, whatever animation spawned
			// them (null hash).
			m_CommonEffectTrigger.ForceEffectDestoryEx(bodyPart, 1, null);

			// Walks backwards and decrements before any check, so RemoveAt(index + 1) always
			// removes the trigger just read. With 3 triggers, index 2 is read, index becomes 1,
			// and RemoveAt(2) drops that same trigger; skipped entries leave later indices
			// unchanged.
			for (int index = m_EffectTriggers.Count - 1; index >= 0; )
			{
				EntityEffectTrigger newTrigger = m_EffectTriggers[index];
				--index;
				
				// Triggers with hash 0 are not tied to an animation and survive the detachment.
				if (newTrigger.AnimShortNameHash == 0)
					continue;
				
				// A trigger goes when it runs on the detached part itself, or when the detached
				// part is the direct parent of the trigger's part.
				if (newTrigger.ActionBodyPart != bodyPart && EntityAvatarComponent.IsDirectParentPart(bodyPart, newTrigger.ActionBodyPart) == false)
					continue;
				
				m_EffectTriggers.RemoveAt(index + 1);
				
				if (newTrigger.AnimDeactived == false)
				{
					newTrigger.SetAnimDeactived();
					newTrigger.ForceEffectDestory(1, newTrigger.AnimShortNameHash);
				}
			}
			
			// Only Body and HorsePart detachment notifies the footprint manager.
			if (bodyPart == EntityBodyPart.Body || bodyPart == EntityBodyPart.HorsePart)
			{
				if (m_footPrintManager != null)
				{
					m_footPrintManager.OnEntitySkeletonDeatched();
				}
			}
		}

		/// <summary>
		/// Acts only when a part becomes invisible and runs the same reverse removal sweep as
		/// detachment, but sends no footprint notice. Events of another type, or part-shown events,
		/// return at once.
		/// </summary>
		private void OnEntityBodyPartActiveChanged(IEventArgs arg)
		{
			EntityBodyPartVisiableChanged bodyPartActiveChanged = arg as EntityBodyPartVisiableChanged;
			if (bodyPartActiveChanged == null || bodyPartActiveChanged.visiable == true)
				return;

			EntityBodyPart bodyPart = bodyPartActiveChanged.bodyPart;
			m_CommonEffectTrigger.ForceEffectDestoryEx(bodyPart, 1, null);
			for (int index = m_EffectTriggers.Count - 1; index >=0; )
			{
				EntityEffectTrigger newTrigger = m_EffectTriggers[index];
				--index;

				if (newTrigger.AnimShortNameHash == 0)
					continue;

				if (newTrigger.ActionBodyPart != bodyPart && EntityAvatarComponent.IsDirectParentPart(bodyPart, newTrigger.ActionBodyPart) == false)
					continue;

				m_EffectTriggers.RemoveAt(index + 1);

				if (newTrigger.AnimDeactived == false)
				{
					newTrigger.SetAnimDeactived();
					newTrigger.ForceEffectDestory(1, newTrigger.AnimShortNameHash);
				}
			}
		}

		/// <summary>
		/// 动画播放完毕回调
		/// </summary>
        public void OnAnimationOverTime(Animator animator, EntityBodyPart bodyPart, int animNameHash)
		{
			// Common-trigger effects for this part and animation are destroyed first. The matched
			// trigger then fires its callback and is deactivated, but it stays in the list. It
			// reverts to the stand animation only if it asks to and has run for more than 0.1 s,
			// so a trigger timing out after 0.05 s keeps its pose.
			m_CommonEffectTrigger.ForceEffectDestoryEx(bodyPart, 1, animNameHash);

			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if(trigger != null)
			{
				if(trigger.EffectContext.onAnimStateOvered != null)
				{
					trigger.EffectContext.onAnimStateOvered();
				}

				trigger.SetAnimDeactived();
				trigger.ForceEffectDestory(1, animNameHash);

				if(trigger.RevertToStandAnim && trigger.PassedTime > 0.1f)
				{
					trigger.RevertEntityToStandAnim();
				}
			}
		}

		/// <summary>
		/// 动画失活
		/// </summary>
        public void OnAnimationDeactive(Animator animator, EntityBodyPart bodyPart, int animNameHash)
		{
			// The trigger stays in the list. It is deactivated unless the animator still shows it
			// as the current state on its layer with no transition pending (next state hash 0).
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger != null)
			{
				if(trigger.EffectContext.onAnimStateLeaved != null)
				{
					trigger.EffectContext.onAnimStateLeaved();
				}

				//由于动作是在LateUpate之后触发,有时候(比如打断杀Idle/Move)动画事件触发会晚动画激活失活表现至少一帧。这里也再判断一下真实状态机的状态
				bool isTrue = false;
				if(null != animator)
				{
					AnimatorStateInfo currState = animator.GetCurrentAnimatorStateInfo(trigger.EffectContext.AnimStateLayer);
					AnimatorStateInfo nextState = animator.GetNextAnimatorStateInfo(trigger.EffectContext.AnimStateLayer);
					if (currState.shortNameHash == trigger.AnimShortNameHash && nextState.shortNameHash == 0)
					{
						isTrue = true;
					}
				}

				// Example: current state hash equals the trigger's hash and next hash is 0, so the
				// event is treated as stale and the trigger keeps running; during a transition the
				// next hash is non-zero, and the trigger is deactivated.
				if(!isTrue)
				{
					trigger.SetAnimDeactived();
					trigger.ForceEffectDestory(1, animNameHash);
				}

				//删除残留标示ID
				if(trigger.ContextId == Owner.Property.ResidualExhibitContextId)
				{
					Owner.Property.ResidualExhibitContextId = "";
				}
			}

			// Pending hide and reattach records tied to this animation are settled after the
			// trigger, so parts flagged to reappear or return at animation end do so here.
			m_CommonEffectTrigger.ForceEffectDestoryEx(bodyPart, 1, animNameHash);

			ProcessBodyPartHidenAnimEnd(bodyPart, animNameHash);
            ProcessBodyPartReattachAnimEnd(bodyPart, animNameHash);
		}

        /// <summary>
        /// Track ids are not indexed by trigger here, so removal is broadcast to every trigger and
        /// then to the common trigger.
        /// </summary>
        public void OnEffectTrackerDestroy(long trackid)
		{
			for (int index = 0; index < m_EffectTriggers.Count; ++index) 
			{
				EntityEffectTrigger newTrigger = m_EffectTriggers[index];
				newTrigger.RemoveEffectTrack(trackid);
			}

			m_CommonEffectTrigger.RemoveEffectTrack(trackid);
		}
		
		/// <summary>
		/// 受击特效动画事件
		/// </summary>
        public void OnAnimEventTriggerHitEffect(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, HitEffectTriggerDetail detail)
		{
			// Hit effects need an owning trigger. Without one the event is dropped, with no
			// fallback to the common trigger.
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger == null) 
				return;
			
			trigger.TriggerTargetHitEffect(detail);
		}

        private void OnFlyEffectArrived_EndPoint(IEventArgs arg)
		{
            // The arrived track id is passed to every listed trigger and to the common trigger.
            long arrivedTrackID = (arg as EntityEffectTrackEvent).TrackID;
			for (int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				trigger.FlyEffectArrivedEndPoint(arrivedTrackID);
			}

			m_CommonEffectTrigger.FlyEffectArrivedEndPoint(arrivedTrackID);
		}

        /// <summary>
        /// A blocked flight only removes the track from every trigger; no end-point arrival
        /// handling runs.
        /// </summary>
        private void OnFlyEffectArrived_Impede(IEventArgs arg)
		{
            long arrivedTrackID = (arg as EntityEffectTrackEvent).TrackID;
			for(int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				trigger.RemoveEffectTrack(arrivedTrackID);
			}

			m_CommonEffectTrigger.RemoveEffectTrack(arrivedTrackID);
		}

        private void OnFlyEffectStrikeEntity(IEventArgs arg)
        {
            EntityEffectStrikeEntityEvent e = arg as EntityEffectStrikeEntityEvent;
            for (int index = 0; index < m_EffectTriggers.Count; ++index)
            {
                EntityEffectTrigger trigger = m_EffectTriggers[index];
                trigger.FlyEffectStrikeEntity(e.TrackID, e.StrikeTargetId);
            }

            m_CommonEffectTrigger.FlyEffectStrikeEntity(e.TrackID, e.StrikeTargetId);
        }
		/// <summary>
		/// 自身特效动画事件
		/// </summary>
        public void OnAnimEventTriggerSelfEffect(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, SelfEffectTriggerDetail detail)
		{
			// Events without effect prefabs are ignored before any lookup.
			if(detail == null || detail.EffectPrefabArray.Count == 0)
				return;
			
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger != null)
			{
				trigger.TriggerSelfEffect(detail, null);
			}
            else
            {
                // With no owning trigger, only layer-0 events fall back to the common trigger,
                // which receives the part and hash as options; events on other layers are dropped.
                if (eventStruct.event_layer == 0)
                {
                    EffectOptionParameter temp = new EffectOptionParameter() { AnimNameHash = animNameHash, BodyPart = bodyPart };
                    m_CommonEffectTrigger.TriggerSelfEffect(detail, temp);
                }
            }
		}

		/// <summary>
		/// 全局特效动画事件
		/// </summary>
        public void OnAnimEventTriggerGlobalEffect(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, GlobalEffectTriggerDetail detail)
		{
			// Option handling is the reverse of self effects: the owning trigger gets the part and
			// hash, while the common trigger fallback (layer 0 only) gets null.
			if(detail == null || detail.EffectPrefabArray.Count == 0)
				return;
			
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger != null)
			{
                EffectOptionParameter temp = new EffectOptionParameter() { AnimNameHash = animNameHash, BodyPart = bodyPart };
                trigger.TriggerGlobalEffect(detail, temp);
			}
			else
			{
				if (eventStruct.event_layer == 0)
				{
					m_CommonEffectTrigger.TriggerGlobalEffect(detail, null);
				}
			}
		}

		/// <summary>
		/// 目标特效动画事件
		/// </summary>
        public void OnAnimEventTriggerTargetEffect(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, TargetEffectTriggerDetail detail)
		{
			// No fallback: target effects play only through an owning trigger.
			if(detail == null || detail.EffectPrefabArray.Count == 0)
				return;
				
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger != null)
			{
				trigger.TriggerTargetEffect(detail);
			}
		}

		/// <summary>
		/// 飞行特效受击事件
		/// </summary>
        public void OnAnimEventTriggerFlyEffectHit(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, FlyEffectHitTriggerDetail detail)
		{
			// No fallback: fly-hit effects play only through an owning trigger.
			if(detail == null || detail.EffectPrefabArray.Count == 0)
				return;
				
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);
			if (trigger != null)
			{
				trigger.TriggerFlyEffectHit(detail);
			}
		}

		/// <summary>
		/// 脚本执行事件
		/// </summary>
        public void OnAnimEventScriptTrigger(EntityBodyPart bodyPart, int animNameHash, AnimationEventStruct eventStruct, ScriptTriggerDetail detail)
		{
			EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);

            // A dynamic action, if present, runs first and returns, skipping the Method and
            // MainPlayerOnly checks. It receives the context, or null when no trigger matches.
            if (eventStruct.dynamicAction != null)
            {
                eventStruct.dynamicAction(Owner.EntityID, eventStruct, trigger == null ? null : trigger.EffectContext);
                return;
            }

			if(detail == null || string.IsNullOrEmpty(detail.Method))
				return;

			if (detail.MainPlayerOnly && Owner.IsMainPlayer == false)
                return;

            // The Lua global is looked up by name on every event, and the using block disposes the
            // returned function reference after the call. Its arguments are the entity id, the
            // context or null, and Arg3 to Arg6.
            using (LuaFunction luaFunc = LuaHelper.GetGlobalMethod(detail.Method))
            {
                if (null != luaFunc)
                {
                    luaFunc.Call(Owner.EntityID, trigger == null ? null : trigger.EffectContext, detail.Arg3, detail.Arg4, detail.Arg5, detail.Arg6);
                }
            }
		}

		/// <summary>
		/// Upsert keyed by showBodyPart: a second hide of the same part overwrites the first
		/// record's timer and animation link. The struct is passed by ref but only read.
		/// </summary>
		private void AddBodyPartHidenInfo(ref BodyPartHidenInfo info)
		{
			if (m_BodyPartHidenInfoList == null)
				m_BodyPartHidenInfoList = new List<BodyPartHidenInfo>();
			
			for (int index = 0; index < m_BodyPartHidenInfoList.Count; index++)
			{
				if (m_BodyPartHidenInfoList[index].showBodyPart == info.showBodyPart)
				{
					m_BodyPartHidenInfoList[index] = info;
					return;
				}
			}
			m_BodyPartHidenInfoList.Add(info);
		}
		/// <summary>
		/// Removes the first record for the part; because Add keeps keys unique, that is the only
		/// one.
		/// </summary>
		private void RemoveBodyPartHidenInfo(EntityBodyPart part)
		{
			if (m_BodyPartHidenInfoList == null || m_BodyPartHidenInfoList.Count == 0)
				return;
			
			int removeIndex = -1;
			for (int index = 0; index < m_BodyPartHidenInfoList.Count; index++)
			{
				if (m_BodyPartHidenInfoList[index].showBodyPart == part)
				{
					removeIndex = index;
					break;
				}
			}
			
			if (removeIndex >= 0)
				m_BodyPartHidenInfoList.RemoveAt(removeIndex);
		}
		/// <summary>
		/// Walks backwards so RemoveAt does not skip entries. Records without endAnimShow are left
		/// for their timer or for an explicit show event.
		/// </summary>
		private void ProcessBodyPartHidenAnimEnd(EntityBodyPart animBodyPart, int shortAnimHash)
		{
			if (m_BodyPartHidenInfoList == null || m_BodyPartHidenInfoList.Count == 0)
				return;
			
			for (int i = m_BodyPartHidenInfoList.Count - 1; i >= 0; i--)
			{
                var temp = m_BodyPartHidenInfoList[i];
				if (temp.animBodyPart == animBodyPart && temp.animShortHash == shortAnimHash && temp.endAnimShow)
				{
					m_BodyPartHidenInfoList.RemoveAt(i);
					if (Owner.CachedEntityAvatar != null)
						Owner.CachedEntityAvatar.ChangeBodyPartVisiable(temp.showBodyPart, true, BodyPartHideType.HideByEvent);
				}
			}
		}
        public void OnAnimEventTriggerBodyPartVisiable(EntityBodyPart bodyPart, int animNameHash, BodyPartVisiableTriggerDetail detail)
		{
			if (detail == null) return;
			if (Owner.CachedEntityAvatar == null) return;
			EntityBodyPart showBodyPart = (EntityBodyPart)detail.BodyPart;

			// Visibility changes at once; the code below only decides how a hidden part gets shown
			// again.
			Owner.CachedEntityAvatar.ChangeBodyPartVisiable(showBodyPart, !detail.Hiden, BodyPartHideType.HideByEvent);

			// A show event drops the pending record, so an older timer or animation end cannot
			// show the part a second time.
			if (detail.Hiden == false)
			{
				RemoveBodyPartHidenInfo(showBodyPart);
                return;
			}

			BodyPartHidenInfo info = new BodyPartHidenInfo();

			info.showBodyPart = showBodyPart;
			// Example: DuraTime 2 at Time.time 10 gives showTime 12. DuraTime -1 gives -1, which
			// never expires by time. DuraTime 0 gives the current time, which the next Update
			// treats as already due.
			info.showTime = Time.time + detail.DuraTime;
			if (detail.DuraTime < 0)
				info.showTime = -1;
			info.animBodyPart = bodyPart;
			info.animShortHash = animNameHash;
            info.endAnimShow = detail.AnimEndShow;
			AddBodyPartHidenInfo(ref info);
		}
		/// <summary>
		/// Upsert keyed by reattachBodyPart, mirroring AddBodyPartHidenInfo.
		/// </summary>
		private void AddBodyPartReattachInfo(ref BodyPartReattachInfo info)
		{
			if (m_BodyPartReattachInfoList == null)
				m_BodyPartReattachInfoList = new List<BodyPartReattachInfo>();

			for (int index = 0; index < m_BodyPartReattachInfoList.Count; index++)
			{
				if (m_BodyPartReattachInfoList[index].reattachBodyPart == info.reattachBodyPart)
				{
					m_BodyPartReattachInfoList[index] = info;
					return;
				}
			}
			m_BodyPartReattachInfoList.Add(info);
		}
		/// <summary>
		/// Removes the single record for the part, if there is one.
		/// </summary>
		private void RemoveBodyPartReattachInfo(EntityBodyPart part)
		{
			if (m_BodyPartReattachInfoList == null || m_BodyPartReattachInfoList.Count == 0)
				return;

			int removeIndex = -1;
			for (int index = 0; index < m_BodyPartReattachInfoList.Count; index++)
			{
				if (m_BodyPartReattachInfoList[index].reattachBodyPart == part)
				{
					removeIndex = index;
					break;
				}
			}

			if (removeIndex >= 0)
				m_BodyPartReattachInfoList.RemoveAt(removeIndex);
		}
		/// <summary>
		/// Walks backwards. Records with endAnimReset send their part back to the _null_ node when
		/// their animation ends.
		/// </summary>
		private void ProcessBodyPartReattachAnimEnd(EntityBodyPart animBodyPart, int shortAnimHash)
		{
			if (m_BodyPartReattachInfoList == null || m_BodyPartReattachInfoList.Count == 0)
				return;
			
			for (int i = m_BodyPartReattachInfoList.Count - 1; i >= 0; i--)
			{
				BodyPartReattachInfo info = m_BodyPartReattachInfoList[i];
				if (info.animBodyPart == animBodyPart && info.animShortHash == shortAnimHash && info.endAnimReset)
				{
					m_BodyPartReattachInfoList.RemoveAt(i);
					if (Owner.CachedEntityAvatar != null)
						Owner.CachedEntityAvatar.ChangeBodyPartAttachNode(info.reattachBodyPart, EntityTargetVirtualNodeEnum._null_);
				}
			}
		}
		public void OnAnimEventTriggerBodyPartReattach(EntityBodyPart bodyPart, int animNameHash, BodyPartReattachTriggerDetail detail)
		{
			if (detail == null) return;
			if (Owner.CachedEntityAvatar == null) return;
			EntityBodyPart reattachBodyPart = (EntityBodyPart)detail.BodyPart;
			EntityTargetVirtualNodeEnum reattachNode = (EntityTargetVirtualNodeEnum)detail.ReattachNode;

			// The node changes at once. Reattaching to _null_ serves as the reset request and
			// drops any pending record instead of adding one.
			Owner.CachedEntityAvatar.ChangeBodyPartAttachNode(reattachBodyPart, reattachNode);

			if (reattachNode == EntityTargetVirtualNodeEnum._null_)
			{
				RemoveBodyPartReattachInfo(reattachBodyPart);
				return;
			}

			BodyPartReattachInfo info = new BodyPartReattachInfo();

			info.reattachBodyPart = reattachBodyPart;
			// Same timing rule as the hide records: DuraTime 1.5 at Time.time 20 gives 21.5, and a
			// negative duration gives -1, meaning no timed reset.
			info.resetTime = Time.time + detail.DuraTime;
			if (detail.DuraTime < 0)
				info.resetTime = -1;
			info.animBodyPart = bodyPart;
			info.animShortHash = animNameHash;
            info.endAnimReset = detail.AnimEndReset;
			AddBodyPartReattachInfo(ref info);
		}
        /// <summary>
        /// Material color changes always go through the common trigger, whatever trigger is active.
        /// </summary>
        private void OnChangeEntityMaterialColor(IEventArgs arg)
        {
            EntityEffectChangeEntityMaterialEvent e = arg as EntityEffectChangeEntityMaterialEvent;
            m_CommonEffectTrigger.ChangeEntityMaterialColor(e.info);
        }

        private void OnSDChangeEntityTransform(IEventArgs arg)
        {
            EntityEffectChangeTransformEvent temp = arg as EntityEffectChangeTransformEvent;
            if (temp == null)
            {
                return;
            }

            EntityBodyPartObject avatarRoot = Owner.CachedEntityAvatar.GetAvatarRoot();
            if (avatarRoot == null || null == avatarRoot.obj)
            {
                return;
            }

            // Position and rotation offsets replace the root's local values outright. Scale is the
            // root's base scale times (1 + ScaleOffset): base 1.2 with offset 0.5 gives 1.8 on
            // every axis.
            avatarRoot.obj.transform.localPosition = temp.PositionOffset;
            avatarRoot.obj.transform.localEulerAngles = temp.RotationOffset;
            avatarRoot.obj.transform.localScale = Vector3.one * avatarRoot.scale * (1f + temp.ScaleOffset);
        }

        private void OnSDGetEntityGetMeshes(IEventArgs arg)
        {
            EntityEffectGetMeshesEvent temp = arg as EntityEffectGetMeshesEvent;
            if (temp == null)
            {
                return;
            }

            // Without matching renderers, Infos is left as it was.
            List<Renderer> renderList = EntityUtil.GetEntityRendererList(this.Owner.transform, true, false);
            if (renderList.Count == 0)
            {
                return;
            }

            List<EntityEffectGetMeshesEvent.MeshInfo> infoList = new List<EntityEffectGetMeshesEvent.MeshInfo>();
            for (int i = 0; i < renderList.Count; ++i)
            {
                // Enabled, active skinned renderers are baked into new meshes that capture the
                // current pose. UploadMeshData(true) frees the CPU copy, and HideAndDontSave keeps
                // them out of the scene. Nothing here destroys these meshes once they are handed
                // over in Infos.
                SkinnedMeshRenderer skinnedMeshRenderer = renderList[i] as SkinnedMeshRenderer;
                if (null != skinnedMeshRenderer && skinnedMeshRenderer.enabled
                    && skinnedMeshRenderer.gameObject.activeInHierarchy)
                {
                    EntityEffectGetMeshesEvent.MeshInfo info;
                    info.mesh = new Mesh();
                    skinnedMeshRenderer.BakeMesh(info.mesh);
                    info.mesh.UploadMeshData(true);
                    info.mesh.hideFlags = HideFlags.HideAndDontSave;
                    info.node = skinnedMeshRenderer.transform;
                    info.assetPath = "";
                    infoList.Add(info);
                }
                else
                {
                    // Static meshes are shared, not copied. The asset path comes first from a
                    // sub-asset path on any AssetRefComponent on the object or its parents, and
                    // otherwise from the first non-empty owning asset path.
                    MeshRenderer meshRenderer = renderList[i] as MeshRenderer;
                    if (null != meshRenderer && meshRenderer.enabled && meshRenderer.gameObject.activeInHierarchy)
                    {
                        MeshFilter meshFilter = meshRenderer.GetComponent<MeshFilter>();
                        if (null != meshFilter.sharedMesh)
                        {
                            EntityEffectGetMeshesEvent.MeshInfo info;
                            info.mesh = meshFilter.sharedMesh;
                            info.node = meshFilter.transform;
                            info.assetPath = "";

                            AssetRefComponent[] assetRefCompArray = meshFilter.gameObject.GetComponentsInParent<AssetRefComponent>(true);
                            for (int j = 0; j < assetRefCompArray.Length; ++j)
                            {
                                string assetPath = assetRefCompArray[j].GetSubAssetPath
                                    (meshFilter, typeof(Mesh), "MeshFilter.sharedMesh");
                                if (!string.IsNullOrEmpty(assetPath))
                                {
                                    info.assetPath = assetPath;
                                    break;
                                }
                            }

                            if (string.IsNullOrEmpty(info.assetPath))
                            {
                                for (int j = 0; j < assetRefCompArray.Length; ++j)
                                {
                                    string assetPath = assetRefCompArray[j].thisAssetPath;
                                    if (!string.IsNullOrEmpty(assetPath))
                                    {
                                        info.assetPath = assetPath;
                                        break;
                                    }
                                }
                            }

                            infoList.Add(info);
                        }
                    }
                }
            }

            // Infos is assigned only when at least one mesh was collected.
            if (infoList.Count != 0)
            {
                temp.Infos = infoList.ToArray();
            }
        }

        /// <summary>
        /// A matched trigger whose context disables the action camera blocks the event. With no
        /// matched trigger, the common trigger handles it, and states other than Start, Stop and
        /// Freeze do nothing.
        /// </summary>
        public void OnAnimEventTriggerActionCamera(EntityBodyPart bodyPart, int animNameHash, ActionCameraType state)
        {
            EntityEffectTrigger trigger = FindEffectTrigger(bodyPart, animNameHash);

            if (trigger != null && trigger.EffectContext.EnableActionCamera == false)
            {
                return;
            }

            if (trigger == null)
                trigger = this.CommonEffectTrigger;

            if (state == ActionCameraType.Start)
            {
                trigger.StartActionCameraFrame();
            }
            else if (state == ActionCameraType.Stop)
            {
                trigger.StopActionCameraFrame();
            }
            else if (state == ActionCameraType.Freeze)
            {
                trigger.FreezeActionCameraFrame();
            }
        }

		/// <summary>
		/// Vetoes (returns false) while any trigger has an animation hash, a simulated fixed time
		/// of at most 0.001, and is not deactivated. AtAutoPlayDefaultStandAnim applies the same
		/// test.
		/// </summary>
		private bool AtMoveRevertToStandAnim(IEventArgs arg)
		{
			for(int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				if(trigger.AnimShortNameHash != 0 && trigger.EffectContext.SimAnimFixedTime <= 0.001f && trigger.AnimDeactived == false)
				{
					return false;
				}
			}

			return true;
		}

		private bool AtAutoPlayDefaultStandAnim(IEventArgs args)
		{
			for(int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				if(trigger.AnimShortNameHash != 0 && trigger.EffectContext.SimAnimFixedTime <= 0.001f && trigger.AnimDeactived == false)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 逻辑帧循环
		/// </summary>
		public override void Update() 
		{
            // Listed triggers tick before the common trigger, and the hide and reattach timers are
            // checked last in the same frame.
            for (int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				trigger.Update();
            }

			if(m_CommonEffectTrigger != null)
			{
				m_CommonEffectTrigger.Update();
			}
			UpdateBodyPartVisiableInfo();
            UpdateBodyPartReattachInfo();
        }

        public override void LateUpdate()
        {
            // Footprints update only when the owner's mover is absent or is not proxy-moving.
            bool isMainTerrain = this.Owner.CachedEntityMover != null && this.Owner.CachedEntityMover.IsProxyMoving;
            if (m_footPrintManager != null && !isMainTerrain)
            {
                m_footPrintManager.UpdateFootPrint();
            }
        }

		/// <summary>
		/// Reveals parts whose positive showTime has passed, walking backwards because entries are
		/// removed during the loop; -1 records never qualify.
		/// </summary>
		private void UpdateBodyPartVisiableInfo()
		{
			if (m_BodyPartHidenInfoList == null || m_BodyPartHidenInfoList.Count == 0)
				return;

			float showTime = Time.time;

			for (int i = m_BodyPartHidenInfoList.Count - 1; i >= 0; i--)
			{
				BodyPartHidenInfo info = m_BodyPartHidenInfoList[i];
				if (info.showTime > 0 && showTime >= info.showTime)
				{
					m_BodyPartHidenInfoList.RemoveAt(i);
					if (Owner.CachedEntityAvatar != null)
						Owner.CachedEntityAvatar.ChangeBodyPartVisiable(info.showBodyPart, true, BodyPartHideType.HideByEvent);
				}
			}
		}
		/// <summary>
		/// Same expiry rule as the hide records, but the part goes back to the _null_ node instead
		/// of being shown.
		/// </summary>
		private void UpdateBodyPartReattachInfo()
		{
			if (m_BodyPartReattachInfoList == null || m_BodyPartReattachInfoList.Count == 0)
				return;
			
			float resetTime = Time.time;
			
			for (int i = m_BodyPartReattachInfoList.Count - 1; i >= 0; i--)
			{
				BodyPartReattachInfo info = m_BodyPartReattachInfoList[i];
				if (info.resetTime > 0 && resetTime >= info.resetTime)
				{
					m_BodyPartReattachInfoList.RemoveAt(i);
					if (Owner.CachedEntityAvatar != null)
						Owner.CachedEntityAvatar.ChangeBodyPartAttachNode(info.reattachBodyPart, EntityTargetVirtualNodeEnum._null_);
				}
			}
		}
		/// <summary>
		/// True as soon as any trigger on the part reports the layer as active; the common trigger
		/// is not consulted.
		/// </summary>
		public bool HasEventLayer(EntityBodyPart part, int layer)
		{
			for (int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				if (trigger.ActionBodyPart != part)
					continue;
				
				if (trigger.IsLayerActive(layer))
					return true;
			}
			return false;
		}

		/// <summary>
        /// 添加额外的表现
		/// </summary>
		/// <param name="context">技能特效上下文</param>
        public void PlayExhibit(EntitySkillEffectContext context)
        {
            // Animated exhibits replace any trigger already on the same part and animation hash,
            // flag attack state, and then launch the animation before the extra effects.
            if (!string.IsNullOrEmpty(context.AnimName))
            {
                DestroyEffectTrigger((EntityBodyPart)context.BodyPart, Animator.StringToHash(context.AnimName));

                UpdateEntityAttackState(true, context);

                EntityEffectTrigger trigger = new EntityEffectTrigger(this, context);
                m_EffectTriggers.Add(trigger);

                trigger.LaunchAnimation();
                trigger.PlayExtraEffect();
            }
            else
            {
                // Without an animation name, the trigger with the same context id is replaced. A
                // null or empty id destroys nothing, and with no extra effects nothing further is
                // played.
                DestroyEffectTrigger(context.ContextId);

                bool hasParamter = false;
                if (context.ExtraEffectList != null && context.ExtraEffectList.Length > 0)
                {
                    hasParamter = true;
                }

                if (hasParamter)
                {
                    // Extra effects with no context id go to the common trigger and create no list
                    // entry, so StopExhibit cannot target them later.
                    if (string.IsNullOrEmpty(context.ContextId))
                    {
                        m_CommonEffectTrigger.PlayExtraEffectList(context.ExtraEffectList);
                    }
                    else
                    {
                        UpdateEntityAttackState(true, context);
                        EntityEffectTrigger trigger = new EntityEffectTrigger(this, context);
                        m_EffectTriggers.Add(trigger);

                        trigger.PlayExtraEffect();
                    }
                }
            }
        }

		/// <summary>
        /// 移除额外的表现
		/// </summary>
		public void StopExhibit(EntityBodyPart part, string animName)
		{
			DestroyEffectTrigger(part, Animator.StringToHash(animName));
		}		
		public void StopExhibit(string contextId)
		{
			DestroyEffectTrigger(contextId);
		}
		/// <summary>
		/// Matches are collected first and destroyed afterwards, because DestroyEffectTrigger
		/// removes from m_EffectTriggers and would shift indices during the scan. Null triggers and
		/// triggers without a context are skipped.
		/// </summary>
		public void StopExhibit(Func<EntitySkillEffectContext, bool> matcher)
		{
			if(matcher == null || m_EffectTriggers.Count == 0)
				return;

			List<EntityEffectTrigger> stopTriggerList = new List<EntityEffectTrigger>();
			for(int index = 0; index < m_EffectTriggers.Count; ++index)
			{
				EntityEffectTrigger trigger = m_EffectTriggers[index];
				if(trigger == null || trigger.EffectContext == null)
					continue;

				EntitySkillEffectContext context = trigger.EffectContext;
				if(!matcher(context))
					continue;

				stopTriggerList.Add(trigger);				
			}

			for(int i = 0; i < stopTriggerList.Count; ++i)
			{
				DestroyEffectTrigger(stopTriggerList[i]);
			}
		}

        /// <summary>
        /// 附加表现是否还在进行中
        /// </summary>
        public bool IsExhibitPlaying(int part, string contextIdorAnimName)
        {
            // The first trigger on the part whose context id or animation name equals the string
            // decides the result. An exhibit without an animation counts as playing while it is in
            // the list; an animated one only until it is deactivated.
            if (m_EffectTriggers.Count == 0)
                return false;

            for (int index = 0; index < m_EffectTriggers.Count; ++index)
            {
                EntityEffectTrigger trigger = m_EffectTriggers[index];
                if (trigger == null || trigger.EffectContext == null)
                    continue;

                var contextObj = trigger.EffectContext;
                if (contextObj.BodyPart != part)
                    continue;
                if (contextIdorAnimName != contextObj.ContextId && contextIdorAnimName != contextObj.AnimName)
                    continue;

                if (string.IsNullOrEmpty(contextObj.AnimName))
                {
                    return true;
                }
                else
                {
                    return (false == trigger.AnimDeactived);
                }
            }

            return false;
        }
		/// <summary>
		/// 设置攻击状态,使用时注意应为所有效果都调用了UpdateEntityAttackState才行,EntityProperty.TargetList不为空
		/// </summary>
		/// <param name="bPlay">Play or Destroy</param>
		/// <param name="skillContext">技能环境</param>
		private void UpdateEntityAttackState(bool bPlay, EntitySkillEffectContext skillContext)
		{
			// When the owner is the main player, each target gains or loses AttackedByHero. When a
			// target is the main player, this entity gains or loses IsAttackingHero. Targets
			// without this component are skipped, and other pairs change nothing.
			if(skillContext == null)
				return;
			if(skillContext.TargetList == null)
				return;
			foreach(var entityID in skillContext.TargetList)
			{
				EntityEffectComponent ec = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(entityID);
				if(ec == null)
					continue;
				if(Owner.IsMainPlayer)
				{
					if(bPlay)
					{
						ec.EntityAttackState |= EntityAttackState.AttackedByHero;
					}
					else
					{
						ec.EntityAttackState &= ~EntityAttackState.AttackedByHero;
					}

				}
				else if(ec.Owner.IsMainPlayer)
				{
					if(bPlay)
					{
						EntityAttackState |= EntityAttackState.IsAttackingHero;
					}
					else
					{
						EntityAttackState &= ~EntityAttackState.IsAttackingHero;
					}
				}
			}
		}
		/// <summary>
		/// 返回播放的特效数量
		/// </summary>
		public int NumEntityEffect()
		{
			// Sums the track counts of the listed triggers only; effects on the common trigger are
			// not counted.
			int num = 0;
			foreach(EntityEffectTrigger trigger in m_EffectTriggers) {
				num += trigger.EffectTrackList.Count;
			}
			return num;
		}
		/// <summary>
		/// 设置是否可见
		/// </summary>
		public void SetEffectsVisible(bool bVisible)
		{
			// Calls SetActive only when the state differs. Only tracks of listed triggers are
			// covered, not those of the common trigger.
			foreach(EntityEffectTrigger trigger in m_EffectTriggers) {
				for(int i=0;i<trigger.EffectTrackList.Count;++i)
				{
					var ec = ClientHelper.FindEntityEffectTracker(trigger.EffectTrackList[i]);
					if(ec != null && null != ec.gameObject && ec.gameObject.activeSelf != bVisible)
					{
						ec.gameObject.SetActive(bVisible);
					}
				}
			}
		}
		public void RebindEffects()
		{
			RocketEffectHelper.RebindEffects(m_EffectTriggers);
		}

		#region 角色脚印
		/// <summary>
		/// Created lazily by any of the setters below; destroyed and nulled in OnPreShutDown and
		/// OnPreRecycle.
		/// </summary>
		protected EntityFootPrintManager m_footPrintManager;
		/// <summary>
		/// 为角色设置脚印，纯表现
		/// </summary>
		/// <param name="footSoleRes">脚底板路径</param>
		/// <param name="footPrintRes">脚印路径</param>
		/// <param name="maxShowNum">脚印最大显示数量</param>
		/// <param name="showInterval">脚印显示的时间间隔</param>
		public void SetFootPrint(string footSoleRes, string footPrintRes, int maxShowNum, float showInterval)
		{
			// Rebinds the owner on every call, whereas the other setters bind it only when they
			// create the manager.
			if(m_footPrintManager == null)
			{
				m_footPrintManager = new EntityFootPrintManager();
			}
			m_footPrintManager.SetEntity(Owner);
			m_footPrintManager.SetFootPrint(footSoleRes, footPrintRes, maxShowNum, showInterval);
		}
		/// <summary>
		/// 显示或关闭
		/// </summary>
		/// <param name="bSoleEnabled">是否开启脚底板</param>
		/// <param name="bPrintEnabled">是否开启脚印</param>
		public void EnableFootEffect(bool bSoleEnabled, bool bPrintEnabled)
		{
			// Creates the manager on demand, so enabling or disabling works before SetFootPrint
			// has been called.
			if(m_footPrintManager == null)
			{
				m_footPrintManager = new EntityFootPrintManager();
				m_footPrintManager.SetEntity(Owner);
			}
			m_footPrintManager.EnableSoleEffect = bSoleEnabled;
			m_footPrintManager.EnabledPrintEffect = bPrintEnabled;
		}
		public void SetMaxShowPrintNum(int showNum)
		{
			if(m_footPrintManager == null)
			{
				m_footPrintManager = new EntityFootPrintManager();
				m_footPrintManager.SetEntity(Owner);
			}
			m_footPrintManager.MaxShowPrintNum = showNum;
		}
		public void SetPrintShowInterval(float fShowInterval)
		{
			if(m_footPrintManager == null)
			{
				m_footPrintManager = new EntityFootPrintManager();
				m_footPrintManager.SetEntity(Owner);
			}
			m_footPrintManager.PrintShowInterval = fShowInterval;
        }
        
        #endregion
    }
}
