using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The global pool of instantiated prefabs, keyed by asset path. A recycled object that may be
    /// recycled (AssetRefComponent.canRecycle, with its asset path) is reset, deactivated and kept
    /// under this object until fetched again; any other object, or one over its path's limit, is
    /// destroyed.
    /// </summary>
    public class RecycleSystem : MonoBehaviour
    {
        static RecycleSystem ms_Me;

        Dictionary<string, RecycledGameObjectList> m_GameObjectCache = new Dictionary<string, RecycledGameObjectList>(100);

        public static RecycleSystem Me
        {
            get
            {
                if (ms_Me == null)
                {
                    GameObject go = new GameObject("RecycleSystem");
                    DontDestroyOnLoad(go);
                    ms_Me = go.AddComponent<RecycleSystem>();
                }
                return ms_Me;
            }
        }

        void OnDestroy()
        {
            if (ms_Me == this)
                ms_Me = null;
        }

        /// <summary>
        /// Resets obj and adds it to the list of its asset path in cache. Returns 0 when obj was
        /// destroyed instead, 1 when it started a new list and 2 when it joined one.
        /// </summary>
        public static int PrepareRecycleGameObject(GameObject obj, Dictionary<string, RecycledGameObjectList> cache)
        {
            AssetRefComponent assetRC = AssetRefComponent.Get(obj);
            if (null == assetRC || !assetRC.canRecycle || string.IsNullOrEmpty(assetRC.thisAssetPath))
            {
                GResources.DestroyGameObject(obj);
                return 0;
            }

            int result = 2;
            RecycledGameObjectList list;
            if (!cache.TryGetValue(assetRC.thisAssetPath, out list))
            {
                list = new RecycledGameObjectList();
                cache.Add(assetRC.thisAssetPath, list);
                result = 1;
            }
            list.list.RemoveAll(x => x == null);
            if (list.list.Count >= list.maxCount || list.list.Contains(obj))
            {
                if (!list.list.Contains(obj))
                    GResources.DestroyGameObject(obj);
                return 0;
            }

            assetRC.AddRecycledCount();
            foreach (IRecyclableComponent comp in obj.GetComponentsInChildren<IRecyclableComponent>(true))
            {
                comp.Recycle();
            }
            list.list.Add(obj);
            return result;
        }

        public int GameObjectCount(string path)
        {
            RecycledGameObjectList list;
            if (string.IsNullOrEmpty(path) || !m_GameObjectCache.TryGetValue(path, out list))
                return 0;
            list.list.RemoveAll(x => x == null);
            return list.list.Count;
        }

        GameObject FetchCached(string path)
        {
            RecycledGameObjectList list;
            if (string.IsNullOrEmpty(path) || !m_GameObjectCache.TryGetValue(path, out list))
                return null;
            for (int i = list.list.Count - 1; i >= 0; --i)
            {
                GameObject go = list.list[i];
                list.list.RemoveAt(i);
                if (null != go)
                {
                    go.transform.SetParent(null, false);
                    go.SetActive(true);
                    return go;
                }
            }
            return null;
        }

        static GameObject InstantiateAsset(IAssetHandle asset)
        {
            GameObject prefab = null != asset ? asset.GetUnityAsset<GameObject>() : null;
            if (null == prefab)
                return null;
            GameObject go = GResources.InstantiateGameObject(prefab);
            AssetRefComponent.GetOrAttach(go).AssignThisObject(asset);
            return go;
        }

        /// <summary>
        /// A pooled copy, or a new one loaded and instantiated at once; null when the asset can't
        /// be loaded.
        /// </summary>
        public GameObject FetchGameObject(string path)
        {
            GameObject go = FetchCached(path);
            if (null != go)
                return go;
            GResources.LoadAsync(path, typeof(GameObject), delegate (string p, IAssetHandle asset, object ud)
            {
                go = InstantiateAsset(asset);
            }, null, 0, true, true);
            return go;
        }

        /// <summary>
        /// A pooled copy is handed to callback at once; otherwise the asset is loaded with the
        /// priority and a new copy handed over when it arrives (null if it fails).
        /// </summary>
        public void FetchGameObjectAsync(string path, GameObjectFetchCallback callback, object userData, int priority, bool immReturn)
        {
            GameObject go = FetchCached(path);
            if (null != go)
            {
                callback(path, go, userData);
                return;
            }
            GResources.LoadAsync(path, typeof(GameObject), delegate (string p, IAssetHandle asset, object ud)
            {
                callback(path, InstantiateAsset(asset), ud);
            }, userData, priority, false, immReturn);
        }

        /// <summary>
        /// queued objects are kept the same way; the flag only tells that the caller will not
        /// touch obj again this frame.
        /// </summary>
        public void RecycleGameObject(GameObject obj, bool queued)
        {
            if (null == obj)
                return;
            if (0 == PrepareRecycleGameObject(obj, m_GameObjectCache))
                return;
            obj.SetActive(false);
            obj.transform.SetParent(transform, false);
        }

        public void DestroyAll()
        {
            foreach (var kvp in m_GameObjectCache)
            {
                foreach (GameObject go in kvp.Value.list)
                {
                    if (null != go)
                        GResources.DestroyGameObject(go);
                }
            }
            m_GameObjectCache.Clear();
        }

        /// <summary>
        /// Marks an effect as one that is replayed after recycling instead of being destroyed.
        /// </summary>
        public static void SetReplayEffect(GameObject obj)
        {
            AssetRefComponent assetRC = AssetRefComponent.GetOrAttach(obj);
            if (null != assetRC)
                assetRC.canRecycle = true;
        }

        /// <summary>
        /// Restarts the effect's particle systems from their beginning.
        /// </summary>
        public static void RunReplayEffect(GameObject obj)
        {
            foreach (ParticleSystem ps in obj.GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.Clear(true);
                ps.Play(true);
            }
        }
    }
}
