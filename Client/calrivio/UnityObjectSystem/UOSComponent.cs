/*
 * Keeps a serialized list of references from components in a rebuilt hierarchy to external assets,
 * and loads or releases those assets on request. RequestRefAsset and RemoveRefAsset dispatch on
 * the target's type and assetType. Scripts implementing IUOSSerializedInterface handle the data
 * themselves; mesh filters and mesh colliders receive a mesh found by name inside a loaded prefab;
 * renderers receive a material in one slot. Each assignment is recorded under a key string with
 * the AssetRefComponent on the nearest UOSComponent ancestor, or on the object itself. The Remove
 * methods clear the field only when that record checks out for the same key and path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// One external asset reference: target is the component that receives the asset, and assetPath
    /// is what gets loaded. assetName picks a mesh inside a prefab, and intData is the material
    /// slot for renderer targets.
    /// </summary>
    [System.Serializable]
    public class UOSRefAssetData
    {
        public UnityEngine.Component target;
        public UnityClassID assetType;
        /// <summary>
        /// A null target or an empty assetPath makes both RequestRefAsset and RemoveRefAsset return
        /// without doing anything.
        /// </summary>
        public string assetPath = "";
        public string assetName = "";
        public int intData;
        public string strData = "";
    }

    public class UOSComponent : MonoBehaviour
    {
        /// <summary>
        /// Serialized, so the recorded references persist with the object.
        /// </summary>
        [SerializeField]
        private List<UOSRefAssetData> RefAssetDatas = new List<UOSRefAssetData>();

        public IEnumerable<UOSRefAssetData> refAssetDatas { get { return RefAssetDatas; } }

        private bool m_Destroyed = false;
        public bool destroyed { get { return m_Destroyed; } }

        private bool m_requestAssetOnStart = false;
        /// <summary>
        /// The assigned value is not read: any assignment, even false, switches requesting on, and
        /// there is no getter.
        /// </summary>
        public bool requestAssetOnStart {
            set { m_requestAssetOnStart = true; }
        }

        void OnDestroy()
        {
            m_Destroyed = true;
        }

        /// <summary>
        /// Start runs once, so only entries added before it are requested here; entries added later
        /// need an explicit RequestRefAsset call.
        /// </summary>
        void Start()
        {
            if(m_requestAssetOnStart)
            {
                for(int i = 0; i < RefAssetDatas.Count; i++)
                {
                    RequestRefAsset(RefAssetDatas[i]);
                }
            }
        }

        public void AddRefAssetData(UOSRefAssetData assetData)
        {
            RefAssetDatas.Add(assetData);
        }

        /// <summary>
        /// GetComponentInParent also checks go itself. Every object under a UOSComponent therefore
        /// shares that root's AssetRefComponent, and objects outside one use their own.
        /// </summary>
        public static AssetRefComponent GetAssetRef_for_UOS(GameObject go)
        {
            UOSComponent uosComponent = go.GetComponentInParent<UOSComponent>();
            if(null != uosComponent)
                return AssetRefComponent.Get(uosComponent.gameObject);
            return AssetRefComponent.Get(go);
        }

        /// <summary>
        /// Same lookup as GetAssetRef_for_UOS, but attaches an AssetRefComponent when none is
        /// present and hands it back through DontRecycle.
        /// </summary>
        public static AssetRefComponent GetOrAttachAssetRef_for_UOS(GameObject go)
        {
            UOSComponent uosComponent = go.GetComponentInParent<UOSComponent>();
            if (null != uosComponent)
                return AssetRefComponent.GetOrAttach(uosComponent.gameObject).DontRecycle;
            return AssetRefComponent.GetOrAttach(go).DontRecycle;
        }

        /// <summary>
        /// When no branch matches, for example a Renderer whose assetType is Mesh, nothing is
        /// loaded and onFinished is never called.
        /// </summary>
        public static void RequestRefAsset(UOSRefAssetData assetData, int loadPriority = 0, System.Action<UOSRefAssetData> onFinished = null)
        {
            if (null == assetData.target || string.IsNullOrEmpty(assetData.assetPath))
                return;

            //一个数据一个回调
            if(assetData.target is MonoBehaviour)
            {
                // Script targets get no built-in handling: the interface implementation decides
                // how to load, and a script without it only logs an error.
                IUOSSerializedInterface i = assetData.target as IUOSSerializedInterface;
                if (null != i)
                    i.UOS_RequestRefAsset(assetData, loadPriority, onFinished);
                else
                    Debug.LogError("RequestRefAsset failed , assetData.target is not IUOSSerializedInterface : " + assetData.assetPath);
                return;
            }

            if (assetData.target is MeshFilter && assetData.assetType == UnityClassID.Mesh)
            {
                RequestMeshForMeshFilter(assetData, loadPriority, onFinished);
                return;
            }

            if (assetData.target is MeshCollider && assetData.assetType == UnityClassID.Mesh)
            {
                RequestMeshForMeshCollider(assetData, loadPriority, onFinished);
                return;
            }

            if (assetData.target is Renderer && assetData.assetType == UnityClassID.Material)
            {
                RequestMaterialForRenderer(assetData, loadPriority, onFinished);
                return;
            }
        }

        /// <summary>
        /// Follows the same dispatch as RequestRefAsset, so it must receive the same data for the
        /// keys and path to match what the request recorded.
        /// </summary>
        public static void RemoveRefAsset(UOSRefAssetData assetData)
        {
            if (null == assetData.target || string.IsNullOrEmpty(assetData.assetPath))
                return;

            if (assetData.target is MonoBehaviour)
            {
                IUOSSerializedInterface i = assetData.target as IUOSSerializedInterface;
                if (null != i)
                    i.UOS_RemoveRefAsset(assetData);
                else
                    Debug.LogError("RequestRefAsset failed , assetData.target is not IUOSSerializedInterface : " + assetData.assetPath);
                return;
            }

            if (assetData.target is MeshFilter && assetData.assetType == UnityClassID.Mesh)
            {
                RemoveMeshForMeshFilter(assetData);
                return;
            }

            if (assetData.target is MeshCollider && assetData.assetType == UnityClassID.Mesh)
            {
                RemoveMeshForMeshCollider(assetData);
                return;
            }

            if (assetData.target is Renderer && assetData.assetType == UnityClassID.Material)
            {
                RemoveMaterialForRenderer(assetData);
                return;
            }
        }

        public static void RequestMeshForMeshFilter(UOSRefAssetData assetData, int loadPriority = 0, System.Action<UOSRefAssetData> onFinished = null)
        {
            // The whole prefab at assetPath is loaded as a GameObject and the mesh is taken from
            // it. The callback runs later, when target may already be destroyed, and Unity's null
            // comparison catches that.
            GResources.LoadAsync(assetData.assetPath, typeof(GameObject),
                (string path, IAssetHandle asset, object ud) =>
                {
                    GameObject prefab = asset.GetUnityAsset<GameObject>();
                    if (null == prefab)
                        return;

                    MeshFilter target = assetData.target as MeshFilter;
                    if(null == target || null == target.gameObject)
                        return;

                    Mesh targetMesh = null;
                    // Inactive children are searched too, and the first mesh whose name equals
                    // assetName wins. If two children share a mesh name, the earlier one in
                    // traversal order is used.
                    MeshFilter[] filters = prefab.GetComponentsInChildren<MeshFilter>(true);
                    for (int j = 0; j < filters.Length; j++)
                    {
                        if (null == filters[j] || null == filters[j].sharedMesh)
                            continue;
                        if (filters[j].sharedMesh.name == assetData.assetName)
                        {
                            targetMesh = filters[j].sharedMesh;
                            break;
                        }
                    }
                    // A missing mesh leaves target untouched, records nothing and skips
                    // onFinished.
                    if (null == targetMesh)
                    {
                        Debug.LogErrorFormat("Can't found {0} in {1}", assetData.assetName, assetData.assetPath);
                        return;
                    }
                    target.sharedMesh = targetMesh;
                    // The key string must stay identical to the one RemoveMeshForMeshFilter
                    // passes, or removal will not find this record.
                    GetOrAttachAssetRef_for_UOS(target.gameObject).AssignSubAsset(target, typeof(Mesh), asset, "MeshFilter.sharedMesh");
                    if(null != onFinished)
                        onFinished(assetData);
                }, null, loadPriority);
        }

        public static void RemoveMeshForMeshFilter(UOSRefAssetData assetData)
        {
            MeshFilter target = assetData.target as MeshFilter;
            if (null == target || null == target.gameObject)
                return;
            AssetRefComponent assetRef = GetAssetRef_for_UOS(target.gameObject);
            if (null != assetRef)
            {
                // sharedMesh is cleared only when RemoveSubAssetCheck returns true for this
                // target, key and path.
                if(assetRef.RemoveSubAssetCheck(target, typeof(Mesh), "MeshFilter.sharedMesh", assetData.assetPath))
                    target.sharedMesh = null;
            }
        }

        public static void RequestMeshForMeshCollider(UOSRefAssetData assetData, int loadPriority = 0, System.Action<UOSRefAssetData> onFinished = null)
        {
            GResources.LoadAsync(assetData.assetPath, typeof(GameObject),
                (string path, IAssetHandle asset, object ud) =>
                {
                    GameObject prefab = asset.GetUnityAsset<GameObject>();
                    if (null == prefab)
                        return;

                    MeshCollider target = assetData.target as MeshCollider;
                    if (null == target || null == target.gameObject)
                        return;

                    Mesh targetMesh = null;
                    // The collider's mesh is taken from a MeshFilter in the prefab, not from a
                    // collider there.
                    MeshFilter[] filters = prefab.GetComponentsInChildren<MeshFilter>(true);
                    for (int j = 0; j < filters.Length; j++)
                    {
                        if (null == filters[j] || null == filters[j].sharedMesh)
                            continue;
                        if (filters[j].sharedMesh.name == assetData.assetName)
                        {
                            targetMesh = filters[j].sharedMesh;
                            break;
                        }
                    }
                    if (null == targetMesh)
                    {
                        Debug.LogErrorFormat("Can't found {0} in {1}", assetData.assetName, assetData.assetPath);
                        return;
                    }
                    target.sharedMesh = targetMesh;
                    GetOrAttachAssetRef_for_UOS(target.gameObject).AssignSubAsset(target, typeof(Mesh), asset, "MeshCollider.sharedMesh");
                    if (null != onFinished)
                        onFinished(assetData);
                }, null, loadPriority);
        }

        public static void RemoveMeshForMeshCollider(UOSRefAssetData assetData)
        {
            MeshCollider target = assetData.target as MeshCollider;
            if (null == target || null == target.gameObject)
                return;
            AssetRefComponent assetRef = GetAssetRef_for_UOS(target.gameObject);
            if (null != assetRef)
            {
                if (assetRef.RemoveSubAssetCheck(target, typeof(Mesh), "MeshCollider.sharedMesh", assetData.assetPath))
                    target.sharedMesh = null;
            }
        }

        public static void RequestMaterialForRenderer(UOSRefAssetData assetData, int loadPriority = 0, System.Action<UOSRefAssetData> onFinished = null)
        {
            // Loads the material itself rather than a prefab, at one less than the given priority,
            // so 0 becomes -1.
            GResources.LoadAsync(assetData.assetPath, typeof(Material),
                (string path, IAssetHandle asset, object ud) =>
                {
                    Material material = asset.GetUnityAsset<Material>();
                    if (null == material)
                        return;

                    Renderer target = assetData.target as Renderer;
                    if (null == target || null == target.gameObject)
                        return;

                    // sharedMaterials returns a copy, so the changed array must be assigned back
                    // for the renderer to see it.
                    Material[] materials = target.sharedMaterials;
                    // An out-of-range slot, e.g. intData 3 on a renderer with 2 materials, drops
                    // the load with no assignment and no callback.
                    if (assetData.intData < 0 || assetData.intData >= materials.Length)
                        return;
                    materials[assetData.intData] = material;
                    target.sharedMaterials = materials;
                    // The slot is part of the key, e.g. intData 2 gives Renderer.sharedMaterial_2,
                    // so each slot is tracked on its own.
                    GetOrAttachAssetRef_for_UOS(target.gameObject).AssignSubAsset(target, typeof(Material), asset, "Renderer.sharedMaterial_" + assetData.intData);
                    if (null != onFinished)
                        onFinished(assetData);
                }, null, loadPriority -1);
        }

        public static void RemoveMaterialForRenderer(UOSRefAssetData assetData)
        {
            Renderer target = assetData.target as Renderer;
            if (null == target || null == target.gameObject)
                return;
            Material[] materials = target.sharedMaterials;
            if (assetData.intData < 0 || assetData.intData >= materials.Length)
                return;

            AssetRefComponent assetRef = GetAssetRef_for_UOS(target.gameObject);
            if (null != assetRef)
            {
                // Clears only the recorded slot, leaving the other materials in place.
                if (assetRef.RemoveSubAssetCheck(target, typeof(Material), "Renderer.sharedMaterial_" + assetData.intData, assetData.assetPath))
                {
                    materials[assetData.intData] = null;
                    target.sharedMaterials = materials;
                }
            }
        }
    }
}
