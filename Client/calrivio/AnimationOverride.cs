/*
 * Swaps clips on one entity's Animator for loaded replacement clips, using a replace record from
 * AnimOverrideAssetManager keyed by state name hash. Init puts an AnimatorOverrideController in
 * front of the animator and starts UpdateAnimLoadState on BackgroundWorker. PlayState and
 * PreloadState queue load requests in m_loadQueue, with a single playing request at its head. Each
 * frame the coroutine takes the head and either starts a GResources load or uses a clip already
 * loaded. ReplaceAnimClip then writes the clip into the override slot and asks the replay callback
 * to restart the state. With nothing to load, queued unloads restore original clips, at most one
 * per frame.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace calrivio
{
    public class AnimationOverride
    {
        protected Animator m_animator;
        protected AnimatorOverrideController m_animOverrideCtrl;

        /// <summary>
        /// State name hashes whose override slot currently holds the replacement clip.
        /// ClearAllAnimtions and the unload branch use this set to know what to restore.
        /// </summary>
        protected HashSet<int> m_hadReplacedAnimSet = new HashSet<int>();
        /// <summary>
        /// Pending clip loads. Index 0 is the entry the coroutine works on, and PlayState keeps its
        /// playing request there.
        /// </summary>
        protected List<LoadAnimationInfo> m_loadQueue = new List<LoadAnimationInfo>();
        /// <summary>
        /// State hashes waiting to get their original clip back; the coroutine drains this only
        /// while m_loadQueue is empty.
        /// </summary>
        protected List<int> m_unloadQueue = new List<int>();

        protected long m_entityId;
        protected int m_animReplaceRecordId;
        /// <summary>
        /// Called with a state hash, transition time and offset so the state is played again after
        /// a clip swap or restore.
        /// </summary>
        protected Action<PlayStateInfo> m_replayStateFunc;
        protected Action m_animReplaceAssetLoadedFunc;

        /// <summary>
        /// Replace record keyed by state name hash. While it is null, the queries, queueing and the
        /// coroutine body do nothing.
        /// </summary>
        protected Dictionary<int, AnimationReplaceInfo> m_AnimInfoDict = null;
        /// <summary>
        /// Hashes queued by PreloadState, created lazily; ClearAllAnimtions releases their clips.
        /// </summary>
        protected HashSet<int> m_preloadAnimSet = null;

        private Coroutine m_updateCoroutine;
        protected int m_loadPriority = 0;

        public int AnimReplaceAssetID { get { return m_animReplaceRecordId; } }
        public long EntityID { get { return m_entityId; } }
        public int LoadPriority { get { return m_loadPriority; } set { m_loadPriority = value; } }

        public bool IsAnimReplaceAssetLoaded()
        {
            // A record id of 0 or less means no replacement is used, so it counts as loaded.
            // Otherwise the record is fetched from the manager once and cached, and the result is
            // false while the manager still returns null.
            if(m_animReplaceRecordId > 0)
            {
                if(null == m_AnimInfoDict)
                {
                    m_AnimInfoDict = AnimOverrideAssetManager.Me.GetAnimReplaceRecord(m_animReplaceRecordId);
                }

                return null != m_AnimInfoDict;
            }

            return true;
        }

        public void OnAnimReplaceAssetLoaded(Dictionary<int, AnimationReplaceInfo> replaceAsset)
        {
            // A null asset only logs, keeping any record already cached and skipping the loaded
            // callback.
            if(null == replaceAsset)
            {
                Debug.LogError("OnAnimReplaceAssetLoaded Failed!");
                return;
            }

            m_AnimInfoDict = replaceAsset;
            if(null != m_animReplaceAssetLoadedFunc)
            {
                m_animReplaceAssetLoadedFunc.Invoke();
            }
        }

        public bool
        Init(long entityId, int animRecordId, Animator animator, Action<PlayStateInfo> replayFunc, Action assetLoadedCallback)
        {
            if (null == animator || null == animator.runtimeAnimatorController)
                return false;

            m_animator = animator;

            if (null == m_animator.runtimeAnimatorController.animationClips)
                return false;

            // The local player and any entity id below 1000 get -400, the value later passed as
            // priority to GResources.LoadAsync.
            if (EntityManager.Me.GetPlayerId() == entityId || entityId < 1000)
                LoadPriority = -400;

            // Changing records undoes the old one first. The old observer is dropped, and replaced
            // slots are restored and their clips released while the old dictionary is still set;
            // only then is the dictionary cleared. ClearAllAnimtions also stops the coroutine,
            // which is started again below.
            if (m_animReplaceRecordId != animRecordId)
            {
                if (m_animReplaceRecordId > 0)
                    AnimOverrideAssetManager.Me.RemoveObserver(m_animReplaceRecordId, this);
                ClearAllAnimtions();
                m_AnimInfoDict = null;
                m_preloadAnimSet = null;
            }

            m_entityId = entityId;
            m_animReplaceRecordId = animRecordId;

            m_hadReplacedAnimSet.Clear();

            // An existing override controller is reused. Otherwise a new one is placed between the
            // animator and its controller, so slots can be reassigned without touching the
            // original controller.
            if (m_animator.runtimeAnimatorController is AnimatorOverrideController)
                m_animOverrideCtrl = m_animator.runtimeAnimatorController as AnimatorOverrideController;
            else
            {
                m_animOverrideCtrl = new AnimatorOverrideController();
                m_animOverrideCtrl.name = "AnimatorOverrideController for " + m_animator.name;

                RuntimeAnimatorController controllerCur = m_animator.runtimeAnimatorController;
                m_animOverrideCtrl.runtimeAnimatorController = controllerCur;

                m_animator.runtimeAnimatorController = m_animOverrideCtrl;

                //add the new animator override controller to the asset ref for the characters
                AssetRefComponent assetRefcomp = AssetRefComponent.GetInParent(m_animator.gameObject);
                // The controller created at runtime is registered with the AssetRefComponent found
                // in the parents, when there is one.
                if (assetRefcomp)
                    assetRefcomp.AddRuntimeObjects(m_animOverrideCtrl);
            }

            m_loadQueue.Clear();
            m_unloadQueue.Clear();

            m_replayStateFunc = replayFunc;

            m_animReplaceAssetLoadedFunc = assetLoadedCallback;

            // One coroutine per instance; it keeps running until Release or ClearAllAnimtions
            // stops it.
            if(null == m_updateCoroutine)
            {
                m_updateCoroutine = BackgroundWorker.Me.StartCoroutine(UpdateAnimLoadState());
            }

            return true;
        }

        public void Release()
        {
            // Release stops observing and loading but leaves replaced clips in the override
            // controller. Setting the id to 0 makes a later Init with a positive id count as a
            // record change.
            if(m_animReplaceRecordId > 0)
            {
                AnimOverrideAssetManager.Me.RemoveObserver(m_animReplaceRecordId, this);
            }

            if(null != m_updateCoroutine)
            {
                BackgroundWorker.Me.StopCoroutine(m_updateCoroutine);
                m_updateCoroutine = null;
            }

            m_animReplaceRecordId = 0;
        }

        public bool IsOverrideAnim(int stateNameHash)
        {
            if (null == m_AnimInfoDict)
                return false;

            if (m_AnimInfoDict.ContainsKey(stateNameHash))
                return true;

            return false;
        }

        public void ClearAllAnimtions()
        {
            if (null == m_animOverrideCtrl || null == m_AnimInfoDict || null == m_hadReplacedAnimSet)
                return;

            // hadSet merges the replaced and preloaded cases, so an entry in both sets still
            // triggers a single UnloadAnimationClip.
            foreach(var pair in m_AnimInfoDict)
            {
                var hadSet = false;
                var animInfo = pair.Value;
                //restore override animation clips:
                if (m_hadReplacedAnimSet.Contains(pair.Key))
                {
                    // A slot is restored only if it still holds the replacement by name. Otherwise
                    // the hash stays in m_hadReplacedAnimSet and no clip is released for it.
                    if (null != m_animOverrideCtrl[animInfo.orgClipName] && m_animOverrideCtrl[animInfo.orgClipName].name == animInfo.destClipName)
                    {
                        m_animOverrideCtrl[animInfo.orgClipName] = animInfo.orgClip;
                        m_hadReplacedAnimSet.Remove(pair.Key);

                        hadSet = true;
                    }
                }
                
                if(null != m_preloadAnimSet)
                {
                    if(m_preloadAnimSet.Contains(pair.Key))
                    {
                        m_preloadAnimSet.Remove(pair.Key);
                        hadSet = true;
                    }
                }

                if (hadSet)
                {
                    AnimationLoadManager.Me.UnloadAnimationClip(animInfo.destClipPath, m_entityId);
                }
            }

            // m_loadQueue is left as is. With the coroutine stopped, it is not processed until
            // Init or PlayState starts the coroutine again.
            if(null != m_unloadQueue)
            {
                m_unloadQueue.Clear();
            }

            if(null != m_updateCoroutine)
            {
                BackgroundWorker.Me.StopCoroutine(m_updateCoroutine);
                m_updateCoroutine = null;
            }
        }

        public void PreloadState(int stateNameHash)
        {
            if (null == m_AnimInfoDict)
                return;

            if (m_AnimInfoDict.ContainsKey(stateNameHash))
            {
                var animInfo = m_AnimInfoDict[stateNameHash];
                // Nothing is queued when the slot is empty, when it already holds the replacement,
                // or when the same hash is already waiting. Preload entries go to the tail, behind
                // any playing request.
                if (null != m_animOverrideCtrl[animInfo.orgClipName] && m_animOverrideCtrl[animInfo.orgClipName].name != animInfo.destClipName)
                {
                    bool addLoadQue = true;
                    foreach (var loadAnimInfo in m_loadQueue)
                    {
                        if (loadAnimInfo.nameHash == stateNameHash)
                        {
                            addLoadQue = false;
                        }
                    }

                    if (addLoadQue)
                    {
                        if (null == m_preloadAnimSet)
                        {
                            m_preloadAnimSet = new HashSet<int>();
                        }
                        m_preloadAnimSet.Add(stateNameHash);
                        m_loadQueue.Add(new LoadAnimationInfo(stateNameHash, AnimationLoadType.preload, 0f));
                    }
                }
            }
        }

        public void PlayState(int stateNameHash, float transitionTime, float offsetTime, int layer, bool playing)
        {
            if (null != m_animOverrideCtrl && null != m_AnimInfoDict)
            {
                //start coroutine
                if(null == m_updateCoroutine)
                {
                    m_updateCoroutine = BackgroundWorker.Me.StartCoroutine(UpdateAnimLoadState());
                }

                if (m_AnimInfoDict.ContainsKey(stateNameHash))
                {
                    var animInfo = m_AnimInfoDict[stateNameHash];
                    // An empty slot, or one holding a clip not named like the replacement, still
                    // needs the load.
                    if (null == m_animOverrideCtrl[animInfo.orgClipName] || m_animOverrideCtrl[animInfo.orgClipName].name != animInfo.destClipName)
                    {
                        // LoadAnimationInfo is a struct, so the head is copied, retyped as playing
                        // and written back. It keeps its original offset and load tick.
                        if (m_loadQueue.Count > 0 && m_loadQueue[0].nameHash == stateNameHash)
                        {
                            LoadAnimationInfo loadInfo = m_loadQueue[0];
                            loadInfo.loadType = AnimationLoadType.playing;
                            m_loadQueue[0] = loadInfo;
                        }
                        else
                        {
                            //remove sames from loadQueue
                            for (var i = 0; i < m_loadQueue.Count; )
                            {
                                if (m_loadQueue[i].nameHash == stateNameHash || m_loadQueue[i].loadType == AnimationLoadType.playing)
                                {
                                    m_loadQueue.RemoveAt(i);
                                }
                                else
                                {
                                    i++;
                                }
                            }

                            LoadAnimationInfo loadInfo = new LoadAnimationInfo(stateNameHash, AnimationLoadType.playing, offsetTime);

                            if(m_loadQueue.Count > 0)
                            {
                                m_loadQueue.Insert(0, loadInfo);
                            }
                            else
                            {
                                m_loadQueue.Add(loadInfo);
                            }
                            
                        }

                        // No replay here; ReplaceAnimClip replays the state once the clip is in
                        // place.
                        return;
                    }
                }
            }

            // Reached when no replacement applies, the record is not loaded, or the slot already
            // holds the replacement. The state is replayed only when playing is false.
            if (!playing && null != m_replayStateFunc)
            {
                m_replayStateFunc(new PlayStateInfo(stateNameHash, transitionTime, offsetTime));
            }
        }

        void OnAnimationClipLoaded(string assetPath, IAssetHandle asset, object userData)
        {
            // Callback of GResources.LoadAsync. userData is the LoadAnimationInfo copy boxed when
            // the load was issued, so it carries the type and tick from that moment, not later
            // changes to the queue entry.
            if (string.IsNullOrEmpty(assetPath) || null == asset)
            {
                Debug.LogError("OnAnimationClipLoaded Failed: assetPath = " + assetPath);
                return;
            }

            AnimationClip animationClip = asset.GetUnityAsset<AnimationClip>();

            AnimationLoadManager.Me.OnAnimClipLoaded(assetPath, animationClip);

            LoadAnimationInfo loadInfo = (LoadAnimationInfo)userData;

            ReplaceAnimClip(loadInfo);
        }

        /// <summary>
        /// Expects stateNameHash to be in m_AnimInfoDict, since the dictionary indexer throws
        /// otherwise.
        /// </summary>
        void ReplaceAnimClip(LoadAnimationInfo loadInfo)
        {
            if (null == m_animator || null == m_animOverrideCtrl || null == m_AnimInfoDict)
                return;

            var stateNameHash = loadInfo.nameHash;

            // Read from the argument before loadInfo may be replaced by the queue head below.
            var loadtTick = loadInfo.startLoadTick;

            var animInfo = m_AnimInfoDict[stateNameHash];

            bool isPlaying = false;

            if (loadInfo.loadType == AnimationLoadType.playing)
            {
                // A playing load is applied only if its state is still at the head. If another
                // PlayState took the head, the slot is not swapped and CheckAnimation is called on
                // the path instead.
                if (m_loadQueue.Count > 0 && m_loadQueue[0].nameHash == loadInfo.nameHash)
                {
                    isPlaying = true;
                    loadInfo = m_loadQueue[0];
                }
                else
                {
                    AnimationLoadManager.Me.CheckAnimation(animInfo.destClipPath);
                }
            }
            else if (loadInfo.loadType == AnimationLoadType.preload)
            {
                // Preload results only go through GetAnimationClip for this entity; the slot is
                // not swapped.
                AnimationLoadManager.Me.GetAnimationClip(animInfo.destClipPath, m_entityId);
            }

            if (isPlaying)
            {
                // The current slot content is saved as orgClip so ClearAllAnimtions and the unload
                // branch can put it back.
                animInfo.orgClip = m_animOverrideCtrl[animInfo.orgClipName];
                m_AnimInfoDict[stateNameHash] = animInfo;

                m_animOverrideCtrl[animInfo.orgClipName] = AnimationLoadManager.Me.GetAnimationClip(animInfo.destClipPath, m_entityId);
                m_hadReplacedAnimSet.Add(stateNameHash);

                float totalTime = m_animOverrideCtrl[animInfo.orgClipName].length;
                // Adds the load wait, as a fraction of the clip length, to the requested offset.
                // Example: load stamped at 10.0 s, now 10.5 s, clip length 2 s and offset 0.1 give
                // 0.5 / 2 + 0.1 = 0.35.
                float fTime = (Time.realtimeSinceStartup - loadtTick) / totalTime + loadInfo.offsetTime;

                // Evaluates the animator with zero delta so the new clip is in effect before the
                // state info is read and the replay is issued.
                m_animator.Update(0);
                if (null != m_replayStateFunc)
                {
                    AnimatorStateInfo animStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
                    PlayStateInfo replayInfo = new PlayStateInfo(loadInfo.nameHash, 0f, fTime);
                    // When the head entry is not of playing type, the animator's current layer-0
                    // state and time are replayed instead of the loaded state.
                    if (loadInfo.loadType != AnimationLoadType.playing)
                    {
                        replayInfo.stateNameHash = animStateInfo.shortNameHash;
                        replayInfo.offsetTime = animStateInfo.normalizedTime;
                    }
                   
                    m_replayStateFunc(replayInfo);
                }
            }

            //remove from loadQueue
            for (int i = 0; i < m_loadQueue.Count; i++)
            {
                if (m_loadQueue[i].nameHash == stateNameHash)
                {
                    m_loadQueue.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// One step per frame for the life of the instance, until stopped through BackgroundWorker.
        /// </summary>
        public IEnumerator UpdateAnimLoadState()
        {
            while (true)
            {
                if (null != m_animator && null != m_animOverrideCtrl && null != m_AnimInfoDict)
                {
                    if (m_loadQueue.Count > 0)
                    {
                        LoadAnimationInfo loadInfo = m_loadQueue[0];

                        int stateNameHash = loadInfo.nameHash;

                        if (m_AnimInfoDict.ContainsKey(stateNameHash))
                        {
                            AnimationReplaceInfo animInfo = m_AnimInfoDict[stateNameHash];

                            // The head is handled only while its slot still needs the replacement;
                            // otherwise this frame does nothing with it.
                            if (null == m_animOverrideCtrl[animInfo.orgClipName]
                                || m_animOverrideCtrl[animInfo.orgClipName].name != animInfo.destClipName)
                            {
                                // Stamped on the local copy only. The queued entry keeps its old
                                // tick, and this copy is what ReplaceAnimClip or the load callback
                                // receives.
                                loadInfo.startLoadTick = Time.realtimeSinceStartup;

                                // A path already known to the load manager is swapped in at once
                                // if loaded. While it is still loading, the head waits and is
                                // checked again next frame.
                                if (AnimationLoadManager.Me.AnimClipLoadDict.ContainsKey(animInfo.destClipPath))
                                {
                                    if (AnimationLoadManager.Me.AnimClipLoadDict[animInfo.destClipPath].loadState == AssetLoadState.loaded)
                                    {
                                        ReplaceAnimClip(loadInfo);
                                    }
                                }
                                else
                                {
                                    // First request for this path: it is registered with the
                                    // manager and then loaded asynchronously with
                                    // OnAnimationClipLoaded as the callback. The extra yield adds
                                    // a frame before the loop continues.
                                    AnimationLoadManager.Me.AddLoadInfo(animInfo.destClipPath);
                                    GResources.LoadAsync(animInfo.destClipPath, typeof(AnimationClip), OnAnimationClipLoaded, loadInfo, LoadPriority);
                                    yield return null;
                                }
                            }
                        }
                    }
                    else if (m_unloadQueue.Count > 0)
                    {
                        AnimatorStateInfo animStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);

                        int i = 0;

                        // Finds the first queued hash that is not the current layer-0 state, so
                        // the clip being played is never swapped out. Example: current state A
                        // with queue [A, B] gives i = 1, so B is restored; queue [A] gives i = 1 =
                        // Count and nothing happens this frame.
                        for (i = 0; i < m_unloadQueue.Count; i++)
                        {
                            if (animStateInfo.shortNameHash != m_unloadQueue[i])
                                break;
                        }

                        if (i < m_unloadQueue.Count)
                        {
                            int nameHash = m_unloadQueue[i];

                            AnimationReplaceInfo animInfo = m_AnimInfoDict[nameHash];
                            // The saved original clip goes back first, then Update(0) applies it
                            // before the replacement is released and the current state is replayed
                            // at its normalized time.
                            m_animOverrideCtrl[animInfo.orgClipName] = animInfo.orgClip;

                            if (null != m_hadReplacedAnimSet)
                            {
                                m_hadReplacedAnimSet.Remove(nameHash);
                            }

                            m_animator.Update(0);
                            AnimationLoadManager.Me.UnloadAnimationClip(animInfo.destClipPath, m_entityId);
                            m_unloadQueue.RemoveAt(i);

                            if (null != m_replayStateFunc)
                            {
                                PlayStateInfo replayInfo = new PlayStateInfo(animStateInfo.shortNameHash, 0f, animStateInfo.normalizedTime);
                                m_replayStateFunc(replayInfo);
                            }
                        }
                    }
                }
                yield return null;
            }
        }
    }
}
