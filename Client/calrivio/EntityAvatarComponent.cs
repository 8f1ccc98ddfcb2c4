/*
 * Manages an entity's visual parts as a set of part objects keyed by part. ChangeBodyPart records
 * a path and then either starts an asynchronous fetch or, while the game state is loading, queues
 * the avatar in a shared static list that DelayLoad drains later. Fetch callbacks drop results
 * that no longer match the part or its path. OnBodyPartLoaded swaps the new object in, re-hangs
 * the other parts and any bound entities when the skeleton or mount changes, then reapplies
 * visibility and raises attach events. Visibility is kept as hide-reason bits, and objects are
 * toggled only when the combined result flips. Bind records, the shadow quad, animator overrides
 * and event lists all depend on the same owner, and each asynchronous callback checks that owner
 * again when it returns.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The avatar of an entity: its body parts (skeleton, mount, weapons, wings, meshes...), where
    /// they hang, their scale and visibility, their animators and animation event lists, and the
    /// shadow quad. Parts are loaded asynchronously through GResources; while the game is loading
    /// (EntityView.GameState_Loading) the loads wait for DelayLoad.
    /// </summary>
    public class EntityAvatarComponent : EntityComponent
    {
        /// <summary>
        /// Avatars that have at least one load held back during the loading state. The list is
        /// shared by all avatars; DelayLoad empties it, and OnShutDown removes its own avatar so no
        /// deferred load runs for a shut-down entity.
        /// </summary>
        private static List<EntityAvatarComponent> s_DelayLoadList = new List<EntityAvatarComponent>();

        /// <summary>
        /// One entry per part. An entry can exist with no object yet: while it loads, after a
        /// failed load, or when only settings such as scale or animations were stored for it.
        /// </summary>
        private Dictionary<EntityBodyPart, EntityBodyPartObject> m_BodyParts = new Dictionary<EntityBodyPart, EntityBodyPartObject>();
        /// <summary>
        /// Hide bits for parts that have no block in HideState. Bit number (int)type is set while
        /// that reason hides the part, and any set bit hides it.
        /// </summary>
        private Dictionary<EntityBodyPart, long> m_OtherPartHide = new Dictionary<EntityBodyPart, long>();
        /// <summary>
        /// Parts of this avatar whose load waits for DelayLoad. Each part appears at most once.
        /// </summary>
        private List<EntityBodyPart> m_DelayParts = new List<EntityBodyPart>();
        /// <summary>
        /// Other avatars hung on nodes of this avatar. They are re-parented again whenever this
        /// avatar's skeleton or mount object is replaced.
        /// </summary>
        private List<AvatarBindRecord> m_BindRecords = new List<AvatarBindRecord>();
        /// <summary>
        /// Lazy cache built by cachedAlphaAffectRenderers. It is set back to null whenever a part
        /// object is attached or detached, so the next read rebuilds it.
        /// </summary>
        private List<Renderer> m_AlphaAffectRenderers = null;
        private GameObject m_ShadowQuad = null;
        /// <summary>
        /// True while the shadow prefab fetch is in flight. It keeps repeated SetShadowQuadVisiable
        /// calls from starting a second fetch.
        /// </summary>
        private bool m_ShadowQuadLoading = false;

        public EntityHideState HideState = EntityHideState.None;
        public bool CloakModeChanged = false;
        public float MountScaleInv = 1.0f;
        public bool _debug_anima_trace = false;

        public override string EntityComponentType
        {
            get { return "AvatarPart"; }
        }

        /// <summary>
        /// Counts every entry, including parts that are still loading or have no object.
        /// </summary>
        public int BodyPartObjecsCount
        {
            get { return m_BodyParts.Count; }
        }

        /// <summary>
        /// Renderers of all loaded parts, rebuilt after a part changes; alpha effects fade them.
        /// </summary>
        public List<Renderer> cachedAlphaAffectRenderers
        {
            get
            {
                // Passing true to GetComponentsInChildren also collects renderers on inactive
                // objects, so parts that are hidden right now are still in the list.
                if (null == m_AlphaAffectRenderers)
                {
                    m_AlphaAffectRenderers = new List<Renderer>();
                    foreach (var bodyPart in m_BodyParts.Values)
                    {
                        if (null != bodyPart.obj)
                        {
                            m_AlphaAffectRenderers.AddRange(bodyPart.obj.GetComponentsInChildren<Renderer>(true));
                        }
                    }
                }
                return m_AlphaAffectRenderers;
            }
        }

        #region EntityComponent

        /// <summary>
        /// The shadow quad follows the ShadowLevel property.
        /// </summary>
        public static void Register()
        {
            // Each time ShadowLevel changes, the quad is checked again: it is fetched or shown
            // only when the level is Quad and no shadow hide bit is set.
            EntityViewProperty.ConnectProperty<EntityAvatarComponent>(EntityPropertyID.ShadowLevel, (EntityAvatarComponent avatar) =>
            {
                avatar.SetShadowQuadVisiable(true, EntityHideState.None, false);
            });
        }

        public override void OnPreInit()
        {
        }

        public override void OnInit()
        {
            // Evaluates the shadow quad once at start, so an entity that already has a Quad shadow
            // level gets its quad.
            SetShadowQuadVisiable(true, EntityHideState.None, false);
        }

        public override void OnShutDown()
        {
            // Removed before the parts are released, so a later DelayLoad cannot load parts into
            // this avatar after shutdown.
            s_DelayLoadList.Remove(this);
            // The keys are copied first because ReleaseBodyPart removes entries from m_BodyParts,
            // and changing a dictionary while enumerating it throws.
            var parts = new List<EntityBodyPart>(m_BodyParts.Keys);
            for (int i = 0; i < parts.Count; i++)
            {
                // shutdown is true here, so the owner's skeletonAttached flag is left alone during
                // teardown.
                ReleaseBodyPart(parts[i], true);
            }
            m_BodyParts.Clear();
            m_BindRecords.Clear();
            if (null != m_ShadowQuad)
            {
                GResources.RecycleGameObject(m_ShadowQuad);
                m_ShadowQuad = null;
            }
        }

        public override void CopyFrom(EntityComponent part)
        {
            // A source of any other component type becomes null, and DoCopyFrom then copies
            // nothing.
            DoCopyFrom(part as EntityAvatarComponent, null);
        }

        public override void DumpInfo(StringBuilder sb)
        {
            sb.AppendLine("  - HideState := " + HideState);
            foreach (var bodyPart in m_BodyParts.Values)
            {
                sb.AppendLine("  - " + bodyPart.part + " := " + bodyPart.assetPath + (bodyPart.isLoading ? " (loading)" : "")
                    + " scale=" + bodyPart.scale + " visible=" + IsBodyPartVisiable(bodyPart.part));
            }
        }

        #endregion

        #region body parts

        /// <summary>
        /// With create false, a missing part returns null. With create true, an empty entry is
        /// added and stays in m_BodyParts until ReleaseBodyPart removes it.
        /// </summary>
        public EntityBodyPartObject GetBodyPart(EntityBodyPart part, bool create = false)
        {
            EntityBodyPartObject bodyPart;
            if (!m_BodyParts.TryGetValue(part, out bodyPart) && create)
            {
                bodyPart = new EntityBodyPartObject(part, this);
                m_BodyParts[part] = bodyPart;
            }
            return bodyPart;
        }

        /// <summary>
        /// The mount when there is one, else the skeleton: the part that hangs on the entity itself.
        /// </summary>
        public EntityBodyPartObject GetAvatarRoot()
        {
            // A mount entry counts only once its object has loaded. Until then the skeleton entry
            // is returned, and that may also be null.
            EntityBodyPartObject horse = GetBodyPart(EntityBodyPart.HorsePart, false);
            if (null != horse && null != horse.obj)
            {
                return horse;
            }
            return GetBodyPart(EntityBodyPart.Skeleton, false);
        }

        public Animator GetAnimator(EntityBodyPart part)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            return null != bodyPart ? bodyPart.animator : null;
        }

        /// <summary>
        /// An empty path removes the part; otherwise the part is (re)loaded from assetPath.
        /// </summary>
        public void ChangeBodyPart(EntityBodyPart part, string assetPath)
        {
            if (string.IsNullOrEmpty(assetPath))
            {
                ReleaseBodyPart(part, false);
                return;
            }

            EntityBodyPartObject bodyPart = GetBodyPart(part, true);
            // Asking for the same path again does nothing while that path is loaded or still
            // loading. A new path, or the same path after a failed load (no object and not
            // loading), starts a new load.
            if (bodyPart.assetPath == assetPath && (null != bodyPart.obj || bodyPart.isLoading))
            {
                return;
            }
            bodyPart.assetPath = assetPath;
            // isLoading is set before the branch below, because DelayLoad only starts parts that
            // are still marked as loading.
            bodyPart.isLoading = true;
            if (part == EntityBodyPart.Skeleton)
            {
                bodyPart.InitAnimationController();
            }

            // During the loading state the part is only queued, on both the avatar's list and the
            // shared list, and nothing is fetched until DelayLoad runs.
            if (EntityView.GameState == EntityView.GameState_Loading)
            {
                if (!m_DelayParts.Contains(part))
                {
                    m_DelayParts.Add(part);
                }
                if (!s_DelayLoadList.Contains(this))
                {
                    s_DelayLoadList.Add(this);
                }
                return;
            }
            LoadBodyPart(bodyPart);
        }

        /// <summary>
        /// Starts the loads that were held back while the game state was loading.
        /// </summary>
        public static void DelayLoad()
        {
            // The shared list is copied and cleared before anything is loaded, so avatars that
            // queue parts during this pass go into a fresh list instead of the one being walked.
            var list = s_DelayLoadList.ToArray();
            s_DelayLoadList.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                EntityAvatarComponent avatar = list[i];
                var parts = avatar.m_DelayParts.ToArray();
                avatar.m_DelayParts.Clear();
                for (int j = 0; j < parts.Length; j++)
                {
                    EntityBodyPartObject bodyPart = avatar.GetBodyPart(parts[j], false);
                    // Parts that were released, or whose load was already handled, are skipped. A
                    // part can also have been re-queued under a newer path, in which case that
                    // newer path is loaded.
                    if (null != bodyPart && bodyPart.isLoading)
                    {
                        avatar.LoadBodyPart(bodyPart);
                    }
                }
            }
        }

        private void LoadBodyPart(EntityBodyPartObject bodyPart)
        {
            // The part and its path are captured now, so the callback can tell whether the part
            // was replaced or given a new path while the fetch was running.
            string path = bodyPart.assetPath;
            EntityBodyPart part = bodyPart.part;
            GResources.FetchGameObjectAsync(path, (string p, GameObject go, object ud) =>
            {
                EntityBodyPartObject current = GetBodyPart(part, false);
                // Stale results are recycled. For example, if path A is requested and then path B
                // before A arrives, A's callback sees assetPath B, differing from p (A), and gives
                // the object back; only B's result is attached.
                if (null == Owner || current != bodyPart || bodyPart.assetPath != p)
                {
                    if (null != go)
                    {
                        GResources.RecycleGameObject(go);
                    }
                    return;
                }
                // Cleared before OnBodyPartLoaded even when go is null, so a failed load leaves
                // the part with no object and no longer loading.
                bodyPart.isLoading = false;
                OnBodyPartLoaded(bodyPart, go);
            }, null, EntityPriority());
        }

        private int EntityPriority()
        {
            // The main player's parts are fetched with priority 100, while all other entities use
            // 0.
            return (null != Owner && Owner.IsMainPlayer) ? 100 : 0;
        }

        private void OnBodyPartLoaded(EntityBodyPartObject bodyPart, GameObject go)
        {
            // Any previous object is detached and recycled first, so a part never holds two
            // objects.
            if (null != bodyPart.obj)
            {
                DetachBodyPartObject(bodyPart);
            }
            if (null == go)
            {
                return;
            }
            bodyPart.SetObject(go);
            bodyPart.AttachToNode(true);
            // The renderer set has changed, so the alpha cache is dropped and rebuilt on its next
            // read.
            m_AlphaAffectRenderers = null;

            if (bodyPart.part == EntityBodyPart.Skeleton || bodyPart.part == EntityBodyPart.HorsePart)
            {
                // Set for a mount as well as a skeleton, because either one is the root that other
                // parts hang from.
                Owner.skeletonAttached = true;
                // The other parts hang on nodes of the skeleton or the mount: hang them again.
                foreach (var other in m_BodyParts.Values)
                {
                    if (other != bodyPart && null != other.obj)
                    {
                        // Cached node transforms pointed into the replaced hierarchy, so they are
                        // cleared and looked up again in the new one.
                        other.VirtualNodeCache.Clear();
                        other.AttachToNode(false);
                    }
                }
                for (int i = 0; i < m_BindRecords.Count; i++)
                {
                    // Bound entities are re-parented using the default part, Skeleton;
                    // RebindRecord falls back to the mount when the skeleton lacks the node.
                    RebindRecord(m_BindRecords[i]);
                }
            }
            // A part hidden before its object arrived is deactivated here, since the new object
            // does not know about earlier hide requests.
            ApplyBodyPartVisiable(bodyPart.part);
            RefreshFloatagePartHeightOffset(bodyPart.part);

            var evt = new EntityPartAttachEvent();
            evt.bodyPart = bodyPart.part;
            evt.assetPath = bodyPart.assetPath;
            EntityUtil.Call_CSharp_OnEntityPartAttached(Owner, evt);
            bodyPart.InvokePartLoadedCallback();
        }

        private void DetachBodyPartObject(EntityBodyPartObject bodyPart)
        {
            GameObject old = bodyPart.obj;
            var evt = new EntityPartAttachEvent();
            evt.bodyPart = bodyPart.part;
            evt.assetPath = bodyPart.assetPath;
            if (null != Owner)
            {
                // The detach event is raised only while an owner exists, so the shutdown path
                // still works after the owner is gone.
                EntityUtil.Call_CSharp_OnEntityPartDeatched(Owner, evt);
            }
            bodyPart.SetObject(null);
            bodyPart.VirtualNodeCache.Clear();
            m_AlphaAffectRenderers = null;
            if (null != old)
            {
                // Parts hanging on the old object are taken off it first, so they are not
                // recycled with it.
                foreach (var other in m_BodyParts.Values)
                {
                    if (other != bodyPart && null != other.obj && other.obj.transform.IsChildOf(old.transform))
                    {
                        // worldPositionStays is false, so each child keeps its local values while
                        // it is temporarily unparented. The next AttachToNode puts it on a node
                        // again.
                        other.obj.transform.SetParent(null, false);
                    }
                }
                GResources.RecycleGameObject(old);
            }
        }

        private void ReleaseBodyPart(EntityBodyPart part, bool shutdown)
        {
            EntityBodyPartObject bodyPart;
            if (!m_BodyParts.TryGetValue(part, out bodyPart))
            {
                return;
            }
            // Removing the part from the deferred list keeps DelayLoad from touching it. A later
            // ChangeBodyPart builds a fresh entry and queues it again.
            m_DelayParts.Remove(part);
            if (null != bodyPart.obj)
            {
                DetachBodyPartObject(bodyPart);
            }
            m_BodyParts.Remove(part);
            bodyPart.Release();
            // Only removing the Skeleton part clears skeletonAttached, and only outside shutdown.
            if (!shutdown && (part == EntityBodyPart.Skeleton) && null != Owner)
            {
                Owner.skeletonAttached = false;
            }
        }

        public void ChangeBodyPartScale(EntityBodyPart part, float scale)
        {
            // The entry is created if needed, so the scale is stored even before the object
            // exists. The transform is scaled immediately only when an object is present; a scale
            // of 2 gives localScale (2, 2, 2).
            EntityBodyPartObject bodyPart = GetBodyPart(part, true);
            bodyPart.scale = scale;
            if (null != bodyPart.obj)
            {
                bodyPart.obj.transform.localScale = Vector3.one * scale;
            }
        }

        public void ChangeBodyPartAttachNode(EntityBodyPart part, EntityTargetVirtualNodeEnum node)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, true);
            // Only the _broken_world_stay node passes true to AttachToNode; every other node
            // passes false.
            bool syncDefault = node == EntityTargetVirtualNodeEnum._broken_world_stay;
            bodyPart.attachNode = node;
            bodyPart.AttachToNode(syncDefault);
        }

        public void RefreshFloatagePartHeightOffset(EntityBodyPart part)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            if (null == bodyPart || null == bodyPart.obj || !EntityBodyPartObject.isFloatageSubPart(part))
            {
                return;
            }
            // Only the local height is replaced by floatageHeightOffset; x and z stay as they are.
            Vector3 pos = bodyPart.obj.transform.localPosition;
            pos.y = bodyPart.floatageHeightOffset;
            bodyPart.obj.transform.localPosition = pos;
        }

        /// <summary>
        /// Parts that hang directly on another part: the skeleton carries the weapons, wings,
        /// floating parts and meshes, and the mount carries the skeleton.
        /// </summary>
        public static bool IsDirectParentPart(EntityBodyPart parent, EntityBodyPart child)
        {
            // For example, (Skeleton, RWeaponPart) and (HorsePart, Skeleton) are true, while
            // (Skeleton, HorsePart), (Skeleton, FaceTexture) and (RWeaponPart, WingPart) are
            // false.
            if (parent == child)
            {
                return false;
            }
            if (parent == EntityBodyPart.HorsePart)
            {
                return child == EntityBodyPart.Skeleton;
            }
            if (parent == EntityBodyPart.Skeleton)
            {
                return child != EntityBodyPart.HorsePart && child != EntityBodyPart.VirtualSkeleton && child != EntityBodyPart.FaceTexture;
            }
            return false;
        }

        /// <summary>
        /// The transform the part hangs on: its attach node, else its default node on the skeleton
        /// (or the mount for the skeleton), else the entity itself.
        /// </summary>
        public Transform _GetAttachVirtualNode(EntityBodyPartObject bodyPart)
        {
            // Without an owner there is nothing to hang the part on, so null is returned.
            if (null == Owner)
            {
                return null;
            }
            Transform root = Owner.transform;
            EntityBodyPart part = bodyPart.part;
            if (part == EntityBodyPart.HorsePart || part == EntityBodyPart.VirtualSkeleton)
            {
                return root;
            }
            if (part == EntityBodyPart.Skeleton)
            {
                // A rider skeleton sits on the mount's _horse_back_ node when the mount has one.
                // Otherwise it hangs on the entity root.
                Transform mount = GetVirtualNode(EntityBodyPart.HorsePart, EntityBodyPartUtil.YWZ_GetVirtualNodeName(EntityTargetVirtualNodeEnum._horse_back_));
                return null != mount ? mount : root;
            }

            EntityBodyPartObject skeleton = GetBodyPart(EntityBodyPart.Skeleton, false);
            // Until the skeleton object has loaded, every remaining part hangs on the entity root.
            if (null == skeleton || null == skeleton.obj)
            {
                return root;
            }
            EntityTargetVirtualNodeEnum node = bodyPart.attachNode;
            if (node == EntityTargetVirtualNodeEnum._null_)
            {
                // These defaults apply only when no attach node was set: weapons go to the hands,
                // wings to the back, floating parts to the entity root, and anything else to the
                // skeleton's own transform.
                if (part == EntityBodyPart.RWeaponPart) node = EntityTargetVirtualNodeEnum._right_hand_;
                else if (part == EntityBodyPart.LWeaponPart) node = EntityTargetVirtualNodeEnum._left_hand_;
                else if (part == EntityBodyPart.WingPart) node = EntityTargetVirtualNodeEnum._back_;
                else if (EntityBodyPartObject.isFloatageSubPart(part)) return root;
                else return skeleton.obj.transform;
            }
            string nodeName = EntityBodyPartUtil.YWZ_GetVirtualNodeName(node);
            // When the name lookup gives nothing, the node's enum value is used as an index into
            // CommonVirtualNodeName, but only if that index lies within the array.
            if (string.IsNullOrEmpty(nodeName) && (int)node < EntityUtil.CommonVirtualNodeName.Length)
            {
                nodeName = EntityUtil.CommonVirtualNodeName[(int)node];
            }
            Transform t = string.IsNullOrEmpty(nodeName) ? null : GetVirtualNode(EntityBodyPart.Skeleton, nodeName);
            // If the node is missing from the skeleton, the part falls back to the skeleton
            // transform rather than to the entity root.
            return null != t ? t : skeleton.obj.transform;
        }

        public Transform GetVirtualNode(EntityBodyPart part, string nodeName)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            if (null == bodyPart || null == bodyPart.obj || string.IsNullOrEmpty(nodeName))
            {
                return null;
            }
            Transform t;
            // A cached transform that has since been destroyed compares equal to null under
            // Unity's rules, so it is searched for again instead of being returned.
            if (bodyPart.VirtualNodeCache.TryGetValue(nodeName, out t) && null != t)
            {
                return t;
            }
            // The search skips the objects of the other parts, so a bone with the same name on a
            // weapon or a rider cannot be matched. Misses are not cached, so they are searched
            // again on every call.
            t = EntityBodyPartUtil.findBoneOrBindNode(bodyPart.obj.transform, nodeName, GetExcludeParent(part));
            if (null != t)
            {
                bodyPart.VirtualNodeCache[nodeName] = t;
            }
            return t;
        }

        /// <summary>
        /// The objects of the other parts: bone searches in this part skip what hangs on it.
        /// </summary>
        public List<Transform> GetExcludeParent(EntityBodyPart part)
        {
            // A new list is built on each call, holding the transforms of every other part that
            // has an object.
            var list = new List<Transform>();
            foreach (var other in m_BodyParts.Values)
            {
                if (other.part != part && null != other.obj)
                {
                    list.Add(other.obj.transform);
                }
            }
            return list;
        }

        public void AddChildAnimaPart(EntityBodyPart part, EntityBodyPart child)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, true);
            // The child list is created on first use, and a child is never added twice.
            if (null == bodyPart.AnimaChildren)
            {
                bodyPart.AnimaChildren = new List<EntityBodyPart>();
            }
            if (!bodyPart.AnimaChildren.Contains(child))
            {
                bodyPart.AnimaChildren.Add(child);
            }
        }

        public void RemoveChildAnimaPart(EntityBodyPart part, EntityBodyPart child)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            if (null != bodyPart && null != bodyPart.AnimaChildren)
            {
                bodyPart.AnimaChildren.Remove(child);
            }
        }

        /// <summary>
        /// Copies the parts of src (except the excluded ones) with their paths, scales, attach
        /// nodes and animations.
        /// </summary>
        public void DoCopyFrom(EntityAvatarComponent src, List<EntityBodyPart> excludes)
        {
            if (null == src)
            {
                return;
            }
            foreach (var srcPart in src.m_BodyParts.Values)
            {
                // Excluded parts keep whatever settings and object this avatar already has.
                if (null != excludes && excludes.Contains(srcPart.part))
                {
                    continue;
                }
                EntityBodyPartObject bodyPart = GetBodyPart(srcPart.part, true);
                bodyPart.scale = srcPart.scale;
                bodyPart.attachNode = srcPart.attachNode;
                bodyPart.StandAnim = srcPart.StandAnim;
                bodyPart.MoveAnim = srcPart.MoveAnim;
                bodyPart.enableAnimationBlend = srcPart.enableAnimationBlend;
                bodyPart.floatageHeightOffset = srcPart.floatageHeightOffset;
                // When the source has no child list, this part's existing list is kept and not
                // cleared.
                if (null != srcPart.AnimaChildren)
                {
                    bodyPart.AnimaChildren = new List<EntityBodyPart>(srcPart.AnimaChildren);
                }
                // Settings are copied before the load starts. If this avatar already has or is
                // loading the same path, nothing is reloaded and the fields are just stored. If
                // the source path is empty, the part is released and the copied settings are
                // discarded with it.
                ChangeBodyPart(srcPart.part, srcPart.assetPath);
            }
        }

        #endregion

        #region binding

        /// <summary>
        /// Hangs this entity on the node bindName of target's part (a rider on a mount, a spirit
        /// on its master); a null target or empty name takes it off again.
        /// </summary>
        public bool UseEntityBodyPart(EntityBodyPart part, EntityAvatarComponent target, string bindName)
        {
            if (null == Owner)
            {
                return false;
            }
            if (null == target || string.IsNullOrEmpty(bindName))
            {
                // Passing true keeps the owner's world position and rotation when it leaves its
                // parent.
                Owner.transform.SetParent(null, true);
                return true;
            }
            var record = new AvatarBindRecord();
            record.avatar = this;
            record.bindName = bindName;
            // Any earlier record for this avatar is dropped first, so the target holds at most one
            // record for it.
            target.RemoveBindRecord(this);
            // The record is kept even when the bind below fails, so it is retried once the
            // target's skeleton or mount loads.
            target.m_BindRecords.Add(record);
            return target.RebindRecord(record, part);
        }

        private bool RebindRecord(AvatarBindRecord record, EntityBodyPart part = EntityBodyPart.Skeleton)
        {
            if (null == record.avatar || null == record.avatar.Owner)
            {
                return false;
            }
            // The requested part is searched first and the mount second. For example, a bind name
            // that exists only on the mount still succeeds with part = Skeleton.
            Transform node = GetVirtualNode(part, record.bindName);
            if (null == node)
            {
                node = GetVirtualNode(EntityBodyPart.HorsePart, record.bindName);
            }
            if (null == node)
            {
                return false;
            }
            record.trans = node;
            Transform t = record.avatar.Owner.transform;
            t.SetParent(node, false);
            // The local transform is cleared after parenting, so the bound entity sits exactly on
            // the node.
            CoreUtility.clearLocalTransform(t);
            return true;
        }

        public void RemoveBindRecord(EntityAvatarComponent avatar)
        {
            // The list is walked backwards, so removing an entry does not shift the ones still to
            // be checked.
            for (int i = m_BindRecords.Count - 1; i >= 0; i--)
            {
                if (m_BindRecords[i].avatar == avatar)
                {
                    m_BindRecords.RemoveAt(i);
                }
            }
        }

        #endregion

        #region visibility

        /// <summary>
        /// The four hide bits (skip, distance, logic, event) of the parts that have a block in
        /// EntityHideState; 0 for the others.
        /// </summary>
        private static long PartHideMask(EntityBodyPart part, out int shift)
        {
            // shift is the first bit of the part's four-bit block. For example, with WingPart
            // (shift 12), a hide type whose value is 2 uses bit 12 + 2 = 14.
            switch (part)
            {
                case EntityBodyPart.Skeleton: shift = 0; return (long)EntityHideState.SkeletonAllMask;
                case EntityBodyPart.RWeaponPart: shift = 4; return (long)EntityHideState.RWeaponPartAllMask;
                case EntityBodyPart.LWeaponPart: shift = 8; return (long)EntityHideState.LWeaponPartAllMask;
                case EntityBodyPart.WingPart: shift = 12; return (long)EntityHideState.WingAllMask;
                case EntityBodyPart.HorsePart: shift = 16; return (long)EntityHideState.HorseAllMask;
                case EntityBodyPart.MagicWeapon: shift = 32; return (long)EntityHideState.MagicWeaponAllMask;
                case EntityBodyPart.ElfPart: shift = 36; return (long)EntityHideState.ElfPartAllMask;
            }
            // Parts without a block return mask 0 and shift -1. Callers then use m_OtherPartHide
            // instead.
            shift = -1;
            return 0;
        }

        public bool IsBodyPartVisiable(EntityBodyPart part)
        {
            int shift;
            long mask = PartHideMask(part, out shift);
            if (0 != mask)
            {
                // Any set bit in the part's block hides the part, whatever the reason.
                return ((long)HideState & mask) == 0;
            }
            long hide;
            if (m_OtherPartHide.TryGetValue(part, out hide) && 0 != hide)
            {
                return false;
            }
            // Mesh parts are part of the body and follow the skeleton.
            if (EntityBodyPartObject.isMeshPart(part))
            {
                // The recursion stops after one step, because Skeleton has its own block and is
                // answered by the mask test above.
                return IsBodyPartVisiable(EntityBodyPart.Skeleton);
            }
            return true;
        }

        public void ChangeBodyPartVisiable(EntityBodyPart part, bool visible, BodyPartHideType type)
        {
            int shift;
            long mask = PartHideMask(part, out shift);
            if (0 != mask)
            {
                // For parts with a block, one bit is built from the block start plus the hide
                // type, and the whole block is passed as the combined mask.
                ChangeBodyPartVisiable(part, visible, (EntityHideState)(1L << (shift + (int)type)), (EntityHideState)mask);
                return;
            }
            bool before = IsBodyPartVisiable(part);
            long hide;
            m_OtherPartHide.TryGetValue(part, out hide);
            // Only the bit for this reason changes. The part shows again once every reason bit is
            // cleared.
            hide = visible ? (hide & ~(1L << (int)type)) : (hide | (1L << (int)type));
            m_OtherPartHide[part] = hide;
            // The object is touched and the event raised only when the overall visibility actually
            // changes.
            if (before != IsBodyPartVisiable(part))
            {
                ApplyBodyPartVisiable(part);
            }
        }

        /// <summary>
        /// Sets or clears one hide reason (flag); the part shows when no bit of allMask is left.
        /// </summary>
        public void ChangeBodyPartVisiable(EntityBodyPart part, bool visible, EntityHideState flag, EntityHideState allMask)
        {
            // Visibility is compared before and after the change, so setting a reason that was
            // already set, or clearing one that was not set, does nothing.
            bool before = ((long)HideState & (long)allMask) == 0;
            if (visible)
            {
                HideState &= ~flag;
            }
            else
            {
                HideState |= flag;
            }
            bool after = ((long)HideState & (long)allMask) == 0;
            if (before != after)
            {
                ApplyBodyPartVisiable(part);
                // Mesh parts without hide bits follow the skeleton, so a change of skeleton
                // visibility is pushed to each of them too.
                if (part == EntityBodyPart.Skeleton)
                {
                    foreach (var other in m_BodyParts.Keys)
                    {
                        if (EntityBodyPartObject.isMeshPart(other))
                        {
                            ApplyBodyPartVisiable(other);
                        }
                    }
                }
            }
        }

        private void ApplyBodyPartVisiable(EntityBodyPart part)
        {
            bool visible = IsBodyPartVisiable(part);
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            // SetActive is called only when the active state differs. A part with no object yet
            // gets its state when it loads.
            if (null != bodyPart && null != bodyPart.obj && bodyPart.obj.activeSelf != visible)
            {
                bodyPart.obj.SetActive(visible);
            }
            // The event is raised even when no object exists or the active state was already
            // right.
            if (null != Owner)
            {
                var evt = new EntityBodyPartVisiableChanged();
                evt.bodyPart = part;
                evt.visiable = visible;
                Owner.TriggerEvent(EntityEvent.OnEntityBodyPartVisiableChanged, evt);
            }
        }

        /// <summary>
        /// With overwrite the shadow bits are replaced by flag (a master's bits copied onto its
        /// pet); otherwise the one reason flag is set or cleared.
        /// </summary>
        public void SetShadowQuadVisiable(bool visible, EntityHideState flag, bool overwrite = false)
        {
            if (overwrite)
            {
                // With overwrite only the shadow bits are replaced, and every other hide bit in
                // HideState is kept.
                HideState = (HideState & ~EntityHideState.ShadowAllMask) | (flag & EntityHideState.ShadowAllMask);
            }
            else if (visible)
            {
                HideState &= ~flag;
            }
            else
            {
                HideState |= flag;
            }

            // The quad shows only when no shadow bit is set, an owner exists, and its ShadowLevel
            // is Quad.
            bool show = (HideState & EntityHideState.ShadowAllMask) == 0
                && null != Owner && Owner.Property.ShadowLevel == (int)EntityShadowLevel.Quad;
            // The fetch starts only when the quad should show, none exists, none is on the way,
            // and a prefab path is configured.
            if (show && null == m_ShadowQuad && !m_ShadowQuadLoading && !string.IsNullOrEmpty(EntityView.ShadowQuadPrefabPath))
            {
                m_ShadowQuadLoading = true;
                GResources.FetchGameObjectAsync(EntityView.ShadowQuadPrefabPath, (string p, GameObject go, object ud) =>
                {
                    m_ShadowQuadLoading = false;
                    if (null == go)
                    {
                        return;
                    }
                    // A quad that arrives after the owner is gone, or after another quad was
                    // already stored, is recycled.
                    if (null == Owner || null != m_ShadowQuad)
                    {
                        GResources.RecycleGameObject(go);
                        return;
                    }
                    m_ShadowQuad = go;
                    go.transform.SetParent(Owner.transform, false);
                    go.transform.localPosition = new Vector3(0, Owner.Property.ShadowPlaneOffset, 0);
                    // On arrival only the shadow bits, as they are at that moment, decide whether
                    // the quad is active.
                    go.SetActive((HideState & EntityHideState.ShadowAllMask) == 0);
                }, null, 0);
            }
            // A hidden quad is only deactivated and kept, so showing it again needs no new fetch.
            if (null != m_ShadowQuad && m_ShadowQuad.activeSelf != show)
            {
                m_ShadowQuad.SetActive(show);
            }
        }

        public void SetEffectsVisible(bool visible, EntityHideState flag)
        {
            if (visible)
            {
                // Only the bits change here; no object is touched by this method.
                HideState &= ~flag;
            }
            else
            {
                HideState |= flag;
            }
        }

        #endregion

        #region animation

        public void ChangeAnimatorController(EntityBodyPart part, string assetPath)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, true);
            if (string.IsNullOrEmpty(assetPath))
            {
                // An empty path clears the override and restores the original controller. The
                // event is raised only when the revert reports a change.
                bodyPart.overrideControllerAssetPath = "";
                if (bodyPart.RevertOriginAnimationController())
                {
                    NotifyAnimatorControllerChanged(bodyPart);
                }
                return;
            }
            bodyPart.overrideControllerAssetPath = assetPath;
            // The controller loads asynchronously with the entity's priority. The result is
            // dropped if the asset is missing or the owner is gone.
            GResources.LoadAsync(assetPath, typeof(RuntimeAnimatorController), (string p, IAssetHandle asset, object ud) =>
            {
                if (null == asset || null == Owner)
                {
                    return;
                }
                // The path reported by the load is passed along with the controller, and the event
                // fires only when the part reports that the controller changed.
                if (bodyPart.SetOverrideAnimatorController(p, asset.GetUnityAsset<RuntimeAnimatorController>()))
                {
                    NotifyAnimatorControllerChanged(bodyPart);
                }
            }, null, EntityPriority());
        }

        private void NotifyAnimatorControllerChanged(EntityBodyPartObject bodyPart)
        {
            var evt = new EntityPartAttachEvent();
            evt.bodyPart = bodyPart.part;
            // The event carries the part's model path, not the controller path.
            evt.assetPath = bodyPart.assetPath;
            Owner.TriggerEvent(EntityEvent.OnEntityPartAnimatorControllerChanged, evt);
        }

        /// <summary>
        /// Loads the animation event list of the part and hands it to the animator event trigger.
        /// </summary>
        public void ChangeAnimationEventList(EntityBodyPart part, string assetPath)
        {
            // Without an owner or an animation event trigger, the request is ignored and nothing
            // is fetched.
            if (null == Owner || null == Owner.CachedAnimEventTrigger)
            {
                return;
            }
            if (string.IsNullOrEmpty(assetPath))
            {
                // An empty path clears the part's event list straight away.
                Owner.CachedAnimEventTrigger.SetAnimationEventList(part, null, "");
                return;
            }
            TSingleton<AnimationEventStructManager>.Me.FetchEventList(assetPath, (string p, AnimationEventStructList list, object ud) =>
            {
                // The owner and trigger are checked again, because either may be gone by the time
                // the fetch returns.
                if (null != Owner && null != Owner.CachedAnimEventTrigger)
                {
                    Owner.CachedAnimEventTrigger.SetAnimationEventList(part, list, p);
                }
            }, null);
        }

        public void PlayAnimation(EntityBodyPart part, string anim, float time, int layer)
        {
            // Missing parts are not created here, so the call does nothing for a part with no
            // entry.
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            if (null != bodyPart)
            {
                bodyPart.Play(anim, time, layer);
            }
        }

        public void CrossFadeAnimation(EntityBodyPart part, string anim, float trans, float time, int layer = 0)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            if (null != bodyPart)
            {
                bodyPart.CrossFade(anim, trans, time, layer);
            }
        }

        public void EnableAnimationBlend(EntityBodyPart part, bool enable)
        {
            // The entry is created if needed, so the flag is stored even before the part is
            // loaded.
            GetBodyPart(part, true).enableAnimationBlend = enable;
        }

        public string GetBodyPartStandAnim(EntityBodyPart part)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            // Returns an empty string when the part has no entry.
            return null != bodyPart ? bodyPart.StandAnim : "";
        }

        public void SetBodyPartStandAnim(EntityBodyPart part, string anim)
        {
            // Stores the name on the part, creating the entry if needed, so it is set before the
            // part is loaded.
            GetBodyPart(part, true).StandAnim = anim;
        }

        public string GetBodyPartMoveAnim(EntityBodyPart part)
        {
            EntityBodyPartObject bodyPart = GetBodyPart(part, false);
            return null != bodyPart ? bodyPart.MoveAnim : "";
        }

        public void SetBodyPartMoveAnim(EntityBodyPart part, string anim)
        {
            GetBodyPart(part, true).MoveAnim = anim;
        }

        #endregion
    }
}
