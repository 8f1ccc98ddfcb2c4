/*
 * Holds the runtime state of one body part of an entity avatar: its loaded GameObject, Animator,
 * asset reference counts, bone and skinned-mesh caches, and callbacks waiting for the load to
 * finish. The owning avatar supplies visibility, sibling parts and attach nodes. SetObject binds
 * or unbinds the loaded object and reattaches any animation controller. Play and CrossFade
 * requests go through an AnimationController when the Skeleton part has one, otherwise straight to
 * the Animator, and are then repeated on the listed AnimaChildren parts. Release and
 * OnTemporaryDestory cancel executor tasks and return pending asset references, and
 * EntityBodyPartUtil adds node-name and bone-search helpers.
 */
namespace calrivio
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;
    using UnityEngine.Events;

    /// <summary>
    /// Most members reach the entity through m_OwnerAvatar, which Release sets to null, so those
    /// paths expect to run while the part is still owned.
    /// </summary>
    public class EntityBodyPartObject
    {
        // Fields
        public EntityBodyPart part;
        /// <summary>
        /// The constructor sets this to true only for FaceAdorn.
        /// </summary>
        public bool canDestroy;
        public EntityAvatarComponent m_OwnerAvatar;
        public GameObject obj;
        public Animator animator;
        public UnityEngine.Object asset;
        public IAssetHandle assetHandle;
        /// <summary>
        /// While true, SetObject(null) keeps PartLoadedCallbackList so a load still in progress can
        /// deliver it.
        /// </summary>
        public bool isLoading;
        public bool liteModeCached;
        public float floatageHeightOffset;
        /// <summary>
        /// Captured by SetObject from the bound Animator and restored by
        /// RevertOriginAnimationController.
        /// </summary>
        public RuntimeAnimatorController originalAnimatorController;
        /// <summary>
        /// An empty path makes both ref-count methods only reset m_PendingRefCount to zero.
        /// </summary>
        public string assetPath = "";
        public float scale = 1;
        /// <summary>
        /// Parts whose animators repeat this part's Play and CrossFade calls. They are resolved
        /// through the owner avatar on every call, and a null or empty list means nothing is
        /// repeated.
        /// </summary>
        public List<EntityBodyPart> AnimaChildren;
        public EntityTargetVirtualNodeEnum attachNode;
        public Dictionary<string, Transform> VirtualNodeCache = new Dictionary<string, Transform>();
        /// <summary>
        /// Built lazily by GenCacheBoneList and keyed by transform name, so with duplicate names
        /// the last transform visited wins. Only SetObject(null) resets it.
        /// </summary>
        public Dictionary<string, Transform> m_cachedBoneList;
        public List<SkinnedMeshRenderer> m_cachedSkinnedMeshRenderer;
        /// <summary>
        /// Drained once by InvokePartLoadedCallback, which replaces it with null.
        /// </summary>
        public List<UnityAction<LuaTable>> PartLoadedCallbackList;
        /// <summary>
        /// SetOverrideAnimatorController applies only a controller loaded for this exact path.
        /// </summary>
        public string overrideControllerAssetPath = "";
        /// <summary>
        /// When false, every crossfade runs with a transition time of 0.
        /// </summary>
        public bool enableAnimationBlend = true;
        public string StandAnim = "";
        public string MoveAnim = "";
        public AnimationController m_animationCtrl;
        /// <summary>
        /// Ids of LongRunningExecutor tasks, where 0 means no task is queued.
        /// </summary>
        public int loadTaskId;
        public int skinTaskId;
        /// <summary>
        /// Counts Acquire calls not yet balanced. ReleasePendingRefCount issues one release per
        /// count, then zeroes it.
        /// </summary>
        private int m_PendingRefCount;

        // Methods
        public EntityBodyPartObject(EntityBodyPart p, EntityAvatarComponent avatar)
        {
            this.part = p;
            if (p == EntityBodyPart.FaceAdorn)
            {
                this.canDestroy = true;
            }
            this.m_OwnerAvatar = avatar;
        }
        public bool visiabled
        {
            get
            {
                // Unity's object-to-bool conversion makes a missing or destroyed avatar count as
                // hidden.
                return this.m_OwnerAvatar && this.m_OwnerAvatar.IsBodyPartVisiable(this.part);
            }
        }
        public static bool isMeshPart(EntityBodyPart part)
        {
            // These four mesh parts are the ones MeshPartToModelPart maps to Skeleton.
            return ((part == EntityBodyPart.BodyMesh) || ((part == EntityBodyPart.FaceMesh) || ((part == EntityBodyPart.HairMesh) || (part == EntityBodyPart.FaceAdorn))));
        }
        public static bool isFaceAdorn(EntityBodyPart part)
        {
            return (part == EntityBodyPart.FaceAdorn);
        }
        public static bool isSkeleton(EntityBodyPart part)
        {
            return (part == EntityBodyPart.Skeleton);
        }
        public static bool isSubPart(EntityBodyPart part)
        {
            if ((part == EntityBodyPart.RWeaponPart) || ((part == EntityBodyPart.LWeaponPart) || ((part == EntityBodyPart.WingPart) || ((part == EntityBodyPart.MagicWeapon) || (part == EntityBodyPart.ElfPart)))))
            {
                return true;
            }
            // For values 8 to 13 the Lua function decides, so for example 10 gets the Lua result.
            // Values outside the fixed list and outside this range, such as 14, give false.
            if (((int)part >= 8) && ((int)part <= 13))
            {
                return LuaHelper.INVOKE("EntityAvatarUtil.isSubPart_Ext").Invoke<int, bool>((int)part);
            }
            return false;
        }

        public static bool isFloatageSubPart(EntityBodyPart part)
        {
            if (part == EntityBodyPart.MagicWeapon || part == EntityBodyPart.ElfPart)
            {
                return true;
            }
            // The same 8 to 13 range as isSubPart is handed to a separate Lua function.
            if (((int)part >= 8) && ((int)part <= 13))
            {
                return LuaHelper.INVOKE("EntityAvatarUtil.isFloatageSubPart_Ext").Invoke<int, bool>((int)part);
            }
            return false;
        }

        public static bool isHorse(EntityBodyPart part)
        {
            return (part == EntityBodyPart.HorsePart);
        }

        public static bool isTexture(EntityBodyPart part)
        {
            return (part == EntityBodyPart.FaceTexture);
        }
        private List<SkinnedMeshRenderer> cachedSkinnedMeshRenderer
        {
            get
            {
                // Built once from the direct children of obj only, so deeper descendants are never
                // included. If obj is null, an empty list is cached and kept until ClearAsset or
                // OnTemporaryDestory sets it to null.
                if (this.m_cachedSkinnedMeshRenderer == null)
                {
                    this.m_cachedSkinnedMeshRenderer = new List<SkinnedMeshRenderer>();
                    if (null == this.obj)
                    {
                        return this.m_cachedSkinnedMeshRenderer;
                    }
                    for (int i = 0; i < this.obj.transform.childCount; i++)
                    {
                        Transform tran = this.obj.transform.GetChild(i);
                        if (null == tran)
                        {
                            continue;
                        }
                        SkinnedMeshRenderer smr = tran.GetComponent<SkinnedMeshRenderer>();
                        if (null == smr)
                        {
                            continue;
                        }
                        this.m_cachedSkinnedMeshRenderer.Add(smr);
                    }
                }
                return this.m_cachedSkinnedMeshRenderer;
            }
        }
        public Dictionary<string, Transform> cachedBoneList
        {
            get
            {
                // When the cache is empty, GenCacheBoneList reads obj, so obj must be bound before
                // the first access.
                this.GenCacheBoneList();
                return this.m_cachedBoneList;
            }
        }
        public void ClearAsset()
        {
            // This must run before assetPath is cleared, because ReleasePendingRefCount uses the
            // path to return references. With the path already empty it would only zero the
            // counter.
            ReleasePendingRefCount();
            this.assetPath = "";
            this.assetHandle = null;
            this.asset = null;
            this.m_cachedSkinnedMeshRenderer = null;
        }
        public void Release()
        {
            // Each queued task is removed and its id zeroed, so a repeated Release skips it.
            if (this.loadTaskId != 0)
            {
                LongRunningExecutor.RemoveExec(this.loadTaskId);
                this.loadTaskId = 0;
            }
            if (this.skinTaskId != 0)
            {
                LongRunningExecutor.RemoveExec(this.skinTaskId);
                this.skinTaskId = 0;
            }
            this.ClearAsset();
            // Unlike OnTemporaryDestory, this nulls the controller and the owner avatar and clears
            // assetPath, leaving the part unusable until it is rebuilt.
            if (this.m_animationCtrl != null)
            {
                this.m_animationCtrl.Release();
                this.m_animationCtrl = null;
            }
            this.obj = null;
            this.animator = null;
            this.m_OwnerAvatar = null;
        }
        public void OnTemporaryDestory()
        {
            if (this.loadTaskId != 0)
            {
                LongRunningExecutor.RemoveExec(this.loadTaskId);
                this.loadTaskId = 0;
            }
            if (this.skinTaskId != 0)
            {
                LongRunningExecutor.RemoveExec(this.skinTaskId);
                this.skinTaskId = 0;
            }
            // The controller is released but the reference is kept, unlike in Release.
            if (this.m_animationCtrl != null)
            {
                this.m_animationCtrl.Release();
            }
            // Going through SetObject(null) also drops the bone cache and, unless loading, the
            // pending callbacks.
            this.SetObject(null);
            this.animator = null;
            // assetPath is still set here, so the pending references are actually returned, and
            // the path survives for a later reload.
            this.ReleasePendingRefCount();
            this.assetHandle = null;
            this.asset = null;
            this.m_cachedSkinnedMeshRenderer = null;
        }

        public void AcquirePendingRefCount()
        {
            // With no asset path the counter is reset and nothing is acquired. Otherwise each call
            // adds one reference, through the handle if present, else by path through GResources.
            if (string.IsNullOrEmpty(this.assetPath))
            {
                this.m_PendingRefCount = 0;
                return;
            }
            this.m_PendingRefCount++;
            if (this.assetHandle != null)
            {
                this.assetHandle.Acquire();
                return;
            }
            GResources.AddReferenceCount(this.assetPath);
        }

        public void ReleasePendingRefCount()
        {
            if (string.IsNullOrEmpty(this.assetPath))
            {
                this.m_PendingRefCount = 0;
                return;
            }
            // The route is picked from assetHandle at release time. For example, three acquires
            // lead to three Release(0) calls on the handle, then the count becomes 0.
            if (this.assetHandle != null)
            {
                for (int i = 0; i < this.m_PendingRefCount; i++)
                    this.assetHandle.Release(0);
            }
            else
            {
                for (int i = 0; i < this.m_PendingRefCount; i++)
                    GResources.DecReferenceCount(this.assetPath, 0);
            }
            this.m_PendingRefCount = 0;
        }

        public void PreloadAnimState(string animName)
        {
            // Only the Skeleton part carries an AnimationController.
            if (this.part != EntityBodyPart.Skeleton)
            {
                return;
            }
            if (this.m_animationCtrl != null)
            {
                this.m_animationCtrl.PreloadState(animName);
            }
        }

        public void InitAnimationController()
        {
            if (this.part != EntityBodyPart.Skeleton)
            {
                return;
            }
            // An ID of 0 or less creates no controller and leaves any existing one in place.
            int overrideAnimatorControllerID = this.m_OwnerAvatar.Owner.Property.AnimOverrideRecordID;
            if (overrideAnimatorControllerID <= 0)
            {
                return;
            }
            bool bExclude = true;
            if (bExclude)
            {
                m_animationCtrl = new AnimationController(m_OwnerAvatar.Owner.EntityID, overrideAnimatorControllerID);
                // If an animator is already bound, the controller attaches now. Otherwise
                // SetObject attaches it when the object arrives.
                if (this.obj != null && this.animator != null)
                {
                    m_animationCtrl.OnEntityPartAttached(this.animator, this.obj);
                }
            }
        }

        public bool SetOverrideAnimatorController(string assetPath, RuntimeAnimatorController runtimeAnimatorController)
        {
            // Returns false with no change if either the controller or the animator is missing.
            if (null == runtimeAnimatorController || null == this.animator)
            {
                return false;
            }
            // A controller loaded for any path other than the one currently recorded is rejected.
            if (assetPath != this.overrideControllerAssetPath)
            {
                return false;
            }
            this.animator.runtimeAnimatorController = runtimeAnimatorController;
            // The sub-asset is recorded under the key "Animator.runtimeAnimatorController", the
            // same key RevertOriginAnimationController removes.
            AssetRefComponent arc = AssetRefComponent.GetOrAttach(obj);
            arc.AssignSubAsset(this.animator, typeof(RuntimeAnimatorController), this.overrideControllerAssetPath, "Animator.runtimeAnimatorController");
            return true;
        }
        public bool RevertOriginAnimationController()
        {
            bool rtn = false;
            // Returns true only when the controller actually changed. originalAnimatorController
            // is cleared whenever both objects exist, so a second call returns false.
            if (null != this.animator && null != originalAnimatorController)
            {
                if (this.animator.runtimeAnimatorController != originalAnimatorController)
                {
                    this.animator.runtimeAnimatorController = originalAnimatorController;
                    rtn = true;
                    AssetRefComponent arc = AssetRefComponent.Get(obj);
                    if (null != arc)
                    {
                        arc.RemoveSubAsset(this.animator, typeof(RuntimeAnimatorController), "Animator.runtimeAnimatorController");
                        this.overrideControllerAssetPath = "";
                    }
                }
                originalAnimatorController = null;
            }
            return rtn;
        }

        public void SetObject(GameObject o)
        {
            obj = o;
            if (null == this.obj)
            {
                this.m_cachedBoneList = null;
                this.animator = null;
                // Callbacks survive while isLoading so an in-flight load can still fire them.
                if (PartLoadedCallbackList != null && !isLoading)
                {
                    PartLoadedCallbackList.Clear();
                }
                return;
            }
            this.animator = obj.GetComponent<Animator>();
            if (null != this.animator)
            {
                // Captured before any override is applied, so a revert returns to the object's own
                // controller.
                originalAnimatorController = this.animator.runtimeAnimatorController;
                this.animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                this.animator.applyRootMotion = false;
                this.animator.enabled = true;
                this.animator.logWarnings = false;
                // Children that are already bound are jumped to this animator's current layer-0
                // state at the same normalized time, keeping them in step. This happens only when
                // this part is visible.
                if (null != AnimaChildren && visiabled)
                {
                    AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
                    for (int i = 0; i < AnimaChildren.Count; i++)
                    {
                        EntityBodyPartObject bodyPart = this.m_OwnerAvatar.GetBodyPart(AnimaChildren[i], false);
                        if (bodyPart == null)
                        {
                            continue;
                        }
                        if (null == bodyPart.animator)
                        {
                            continue;
                        }
                        if (!bodyPart.visiabled)
                        {
                            continue;
                        }
                        bodyPart.animator.Play(stateInfo.shortNameHash, 0, stateInfo.normalizedTime);
                    }
                }
                if (m_animationCtrl != null)
                {
                    // Only an ID of exactly 0 releases the controller. Any other value reattaches
                    // it to the new animator.
                    if (m_OwnerAvatar.Owner.Property.AnimOverrideRecordID == 0)
                    {
                        m_animationCtrl.Release();
                        m_animationCtrl = null;
                    }
                    else
                    {
                        m_animationCtrl.OnEntityPartAttached(this.animator, obj);
                    }
                }
            }
        }
        public void InvokePartLoadedCallback()
        {
            if (PartLoadedCallbackList == null)
            {
                return;
            }
            // The list is detached before invoking, so each callback runs at most once. Callbacks
            // added during invocation go to a fresh list, and the list is discarded even when it
            // is empty or there is no entityView.
            List<UnityAction<LuaTable>> tmp = PartLoadedCallbackList;
            PartLoadedCallbackList = null;
            if (tmp.Count == 0)
            {
                return;
            }
            if (m_OwnerAvatar.Owner.entityView == null)
            {
                return;
            }
            LuaTable logic = this.m_OwnerAvatar.Owner.entityView.logicEntity;
            for (int i = 0; i < tmp.Count; i++)
            {
                UnityAction<LuaTable> fnList = tmp[i];
                if (fnList == null)
                {
                    continue;
                }
                // Each callback's exception is logged separately, so one failure does not stop the
                // rest.
                try
                {
                    fnList.Invoke(logic);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
        public void AttachToNode(bool sync_default_pos)
        {
            if (null == this.obj)
            {
                return;
            }
            // For _broken_world_stay with sync_default_pos, the object is first parented to the
            // node looked up as for _null_ to take its default pose. It is then detached to the
            // scene root, and Unity's SetParent(null) keeps the world position.
            if (this.attachNode == EntityTargetVirtualNodeEnum._broken_world_stay)
            {
                if (sync_default_pos)
                {
                    this.attachNode = EntityTargetVirtualNodeEnum._null_;
                    Transform def_node = m_OwnerAvatar._GetAttachVirtualNode(this);
                    this.obj.transform.SetParent(def_node, false);
                    CoreUtility.clearLocalTransform(this.obj.transform);
                    this.obj.transform.localScale = Vector3.one * scale;
                }
                this.attachNode = EntityTargetVirtualNodeEnum._broken_world_stay;
                this.obj.transform.SetParent(null);
                return;
            }
            // The normal case sets a fresh parent and resets local position and rotation, and
            // scale is set uniformly from scale.
            Transform boneOrNode = m_OwnerAvatar._GetAttachVirtualNode(this);
            this.obj.transform.SetParent(boneOrNode, false);
            CoreUtility.clearLocalTransform(this.obj.transform);
            this.obj.transform.localScale = Vector3.one * scale;
        }
        private void GenCacheBoneList()
        {
            if (this.m_cachedBoneList != null)
            {
                return;
            }
            m_cachedBoneList = new Dictionary<string, Transform>();
            // Includes inactive transforms and skips any under the avatar's excluded parents for
            // this part.
            List<Transform> exclude = this.m_OwnerAvatar.GetExcludeParent(part);
            Transform[] Ts = this.obj.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < Ts.Length; i++)
            {
                Transform t = Ts[i];
                if (EntityBodyPartUtil.IsParentExclude(exclude, t))
                {
                    continue;
                }
                this.m_cachedBoneList[t.name] = t;
            }
        }

        public void GetSkinsByPrefix(string prefix, List<SkinnedMeshRenderer> res)
        {
            // res is cleared even when nothing matches. StartsWith(string) compares using the
            // current culture.
            res.Clear();
            if (this.cachedSkinnedMeshRenderer == null)
            {
                return;
            }
            for (int i = 0; i < this.cachedSkinnedMeshRenderer.Count; i++)
            {
                SkinnedMeshRenderer smr = this.cachedSkinnedMeshRenderer[i];
                // Unity's overloaded null check also skips renderers that have been destroyed.
                if (null == smr || null == smr.gameObject)
                {
                    continue;
                }
                if (!smr.name.StartsWith(prefix))
                {
                    continue;
                }
                res.Add(smr);
            }
        }

        public void Play(string anim, float time, int layer = 0)
        {
            if (null == this.animator)
            {
                return;
            }
            // A disabled animator records no request and does not drive children.
            if (!this.animator.enabled)
            {
                return;
            }
            if (m_OwnerAvatar._debug_anima_trace)
            {
                UnityEngine.Debug.Log(calrivioLogUtil.GetTimeFormatString(m_OwnerAvatar.Owner.EntityID.ToString() + " Play( " + anim + ", " + time + " , " + layer + " )"));
            }
            // Normalized time is clamped to [0,1], so 1.4 becomes 1 and -0.2 becomes 0.
            time = Mathf.Clamp01(time);
            if (m_OwnerAvatar.Owner.CachedAnimEventTrigger)
            {
                m_OwnerAvatar.Owner.CachedAnimEventTrigger.RecordAnimaRequestInfo(part, Animator.StringToHash(anim), 0f, time);
            }
            if (m_animationCtrl != null)
            {
                m_animationCtrl.Play(anim, time, layer);
            }
            else
            {
                this.animator.Play(anim, layer, time);
            }
            // Children receive the already clamped time on the same layer.
            this.PlayChildrenAnima(anim, time, layer);
        }
        public void CrossFade(string anim, float trans, float time, int layer = 0)
        {
            if (null == this.animator)
            {
                return;
            }
            if (!this.animator.enabled)
            {
                return;
            }
            if (m_OwnerAvatar._debug_anima_trace)
            {
                Debug.Log(calrivioLogUtil.GetTimeFormatString(m_OwnerAvatar.Owner.EntityID.ToString() + " CrossFade( " + part + " , " + anim + ", " + trans + " , " + time + " , " + layer + " )"));
            }
            time = Mathf.Clamp01(time);
            // For example, trans 1.5 becomes 1 with blending enabled, and 0 when
            // enableAnimationBlend is false.
            trans = enableAnimationBlend ? Mathf.Clamp01(trans) : 0f;
            if (m_OwnerAvatar.Owner.CachedAnimEventTrigger)
            {
                m_OwnerAvatar.Owner.CachedAnimEventTrigger.RecordAnimaRequestInfo(part, Animator.StringToHash(anim), trans, time);
            }
            if (m_animationCtrl != null)
            {
                m_animationCtrl.CrossFade(anim, trans, time, layer);
            }
            else
            {
                this.animator.CrossFade(anim, trans, layer, time);
            }
            this.CrossFadeChildrenAnima(anim, trans, time, layer);
        }

        public void CrossFadeLoopCheck(string anim, float trans, float time, int layer = 0, bool updateImmed = true)
        {
            if(string.IsNullOrEmpty(anim))
            {
                return;
            }
            // Unlike Play and CrossFade, a hidden part ignores the request.
            if (null == this.animator || !visiabled)
            {
                return;
            }
            if (!this.animator.enabled)
            {
                return;
            }
            if (m_OwnerAvatar._debug_anima_trace)
            {
                Debug.Log(calrivioLogUtil.GetTimeFormatString(m_OwnerAvatar.Owner.EntityID.ToString() 
                        + " CrossFadeLoopCheck( " + part + " , " + anim + ", " + trans + " , " + time + " , " + layer + " )"));
            }
            bool bExcuteCrossFade = true;
            AnimatorStateInfo curStateInfo = animator.GetCurrentAnimatorStateInfo(layer);
            AnimatorStateInfo nextStateInfo = animator.GetNextAnimatorStateInfo(layer);
            // Skipped when the same looping state is already playing with no transition pending,
            // or when a transition into it is already under way. For example, calling "run" while
            // "run" loops does nothing, while calling "idle" crossfades.
            if (curStateInfo.loop && curStateInfo.IsName(anim) && nextStateInfo.length < 0.001f)
            {
                bExcuteCrossFade = false;
            }
            if (nextStateInfo.loop && nextStateInfo.IsName(anim))
            {
                bExcuteCrossFade = false;
            }
            if (!bExcuteCrossFade)
            {
                return;
            }
            time = Mathf.Clamp01(time);
            trans = enableAnimationBlend ? Mathf.Clamp01(trans) : 0f;
            // A transition is shortened by a final speed scale above 1. For example, trans 0.3 at
            // speed 2 gives 0.15, and speeds of 1 or below leave it unchanged.
            if (trans > 0.001f)
            {
                AnimatorEventTrigger trigger = m_OwnerAvatar.Owner.GetEntityComponent<AnimatorEventTrigger>();
                if (trigger)
                {
                    float speed = trigger.GetAnimatorStateFinalSpeedScale(part, Animator.StringToHash(anim));
                    if (speed > 1f)
                    {
                        trans = Mathf.Clamp01(trans / speed);
                    }
                }
            }
            if (m_OwnerAvatar.Owner.CachedAnimEventTrigger)
            {
                m_OwnerAvatar.Owner.CachedAnimEventTrigger.RecordAnimaRequestInfo(part, Animator.StringToHash(anim), trans, time);
            }
            if (m_animationCtrl != null)
            {
                m_animationCtrl.CrossFade(anim, trans, time, layer);
            }
            else
            {
                this.animator.CrossFade(anim, trans, layer, time);
                // Update(0f) evaluates the crossfade at once so state queries this frame see it.
                // This happens only on the direct-Animator path.
                if (updateImmed)
                {
                    this.animator.Update(0f);
                }
            }
            // Each child then runs its own loop check against its own state, without the immediate
            // update.
            this.CrossFadeChildrenAnima(anim, trans, time, layer, true);
        }

        private void PlayChildrenAnima(string anim, float time, int layer)
        {
            if (null == this.AnimaChildren)
            {
                return;
            }
            if (this.AnimaChildren.Count == 0)
            {
                return;
            }
            for (int i = 0; i < AnimaChildren.Count; i++)
            {
                // Children that are missing, have no animator or are hidden are skipped.
                EntityBodyPartObject bodyPart = this.m_OwnerAvatar.GetBodyPart(AnimaChildren[i], false);
                if (bodyPart == null)
                {
                    continue;
                }
                if (null == bodyPart.animator)
                {
                    continue;
                }
                if (!bodyPart.visiabled)
                {
                    continue;
                }
                if (m_OwnerAvatar._debug_anima_trace)
                {
                    calrivioLogUtil.GLog("PlayChildrenAnima : " + bodyPart.part.ToString() + " , " + anim);
                }
                bodyPart.animator.Play(anim, layer, time);
            }
        }

        private void CrossFadeChildrenAnima(string anim, float trans, float time, int layer, bool loopCheck = false)
        {
            if (null == this.AnimaChildren)
            {
                return;
            }
            if (this.AnimaChildren.Count == 0)
            {
                return;
            }
            for (int i = 0; i < AnimaChildren.Count; i++)
            {
                EntityBodyPartObject bodyPart = this.m_OwnerAvatar.GetBodyPart(AnimaChildren[i], false);
                if (bodyPart == null)
                {
                    continue;
                }
                if (null == bodyPart.animator)
                {
                    continue;
                }
                if (!bodyPart.visiabled)
                {
                    continue;
                }
                if (m_OwnerAvatar._debug_anima_trace)
                {
                    calrivioLogUtil.GLog("CrossFadeChildrenAnima : " + bodyPart.part.ToString() + " , " + anim + " , " + trans + " , " + layer + " , " + time + " , " + loopCheck.ToString());
                }
                if (loopCheck)
                {
                    // The child clamps trans again and may shorten it by its own part's speed
                    // scale.
                    bodyPart.CrossFadeLoopCheck(anim, trans, time, layer, false);
                }
                else
                {
                    // The child's CrossFade in turn repeats the call on its own AnimaChildren.
                    bodyPart.CrossFade(anim, trans, time, layer);
                }
            }
        }
    }

    public static class EntityBodyPartUtil
    {
        /// <summary>
        /// Filled on first use, with each pair of plain and _entity_ nodes sharing a name.
        /// </summary>
        private static Dictionary<EntityTargetVirtualNodeEnum, string> YWZ_VirtualNodeList = null;
        public static string YWZ_GetVirtualNodeName(EntityTargetVirtualNodeEnum node)
        {
            if (YWZ_VirtualNodeList == null)
            {
                YWZ_VirtualNodeList = new Dictionary<EntityTargetVirtualNodeEnum, string>();
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._head_, "m_h");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._effece_, "m_wound");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._back_, "m_m");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._left_hand_, "w_la");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._right_hand_, "w_ra");

                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._entity_head_, "m_h");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._entity_effece_, "m_wound");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._entity_back_, "m_m");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._entity_left_hand_, "w_la");
                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._entity_right_hand_, "w_ra");

                YWZ_VirtualNodeList.Add(EntityTargetVirtualNodeEnum._horse_back_, "mount1");
            }
            string nodeName = "";
            // On a miss TryGetValue sets nodeName to null, so unmapped nodes return null rather
            // than the empty string.
            YWZ_VirtualNodeList.TryGetValue(node, out nodeName);
            return nodeName;
        }

        public static Transform findBoneOrBindNode(Transform root, string name, List<Transform> exclude_parent)
        {
            // An excluded root cuts off its whole subtree. Direct children are tried with Find
            // before recursing depth-first into each child in order.
            if (exclude_parent != null && exclude_parent.Contains(root))
            {
                return null;
            }
            Transform tran = root.Find(name);
            if (null != tran)
            {
                return tran;
            }
            foreach (Transform item in root)
            {
                tran = findBoneOrBindNode(item, name, exclude_parent);
                if (tran)
                {
                    return tran;
                }
            }
            return null;
        }

        /// <summary>
        /// One shared queue is cleared at the start of each call and reused to avoid allocation, so
        /// calls must not overlap.
        /// </summary>
        private static Queue<Transform> s_SearchNodeQueue = new Queue<Transform>(100);
        /// <summary>
        /// Breadth-first, so the match with the fewest levels below root wins. Root itself is never
        /// compared. An excluded child can still match by name, but its subtree is not searched.
        /// </summary>
        public static Transform findBoneOrBindNodeBFS(Transform root, string name, List<Transform> exclude_parent)
        {
            s_SearchNodeQueue.Clear();
            s_SearchNodeQueue.Enqueue(root);
            while (s_SearchNodeQueue.Count > 0)
            {
                Transform cur = s_SearchNodeQueue.Dequeue();
                for (int i = 0; i < cur.childCount; i++)
                {
                    Transform child = cur.GetChild(i);
                    if (child.name == name)
                    {
                        return child;
                    }
                    if (exclude_parent == null || !exclude_parent.Contains(child))
                    {
                        s_SearchNodeQueue.Enqueue(child);
                    }
                }
            }
            return null;
        }

        #region mesh_part_assist
        public static string BodyPart_MeshPrefix(EntityBodyPart part)
        {
            // Non-mesh parts get an empty prefix.
            switch (part)
            {
                case EntityBodyPart.BodyMesh:
                    return "mesh_body_";
                case EntityBodyPart.FaceMesh:
                    return "mesh_face_";
                case EntityBodyPart.HairMesh:
                    return "mesh_hair_";
                case EntityBodyPart.FaceAdorn:
                    return "mesh_faceadorn_";
                default:
                    return "";
            }
        }
        public static EntityBodyPart MeshPartToModelPart(EntityBodyPart part)
        {
            // The four mesh parts resolve to Skeleton, and every other part maps to itself.
            switch (part)
            {
                case EntityBodyPart.BodyMesh:
                case EntityBodyPart.FaceMesh:
                case EntityBodyPart.HairMesh:
                case EntityBodyPart.FaceAdorn:
                    return EntityBodyPart.Skeleton;
                default:
                    return part;
            }
        }
        #endregion //mesh_part_assist

        public static bool IsParentExclude(List<Transform> exclude_parents, Transform node)
        {
            // A null list excludes nothing. Otherwise the result is true as soon as
            // CoreUtility.IsParent reports any excluded transform as a parent of node.
            if (exclude_parents != null)
            {
                foreach (Transform exclude in exclude_parents)
                {
                    if (CoreUtility.IsParent(exclude, node))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
