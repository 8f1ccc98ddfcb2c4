/*
 * Gives static access to asset loading, pooled GameObjects and scene-loading progress. Loader
 * calls forward to the one IAssetLoader set by Initalize and otherwise drop the request or return
 * a neutral value. GameObject fetching and recycling go straight to RecycleSystem, and instantiate
 * and destroy wrap Unity calls in profiling. Scene and adorning calls forward to
 * AdorningClientHelper. The LuaFunction overloads wrap the Lua callback in a C# delegate and then
 * call the C# overload, which is marked NoToLua so only the wrapper is bound to Lua.
 */
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;
using System.Security.Cryptography;

namespace calrivio
{
    /// <summary>
    /// Static facade over one IAssetLoader. Most calls are no-ops or return neutral values (0, "",
    /// false) until Initalize has set a loader.
    /// </summary>
    public static class GResources
    {
        /// <summary>
        /// Readonly, so the event objects themselves cannot be replaced; code can only add or
        /// remove listeners.
        /// </summary>
        public static readonly UnityEvent onInitalizeFinish = new UnityEvent();

        public static readonly StringIntEvent onAssetBeginLoad = new StringIntEvent();
        public static readonly StringEvent onAssetFinishLoad = new StringEvent();

        public static bool unloadNotDelayCache = false;

        /// <summary>
        /// Set once by Initalize and never cleared here; every loader-backed call checks it for
        /// null.
        /// </summary>
        static IAssetLoader m_AssetLoader = null;

        public static bool isValid
        {
            get { return m_AssetLoader != null; }
        }

        public static bool initalized
        {
            // Unlike isValid, this also needs the loader to report its own initialisation as done.
            get { return (m_AssetLoader != null && m_AssetLoader.initalized); }
        }

        public static AssetLoadMode assetLoadMode
        {
            get
            {
                if (m_AssetLoader != null)
                {
                    return m_AssetLoader.assetLoadMode;
                }

                return AssetLoadMode.Invalid;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="loader">加载器</param>
        [NoToLua]
        public static void Initalize(IAssetLoader loader)
        {
            // The first loader wins; a second call is logged and ignored, so a loader cannot be
            // swapped at runtime.
            if (loader == null)
            {
                calrivioLogUtil.SError("GResources.Initalize : loader is nil");
                return;
            }

            if (m_AssetLoader != null)
            {
                calrivioLogUtil.SError("GResources.Initalize : already has a loader");
                return;
            }

            m_AssetLoader = loader;

            if (m_AssetLoader != null)
            {
                // The loader is stored before its Initalize runs, so isValid is already true while
                // it initialises.
                m_AssetLoader.Initalize();
            }
        }

        public static Object UnityResourceLoadAsset(string path, System.Type type)
        {
            // Reads straight from Unity's Resources folders and works without a loader.
            return Resources.Load(path, type);
        }

        /// <summary>
        /// 异步加载资源
        /// </summary>
        /// <param name="path"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        /// <param name="userData"></param>
        /// <param name="priority"></param>
        [NoToLua]
        public static void LoadAsync(string path, System.Type type, AssetLoadCallbck callback, object userData = null, int priority = 0, bool isSync = false, bool immReturn=false)
        {
            // With no loader the request is dropped and the callback never runs.
            if(m_AssetLoader != null)
            {
                m_AssetLoader.LoadAsync(path, type, callback, userData, priority, isSync, immReturn);
            }
        }

        /// <summary>
        /// Lua overload. The callback is dropped after its first call so that repeated loader
        /// notifications do not call Lua again; exceptions are logged rather than passed back into
        /// the loader.
        /// </summary>
        public static void LoadAsync(string path, System.Type type, LuaFunction callback, string userData, int priority)
        {
            // The wrapper converts the asset handle to a Unity object of the requested type before
            // calling Lua. Setting the captured callback to null after the first call makes every
            // later call of this delegate do nothing.
            LoadAsync(path, type, delegate (string p, IAssetHandle asset, object ud)
            {
                if (null != callback)
                {
                    try
                    {
                        callback.Call<string, UnityEngine.Object,object>(p, asset.GetUnityAssetByType(type), ud);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogException(e);
                    }
                    callback = null;
                }
            }, userData, priority);
        }

        /// <summary>
        /// 开启/关闭 ReleaseCacheObject 功能，用于极大的优化加载时间，但什么都不干就加load可能会出现内存问题。
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool EnableLoadingCache(bool val)
        {
            // Returns the previous setting, so a caller can restore it later: turning the cache on
            // while it was off returns false. This goes to AssetBundleManager directly, with or
            // without a loader.
            bool ret = TSingleton<AssetBundleManager>.Me.LoadingCache;
            TSingleton<AssetBundleManager>.Me.LoadingCache = val;
            return ret;
        }

        /// <summary>
        /// 异步加载二进制数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="callback"></param>
        /// <param name="userData"></param>
        [NoToLua]
        public static void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData)
        {
            if(m_AssetLoader != null)
            {
                // As with LoadAsync, no loader means the callback is never called.
                m_AssetLoader.LoadBinaryAsync(path, callback, userData);
            }
        }

		/// <summary>
		/// Without a loader, the path is read as given; LoadBinary instead prefixes binaryPath.
		/// </summary>
		public static byte[] LoadFile(string path)
		{
			if(m_AssetLoader != null)
			{
				return m_AssetLoader.LoadFile(path);
			}
			
			return AssetBundleManager.ReadFile(path);
		}

        /// <summary>
        /// 同步加载二进制数据
        /// </summary>
        /// <param name="path"></param>
        [NoToLua]
        public static byte[] LoadBinary(string path)
        {
            if(m_AssetLoader != null)
            {
                return m_AssetLoader.LoadBinary(path);
            }
            // For example, "a.bytes" is read from binaryPath + "/a.bytes".
            return AssetBundleManager.ReadFile(AssetBinaryObject.binaryPath + "/" + path);
        }

        public static void LoadBinaryAsync(string path, LuaFunction callback, string userData)
        {
            LoadBinaryAsync(path, delegate (string p, IAssetHandle asset, object ud)
            {
                if (null != callback)
                {
                    try
                    {
                        // The raw asset is cast with as, so an asset that is not a byte array
                        // gives null at this point.
                        callback.Call<string, LuaByteBuffer, object>(p, new LuaByteBuffer(asset.GetRawAsset() as byte[]), ud);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogException(e);
                    }
                    callback = null;
                }
            }, userData);
        }

        /// <summary>
        /// 取消加载
        /// </summary>
        /// <param name="path"></param>
        /// <param name="userData"></param>
        /// <returns></returns>
        [NoToLua]
        public static bool CancelLoad(string path, object userData)
        {
            // A null userData returns before the loader is asked to cancel anything.
            if(userData == null)
            {          
                return false;
            }

            if(m_AssetLoader != null)
            {
                m_AssetLoader.CancelLoad(path, userData);
            }

            return false;
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="path"></param>
        public static void Unload(string path)
        {
            if(m_AssetLoader != null)
            {
                m_AssetLoader.Unload(path);
            }
        }

        /// <summary>
        /// 资源是否已经加载
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsAssetLoaded(string path)
        {
            // Without a loader every asset counts as not loaded.
            return (m_AssetLoader != null && m_AssetLoader.IsAssetLoaded(path));
        }

        /// <summary>
        /// 获取资源加载进度
        /// </summary>
        /// <param name="path"></param>
        public static float GetAssetLoadProgress(string path)
        {
            if(m_AssetLoader != null)
            {
                return m_AssetLoader.GetAssetLoadProgress(path);
            }

            return 0f;
        }

        /// <summary>
        /// 卸载未使用资源
        /// </summary>
        /// <param name="levelUnload"></param>
        public static void UnloadUnusedAssets(bool levelUnload)
        {
            //--回收全局池
            RecycleSystem.Me.DestroyAll();

            // The global pool has already been emptied at this point, which happens even when no
            // loader is set.
            if (m_AssetLoader != null)
            {
                m_AssetLoader.UnloadUnusedAssets(levelUnload);
            }
        }

        /// <summary>
        /// 资源路径转为bundle路径
        /// </summary>
        /// <param name="assetPath"></param>
        /// <returns></returns>
        public static string AssetPathToBundlePath(string assetPath)
        {
            if(m_AssetLoader != null)
            {
                return m_AssetLoader.AssetPathToBundlePath(assetPath);
            }

            return "";
        }

        /// <summary>
        /// 增加引用计数
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int AddReferenceCount(string path)
        {
            if(m_AssetLoader != null)
            {
                // Passes back the loader's count; 0 is returned when there is no loader.
                return m_AssetLoader.AddReferenceCount(path);
            }

            return 0;
        }

        /// <summary>
        /// 减少资源引用计数
        /// </summary>
        /// <param name="path"></param>
        /// <param name="releaseWaitTime">引用计数为0时，释放时间</param>
        public static void DecReferenceCount(string path, int releaseWaitTime = 0)
        {
            if (m_AssetLoader != null)
            {
                // With the default wait of 0 the loader is given no delay for the release.
                m_AssetLoader.DecReferenceCount(path, releaseWaitTime);
            }
        }

        /// <summary>
        /// 设置释放时间
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="releaseWaitTime"></param>
        public static void SetReleaseWaitTime(string[] paths, int releaseWaitTime)
        {
            if (m_AssetLoader != null)
            {
                m_AssetLoader.SetReleaseWaitTime(paths, releaseWaitTime);
            }
        }

        /// <summary>
        /// 调试模式设置工作列表最大数
        /// </summary>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public static int SetWorkerQueueLimit(int maxCount)
        {
            if (m_AssetLoader != null)
            {
                return m_AssetLoader.SetWorkerQueueLimit(maxCount);
            }

            return 0;
        }

        public static void SetLogEnabled(bool enable)
        {

        }

        /// <summary>
        /// 同步取一个GameObject
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject FetchGameObject(string path)
        {
            // Goes to RecycleSystem without checking for a loader.
            return RecycleSystem.Me.FetchGameObject(path);
        }

        /// <summary>
        /// 异步获取一个gameobject，当使用asset bundle时会使用异步加载并实例化
        /// </summary>
        /// <param name="path"></param>
        /// <param name="userData"></param>
        [NoToLua]
        public static void FetchGameObjectAsync(string path, GameObjectFetchCallback callback, object userData, int priority, bool immReturn = false)
        {
            RecycleSystem.Me.FetchGameObjectAsync(path, callback, userData, priority, immReturn);
        }

        /// <summary>
        /// Unlike the other Lua overloads, the callback is not null-checked or wrapped in
        /// try/catch.
        /// </summary>
        public static void FetchGameObjectAsync(string path, LuaFunction callback, string userData, int priority)
        {
            FetchGameObjectAsync(path, delegate (string p, GameObject go, object ud)
            {
                callback.Call<string, GameObject,object>(p, go, ud);
            }, userData, priority);
        }

        public static void RecycleGameObject(GameObject obj)
        {
            // Recycles without queuing; the overload below takes the queued flag explicitly.
            RecycleGameObject(obj, false);
        }

        /// <summary>
        /// 回收一个gameobject（移除当前持有引用后，并不会执行销毁操作，而只回收到队列当中）
        /// </summary>
        /// <param name="obj"></param>
        public static void RecycleGameObject(GameObject obj, bool queued)
        {
            if (null == obj)
            {
                return;
            }

            // A null object returned above before this point, so every begin mark here is matched
            // by the end mark below.
            CoreUtility.ProfBegin("RecycleSystem.RecycleGameObject");

            RecycleSystem.Me.RecycleGameObject(obj, queued);

            CoreUtility.ProfEnd("RecycleSystem.RecycleGameObject");
        }

        public static GameObject InstantiateGameObject(GameObject origin)
        {
            using (new ProfLog("InstantiateGameObject"))
            {
                // The using block ends the profiling scope when the instance is returned.
                return GameObject.Instantiate<GameObject>(origin);
            }
        }

        public static GameObject InstantiateGameObject(GameObject origin, Transform parent)
        {
            using (new ProfLog("InstantiateGameObject"))
            {
                // With worldPositionStays false the prefab's local transform values are kept
                // relative to the new parent.
                return GameObject.Instantiate<GameObject>(origin, parent, false);
            }
        }

        public static GameObject InstantiateGameObject(GameObject origin, Transform parent, Vector3 pos, Vector3 scale, Vector3 euler)
        {
            using (new ProfLog("InstantiateGameObject"))
            {
                // Uses worldPositionStays false, so the local values set next are relative to the
                // parent.
                GameObject go = GameObject.Instantiate<GameObject>(origin, parent, false);

                go.transform.localScale = scale;
                go.transform.localPosition = pos;
                go.transform.localEulerAngles = euler;

                return go;
            }
        }

        /// <summary>
        /// 释放一个gameobject，通常情况下不应被lua调用，由RecycleSystem内部调用
        /// </summary>
        /// <param name="go"></param>
        public static void DestroyGameObject(GameObject go)
        {
            if(null == go)
            {
                return;
            }

            using (new ProfLog("DestroyGameObject"))
            {
                try
                {
                    // An exception from the release is caught and ignored, so the object is still
                    // destroyed.
                    AssetRefComponent.ManualRelease(go);
                }
                catch (System.Exception)
                {
                }

                // Object.Destroy is deferred until the end of the current frame; while the
                // background worker is paused the object is destroyed immediately instead.
                if (BackgroundWorker.Me.IsPause)
                {
                    Object.DestroyImmediate(go);
                }
                else
                {
                    Object.Destroy(go);
                }
            }
        }

        /// <summary>
        /// 切场景开始，停止其他异步加载
        /// </summary>
        public static void BeginLoadScene()
        {
            // Forwards to AdorningClientHelper, like the scene and adorning calls below.
            AdorningClientHelper.BeginLoadScene();
        }

        /// <summary>
        /// 切场景完成
        /// </summary>
        public static void SceneLoaded()
        {
            AdorningClientHelper.SceneLoaded();
        }

        public static bool IsAdorningScene()
        {
            return AdorningClientHelper.IsAdorningScene();
        }

        public static float GetAdorningProgress()
        {
            return AdorningClientHelper.GetLoadProgress();
        }

        public static void ClearAdorningProgress()
        {
            AdorningClientHelper.CleanLoadProgress();
        }
	
		public static void PauseAdorningLoad() { AdorningClientHelper.PauseLoad();}

		public static void ResumeAdorningLoad() { AdorningClientHelper.ResumeLoad();}
    }
}
