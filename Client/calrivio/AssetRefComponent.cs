/*
 * Keeps reference counts on the asset paths that a GameObject and its components use. It counts
 * through GResources.AddReferenceCount and DecReferenceCount, or through IAssetHandle.Acquire. The
 * object's own path sits in m_ThisObjectAssetPath, and sub-asset paths sit in m_SubAssetRefList,
 * keyed by target component, asset type Name and property name. The Assign methods release the
 * path a slot held before counting the new one, and Remove* and RemoveAllAsset release what they
 * drop. Paths that arrive already serialized, as on a clone, are counted once by
 * AddSerializedRefs. Awake and each mutating method call it first, so the release done in
 * OnDestroy stays balanced, and OnDestroy also destroys objects registered through
 * AddRuntimeObjects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace calrivio
{
    public abstract class AssetRefComponent : MonoBehaviour
    {
        protected AssetRefComponent() { }

        /// <summary>
        /// Entries are matched on the exact propertyName string, so a caller should pass the same
        /// constant to AssignSubAsset, GetSubAssetPath and RemoveSubAsset for one slot.
        /// </summary>
        public const string PropertyName_Renderer_sharedMaterial_  = "Renderer.sharedMaterial_";
        public const string PropertyName_MeshFilter_sharedMesh = "MeshFilter.sharedMesh";
        public const string PropertyName_Animator_runtimeAnimatorController = "Animator.runtimeAnimatorController";
        public const string PropertyName_AudioSource_clip = "AudioSource.clip";
        public const string PropertyName_SkinnedMeshRenderer_sharedMesh = "SkinnedMeshRenderer.sharedMesh";
        public const string PropertyName_MeshCollider_sharedMesh = "MeshCollider.sharedMesh";
        public const string PropertyName_UI_Image_sprite = "UI.Image.sprite";
        public const string PropertyName_UI_Graphic_material = "UI.Graphic.material";
        public const string PropertyName_UI_RawImage_texture = "UI.RawImage.texture";
        public const string PropertyName_SpriteRenderer_sprite = "SpriteRenderer.sprite";

        /// <summary>
        /// 对象使用的资源的路径
        /// </summary>
        [SerializeField]
        protected string m_ThisObjectAssetPath;
        /// <summary>
        /// 对象使用的子资源列表 （例如 材质，贴图，粒子，动画等
        /// </summary>
        [SerializeField]
        protected List<AssetRefStruct> m_SubAssetRefList;

        /// <summary>
        /// m_ThisObjectAssetPath资源的路径
        /// </summary>
        public string thisAssetPath { get { return this.m_ThisObjectAssetPath; } }
        /// <summary>
        /// 回收总次数
        /// </summary>
        [LuaInterface.NoToLua]
        public int recycledCount { get { return this.m_RecycledCount; } }
        /// <summary>
        /// 最后一次回首时间
        /// </summary>
        [LuaInterface.NoToLua]
        public float lastRecycledTime { get { return this.m_LastRecycledTime; } }
        /// <summary>
        /// 此物体是否允许被回收
        /// </summary>
        public bool canRecycle { get { return this.m_CanRecycle; } set { this.m_CanRecycle = value; } }
        /// <summary>
        /// 此物体实例化的时间，只有通过实例化列表的物体才会有
        /// </summary>
        public float instCostTime { get { return this.m_InstantiateCostTime; } set { this.m_InstantiateCostTime = value; } }

        /// <summary>
        /// 此物体是否允许被回收
        /// </summary>
        [SerializeField]
        protected bool m_CanRecycle;
        /// <summary>
        /// -1 marks that no instantiate cost has been set through instCostTime yet.
        /// </summary>
        protected float m_InstantiateCostTime = -1;
        /// <summary>
        /// 此物体被回收的总次数
        /// </summary>
        protected int m_RecycledCount;
        /// <summary>
        /// 最后一次回收时间
        /// </summary> 
        protected float m_LastRecycledTime;

        /// <summary>
        /// 是否被调用过Assign*之一的函数
        /// </summary>
        protected bool m_AssetSetted = false;

        /// <summary>
        /// Whether the serialized paths have been counted once.
        /// </summary>
        private bool m_SerializedRefsAdded = false;

        /// <summary>
        /// 由AssetRefComponent托管的运行时对象
        /// </summary>
        protected List<UnityEngine.Object> m_RuntimeObjects = null;

        /// <summary>
        /// 根据提供的参数，得到其对象的子对象的资源路径
        /// </summary>
        /// <param name="target"></param>
        /// <param name="assetType"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetSubAssetPath(Component target, System.Type assetType, string propertyName)
        {
            // A null target, or a list that is null or empty, gives null rather than an exception;
            // assetType is not checked and must be non-null.
            if (null == target || null == m_SubAssetRefList || m_SubAssetRefList.Count == 0)
            {
                return null;
            }

            // Only the short type Name is compared, so two types with the same Name in different
            // namespaces share one slot.
            string assetTypeName = assetType.Name;
            for (int i = 0; i < m_SubAssetRefList.Count; ++i)
            {
                AssetRefStruct value = this.m_SubAssetRefList[i];
                // Linear search that returns the first entry matching component, type name and
                // property.
                if (value.m_TargetComponent == target && value.m_AssetTypeName == assetTypeName && value.m_PropertyName == propertyName)
                {
                    return this.m_SubAssetRefList[i].m_AssetPath;
                }
            }

            return null;
        }

        /// <summary>
        /// 增加回收计数
        /// </summary>
        [LuaInterface.NoToLua]
        public void AddRecycledCount()
        {
            this.m_RecycledCount++;
            // realtimeSinceStartup is used, so the recycle time is not affected by Time.timeScale
            // or pauses.
            this.m_LastRecycledTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 设置允许被回收属性
        /// </summary>
        public AssetRefComponent WillRecycle { get { m_CanRecycle = true; return this; } }
        /// <summary>
        /// 设置不允许被回收属性
        /// </summary>
        public AssetRefComponent DontRecycle { get { m_CanRecycle = false; return this; } }

        /// <summary>
        /// 移除当前物体包含的所有资源引用
        /// </summary>
        protected virtual void RemoveAllAsset()
        {
            // Serialized paths that were never counted must be counted before they are released,
            // or this would decrement references it never added.
            AddSerializedRefs();
            if (string.IsNullOrEmpty(m_ThisObjectAssetPath) == false)
            {
                GResources.DecReferenceCount(m_ThisObjectAssetPath);
            }
            // Clearing the path, and the list below, makes a second call release nothing, so
            // ManualRelease followed by OnDestroy does not decrement twice.
            m_ThisObjectAssetPath = "";

            if (null != this.m_SubAssetRefList)
            {
                for (int i = 0; i < m_SubAssetRefList.Count; ++i)
                {
                    if (string.IsNullOrEmpty(this.m_SubAssetRefList[i].m_AssetPath) == false)
                    {
                        GResources.DecReferenceCount(this.m_SubAssetRefList[i].m_AssetPath);
                    }
                }
                this.m_SubAssetRefList.Clear();
            }
        }

        protected virtual void Awake()
        {
            // An instance that was cloned carries the serialized paths with it, but has not yet
            // added references for them, so they are counted here once, matching what
            // RemoveAllAsset releases.
            AddSerializedRefs();
        }

        /// <summary>
        /// Idempotent: the flag is set before any counting, so whichever of Awake, RemoveAllAsset,
        /// Assign* or Remove* runs first does the counting and the others skip it.
        /// </summary>
        private void AddSerializedRefs()
        {
            if (m_SerializedRefsAdded)
                return;
            m_SerializedRefsAdded = true;

            // Entries with a null or empty path are skipped, matching the skip in RemoveAllAsset,
            // so adds and releases pair up per entry.
            if (null != this.m_SubAssetRefList && this.m_SubAssetRefList.Count > 0)
            {
                for (int i = 0; i < m_SubAssetRefList.Count; ++i)
                {
                    if (false == string.IsNullOrEmpty(this.m_SubAssetRefList[i].m_AssetPath))
                    {
                        GResources.AddReferenceCount(this.m_SubAssetRefList[i].m_AssetPath);
                    }
                }
            }

            if (false == string.IsNullOrEmpty(this.m_ThisObjectAssetPath))
            {
                GResources.AddReferenceCount(this.m_ThisObjectAssetPath);
            }
        }

        /// <summary>
        /// References are released before runtime objects are destroyed; a subclass overriding this
        /// must call base to keep both.
        /// </summary>
        protected virtual void OnDestroy()
        {
            RemoveAllAsset();

            DestroyRuntimeObjects();
        }

        /// <summary>
        /// 手动释放AssetRef引用的所有Asset
        /// </summary>
        /// <param name="go"></param>
        public static void ManualRelease(GameObject go)
        {
            if (null == go)
                return;

            // includeInactive is true, so inactive descendants release their assets too; each
            // released component has its paths cleared, so its later OnDestroy decrements nothing.
            var asrs = go.GetComponentsInChildren<AssetRefComponent>(true);
            if (null == asrs || asrs.Length == 0)
                return;

            for (int i = 0; i < asrs.Length; ++i)
            {
                if (null == asrs[i])
                    continue;

                asrs[i].RemoveAllAsset();
            }
        }

        /// <summary>
        /// 使用子物体的资源（例如 材质，贴图，粒子，动画等）
        /// </summary>
        /// <param name="targetComponent"></param>
        /// <param name="assetType"></param>
        /// <param name="assetPath"></param>
        /// <param name="propertyName"></param>
        public virtual void AssignSubAsset(Component targetComponent, System.Type assetType, string assetPath, string propertyName)
        {
            // If an entry exists but no Assign call has been made, the list was serialized; it is
            // logged, and AddSerializedRefs counts those entries if Awake has not yet.
            if (false == m_AssetSetted && null != m_SubAssetRefList && m_SubAssetRefList.Count > 0)
            {
                // Logged only; execution continues and the serialized entries stay in place to be
                // matched or appended to.
                calrivioLogUtil.GEmphasis("AssetRefComponent not AssetSetted , but subAssetRefList has element : {0} , {1}", Unity_Extension.GetNodePath(this.transform), m_SubAssetRefList[0].m_AssetPath);
            }

            AddSerializedRefs();
            m_AssetSetted = true; // 设置标志为真
            // The using block disposes the profiler scope even on the early return when an
            // existing slot is updated.
            using (var scope = new calrivioProfilerScope("calrivio.AssetRefComponent.Assign_assetPath"))
            {
                string assetTypeName = assetType.Name;

                if (null == this.m_SubAssetRefList)
                {
                    this.m_SubAssetRefList = new List<AssetRefStruct>();
                }

                // 看看是否已经存在
                for (int i = 0; i < m_SubAssetRefList.Count; ++i)
                {
                    AssetRefStruct value = this.m_SubAssetRefList[i];
                    if (value.m_TargetComponent == targetComponent && value.m_AssetTypeName == assetTypeName && value.m_PropertyName == propertyName)
                    {
                        if (false == string.IsNullOrEmpty(value.m_AssetPath))
                        {
                            // The old path is released before the new one is counted, so
                            // reassigning the same path leaves the net count unchanged, e.g. "a"
                            // at 1 goes to 0 then back to 1.
                            GResources.DecReferenceCount(value.m_AssetPath);
                        }

                        GResources.AddReferenceCount(assetPath);

                        value.m_AssetPath = assetPath;
                        // AssetRefStruct is a value type, so the modified copy must be written
                        // back; without this the list would keep the old path while counts moved
                        // to the new one.
                        m_SubAssetRefList[i] = value;
                        return;
                    }
                }

                AssetRefStruct toAddValue = new AssetRefStruct();
                toAddValue.m_TargetComponent = targetComponent;
                toAddValue.m_AssetPath = assetPath;
                toAddValue.m_AssetTypeName = assetTypeName;
                toAddValue.m_PropertyName = propertyName;

                this.m_SubAssetRefList.Add(toAddValue);

                // A new slot is counted once, after it is added to the list.
                GResources.AddReferenceCount(assetPath);
            }
        }

        [LuaInterface.NoToLua]
        public virtual void AssignSubAsset(Component targetComponent, System.Type assetType, IAssetHandle asset, string propertyName)
        {
            if (false == m_AssetSetted && null != m_SubAssetRefList && m_SubAssetRefList.Count > 0)
            {
                calrivioLogUtil.GEmphasis("AssetRefComponent not AssetSetted , but subAssetRefList has element : {0} , {1}", Unity_Extension.GetNodePath(this.transform), m_SubAssetRefList[0].m_AssetPath);
            }

            AddSerializedRefs();
            m_AssetSetted = true; // 设置标志为真
            using (var scope = new calrivioProfilerScope("calrivio.AssetRefComponent.Assign_assetHandle"))
            {
                string assetTypeName = assetType.Name;

                if (null == this.m_SubAssetRefList)
                {
                    this.m_SubAssetRefList = new List<AssetRefStruct>();
                }

                // 看看是否已经存在
                for (int i = 0; i < m_SubAssetRefList.Count; ++i)
                {
                    AssetRefStruct value = this.m_SubAssetRefList[i];
                    if (value.m_TargetComponent == targetComponent && value.m_AssetTypeName == assetTypeName && value.m_PropertyName == propertyName)
                    {
                        if (false == string.IsNullOrEmpty(value.m_AssetPath))
                        {
                            GResources.DecReferenceCount(value.m_AssetPath);
                        }
                        // The handle is acquired instead of counted by path, but the stored Url is
                        // what RemoveSubAsset and RemoveAllAsset later pass to
                        // GResources.DecReferenceCount.
                        asset.Acquire();

                        value.m_AssetPath = asset.Url;
                        m_SubAssetRefList[i] = value;
                        return;
                    }
                }

                // The first assignment to a slot acquires the handle once before the entry is
                // appended.
                asset.Acquire();

                AssetRefStruct toAddValue = new AssetRefStruct();
                toAddValue.m_TargetComponent = targetComponent;
                toAddValue.m_AssetPath = asset.Url;
                toAddValue.m_AssetTypeName = assetTypeName;
                toAddValue.m_PropertyName = propertyName;

                this.m_SubAssetRefList.Add(toAddValue);
            }
        }

        /// <summary>
        /// Removes the first matching slot, releases its path if non-empty, and returns that path;
        /// gives null when the list is null or nothing matches.
        /// </summary>
        public virtual string RemoveSubAsset(Component targetComponent, System.Type assetType, string propertyName)
        {
            AddSerializedRefs();
            if (null == this.m_SubAssetRefList)
            {
                return null;
            }

            string assetTypeName = assetType.Name;

            // 看看是否已经存在
            for (int i = 0; i < m_SubAssetRefList.Count; ++i)
            {
                AssetRefStruct value = this.m_SubAssetRefList[i];
                if (value.m_TargetComponent == targetComponent && value.m_AssetTypeName == assetTypeName && value.m_PropertyName== propertyName)
                {
                    if (false == string.IsNullOrEmpty(value.m_AssetPath))
                    {
                        GResources.DecReferenceCount(value.m_AssetPath);
                    }

                    // The method returns right after RemoveAt, so the index shift inside the loop
                    // never matters.
                    m_SubAssetRefList.RemoveAt(i);
                    return value.m_AssetPath;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike RemoveSubAsset, this removes only when the stored path equals assetPath, so a
        /// slot reassigned since then is left alone. An empty assetPath or no match returns false
        /// with counts unchanged.
        /// </summary>
        public virtual bool RemoveSubAssetCheck(Component targetComponent, System.Type assetType, string propertyName, string assetPath)
        {
            AddSerializedRefs();
            if (null == this.m_SubAssetRefList || string.IsNullOrEmpty(assetPath))
            {
                return false;
            }

            string assetTypeName = assetType.Name;

            // 看看是否已经存在
            for (int i = 0; i < m_SubAssetRefList.Count; ++i)
            {
                AssetRefStruct value = this.m_SubAssetRefList[i];
                if (value.m_TargetComponent == targetComponent && value.m_AssetTypeName == assetTypeName && value.m_PropertyName == propertyName && value.m_AssetPath == assetPath)
                {
                    // No emptiness check is needed here because assetPath was already required to
                    // be non-empty and must equal the stored path.
                    GResources.DecReferenceCount(value.m_AssetPath);
                    m_SubAssetRefList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 使用本物体的资源（例如 GameObjects, Meshes 或 Textures）
        /// </summary>
        /// <param name="assetPath"></param>
        public virtual void AssignThisObject(string assetPath)
        {
            AddSerializedRefs();
            m_AssetSetted = true; // 设置标志为真
            // The previous path is released first; reassigning the same path leaves its count
            // where it was.
            if (false == string.IsNullOrEmpty(this.m_ThisObjectAssetPath))
            {
                GResources.DecReferenceCount(m_ThisObjectAssetPath);
            }
            m_ThisObjectAssetPath = assetPath;

            // The new path is counted without a null or empty check, unlike the release path
            // above.
            GResources.AddReferenceCount(assetPath);
        }

        [LuaInterface.NoToLua]
        public virtual void AssignThisObject(IAssetHandle asset)
        {
            AddSerializedRefs();
            m_AssetSetted = true; // 设置标志为真
            if (false == string.IsNullOrEmpty(this.m_ThisObjectAssetPath))
            {
                GResources.DecReferenceCount(m_ThisObjectAssetPath);
            }
            // The path is taken from the handle's Url and is later released by
            // GResources.DecReferenceCount in RemoveAllAsset or on reassignment.
            m_ThisObjectAssetPath = asset.Url;

            asset.Acquire();
        }

        /// <summary>
        /// 添加需要托管的对象
        /// </summary>
        /// <param name="obj"></param>
        public virtual void AddRuntimeObjects(UnityEngine.Object obj)
        {
            // Null is ignored, and Contains below keeps each object listed at most once, so it is
            // destroyed at most once.
            if (null == obj)
                return;

            if (null == m_RuntimeObjects)
            {
                m_RuntimeObjects = new List<UnityEngine.Object>();
            }
            if (!m_RuntimeObjects.Contains(obj))
            {
                m_RuntimeObjects.Add(obj);
            }
        }

        /// <summary>
        /// 添加需要托管的对象
        /// </summary>
        /// <param name="objs"></param>
        public virtual void AddRuntimeObjects(UnityEngine.Object[] objs)
        {
            if (null == objs || objs.Length == 0)
                return;

            if (null == m_RuntimeObjects)
            {
                m_RuntimeObjects = new List<UnityEngine.Object>();
            }
            for (int i = 0; i < objs.Length; ++i)
            {
                // Array elements are not null-checked; a null element can be listed once and is
                // skipped at destroy time by the Unity truth test.
                if (!m_RuntimeObjects.Contains(objs[i]))
                {
                    m_RuntimeObjects.Add(objs[i]);
                }
            }
        }

        /// <summary>
        /// 销毁 Managed Runtime Objects 列表
        /// </summary>
        protected virtual void DestroyRuntimeObjects()
        {
            #region try-catch
            // Any exception is logged so it does not propagate out of OnDestroy and cut the rest
            // of the teardown.
            try
            {
                #endregion
                if (null == m_RuntimeObjects)
                    return;

                for (int i = 0; i < m_RuntimeObjects.Count; ++i)
                {
                    // The Unity bool conversion is false for null and for objects already
                    // destroyed elsewhere, so those are skipped.
                    if (m_RuntimeObjects[i])
                        Destroy(m_RuntimeObjects[i]);
                }

                #region try-catch
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            #endregion
        }

        public static AssetRefComponent Get(GameObject go)
        {
            // Lookup and creation are delegated to ClientHelper.
            return ClientHelper.GetAssetRef(go);
        }

        public static AssetRefComponent GetOrAttach(GameObject go)
        {
            return ClientHelper.GetOrAttachAssetRef(go);
        }

        /// <summary>
        /// Returns the component on go or on its nearest ancestor, or null if no object up to the
        /// root has one; a null go throws.
        /// </summary>
        public static AssetRefComponent GetInParent(GameObject go)
        {
            var ar = go.GetComponent<AssetRefComponent>();
            // The empty-bodied loop does its work in the increment: it reads the parent's
            // component and steps up, stopping at the first hit. For example, if go has none and
            // its parent P has one, ar becomes P's and the loop ends.
            for (var t = go.transform.parent; null == ar && null != t; ar = t.GetComponent<AssetRefComponent>(), t = t.parent)
            {
            }
            return ar;
        }

        /// <summary>
        /// Serializable, so entries persist with the component and are re-counted by
        /// AddSerializedRefs on clones; m_AssetTypeName holds Type.Name.
        /// </summary>
        [System.Serializable]
        protected struct AssetRefStruct
        {
            public string m_AssetPath;
            public string m_AssetTypeName;
            public string m_PropertyName;
            public Component m_TargetComponent;
        }
    }
}
