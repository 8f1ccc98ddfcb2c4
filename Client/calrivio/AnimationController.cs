/*
 * Drives a Unity Animator for one entity and routes play requests either straight to the Animator
 * or through an AnimationOverride that swaps in replacement clips. Requests made before the
 * animator is attached or before the replacement asset has loaded are cached in
 * m_cacheAnimPlayInfo. Preload requests made then are queued in m_preloadStateList. Both are
 * replayed by OnEntityPartAttached or by the OnAnimReplaceAssetLoaded callback. The override
 * reports completed replacement plays back through ReplayState. A hash-and-priority pair
 * (m_lastStateNameHash, m_lastStatePriority, m_latestStateNameHash) decides which request wins.
 * DelegateHelper holds static hooks for building and removing Lua-backed delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Each static hook must be assigned before use. When a hook is unset, the create methods log
    /// and return null, and the remove methods log and return obj unchanged.
    /// </summary>
    public class DelegateHelper
    {
        public static DelegateObjCreator callCreatorLua;
        public static DelegateCreator callCreator;
        public static DelegateRemoveLuaCall callRemoveLua;
        public static DelegateRemoveCall callRemove;

        public delegate Delegate DelegateCreate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag);
        public delegate Delegate DelegateCreator(Type t, LuaInterface.LuaFunction func);
        public delegate Delegate DelegateObjCreator(Type t, LuaInterface.LuaFunction func, LuaInterface.LuaTable self);
        public delegate Delegate DelegateRemoveCall(Delegate obj, Delegate dg);
        public delegate Delegate DelegateRemoveLuaCall(Delegate obj, LuaInterface.LuaFunction func);

        public static Delegate CreateDelegate(Type t, LuaInterface.LuaFunction func)
        {
            if (callCreator == null)
            {
                LuaInterface.Debugger.Log("DelegateHelper delegate create call invalidd");
                return null;
            }
            return callCreator(t, func);
        }

        public static Delegate CreateDelgate(Type t, LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
        {
            if (callCreatorLua == null)
            {
                LuaInterface.Debugger.LogError("DelegateHelper lua delegate creator invalid.");
                return null;
            }
            return callCreatorLua(t, func, self);
        }

        public static Delegate RemoveDelegate(Delegate obj, LuaInterface.LuaFunction func)
        {
            if (callRemoveLua == null)
            {
                LuaInterface.Debugger.LogError("DelegateHelper lua delegate remover invalid.");
                return obj;
            }
            return callRemoveLua(obj, func);
        }

        public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
        {
            if (callRemove == null)
            {
                LuaInterface.Debugger.Log("DelegateHelper delegate remover invalidd");
                return obj;
            }
            return callRemove(obj, dg);
        }
    }

    /// <summary>
    /// Holds one pending play request, saved when the animator cannot play yet. An empty stateName
    /// means there is nothing pending.
    /// </summary>
    public class AnimationPlayInfo
    {
        public string stateName;
        public float speed;
        public float transitionTime;
        public float offsetTime;
        public int layer;

        public void Clear()
        {
            this.stateName = "";
            this.speed = 0.0f;
            this.transitionTime = 0;
            this.offsetTime = 0;
            this.layer = 0;
        }
    }

    public class AnimationController
    {
        protected Animator m_animator;
        protected AnimationOverride m_animOverride;
        private AnimRecover m_animRecovery;

        protected long m_entityId;
        protected int m_animRecordId;

        // base anim name cache
        protected AnimationPlayInfo m_cacheAnimPlayInfo = new AnimationPlayInfo();
        /// <summary>
        /// Hash of the state last handed to the Animator. 0 means none since the last reset, and
        /// while it is 0 the priority check in OverridePlayState is skipped.
        /// </summary>
        private int m_lastStateNameHash = 0;
        /// <summary>
        /// Lower numbers take precedence. Both reset paths restore 2.
        /// </summary>
        private int m_lastStatePriority = 2;
        /// <summary>
        /// The most recent state requested through OverridePlayState. ReplayState acts only for
        /// this state, or when it is 0.
        /// </summary>
        private int m_latestStateNameHash = 0;
        protected List<int> m_preloadStateList = null;
        /// <summary>
        /// When set, play calls are traced through Debug.LogError.
        /// </summary>
        public static bool sOutputLog = false;

        public AnimationController(long entityId, int animRecordId)
        {
            this.m_entityId = entityId;
            this.m_animRecordId = animRecordId;
        }

        /// <summary>
        /// The animator reference is dropped before ClearAllAnimations runs, so that step only
        /// touches the override and the cached state fields.
        /// </summary>
        public void Release()
        {
            this.m_animator = null;
            m_animRecordId = 0;
            if (m_preloadStateList != null)
            {
                m_preloadStateList.Clear();
            }
            this.ClearAllAnimations();
            if (m_animOverride != null)
            {
                m_animOverride.Release();
            }
        }

        private void ClearAllAnimations()
        {
            if (m_animOverride != null)
                m_animOverride.ClearAllAnimtions();

            // clear cache
            this.ResetLastStateParam();
        }

        /// <summary>
        /// Does nothing without an animator or a recovery helper.
        /// </summary>
        private void RecoveryAnimation(Animator animator)
        {
            if (!animator || m_animRecovery == null)
                return;

            // recovery animator state
            m_animRecovery.RecoveryAniAction(animator);
        }

        public bool IsOverrideAnim(string animName)
        {
            if (string.IsNullOrEmpty(animName))
                return false;
            // While the replacement asset is still loading, every non-empty name counts as
            // overridden. Once it has loaded, only states the override reports are counted.
            return null != m_animOverride && (!m_animOverride.IsAnimReplaceAssetLoaded() || m_animOverride.IsOverrideAnim(Animator.StringToHash(animName)));
        }

        /// <summary>
        /// Called when a new body part brings its own Animator. The override is bound to it,
        /// together with ReplayState and OnAnimReplaceAssetLoaded as callbacks.
        /// </summary>
        public void OnEntityPartAttached(Animator animator, GameObject obj)
        {
            ClearAllAnimations();
            m_animator = animator;
            if (m_animOverride == null)
            {
                m_animOverride = new AnimationOverride();
            }
            if (m_animOverride != null)
            {
                bool bSuccess = m_animOverride.Init(m_entityId, m_animRecordId, m_animator, ReplayState, OnAnimReplaceAssetLoaded);
                // On failed Init the override is discarded, so later requests fall through to
                // DirectPlayState.
                if (!bSuccess)
                {
                    m_animOverride.Release();
                    m_animOverride = null;
                }
                else
                {
                    // Queued preloads can only be handed over once the replacement asset is
                    // loaded. Otherwise they wait for OnAnimReplaceAssetLoaded.
                    if (m_animOverride.IsAnimReplaceAssetLoaded() && m_preloadStateList != null)
                    {
                        for (int i = 0; i < m_preloadStateList.Count; ++i)
                        {
                            m_animOverride.PreloadState(m_preloadStateList[i]);
                        }
                        m_preloadStateList.Clear();
                    }

                    this.ResetLastStateParam();
                }
            }

            // A request cached while the animator was unusable is replayed with the speed that was
            // captured when it was cached. Without such a request, the recovery helper restores
            // the previous state instead.
            if (!string.IsNullOrEmpty(m_cacheAnimPlayInfo.stateName) && CheckAnimState())
            {
                m_animator.speed = m_cacheAnimPlayInfo.speed;
                _PlayAnim(m_cacheAnimPlayInfo.stateName, m_cacheAnimPlayInfo.transitionTime, m_cacheAnimPlayInfo.offsetTime, m_cacheAnimPlayInfo.layer);
                if (m_animRecovery != null)
                {
                    m_animRecovery.Reset();
                }
            }
            else
            {
                RecoveryAnimation(m_animator);
            }
        }

        /// <summary>
        /// Plays on the Animator without the override. A non-zero offsetTime jumps to that
        /// normalized time, and 0 crossfades over transitionTime.
        /// </summary>
        private void DirectPlayState(int stateNameHash, float transitionTime, float offsetTime, int layer, bool updateImmed = true)
        {
            // A missing state on the layer, or an inactive animator, silently drops the request.
            if (!m_animator.HasState(layer, stateNameHash) || !m_animator.isActiveAndEnabled)
                return;
            if (offsetTime == 0)
            {
                m_animator.CrossFade(stateNameHash, transitionTime, layer);
                if (sOutputLog)
                    Debug.LogError("-|-|-|-|-| DirectPlayState.CrossFade: stateNameHash = " + stateNameHash.ToString() + ", transitionTime = " + transitionTime.ToString());
            }
            else
            {
                m_animator.Play(stateNameHash, layer, offsetTime);
                if (sOutputLog)
                    Debug.LogError("-|-|-|-|-| DirectPlayState.CrossFade: Play = " + stateNameHash.ToString() + ", offsetTime = " + offsetTime.ToString());
            }
            m_lastStateNameHash = stateNameHash;

            if (!updateImmed)
            {
                // 立刻播第一帧，可以有效避免刚生成就播放击打动作时，没有立即切到击打动作的问题
                m_animator.Update(0);
            }
        }

        /// <summary>
        /// Skips the request when a state has already played and the new priority number is higher
        /// than the stored one. Otherwise the new priority and hash are recorded before dispatch.
        /// </summary>
        private void OverridePlayState(int stateNameHash, float transitionTime, float offsetTime, int layer, bool playing, int priority = 0)
        {
            if (m_lastStateNameHash != 0 && priority > m_lastStatePriority)
                return;
            m_lastStatePriority = priority;
            m_latestStateNameHash = stateNameHash;
            if (m_animOverride.IsOverrideAnim(stateNameHash))
            {
                // Replaced states always go to layer 0 of the override. The layer argument is used
                // only on the direct path.
                m_animOverride.PlayState(stateNameHash, transitionTime, offsetTime, 0, playing);
            }
            else
            {
                DirectPlayState(stateNameHash, transitionTime, offsetTime, layer);
            }
        }

        /// <summary>
        /// Before the replacement asset is ready, hashes are queued and later flushed in order to
        /// the override.
        /// </summary>
        public void PreloadState(string stateName)
        {
            int nameHash = Animator.StringToHash(stateName);
            if (m_animOverride == null || !m_animOverride.IsAnimReplaceAssetLoaded())
            {
                if (m_preloadStateList == null)
                {
                    m_preloadStateList = new List<int>();
                }
                m_preloadStateList.Add(nameHash);
                return;
            }

            m_animOverride.PreloadState(nameHash);
        }

        public void Play(string stateName, float offsetTime, int layer = 0)
        {
            _PlayAnim(stateName, 0, offsetTime, layer);
        }

        public void CrossFade(string stateName, float trans, float time, int layer = 0)
        {
            _PlayAnim(stateName, trans, time, layer);
        }

        /// <summary>
        /// Has a side effect: when the override's asset is still pending and has a positive ID, the
        /// override is registered with AnimOverrideAssetManager so it is told when loading
        /// finishes.
        /// </summary>
        private bool CheckAnimState()
        {
            if (m_animator == null || !m_animator.isActiveAndEnabled)
            {
                return false;
            }

            if (null != m_animOverride && !m_animOverride.IsAnimReplaceAssetLoaded())
            {
                if (m_animOverride.AnimReplaceAssetID > 0)
                {
                    TSingleton<AnimOverrideAssetManager>.Me.AddObserver(m_animOverride.AnimReplaceAssetID, m_animOverride);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Central play path for Play and CrossFade. It plays now when CheckAnimState passes, and
        /// otherwise caches the request for a later replay.
        /// </summary>
        private void _PlayAnim(string stateName, float transitionTime, float offsetTime, int layer = 0)
        {
            // "run" and "stand" go straight to the Animator, with an immediate Update(0), whenever
            // an animator exists, even before the override is ready. If the check below also
            // passes, they are dispatched a second time.
            if (m_animator != null && (stateName == "run" || stateName == "stand"))
            {
                var stateNameHash = Animator.StringToHash(stateName);
                DirectPlayState(stateNameHash, transitionTime, offsetTime, layer, false);
            }

            if (CheckAnimState())
            {
                var stateNameHash = Animator.StringToHash(stateName);
                // Clearing the cache here keeps a later attach or asset-load callback from
                // replaying a stale request.
                this.m_cacheAnimPlayInfo.Clear();
                if (m_animOverride != null)
                {
                    OverridePlayState(stateNameHash, transitionTime, offsetTime, layer, false);
                }
                else
                {
                    DirectPlayState(stateNameHash, transitionTime, offsetTime, layer);
                }
            }
            else
            {
                // cache current state name
                this.m_cacheAnimPlayInfo.stateName = stateName;
                this.m_cacheAnimPlayInfo.transitionTime = transitionTime;
                this.m_cacheAnimPlayInfo.offsetTime = offsetTime;
                this.m_cacheAnimPlayInfo.layer = layer;
                // Without an animator the speed defaults to 1, which is applied when the request
                // is replayed.
                this.m_cacheAnimPlayInfo.speed = (null == this.m_animator) ? 1 : this.m_animator.speed;
            }
        }

        private void ResetLastStateParam()
        {
            this.m_lastStatePriority = 2;
            this.m_lastStateNameHash = 0;
        }

        /// <summary>
        /// Replays the cached request first, then flushes queued preloads, but only if the override
        /// is now loaded.
        /// </summary>
        public void OnAnimReplaceAssetLoaded()
        {
            if (!string.IsNullOrEmpty(m_cacheAnimPlayInfo.stateName) && CheckAnimState())
            {
                m_animator.speed = m_cacheAnimPlayInfo.speed;
                _PlayAnim(m_cacheAnimPlayInfo.stateName, m_cacheAnimPlayInfo.transitionTime, m_cacheAnimPlayInfo.offsetTime, m_cacheAnimPlayInfo.layer);
                if (m_animRecovery != null)
                {
                    m_animRecovery.Reset();
                }
            }
            if (m_preloadStateList != null)
            {
                if (m_animOverride != null && m_animOverride.IsAnimReplaceAssetLoaded())
                {
                    for (int i = 0; i < m_preloadStateList.Count; ++i)
                    {
                        m_animOverride.PreloadState(m_preloadStateList[i]);
                    }
                    m_preloadStateList.Clear();
                }
            }
        }

        /// <summary>
        /// Callback from the override. A replay for a state that a newer request has superseded is
        /// ignored because it no longer matches m_latestStateNameHash.
        /// </summary>
        public void ReplayState(PlayStateInfo stateInfo)
        {
            int stateNameHash = stateInfo.stateNameHash;
            if (m_latestStateNameHash == 0 || m_latestStateNameHash == stateNameHash)
            {
                m_latestStateNameHash = 0;
                m_lastStatePriority = 2;
                if (m_animator != null && m_animator.isActiveAndEnabled && m_animator.HasState(0, stateNameHash))
                {
                    // Example: offsetTime 0.5 or transitionTime 0 jumps straight to that time.
                    // offsetTime 0 with transitionTime 0.2 falls through to the crossfade.
                    if (stateInfo.offsetTime > 0.001f || stateInfo.transitionTime < 0.01f)  // 非循环动作，一次性送到最终帧，比如死亡动作
                    {
                        m_animator.Play(stateNameHash, 0, stateInfo.offsetTime);
                        if (sOutputLog)
                            Debug.LogError("-|-|-|-|-| ReplayState.Play : stateNameHash = " + stateNameHash.ToString() + ", stateInfo.offsetTime = " + stateInfo.offsetTime.ToString());
                    }
                    else
                    {
                        // Re-entering the state already playing uses a zero-length crossfade, so
                        // it does not blend with itself.
                        float playTransTime = stateNameHash == m_lastStateNameHash ? 0.0f : stateInfo.transitionTime;
                        m_animator.CrossFade(stateNameHash, playTransTime, 0);
                        if (sOutputLog)
                            Debug.LogError("-|-|-|-|-| DirectPlayState.CrossFade: stateNameHash = " + stateNameHash.ToString() + ", transTime = " + playTransTime.ToString());
                    }

                    m_lastStateNameHash = stateNameHash;
                }
            }
        }
    }
}
