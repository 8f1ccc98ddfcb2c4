/*
 * Runs the visual side of one skill action on one entity. It plays or simulates the action's
 * animation, loads effect prefabs asynchronously, hands each loaded object to the trigger that
 * should own it, and turns hits into effects and hit events on targets. The Trigger*Effect methods
 * fill an EffectOptionParameter and pass it to TriggerEffect, which filters, clones the options
 * per prefab, sets a load deadline and starts or defers the load. The static OnEntityEffectFetched
 * then finds the owner's trigger again, checks the deadline and animation state, and either
 * recycles the object or calls PlayEffect. Delayed hits wait in m_CacheHitEffect until Update
 * drains them, so Update must run every frame. Fly-effect callbacks read m_FlyEffectHitCache by
 * track id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SDUnityHelper;
using ResData;
using Global;

namespace calrivio
{
    public class EntityEffectTrigger
    {
        #region Fields

        /// <summary>
        /// Returns the live list rather than a copy, so a caller that edits it changes the set of
        /// tracks this trigger will later destroy.
        /// </summary>
        public List<long> EffectTrackList
        {
            get
            {
                return this.m_EffectTrackContainer;
            }
        }

        /// <summary>
        /// Track ids of effect trackers that belong to this trigger. AddEffectTrack appends without
        /// checking for duplicates, and List.Remove drops only the first match, so an id added
        /// twice needs two removals.
        /// </summary>
        protected List<long> m_EffectTrackContainer = new List<long>();

        /// <summary>
        /// Fly-hit data keyed by track id. FlyEffectArrivedEndPoint and FlyEffectStrikeEntity read
        /// it, and every path that removes a track id also removes its entry so the two collections
        /// stay in step.
        /// </summary>
        protected Dictionary<long, FlyEffectHitCacheStruct> m_FlyEffectHitCache = new Dictionary<long, FlyEffectHitCacheStruct>();

        /// <summary>
        /// Hit effects whose delay has not yet passed. TriggerTargetHitEffect fills it and
        /// TickCacheHitEffects empties it.
        /// </summary>
        protected List<CacheHitEffect> m_CacheHitEffect = new List<CacheHitEffect>();

        protected EntityEffectComponent m_EntityEffect;

        protected EntitySkillEffectContext m_Context;

        /// <summary>
        /// Set only by SetAnimDeactived and never cleared here. Once it is true, loaded effects
        /// routed to this trigger are recycled or moved to the common trigger, and late-arriving
        /// anim event lists are ignored.
        /// </summary>
        protected bool m_AnimDeactived;

        /// <summary>
        /// Taken from Time.realtimeSinceStartup, so PassedTime ignores Time.timeScale and keeps
        /// counting while the game is paused or slowed.
        /// </summary>
        protected float m_StartTime;

        protected CameraFrame m_CachedCameraFrame;

        protected bool m_CachedCameraFrameUpdate;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Records the start time at construction, so PassedTime measures from when the trigger was
        /// created, not from when an animation was launched.
        /// </summary>
        public EntityEffectTrigger(EntityEffectComponent compEffect, EntitySkillEffectContext context)
        {
            this.m_StartTime = Time.realtimeSinceStartup;
            this.m_EntityEffect = compEffect;
            this.m_Context = context;
        }

        #endregion

        #region Public Properties

        public EntitySkillEffectContext EffectContext
        {
            get { return this.m_Context; }
        }

        /// <summary>
        /// Prefers the first confirmed hit over the first selected target, and returns 0 when both
        /// lists are null or empty. Example: HitedTargetList {} and TargetList {7, 9} give 7, while
        /// HitedTargetList {9} gives 9.
        /// </summary>
        public long MainTargetId
        {
            get
            {
                if (m_Context.HitedTargetList != null && m_Context.HitedTargetList.Length > 0)
                {
                    return m_Context.HitedTargetList[0];
                }

                if (m_Context.TargetList != null && m_Context.TargetList.Length > 0)
                {
                    return m_Context.TargetList[0];
                }
                return 0L;
            }
        }

        public Vector3 TargetPosition
        {
            get
            {
                return m_Context.TargetPosition;
            }
        }

        public string ContextId
        {
            get { return this.m_Context.ContextId; }
        }

        /// <summary>
        /// Computed again on every read. An empty AnimName gives 0, and TriggerEffect treats 0 as
        /// having no animation, so it does not copy the body part or hash into the options.
        /// </summary>
        public int AnimShortNameHash
        {
            get
            {
                if (string.IsNullOrEmpty(m_Context.AnimName))
                {
                    return 0;
                }
                return UnityEngine.Animator.StringToHash(m_Context.AnimName);
            }
        }

        public EntityBodyPart ActionBodyPart
        {
            get { return (EntityBodyPart)this.m_Context.BodyPart; }
        }

        public bool RevertToStandAnim
        {
            get { return this.m_Context.RevertToStandAnim; }
        }

        public bool AnimDeactived
        {
            get { return this.m_AnimDeactived; }
        }

        public float StartTime
        {
            get
            {
                return m_StartTime;
            }
        }

        /// <summary>
        /// Seconds since construction in unscaled real time. Example: created at 12.0 and read at
        /// 12.75, it gives 0.75.
        /// </summary>
        public float PassedTime
        {
            get
            {
                return Time.realtimeSinceStartup - m_StartTime;
            }
        }

        public EntityEffectComponent EntityEffect
        {
            get { return this.m_EntityEffect; }
            set { this.m_EntityEffect = value; }
        }

        public CameraFrame CachedCameraFrame
        {
            get { return this.m_CachedCameraFrame; }
            set { this.m_CachedCameraFrame = value; }
        }

        public bool CachedCameraFrameUpdate
        {
            get { return this.m_CachedCameraFrameUpdate; }
            set { this.m_CachedCameraFrameUpdate = value; }
        }

        public Dictionary<long, FlyEffectHitCacheStruct> FlyEffectHitCache
        {
            get { return this.m_FlyEffectHitCache; }
        }
        #endregion

        public void SetAnimDeactived()
        {
            this.m_AnimDeactived = true;
        }

        /// <summary>
        /// A null context or an empty mask gives false before any bit is tested. Otherwise the test
        /// of bit layer in EventLayerMask is left to CoreUtility.MaskTst.
        /// </summary>
        public bool IsLayerActive(int layer)
        {
            if (this.m_Context == null || this.m_Context.EventLayerMask == 0)
            {
                return false;
            }

            return CoreUtility.MaskTst((uint)this.m_Context.EventLayerMask, layer);
        }

        /// <summary>
        /// An affectCount of 0 returns every entry. A count of 1 returns the first entry only when
        /// it is non-zero. Larger counts take the first n entries, capped at the array length, and
        /// zero ids are not filtered out. Example: with targets {0,5,6}, a count of 1 gives {}, 2
        /// gives {0,5} and 0 gives all three. A negative count gives an empty list because the loop
        /// never runs.
        /// </summary>
        public List<long> FetchTarget(int affectCount, bool hited = false)
        {
            List<long> result = new List<long>();

            long[] targetArray = hited ? m_Context.HitedTargetList : m_Context.TargetList;
            if (targetArray == null || targetArray.Length == 0)
            {
                return result;
            }

            if (affectCount == 0)
            {
                // 全部命中
                result.AddRange(targetArray);
            }
            else if (1 == affectCount)
            {
                if (0 != targetArray[0])
                {
                    result.Add(targetArray[0]);
                }
            }
            else
            {
                for (int i = 0; i < affectCount && i < targetArray.Length; ++i)
                {
                    result.Add(targetArray[i]);
                }
            }
            return result;
        }

        #region Methods

        public void AddEffectTrack(long trackid)
        {
            this.m_EffectTrackContainer.Add(trackid);
        }

        /// <summary>
        /// Drops the cached fly-hit data together with the id so that no stale cache entry outlives
        /// its track.
        /// </summary>
        public void RemoveEffectTrack(long trackid)
        {
            this.m_FlyEffectHitCache.Remove(trackid);
            this.m_EffectTrackContainer.Remove(trackid);
        }

        /// <summary>
        /// Overridden to true by the common trigger. When true, TriggerEffect forces common
        /// routing, and OnEntityEffectFetched applies its animation-still-playing check only for
        /// such triggers.
        /// </summary>
        public virtual bool isCommonTrigger
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Works in two passes: first it collects matching trackers, then it removes them. Removing
        /// from m_EffectTrackContainer inside the foreach would throw InvalidOperationException. A
        /// tracker matches when its DestroyEvent equals Event and Param.Equals its userData. Param
        /// must not be null whenever a tracked effect has that DestroyEvent, because Param.Equals
        /// is called on it.
        /// </summary>
        public void ForceEffectDestory(int Event, object Param)
        {
            var ISDEffectListTmp = new List<ISDEntityEffectTracker>();
            foreach (var effTrackID in this.m_EffectTrackContainer)
            {
                var eff = ClientHelper.FindEntityEffectTracker(effTrackID);
                if (eff != null && eff.DestroyEvent == Event && Param.Equals(eff.userData))
                {
                    ISDEffectListTmp.Add(eff);
                }
            }

            // Ids whose tracker can no longer be found are not collected, so they stay in the
            // container after this call.
            foreach (var eff in ISDEffectListTmp)
            {
                this.m_FlyEffectHitCache.Remove(eff.TrackID);
                this.m_EffectTrackContainer.Remove(eff.TrackID);
                // This passes the same arguments as the fallback in ForceAllEffectDestory, which
                // is used when no IAutoDestruct component is present.
                eff.DestroyEffect(true, 0.2f, true);
            }
        }

        /// <summary>
        /// Walks the list backwards but removes nothing inside the loop. Effects that carry an
        /// IAutoDestruct component end through StartDestroy, and the rest through DestroyEffect.
        /// Both collections are then cleared, whether or not each tracker was found.
        /// </summary>
        public void ForceAllEffectDestory()
        {
            for (int i = this.m_EffectTrackContainer.Count -1; i >= 0; i--)
            {
                var eff = ClientHelper.FindEntityEffectTracker(this.m_EffectTrackContainer[i]);
                if (eff != null && null != eff.gameObject)
                {
                    var ad = eff.gameObject.GetComponent<IAutoDestruct>();
                    if (ad != null)
                    {
                        ad.StartDestroy();
                    }
                    else
                    {
                        eff.DestroyEffect(true, .2f, true);
                    }
                }
            }

            this.m_FlyEffectHitCache.Clear();
            this.m_EffectTrackContainer.Clear();
        }

        /// <summary>
        /// SimAnimFixedTime &gt; 0 selects simulated playback through EventTrigger, either at once
        /// or after an event list loads from SpecificAnimEventPath. Any other value cross-fades the
        /// real animator. The real path returns silently when the avatar, body part object or
        /// animator is missing, or when the part is hidden.
        /// </summary>
        public void LaunchAnimation()
        {
            var ctx = this.EffectContext;

            // 对动画进行延时播放
            if (ctx.SimAnimFixedTime > 0f)
            {
                if (string.IsNullOrEmpty(ctx.SpecificAnimEventPath))
                {
                    // 模拟动画事件
                    this.m_EntityEffect.EventTrigger.PlayVirtualAnimation((EntityBodyPart)ctx.BodyPart, ctx.AnimName, ctx.normalizedTime, ctx.SimAnimFixedTime);
                }
                else
                {
                    // The load is asynchronous, so playback moves to
                    // OnSpecificAnimEventListFetched. By the time that callback runs, the trigger
                    // may already be removed or deactivated, which is why the callback checks for
                    // both.
                    TSingleton<AnimationEventStructManager>.Me.FetchEventList(
                        ctx.SpecificAnimEventPath, this.OnSpecificAnimEventListFetched, null);
                }
            }
            else
            {
                var avatar = this.m_EntityEffect.EntityAvatar;
                if (avatar == null)
                {
                    return;
                }

                // 直接播放动画
                EntityBodyPartObject bodyPart = avatar.GetBodyPart((EntityBodyPart)ctx.BodyPart, false);
                if (bodyPart == null || null == bodyPart.obj)
                {
                    return;
                }

                if (null == bodyPart.animator || !bodyPart.visiabled)
                {
                    return;
                }

                // Passes transitionDuration, normalizedTime and AnimStateLayer from the context,
                // so the start offset and layer are chosen by the skill data.
                bodyPart.CrossFade(ctx.AnimName, ctx.transitionDuration, ctx.normalizedTime, ctx.AnimStateLayer);
            }
        }

        /// <summary>
        /// Acts only in simulated mode, because real animator states are replaced by later
        /// cross-fades. The check is on AnimName, not on SpecificAnimEventPath, so both simulated
        /// variants are stopped the same way.
        /// </summary>
        public void StopAnimation()
        {
            var ctx = this.EffectContext;

            if (ctx.SimAnimFixedTime > 0f)
            {
                if (!string.IsNullOrEmpty(ctx.AnimName))
                {
                    // 模拟动画事件
                    this.m_EntityEffect.EventTrigger.StopVirtualAnimation((EntityBodyPart)ctx.BodyPart, ctx.AnimName);
                }
            }
        }

        /// <summary>
        /// The callback for the event list fetch started by LaunchAnimation. It plays the simulated
        /// animation with the loaded events only if the trigger is still wanted.
        /// </summary>
        protected void OnSpecificAnimEventListFetched(string assetPath, AnimationEventStructList eventList, object ud)
        {
            if (eventList == null || this.m_EntityEffect == null)
            {
                return;
            }

            // The trigger may have left its owner's EffectTriggers list while the list was
            // loading. Playing then would start a virtual animation for an action that is already
            // over.
            if (!this.m_EntityEffect.EffectTriggers.Contains(this))
            {
                return;
            }

            if (this.AnimDeactived)
            {
                return;
            }

            var ctx = this.EffectContext;
            this.m_EntityEffect.EventTrigger.PlayVirtualAnimation((EntityBodyPart)ctx.BodyPart, ctx.AnimName, ctx.normalizedTime, ctx.SimAnimFixedTime, eventList);
        }

        /// <summary>
        /// Overrides must call the base method, or cached delayed hit effects never fire.
        /// </summary>
        public virtual void Update()
        {
            this.TickCacheHitEffects();
        }

        /// <summary>
        /// Static because the load callback carries only userData. The target trigger is found
        /// again when the load completes, from OwnerId and the routing fields in the options. Every
        /// path that rejects the object hands it back through GResources.RecycleGameObject rather
        /// than dropping it.
        /// </summary>
        private static void OnEntityEffectFetched(string path, GameObject effect, object userData)
        {
            if (null == effect)
            {
                return;
            }

            var opt = userData as EffectOptionParameter;
            if (opt == null)
            {
                GResources.RecycleGameObject(effect);
                return;
            }

            var compEffect = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(opt.OwnerId);
            if (compEffect == null)
            {
                GResources.RecycleGameObject(effect);
                return;
            }

            // 加载超时
            if (Time.realtimeSinceStartup > opt.LoadEndTime)
            {
                calrivioLogUtil.DDebug("特效加载超时 : {0}", path);

                // 受击特效，直接删除
                if (opt.m_SkillEffectPrefabType == SkillEffectPrefabType.HitedEffect)
                {
                    GResources.RecycleGameObject(effect);
                    return;
                }

                if (!compEffect.Owner.IsMainPlayer)
                {
                    if (opt.m_SkillEffectPrefabType == SkillEffectPrefabType.TargetEffect && opt.CasterId != TSingleton<EntityManager>.Me.GetPlayerId())
                    {
                        GResources.RecycleGameObject(effect);
                        return;
                    }

                    IAutoDestruct component = effect.GetComponent<IAutoDestruct>();
                    if (component != null && component.LifeTime < 10f)
                    {
                        GResources.RecycleGameObject(effect);
                        return;
                    }
                }
            }

            // 挑选出有效的动作触发
            EntityEffectTrigger curTrigger = null;
            // Routing order: a forced common trigger comes first, then a match on body part plus
            // animation hash, then a match on context id, and the common trigger otherwise.
            if (opt.ForceCommonTrigger)
            {
                // 强制替换成通用特效触发
                curTrigger = compEffect.CommonEffectTrigger;
            }
            else if (opt.AnimNameHash != 0)
            {
                curTrigger = compEffect.FindEffectTrigger(opt.BodyPart, opt.AnimNameHash);
            }
            else if (!string.IsNullOrEmpty(opt.ContextId))
            {
                curTrigger = compEffect.FindEffectTrigger(opt.ContextId);
            }
            else
            {
                curTrigger = compEffect.CommonEffectTrigger;
            }

            // 动作已经播放完成
            if (curTrigger == null || curTrigger.AnimDeactived)
            {
                calrivioLogUtil.DDebug("trigger is null or AnimDeactived : " + path);
                bool dontRecycleFlag = false;
                SelfEffectTriggerDetail selfDetail = opt.anim_event_detail as SelfEffectTriggerDetail;
                if (selfDetail != null && selfDetail.EventStruct.event_layer == 0)
                {
                    IAutoDestruct ad = effect.GetComponent<IAutoDestruct>();
                    if (ad != null && ad.LifeTime < 10f)
                    {
                        dontRecycleFlag = true;
                    }
                }
                if (dontRecycleFlag)
                {
                    curTrigger = compEffect.CommonEffectTrigger;
                }
                else
                {
                    GResources.RecycleGameObject(effect);
                    return;
                }
            }

            // 自身动作触发的特效
            if (curTrigger.isCommonTrigger && opt.EffectDestroyEvent == 1 && opt.EffectUserData != null)
            {
                int targetStateShortHashName = (int)opt.EffectUserData;
                EntityBodyPartObject bodyPart = curTrigger.m_EntityEffect.EntityAvatar.GetBodyPart(opt.BodyPart, false);

                // A hash of 0, or a missing, hidden or disabled animator, means the state cannot
                // be checked, so the effect is recycled instead of being left to play with nothing
                // to follow.
                if (bodyPart == null || null == bodyPart.animator || 0 == targetStateShortHashName || !bodyPart.visiabled || !bodyPart.animator.enabled)
                {
                    GResources.RecycleGameObject(effect);
                    calrivioLogUtil.DDebug("common trigger , animator is null or diabled : " + path);
                    return;
                }

                Animator animatorRef = bodyPart.animator;
                AnimatorStateInfo curState = animatorRef.GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo nextState = animatorRef.GetNextAnimatorStateInfo(0);

                // 动作已播放完成
                bool animationDeactived = true;
                // The effect is kept if the current state is the target state and either it does
                // not loop and normalizedTime is still below 1, or it loops and no transition is
                // pending. Example: a non-looping state at normalizedTime 1.2 counts as finished
                // unless the next state is the target.
                if (curState.shortNameHash == targetStateShortHashName)
                {
                    if (!curState.loop && curState.normalizedTime < 1f)
                    {
                        animationDeactived = false;
                    }

                    if (curState.loop && nextState.shortNameHash == 0)
                    {
                        animationDeactived = false;
                    }
                }

                // A cross-fade into the target state counts as still running, even though the
                // current state is something else.
                if (nextState.shortNameHash == targetStateShortHashName)
                {
                    // 正在动画过度状态
                    animationDeactived = false;
                }

                if (animationDeactived)
                {
                    GResources.RecycleGameObject(effect);
                    calrivioLogUtil.DDebug("common trigger , anim deactived : " + path);
                    return;
                }
            }

            curTrigger.PlayEffect(effect, opt);
        }

        /// <summary>
        /// Stops early on an empty list or when the owner's effect gate fails. It then filters LOD
        /// variants, forces common routing if needed, and, for each prefab, clones the options,
        /// sets a load deadline and either loads at once or queues the load with
        /// LongRunningExecutor.
        /// </summary>
        public void TriggerEffect(List<string> EffectPrefabArray, EffectOptionParameter opt, int loadedOutTime = 0, bool filterLod = false)
        {
            if (EffectPrefabArray.Count == 0)
            {
                return;
            }

            // This check runs only for owners that are neither the main player nor flagged
            // DontCullExhibit. For them, nothing loads when ClientHelper.IsCanAddEffect() returns
            // true.
            if (!m_EntityEffect.Owner.Property.DontCullExhibit && !m_EntityEffect.Owner.IsMainPlayer)
            {
                if (ClientHelper.IsCanAddEffect())
                {
                    return;
                }
            }

            // Works on a copy. For each "_lod" file, it removes the plain path from the copy when
            // that path is listed exactly. The "_lod" entry itself stays. Example:
            // {"a/fx.prefab","a/fx_lod.prefab"} becomes {"a/fx_lod.prefab"}. Replace strips every
            // "_lod" in the full path, directory names included.
            if (filterLod)
            {
                List<string> filteredList = new List<string>(EffectPrefabArray);
                for (int i = 0; i < EffectPrefabArray.Count; ++i)
                {
                    string path = EffectPrefabArray[i];
                    string filename = System.IO.Path.GetFileNameWithoutExtension(path);
                    if (filename.EndsWith("_lod"))
                    {
                        filteredList.Remove(path.Replace("_lod", ""));
                    }
                }
                EffectPrefabArray = filteredList;
            }

            // Sets the flag on the caller's object, not on a clone, so the caller's options keep
            // ForceCommonTrigger afterwards.
            if (isCommonTrigger)
            {
                opt.ForceCommonTrigger = true;
            }

            LongRunningExecutor exec = TSingleton<LongRunningExecutor>.Me;
            bool isSelf = m_EntityEffect.Owner.IsMainPlayer;
            float curTime = Time.realtimeSinceStartup;
            foreach (string prefab in EffectPrefabArray)
            {
                LongRunCallback execFunc = null;

                // 音效过滤
                if (prefab.Contains("Projects/Audio"))
                {
                    if (!AudioManager.soundEnabled)
                    {
                        continue;
                    }

                    if (!isSelf && opt.AnimNameHash == Animator.StringToHash("run")
                        && (EntityView.CrowdedTogetherFlag != 0 || Vector3.Distance(EntityMoveComponent.MainPlayerPosition, m_EntityEffect.Owner.transform.position) > 10f))
                    {
                        continue;
                    }
                }

                // Each prefab gets its own clone, so per-load fields such as OwnerId, LoadEndTime
                // and the routing fields do not leak between loads. OwnerId is what the static
                // callback uses to find this entity's effect component.
                EffectOptionParameter opt1 = opt.Clone();
                opt1.OwnerId = m_EntityEffect.Owner.EntityID;
                // Copies the routing keys so that the callback's FindEffectTrigger(BodyPart, hash)
                // lands on this trigger. This is skipped when common routing is forced.
                if (!string.IsNullOrEmpty(this.ContextId) && AnimShortNameHash != 0 && !opt.ForceCommonTrigger)
                {
                    opt1.BodyPart = ActionBodyPart;
                    opt1.AnimNameHash = AnimShortNameHash;
                }

                // Later rules override earlier ones. A deadline already in the cloned options is
                // kept only if nothing below applies. Then come loadedOutTime in milliseconds, 0.5
                // seconds if the deadline is still 0, 1 second for forced common routing, 1 second
                // for the owner's own layer-0 self effects, and always 0.5 seconds for hit
                // effects. Example: loadedOutTime 800 gives curTime plus 800 × 0.001, that is 0.8
                // seconds.
                if (loadedOutTime != 0)
                {
                    opt1.LoadEndTime = curTime + loadedOutTime * 0.001f;
                }

                if (opt1.LoadEndTime == 0)
                {
                    opt1.LoadEndTime = curTime + 0.5f;
                }

                if (opt.ForceCommonTrigger)
                {
                    opt1.LoadEndTime = curTime + 1.0f;
                }

                if (m_EntityEffect.Owner.EntityID == opt.CasterId)
                {
                    SelfEffectTriggerDetail selfETD = opt.anim_event_detail as SelfEffectTriggerDetail;
                    if (selfETD != null && selfETD.EventStruct.event_layer == 0)
                    {
                        opt1.LoadEndTime = curTime + 1.0f;
                    }
                }

                if (opt.m_SkillEffectPrefabType == SkillEffectPrefabType.HitedEffect)
                {
                    opt1.LoadEndTime = curTime + 0.5f;
                }

                int loadPriority = EntityUtil.GetLoadPriority(m_EntityEffect.Owner);

                // Hit effects are always deferred. Other entities' effects are deferred when the
                // executor's UsedTime exceeds RunTime and the recycle pool already holds instances
                // of this prefab. Everything else loads at once.
                if ((!isSelf && exec.UsedTime > exec.RunTime && RecycleSystem.Me.GameObjectCount(prefab) > 0)
                    || opt.m_SkillEffectPrefabType == SkillEffectPrefabType.HitedEffect)
                {
                    if (execFunc == null)
                    {
                        execFunc = delegate
                        {
                            // Captures the per-iteration prefab, opt1 and loadPriority, so each
                            // deferred load keeps its own values.
                            GResources.FetchGameObjectAsync(prefab, OnEntityEffectFetched, opt1, loadPriority);
                        };
                    }
                    exec.AddExec(execFunc, null, "EntityEffect.TriggerEffect");
                }
                else
                {
                    GResources.FetchGameObjectAsync(prefab, OnEntityEffectFetched, opt1, loadPriority);
                }
            }
        }

        /// <summary>
        /// Moves the effect onto the owner's render layer before binding, so it is culled and lit
        /// like the owner.
        /// </summary>
        protected void PlayEffect(GameObject effect, EffectOptionParameter opt)
        {
            if (null == effect)
            {
                return;
            }

            CoreUtility.setGameObject_layer(effect.transform, m_EntityEffect.Owner.gameObject.layer);
            RocketEffectHelper.BindEffectTrackerAndStart(this, effect, opt);
        }

        /// <summary>
        /// Hits that pause the animation or scale frames fire at once and ignore DuraTime. An
        /// immediate hit needs a non-empty TargetList. Delays above 0.01 seconds are cached, and
        /// anything from 0 to 0.01 fires immediately. Example: DuraTime 0.3 with no pause is cached
        /// with TriggerTime set to now plus 0.3.
        /// </summary>
        public void TriggerTargetHitEffect(HitEffectTriggerDetail detail)
        {
            float curTime = Time.realtimeSinceStartup;
            float delayTime = detail.DuraTime;
            bool pauseAnim = detail.HitPauseAnim || detail.HitScaleFrame;
            if (pauseAnim == true)
            {
                delayTime = 0;
            }

            if (delayTime <= 0.0f)
            {
                if (m_Context.TargetList == null || m_Context.TargetList.Length == 0)
                {
                    return;
                }
            }

            var opt = new EffectOptionParameter();
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.ContextId = ContextId;
            opt.TargetPosition = TargetPosition;

            if (delayTime > 0.01f)
            {
                // The cached item does not store targets. TickCacheHitEffects reads the context's
                // target lists when it fires, so targets added later are included.
                CacheHitEffect cacheItem = new CacheHitEffect();
                cacheItem.detail = detail;
                cacheItem.OptionParameter = opt;
                cacheItem.TriggerTime = curTime + delayTime;
                cacheItem.HitCount = detail.RunningHitCount;
                cacheItem.HitIndex = detail.RunningHitIndex;
                this.m_CacheHitEffect.Add(cacheItem);
                return;
            }
            else
            {
                TriggerTargetsHitEffect(detail, m_Context.TargetList, m_Context.HitedTargetList, opt, detail.RunningHitCount, detail.RunningHitIndex);
            }
        }

        /// <summary>
        /// The owner itself is skipped. Missed targets raise the hit event but get no visuals. Hit
        /// targets without an effect component are skipped with no event. Lite mode suppresses
        /// visuals but still raises the event. One event object is reused and overwritten for each
        /// target.
        /// </summary>
        private void TriggerTargetsHitEffect(HitEffectTriggerDetail detail, long[] targets, long[] hitedTargets, EffectOptionParameter opt, int hitCount, int hitIndex)
        {
            if (targets == null || targets.Length == 0)
            {
                return;
            }

            EntityEffectHitTargetEvent evt = new EntityEffectHitTargetEvent();
            evt.ContextId = opt.ContextId;
            evt.SkillEffectContext = this.EffectContext;
            evt.BeatHurt = true;
            evt.BeatBack = detail.HitBack;
            evt.HitCount = hitCount;
            evt.HitIndex = hitIndex;

            foreach (long targetID in targets)
            {
                if (targetID == m_EntityEffect.Owner.EntityID)
                {
                    continue;
                }

                evt.TargetId = targetID;
                evt.Missed = hitedTargets == null || Array.IndexOf(m_Context.HitedTargetList, targetID) < 0;

                var compEffect = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(targetID);
                if (!evt.Missed)
                {
                    if (compEffect == null)
                    {
                        continue;
                    }

                    // Lite Mode: Do not play hit flash and slash.
                    if (!compEffect.Owner.LiteMode)
                    {
                        EffectOptionParameter opt1 = opt.Clone();
                        opt1.TargetId = targetID;
                        compEffect.CommonEffectTrigger.TriggerHitedEffect(detail.EffectPrefabArray, opt1);
                        // 被打中并失衡时播放受击动画
                        if ((m_Context.HitedFlag & 2) != 0)
                        {
                            compEffect.CommonEffectTrigger.TriggerHitedHurtAnim(detail.HurtAnimArray, detail.HitBack, opt1);
                        }
                        // 受击滑动拖尾
                        if ((m_Context.HitedFlag & 4) != 0)
                        {
                            compEffect.CommonEffectTrigger.TriggerHitedSlash(m_Context.HitedSlashCurveName, m_Context.HitedSlashColor, opt1);
                        }
                    }
                }

                // Notifies the skill sync entity when one exists, then raises
                // OnEntityEffectHitTarget on the owner with the same event object.
                if (m_EntityEffect.Owner.GetSkillSyncEntity(true) != null)
                {
                    m_EntityEffect.Owner.GetSkillSyncEntity(false).OnEntityViewTargetHited(evt, compEffect == null ? null : compEffect.Owner.entityView);
                }
                m_EntityEffect.Owner.TriggerEvent(EntityEvent.OnEntityEffectHitTarget, evt);
            }
        }

        /// <summary>
        /// The track is removed in every case once this runs, so each track resolves here at most
        /// once. Effects play only if cached fly-hit data exists and the tracker's EntityID is in
        /// TargetList. A target with an effect component gets hurt visuals. Otherwise
        /// TargetHitNullEffectList plays through this trigger at the tracker's position.
        /// </summary>
        public void FlyEffectArrivedEndPoint(long trackid)
        {
            ISDEntityEffectTracker eft = ClientHelper.FindEntityEffectTracker(trackid);
            if (eft == null)
            {
                RemoveEffectTrack(trackid);
                return;
            }
            // Read before RemoveEffectTrack, because the tracker is not looked up again after the
            // track is removed.
            long strikeEntityID = eft.EntityID;

            FlyEffectHitCacheStruct val = null;
            m_FlyEffectHitCache.TryGetValue(trackid, out val); 
            RemoveEffectTrack(trackid);

            if (val == null || val.detail == null)
            {
                return;
            }

            FlyEffectHitTriggerDetail detail = val.detail;

            if (m_Context.TargetList == null)
                return;

            if (Array.IndexOf(m_Context.TargetList, strikeEntityID) < 0)
                return;

            Vector3 targetPosition = eft.transform.position;

            EntityEffectComponent TargetComp = null;
            if (m_Context.HitedTargetList != null && Array.IndexOf(m_Context.HitedTargetList, strikeEntityID) >= 0)
            {
                TargetComp = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(strikeEntityID);
            }

            var opt = new EffectOptionParameter();
            opt.TargetPosition = targetPosition;
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.HitedEffect;

            if (TargetComp == null)
            {
                opt.ForceTargetAsPosition = true;
                TriggerEffect(detail.TargetHitNullEffectList, opt);
                return;
            }

            TargetComp.CommonEffectTrigger.TriggerHitedEffect(detail.TargetHurtEffectList, opt);
            // 被打中并失衡时播放受击动画
            if ((m_Context.HitedFlag & 2) != 0)
            {
                TargetComp.CommonEffectTrigger.TriggerHitedHurtAnim(detail.HurtAnimArray, detail.HitBack, opt);
            }
            // 受击滑动拖尾
            if ((m_Context.HitedFlag & 4) != 0)
            {
                TargetComp.CommonEffectTrigger.TriggerHitedSlash(m_Context.HitedSlashCurveName, m_Context.HitedSlashColor, opt);
            }
            EntityEffectHitTargetEvent evt = new EntityEffectHitTargetEvent();
            evt.ContextId = val.OptionParameter.ContextId;
            evt.SkillEffectContext = this.EffectContext;
            evt.TargetId = strikeEntityID;
            evt.Missed = null == TargetComp;
            evt.BeatHurt = true;
            evt.BeatBack = detail.HitBack;
            evt.HitCount = val.HitCount;
            evt.HitIndex = val.HitIndex;
            if (m_EntityEffect.Owner.GetSkillSyncEntity(true) != null)
            {
                m_EntityEffect.Owner.GetSkillSyncEntity(false).OnEntityViewTargetHited(evt, TargetComp == null ? null : TargetComp.Owner.entityView);
            }
            m_EntityEffect.Owner.TriggerEvent(EntityEvent.OnEntityEffectHitTarget, evt);
        }

        /// <summary>
        /// Unlike FlyEffectArrivedEndPoint, this keeps both the track and its cache entry, so one
        /// flying effect can strike several entities. The struck id comes from the caller, not from
        /// the tracker.
        /// </summary>
        public void FlyEffectStrikeEntity(long trackid, long strikeEntityId)
        {
            ISDEntityEffectTracker eft = ClientHelper.FindEntityEffectTracker(trackid);
            if (eft == null)
            {
                return;
            }

            FlyEffectHitCacheStruct val = null;
            m_FlyEffectHitCache.TryGetValue(trackid, out val);

            if (val == null || val.detail == null)
            {
                return;
            }

            if (m_Context.TargetList == null || Array.IndexOf(m_Context.TargetList, strikeEntityId) < 0)
            {
                return;
            }

            FlyEffectHitTriggerDetail detail = val.detail;

            Vector3 targetPosition = eft.transform.position;

            EntityEffectComponent TargetComp = null;
            if (m_Context.HitedTargetList != null && Array.IndexOf(m_Context.HitedTargetList, strikeEntityId) >= 0)
            {
                TargetComp = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(strikeEntityId);
            }

            var opt = new EffectOptionParameter();
            opt.TargetPosition = targetPosition;
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.HitedEffect;


            if (TargetComp == null)
            {

                // The null-target effect plays only when the owner passes ShouldTriggerEffect and
                // the context's TargetPosition, not the tracker's position, lies in the view
                // frustum.
                if (m_EntityEffect.ShouldTriggerEffect())
                {
                    if (EntityUtil.IsPointInViewFrustum(this.TargetPosition, Vector3.one * 0.1f))
                    {
                        opt.ForceTargetAsPosition = true;
                        TriggerEffect(detail.TargetHitNullEffectList, opt);
                    }
                }

                return;
            }

            TargetComp.CommonEffectTrigger.TriggerHitedEffect(detail.TargetHurtEffectList, opt);
            // 被打中并失衡时播放受击动画
            if ((m_Context.HitedFlag & 2) != 0)
            {
                TargetComp.CommonEffectTrigger.TriggerHitedHurtAnim(detail.HurtAnimArray, detail.HitBack, opt);
            }
            // 受击滑动拖尾
            if ((m_Context.HitedFlag & 4) != 0)
            {
                TargetComp.CommonEffectTrigger.TriggerHitedSlash(m_Context.HitedSlashCurveName, m_Context.HitedSlashColor, opt);
            }
            EntityEffectHitTargetEvent evt = new EntityEffectHitTargetEvent();
            evt.TargetId = strikeEntityId;
            evt.Missed = null == TargetComp;
            evt.ContextId = val.OptionParameter.ContextId;
            evt.SkillEffectContext = this.EffectContext;
            evt.BeatHurt = true;
            evt.BeatBack = detail.HitBack;
            evt.HitCount = val.HitCount;
            evt.HitIndex = val.HitIndex;
            if (m_EntityEffect.Owner.GetSkillSyncEntity(true) != null)
            {
                m_EntityEffect.Owner.GetSkillSyncEntity(false).OnEntityViewTargetHited(evt, TargetComp == null ? null : TargetComp.Owner.entityView);
            }
            m_EntityEffect.Owner.TriggerEvent(EntityEvent.OnEntityEffectHitTarget, evt);
        }


        /// <summary>
        /// All gates are skipped when the context has DontCullExhibit. Otherwise the effect needs
        /// selected or hit targets as the detail requires. When the owner fails
        /// ShouldTriggerEffect, it still plays if the local player is among the targets.
        /// </summary>
        public void TriggerSelfEffect(SelfEffectTriggerDetail detail, EffectOptionParameter opt = null)
        {
            if (!this.EffectContext.DontCullExhibit)
            {
                // 当前被攻击的目标
                if (detail.CheckSelectedTarget)
                {
                    if (this.EffectContext.TargetList == null || this.EffectContext.TargetList.Length == 0)
                    {
                        return;
                    }
                }

                // 命中目标
                if (detail.CheckHitedTarget)
                {
                    if (this.EffectContext.HitedTargetList == null || this.EffectContext.HitedTargetList.Length == 0)
                    {
                        return;
                    }
                }

                if (!m_EntityEffect.ShouldTriggerEffect())
                {
                    var checkTargetArray = this.EffectContext.TargetList;
                    if (checkTargetArray == null || Array.IndexOf(checkTargetArray, TSingleton<EntityManager>.Me.GetPlayerId()) == -1)
                    {
                        return;
                    }
                }
            }

            if (opt == null)
            {
                opt = new EffectOptionParameter();
            }

            // Marks the effect for the animation-still-playing check in OnEntityEffectFetched,
            // keyed by the event's animation hash.
            if (detail.AnimEndNotify)
            {
                opt.EffectUserData = detail.EventStruct.animNameHash;
                opt.EffectDestroyEvent = 1;
            }

            opt.ContextId = this.ContextId;
            opt.TargetPosition = this.TargetPosition;
            opt.HoldTime = detail.HoldTime;
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.TargetId = m_EntityEffect.Owner.EntityID;
            opt.OverrideScale = this.EffectContext.OverrideScale;
            // Takes the owner's position at trigger time when the cast position is locked, and
            // leaves the zero vector otherwise.
            if (detail.LockCastPosition)
            {
                opt.CastPosition = m_EntityEffect.Owner.transform.position;
            }
            else
            {
                opt.CastPosition = Vector3.zero;
            }
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.SelfEffect;
            opt.anim_event_detail = detail;
            // The passed-in opt is changed in place, so a caller that reuses it sees these fields
            // overwritten.
            TriggerEffect(detail.EffectPrefabArray, opt, this.EffectContext.LoadedOutTime);
        }

        /// <summary>
        /// TargetIsMainPlayer requires the local player or Editor_EffectTargetId among the targets.
        /// Otherwise, CasterIsMainPlayer requires the owner to be the main player or
        /// Editor_EffectCasterId. With neither flag set, the effect always plays.
        /// </summary>
        public void TriggerGlobalEffect(GlobalEffectTriggerDetail detail, EffectOptionParameter opt = null)
        {
            if (detail.TargetIsMainPlayer)
            {
                long myself = TSingleton<EntityManager>.Me.GetPlayerId();
                long[] targets = this.EffectContext.TargetList;

                if (targets == null || targets.Length == 0)
                {
                    return;
                }

                bool withSelf = false;
                for (int i = 0; i < targets.Length; ++i)
                {
                    if (targets[i] == myself || targets[i] == EntityUtil.Editor_EffectTargetId/*分身加入混血目标判定*/)
                    {
                        withSelf = true;
                        break;
                    }
                }

                if (!withSelf)
                {
                    return;
                }
            }
            else if (detail.CasterIsMainPlayer)
            {
                if (!this.m_EntityEffect.Owner.IsMainPlayer && this.m_EntityEffect.Owner.EntityID != EntityUtil.Editor_EffectCasterId)
                {
                    return;
                }
            }

            if (opt == null)
            {
                opt = new EffectOptionParameter();
            }

            if (detail.AnimEndNotify)
            {
                opt.EffectUserData = detail.EventStruct.animNameHash;
                opt.EffectDestroyEvent = 1;
            }

            opt.ContextId = this.ContextId;
            opt.TargetPosition = this.TargetPosition;
            opt.HoldTime = detail.HoldTime;
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.TargetId = m_EntityEffect.Owner.EntityID;
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.GlobalEffect;
            opt.anim_event_detail = detail;
            TriggerEffect(detail.EffectPrefabArray, opt, this.EffectContext.LoadedOutTime);
        }

        /// <summary>
        /// Each target from FetchTarget gets its own launch through that target's
        /// CommonEffectTrigger, so the effect belongs to the target entity. Without targets, or
        /// with ForceTargetAsPosition set, it plays at TargetPosition on the owner's common
        /// trigger, provided the position is non-zero and visible.
        /// </summary>
        public void TriggerTargetEffect(TargetEffectTriggerDetail detail)
        {
            EffectOptionParameter opt = new EffectOptionParameter();

            if (detail.AnimEndNotify)
            {
                opt.EffectUserData = detail.EventStruct.animNameHash;
                opt.EffectDestroyEvent = 1;
            }

            opt.ContextId = this.ContextId;
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.TargetId = MainTargetId;
            opt.TargetPosition = TargetPosition;
            opt.OverrideScale = this.EffectContext.OverrideScale;
            opt.anim_event_detail = detail;
            opt.BodyPart = ActionBodyPart;
            opt.AnimNameHash = AnimShortNameHash;

            // Common routing is forced, so TriggerEffect leaves the copied BodyPart and
            // AnimNameHash as they are, and the load callback picks the common trigger.
            opt.ForceCommonTrigger = true;
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.TargetEffect;
            List<long> targetList = FetchTarget(detail.AffectCount);
            if (targetList.Count > 0 && !this.EffectContext.ForceTargetAsPosition)
            {
                foreach (long targetID in targetList)
                {
                    var compEffect = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(targetID);
                    if (compEffect != null)
                    {
                        if (this.EffectContext.DontCullExhibit || compEffect.ShouldTriggerEffect())
                        {
                            EffectOptionParameter opt1 = opt.Clone();
                            opt1.TargetId = targetID;
                            compEffect.CommonEffectTrigger.TriggerEffect(detail.EffectPrefabArray, opt1, this.EffectContext.LoadedOutTime);
                        }
                    }
                }
            }
            else if (Vector3.zero != TargetPosition)
            {
                // The point is visible when the owner passes ShouldTriggerEffect, or when a
                // one-unit box one unit above TargetPosition lies in the view frustum.
                if (m_EntityEffect.ShouldTriggerEffect() 
                    || EntityUtil.IsPointInViewFrustum(TargetPosition + new Vector3(0, 1, 0), Vector3.one))
                {
                    opt.TargetPosition = TargetPosition;
                    opt.ForceTargetAsPosition = true;
                    m_EntityEffect.CommonEffectTrigger.TriggerEffect(detail.EffectPrefabArray, opt, this.EffectContext.LoadedOutTime);
                }
            }
        }

        /// <summary>
        /// Launches the prefab list once per fetched target through this trigger, with TargetId set
        /// each time. hasVision is computed once, so a target that fails its own
        /// ShouldTriggerEffect still plays when the owner passes. LOD filtering applies when the
        /// global quality or the target's exhibit quality is 0.
        /// </summary>
        public void TriggerFlyEffectHit(FlyEffectHitTriggerDetail detail)
        {
            List<long> targetList = FetchTarget(detail.AffectCount);
            if (targetList.Count == 0)
            {
                return;
            }

            EffectOptionParameter opt = new EffectOptionParameter();
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.TargetId = MainTargetId;
            opt.TargetPosition = TargetPosition;
            opt.anim_event_detail = detail;
            opt.ContextId = this.ContextId;
            opt.m_SkillEffectPrefabType = SkillEffectPrefabType.HitedEffect;
            // Physical Effect Filter
            bool hasVision = this.EffectContext.DontCullExhibit || m_EntityEffect.ShouldTriggerEffect();
            foreach (long targetID in targetList)
            {
                var compEffect = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(targetID);
                if (compEffect != null)
                {
                    if (hasVision || compEffect.ShouldTriggerEffect())
                    {
                        EffectOptionParameter opt1 = opt.Clone();
                        opt1.TargetId = targetID;
                        bool filterLod = (QualitySettingHelper.qualityLevel == 0 || compEffect.Owner.Property.ExhibitQualityLevel == 0);
                        TriggerEffect(detail.EffectPrefabArray, opt1, this.EffectContext.LoadedOutTime, filterLod);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing without an avatar, while the owner is in follow mode, or when the
        /// AtExhibitRevertToStandAnim vote fails. Otherwise it cross-fades the action's body part
        /// to its stand animation, over 0.2 seconds when blending is enabled and instantly when it
        /// is not.
        /// </summary>
        public void RevertEntityToStandAnim()
        {
            EntityAvatarComponent avatarComp = m_EntityEffect.Owner.CachedEntityAvatar;
            if (avatarComp == null)
            {
                return;
            }

            // 寻路状态下不播放待机动作
            EntityMoveComponent MoveComp = m_EntityEffect.Owner.CachedEntityMover;
            if (MoveComp && MoveComp.FollowMode != 0)
            {
                return;
            }

            var param = new EntityExhibitEvent();
            param.ExhibitContext = this.EffectContext;

            bool check = m_EntityEffect.Owner.CheckVote(EntityVote.AtExhibitRevertToStandAnim, param);
            if (check)
            {
                bool playBlend = m_EntityEffect.Owner.Property.EnableAnimationBlend;
                float transition = playBlend ? 0.2f : 0.0f;

                EntityBodyPartObject bodyPart = avatarComp.GetBodyPart(ActionBodyPart, false);
                if (bodyPart != null)
                {
                    if (!string.IsNullOrEmpty(bodyPart.StandAnim))
                    {
                        bodyPart.CrossFadeLoopCheck(bodyPart.StandAnim, transition, 0f, 0, true);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The index advances only past items that are not yet due, because RemoveAt shifts the
        /// next item into slot i. Example: [due, not due, due] fires items 0 and 2 and keeps the
        /// middle one. The comparison is strict, so an item fires only on a frame after its
        /// TriggerTime.
        /// </summary>
        private void TickCacheHitEffects()
        {
            if (this.m_CacheHitEffect.Count <= 0)
            {
                return;
            }

            float curTime = Time.realtimeSinceStartup;
            for (int i = 0; i < this.m_CacheHitEffect.Count; )
            {
                if (curTime > this.m_CacheHitEffect[i].TriggerTime)
                {
                    CacheHitEffect item = m_CacheHitEffect[i];
                    this.TriggerTargetsHitEffect(item.detail, m_Context.TargetList, m_Context.HitedTargetList, item.OptionParameter, item.HitCount, item.HitIndex);
                    this.m_CacheHitEffect.RemoveAt(i);
                    continue;
                }

                ++i;
            }
        }

        public void PlayExtraEffect()
        {
            PlayExtraEffectList(this.m_Context.ExtraEffectList);
        }

        /// <summary>
        /// Launches the whole list once per target, or once aimed at the caster when there are no
        /// targets. The 2-second deadline set here is overwritten by TriggerEffect when
        /// LoadedOutTime is non-zero, or when the caster's layer-0 self rule or the hit-effect rule
        /// applies.
        /// </summary>
        public void PlayExtraEffectList(string[] effects)
        {
            if (null == effects || effects.Length == 0)
            {
                return;
            }

            EffectOptionParameter opt = new EffectOptionParameter();
            opt.ContextId = this.ContextId;
            opt.TargetPosition = TargetPosition;
            opt.CasterId = m_EntityEffect.Owner.EntityID;
            opt.LoadEndTime = Time.realtimeSinceStartup + 2.0f;
            opt.OverrideScale = this.EffectContext.OverrideScale;
            long[] targets = this.m_Context.TargetList;
            List<string> effectPrefabList = new List<string>(effects);
            if (targets == null || targets.Length == 0)
            {
                opt.TargetId = opt.CasterId;
                TriggerEffect(effectPrefabList, opt, this.EffectContext.LoadedOutTime);
                return;
            }

            foreach (long t in targets)
            {
                EffectOptionParameter opt1 = opt.Clone();
                opt1.TargetId = t;
                TriggerEffect(effectPrefabList, opt1, this.EffectContext.LoadedOutTime);
            }
        }

        /// <summary>
        /// The camera-frame start, stop and freeze all pass this trigger to RocketEffectHelper,
        /// which keeps the frame state in CachedCameraFrame and CachedCameraFrameUpdate.
        /// </summary>
        public void StartActionCameraFrame()
        {
            RocketEffectHelper.StartActionCameraFrame(this);
        }

        public void StopActionCameraFrame()
        {
            RocketEffectHelper.StopActionCameraFrame(this);
        }

        public void FreezeActionCameraFrame()
        {
            RocketEffectHelper.FreezeActionCameraFrame(this);
        }
    }
}
