/*
 * Keeps one registry for each kind of loadable object (assets, bundles, UOS assets and bundles,
 * raw binary files), keyed by path, and resolves each addressable path to its bundle through a
 * decrypted map read at start-up. Initalize must run first. It starts background scans of the
 * sandbox and binary folders, loads the bundle manifest, the asset-to-bundle map and the size
 * list, and raises the finish event once the manifest and the map are both present. Load requests
 * reuse a registered object, or create and register one before its load starts, and their
 * callbacks may be deferred to a time-budgeted executor. Objects queued for deletion are drained
 * on each Tick, and a separate never-used set releases loaded assets that nobody took within a
 * timeout. File lookups prefer the persistent data folder over streaming assets, and fall back to
 * reading packaged files through Android JNI.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using LitJson;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Reached through TSingleton&lt;AssetBundleManager&gt;.Me; the static members below are shared
    /// by every caller whatever the instance.
    /// </summary>
    public class AssetBundleManager : TSingleton<AssetBundleManager>
    {
                        
        /// <summary>
        /// Asset path to size, filled from the size-list file by OnAssetSizeListLoaded;
        /// GetAssetSize returns 0 for any path that is not in it.
        /// </summary>
        private Dictionary<string, int> m_AssetSizeList = new Dictionary<string, int>();

        
        /// <summary>
        /// Name of the manifest bundle, resolved through Bundle_Path in LoadAssetBundleManifest.
        /// </summary>
        public const string AssetBundlesManifest = "AssetBundles";
        /// <summary>
        /// Initalize passes these two names to LoadBinary, so an unregistered name is read from
        /// under AssetBinaryObject.binaryPath.
        /// </summary>
        public const string Asset2BundleMapPath = "asset2bundle.bin";
        public const string AssetSizeListPath = "assetSizeList.bin";
        public const string BinaryFile2PackerPath = "bufmap.json";

        /// <summary>
        /// LoadAsync sets forbidLightmap on the resource object for scene paths listed here; while
        /// this is null no scene is flagged.
        /// </summary>
        public static string[] ForbidLightmapSceneList;

        /// <summary>
        /// Shared placeholder handed to callbacks when a load cannot start (map not loaded, empty
        /// path, or no bundle for the path), so those callers get a handle instead of null.
        /// </summary>
        public static readonly IAssetHandle EmptyAsset = new IAssetHandle();

        #region Asset2BundleMap and AssetBundleList and properties

        /// <summary>
        /// Addressable path → AssetBundle名的映射
        /// </summary>
        private Dictionary<string, string> m_Asset2BundleMap;

        // share assetbundle
        /// <summary>
        /// 加载过的AssetBundle列表
        /// </summary>
        private Dictionary<string, AssetBundleObject> m_AssetBundleList = new Dictionary<string, AssetBundleObject>();
        /// <summary>
        /// Each registry holds at most one object per key; DeleteObject removes an entry only when
        /// it still points at the object being deleted.
        /// </summary>
        private Dictionary<string, AssetResourceObject> m_AssetResourceList = new Dictionary<string, AssetResourceObject>();
        private Dictionary<string, AssetBinaryObject> m_AssetBinaryList = new Dictionary<string, AssetBinaryObject>();

        /// <summary>
        /// Paths whose bundle name ends in ".uos" are registered in these two lists instead of the
        /// ones above.
        /// </summary>
        private Dictionary<string, AssetUOSResourceObject> m_AssetUOSResourceList = new Dictionary<string, AssetUOSResourceObject>();
        private Dictionary<string, AssetUOSBundleObject> m_AssetUOSBundleList = new Dictionary<string, AssetUOSBundleObject>();

        /// <summary>
        /// Release wait times that SetReleaseWaitTime received for paths with no registered object
        /// yet; checkCachedReleaseWaitTime applies an entry and removes it when the object is
        /// created, so each value is used once.
        /// </summary>
        private Dictionary<string, int> m_CachedReleaseWaitTime = new Dictionary<string, int>();

		/// <summary>
		/// Loaded once by LoadAssetBundleManifest; if that fails it stays null, which keeps
		/// IsInitalizeFinish false and makes GetAssetBundleAllDependencies return null.
		/// </summary>
		private AssetBundleManifest m_AssetBundleManifest = null;

        // delay to unload bundle 
        private HashSet<RefCountUnityObject> m_WaittingDeleteList = new HashSet<RefCountUnityObject>();
        // adding delete objects queue
        private List<RefCountUnityObject> m_AddingDeleteList = new List<RefCountUnityObject>();

        // wait loaded object when refcount is always 0
        private HashSet<RefCountUnityObject> m_NeverUsedList = new HashSet<RefCountUnityObject>();

        // 标志是否下载完成
        public bool isTinyClientDownloadFinished = true;

        /// <summary>
        /// Urls already fetched, or found not to need fetching, while the partial client download
        /// is incomplete; the bundle loaders skip the download step for urls found here.
        /// </summary>
        private StringDictionary m_HasDownloadedList = new StringDictionary();

        /// <summary>
        /// Addressable path → AssetBundle名的映射
        /// </summary>
        public Dictionary<string, string> asset2BundleMap
        {
            get { return m_Asset2BundleMap; }
        }

        /// <summary>
        /// 加载过的AssetBundle列表
        /// </summary>
        public Dictionary<string, AssetBundleObject> assetBundleList
        {
            get { return m_AssetBundleList; }
        }
        public Dictionary<string, AssetResourceObject> assetResourceList
        {
            get { return m_AssetResourceList; }
        }
        public Dictionary<string, AssetBinaryObject> assetBinaryList
        {
            get { return m_AssetBinaryList; }
        }

        /// <summary>
        /// The manifest of the entire AssetBundle.
        /// </summary>
        public AssetBundleManifest assetBundleManifest
        {
            get { return m_AssetBundleManifest; }
        }

        /// <summary>
        /// True only while UnloadUnusedAssets runs a pass, so objects checked during the pass can
        /// read whether it is a level unload.
        /// </summary>
        private bool m_LevelUnloading = false;
        public bool levelUnloading { get { return m_LevelUnloading; } }
        /// <summary>
        /// realtimeSinceStartup of the last CheckNeverUsedAssets pass, used to hold passes to one
        /// every 20 seconds.
        /// </summary>
        private float m_LastNeverUsedCheckTime = 0f;

        /// <summary>
        /// While this is false, OnLoadCompleted calls callbacks directly with no time budgeting.
        /// </summary>
        public bool LoadingCache { get { return m_EnableLoadingCache; } set { this.m_EnableLoadingCache = value; } }
        private bool m_EnableLoadingCache = false;

        /// <summary>
        /// 获取AssetBundle的所有非自己的依赖（目前没有循环依赖应该可以取到所有的子子孙孙吧）
        /// </summary>
        /// <param name="url">路径</param>
        /// <returns>依赖集合</returns>
        public string[] GetAssetBundleAllDependencies(string url)
        {
            // Stays null rather than an empty array while the manifest is missing.
            string[] dependencies = null;
            {
                if (null != m_AssetBundleManifest)
                {
                    dependencies = m_AssetBundleManifest.GetAllDependencies(url);
                }
            }
            return dependencies;
        }
        #endregion

        #region Sandbox

        /// <summary>
        /// Every file found under the persistent data folder, stored with backslashes turned into
        /// forward slashes; only the keys are used, and the values are always 0.
        /// </summary>
        static Dictionary<string, int> m_SandBoxFiles = new Dictionary<string, int>();

        /// <summary>
        /// Same kind of list for the binary folder under streaming assets; it stays empty when that
        /// folder is a URL.
        /// </summary>
        static Dictionary<string, int> m_BundleBinaryFiles = new Dictionary<string, int>();

        /// <summary>
        /// Scan state: 0 not started, 1 scan running, 2 list ready. The lists are consulted only in
        /// state 2, which is set with Interlocked after the worker fills them.
        /// </summary>
        static int m_SandboxFileCheckState = 0;
        static int m_BundleBinaryFileCheckState = 0;

        /// <summary>
        /// 沙盒目录路径
        /// </summary>
        static string m_Unity3DSandBoxPath = "";
        /// <summary>
        /// bundle binary file path
        /// </summary>
        static string m_BundleBinaryFilePath = ""; 

        /// <summary>
        /// In state 2, a path under the sandbox root that is in the list answers true without
        /// touching disk; a miss, or a path outside the root, falls through to File.Exists, so the
        /// list only speeds up hits. In state 0 the first call starts the background scan and still
        /// checks the disk.
        /// </summary>
        public static bool FileExists(string path)
        {
            bool ret = false;

            if (m_SandboxFileCheckState == 2)
            {
                if (path.StartsWith(m_Unity3DSandBoxPath))
                {
                    ret = m_SandBoxFiles.ContainsKey(path);
                }
            }
            else if (m_SandboxFileCheckState == 0)
            {
                m_Unity3DSandBoxPath = Application.persistentDataPath;
                Interlocked.Exchange(ref m_SandboxFileCheckState, 1);
                ThreadPool.QueueUserWorkItem(CheckSandboxFiles);
            }

            if (!ret)
            {
                ret = File.Exists(path);
            }

            return ret;
        }

        /// <summary>
        /// Unlike FileExists, no root prefix is tested and no scan is started; a path not in the
        /// list, or any call before the scan ends, is checked on disk.
        /// </summary>
        public static bool FileExistInCachedSandboxFileList(string path)
        {
            if (m_SandboxFileCheckState == 2 &&
                m_SandBoxFiles.ContainsKey(path))
            {
                return true;
            }

            return File.Exists(path);
        }

        /// <summary>
        /// Same pattern as FileExistInCachedSandboxFileList, using the binary-folder list.
        /// </summary>
        public static bool FileExistInCachedBundleBinaryFileList(string path)
        {
            if (m_BundleBinaryFileCheckState == 2 &&
                m_BundleBinaryFiles.ContainsKey(path))
            {
                return true;
            }

            return File.Exists(path);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The list is cleared and refilled before the state becomes
        /// 2, and separators are normalised so every stored key uses '/'.
        /// </summary>
        static void CheckSandboxFiles(object state)
        {
            Interlocked.Exchange(ref m_SandboxFileCheckState, 1);

            string[] files = Directory.GetFiles(m_Unity3DSandBoxPath, "*", SearchOption.AllDirectories);

            m_SandBoxFiles.Clear();

            for (int i = 0; i < files.Length; ++i)
            {
                m_SandBoxFiles.Add(files[i].Replace('\\', '/'), 0);
            }

            Interlocked.Exchange(ref m_SandboxFileCheckState, 2);
        }

        /// <summary>
        /// Starts a new scan even if one has already run; the state stays 1 until the worker
        /// finishes.
        /// </summary>
        public static void InitSandBoxFileList()
        {
            m_Unity3DSandBoxPath = Application.persistentDataPath;
            Interlocked.Exchange(ref m_SandboxFileCheckState, 1);
            ThreadPool.QueueUserWorkItem(CheckSandboxFiles);
        }

        public static bool isSandBoxFileCached
        {
            get { return m_SandboxFileCheckState == 2; }
        }

        /// <summary>
        /// Twin of CheckSandboxFiles for the binary folder; it is queued only when that folder is a
        /// plain directory.
        /// </summary>
        static void CheckBundleBinaryFiles(object state)
        {            
            Interlocked.Exchange(ref m_BundleBinaryFileCheckState, 1);

            string[] files = Directory.GetFiles(m_BundleBinaryFilePath, "*", SearchOption.AllDirectories);

            m_BundleBinaryFiles.Clear();

            for (int i = 0; i < files.Length; ++i)
            {
                m_BundleBinaryFiles.Add(files[i].Replace('\\', '/'), 0);
            }

            Interlocked.Exchange(ref m_BundleBinaryFileCheckState, 2);
        }   
    
        /// <summary>
        /// When the streaming assets path is a URL (it contains "://"), Directory.GetFiles cannot
        /// list it, so the list is marked ready but empty and every lookup falls through to
        /// File.Exists.
        /// </summary>
        static void InitBundleBinaryFiles()
        {            
            m_BundleBinaryFilePath = UnityPath.FromStreamingAssetsPath(AssetBinaryObject.binaryPath);
            if (!m_BundleBinaryFilePath.Contains("://")) // non android platform
            {
                Interlocked.Exchange(ref m_BundleBinaryFileCheckState, 1);
                ThreadPool.QueueUserWorkItem(CheckBundleBinaryFiles);
            }
            else
            {
                m_BundleBinaryFiles.Clear();
                Interlocked.Exchange(ref m_BundleBinaryFileCheckState, 2);
            }
        }

        public static bool isBundleBinaryFileCached
        {
            get { return m_BundleBinaryFileCheckState == 2; }
        }
        #endregion

        /// <summary>
        /// The scans start first so they run in the background while the rest loads. The manifest
        /// loads before the asset map, so the map callback's CheckInitalizeFinish can raise the
        /// finish event at once. The snapshot file name is built last and is the file
        /// SnapshotReference appends to.
        /// </summary>
        public void Initalize()
        {
            InitSandBoxFileList();

            InitBundleBinaryFiles(); 

            // Default wait used by released handles: 5 on low-memory devices and 15 otherwise; it
            // is a static on IAssetHandle, shared by every handle.
            if (CoreUtility.IsLowMemoryDevice())
                IAssetHandle.RELEASE_WAIT_DEFAULT = 5;
            else
                IAssetHandle.RELEASE_WAIT_DEFAULT = 15;

            UnityObjectSystem.UnityObjectRegistry.Register();

            // 清除unity本地的AssetBundle压缩缓存
            Caching.ClearCache();

            // While the extended download is in use and unfinished, downloaded urls are tracked in
            // a fresh StringDictionary(1000); otherwise every bundle counts as already present.
            if (ClientHelper.IsExtendDownload()) {
                isTinyClientDownloadFinished = ClientHelper.IsExtendDownloadFinished();

                if (!isTinyClientDownloadFinished)
                {
                    m_HasDownloadedList = new StringDictionary(1000);
                }
                calrivioLogUtil.UnityLog("LebianSdkAgent.isDownloadFinished := " + TSingleton<AssetBundleManager>.Me.isTinyClientDownloadFinished.ToString());
            } 
            else
            {
                isTinyClientDownloadFinished = true;
            }

            LoadAssetBundleManifest();

            //加载Asset2BundleMap
            OnAsset2BundleMapLoaded(Asset2BundleMapPath, LoadBinary(Asset2BundleMapPath), null);
            // LoadBinary reads both files synchronously here. A null buffer makes each callback
            // return early, which leaves the map null and IsInitalizeFinish false.
            OnAssetSizeListLoaded(AssetSizeListPath, LoadBinary(AssetSizeListPath), null);

            DateTime nowTime = DateTime.Now;
            CoreUtility.CheckAndCreateFolder(calrivioLogUtil.LogFolder);
            // The name is LogFolder followed by month.day_hour.minute_ReferenceSnapshot.txt, each
            // field two digits; it is fixed at start-up, so every snapshot in a session appends to
            // one file.
            m_ReferenceSnapshotFilepath = string.Format("{0}{1:00}.{2:00}_{3:00}.{4:00}_ReferenceSnapshot.txt", calrivioLogUtil.LogFolder, nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute);
        }

        /// <summary>
        /// 返回在WWW的离线资源路径
        /// </summary>
        public string WWW_Path(string url)
        {
            var asset = AppReviewCheck.RenameAsset(url);
            if (AppReviewCheck.appReviewState == AppReviewCheck.APPREVIEW_STATE_DOING && asset != url)
            {
                var pp = UnityPath.FromPersistentDataPath(url);
                if (!string.IsNullOrEmpty(pp) && FileExists(pp))
                    return UnityPath.GetPathBuilder().Append("file://").Append(pp).ToString();
            }

            var p = UnityPath.FromPersistentDataPath(asset);
            if (!(string.IsNullOrEmpty(p) || !FileExists(p)))
                return UnityPath.GetPathBuilder().Append("file://").Append(p).ToString();

            return UnityPath.FromStreamingAssetsPath(asset);
        }

        /// <summary>
        /// 返回在本地文件的资源路径
        /// </summary>
        public string Bundle_Path(string url)
        {
            // Same lookup order as WWW_Path but returns a plain file path, the form that
            // AssetBundle.LoadFromFile in LoadAssetBundleManifest receives.
            var asset = AppReviewCheck.RenameAsset(url);
            if (AppReviewCheck.appReviewState == AppReviewCheck.APPREVIEW_STATE_DOING && asset != url)
            {
                var pp = UnityPath.FromPersistentDataPath(url);
                if (!string.IsNullOrEmpty(pp) && FileExists(pp))
                    return pp;
            }

            var p = UnityPath.FromPersistentDataPath(asset);
            if (FileExists(p))
                return p;

            return UnityPath.FromStreamingAssetsPath(asset);
        }

        /// <summary>
        /// Adds a file just written to persistent data to the sandbox list so later lookups hit it;
        /// does nothing until the scan has finished, and only if the file exists on disk.
        /// </summary>
        public void AddSandBoxPath(string url)
        {
            if (m_SandboxFileCheckState != 2)
                return;
            var p = UnityPath.FromPersistentDataPath(url);
            if (File.Exists(p))
                m_SandBoxFiles[p] = 0;
        }

        #region AsyncLoading

        /// <summary>
        /// Calls back directly when the loading cache is off or the executor reports Inner.
        /// Otherwise, once the executor's used time has passed its run time, the callback is queued
        /// on it; before that point it runs now and its cost is added to the used time.
        /// </summary>
        void OnLoadCompleted(string path, Type type, AssetResourceBaseObject resobj, AssetLoadCallbck cbLoad, object userData)
        {
            if (!m_EnableLoadingCache || TSingleton<LongRunningExecutor>.Me.Inner)
            {
                cbLoad(path, resobj, userData);
                return;
            }

            LongRunningExecutor executor = TSingleton<LongRunningExecutor>.Me;
            if (executor.UsedTime > executor.RunTime)
            {
                // Acquire keeps the object referenced while the deferred callback waits in the
                // queue; the matching Release runs right after the callback.
                resobj.Acquire();
                executor.AddExec((o) =>
                    {
                        cbLoad(path, resobj, userData);
                        resobj.Release();
                    }, null);
            }
            else
            {
                // DateTime ticks are 100 ns, so dividing by 10 gives microseconds: a callback
                // taking 25,000 ticks adds 2,500.
                long ticks = DateTime.Now.Ticks;
                cbLoad(path, resobj, userData);
                executor.AddUsedTime((int)((DateTime.Now.Ticks - ticks) / 10));
            }
        }

        /// <summary>
        /// 异步加载(AssetResource和AssetBundleResource之后都用回调的方式返回)
        /// </summary>
        /// <param name="path">Addressable Path</param>
        /// <param name="type">类型</param>
        /// <param name="callback">回调</param>
        /// <param name="priority">优先级</param>
        public void LoadAsync(string path, Type type, AssetLoadCallbck callback, object userData, int priority, bool isSync = false, bool immReturn = false)
        {
                // Lookup order: reject when the map is missing or the path is empty, reuse a
                // registered resource or UOS resource, or else resolve the bundle name and
                // register a new object before its load starts. Failures call back at once with
                // EmptyAsset. Loads call OnLoadCompleted and then Wanna from the object's
                // completion action. A smaller priority number wins, so an existing object's
                // priority is only ever lowered.
                calrivioLogUtil.GInfo("Begin load asset: {0} ({1}).", path, priority);
                
                // Until the map has loaded, every request is answered with the empty asset.
                if (m_Asset2BundleMap == null || m_Asset2BundleMap.Count == 0)
                {
                    if (CoreUtility.isDebugBuild)
                    {
                        Debug.LogError("[EditorOnly] Asset2Bundle 配置文件还未加载完成");
                    }
                    if (null != callback)
                        callback(path, EmptyAsset, userData);

                    return;
                }

                if (string.IsNullOrEmpty(path))
                {
                    calrivioLogUtil.GError("LoadAsync failed.(emtpy path)");

                    if (null != callback)
                    {
                        callback(path, EmptyAsset, userData);
                    }

                    return;
                }

                AssetResourceObject arObj;
                m_AssetResourceList.TryGetValue(path, out arObj);
                // judge if already in the list. 
                if (arObj != null)
                {
                    // Example: an object queued at 5 and requested again at 2 moves to 2; a later
                    // request at 8 leaves it at 2.
                    if (priority < arObj.priority)
                    {
                        arObj.priority = priority;
                    }

                    arObj.LoadAsync(()=>
                    {
                        if (callback != null)
                        {
                            OnLoadCompleted(path, type, arObj, callback, userData);
                        }
                        arObj.Wanna();
                    }, userData, immReturn);

                    return;
                }

                AssetUOSResourceObject uosResObject = null;
                m_AssetUOSResourceList.TryGetValue(path, out uosResObject);
                // judge if already in the list. 
                if (uosResObject != null)
                {
                    if (priority < uosResObject.priority)
                    {
                        uosResObject.priority = priority;
                    }

                    uosResObject.LoadAsync(()=>
                    {
                        if (callback != null)
                        {
                            OnLoadCompleted(path, type, uosResObject, callback, userData);
                        }
                        uosResObject.Wanna();
                    }, userData, immReturn);

                    return;
                }

                string bundleName = "";
                // A path missing from the map, or mapped to an empty name, gets EmptyAsset and
                // nothing is registered, so a later call repeats the lookup.
                if (!m_Asset2BundleMap.TryGetValue(path, out bundleName)
                    || string.IsNullOrEmpty(bundleName))
                {
                    if (Application.isEditor || Debug.isDebugBuild)
                    {
                        calrivioLogUtil.GDebug("[DevelopOnly] Can't found the AssetBundle's name for asset : {0}", path);
                    }

                    if (null != callback)
                    {
                        callback(path, EmptyAsset, userData);
                    }
                }
                else {
                    // uos -> AssetUOSResourceObject
                    if (bundleName.EndsWith(".uos")) {
                        // Bundle names ending in ".uos" are served by a UOS resource object; any
                        // cached release wait time is applied before the object is registered and
                        // started.
                        uosResObject = new AssetUOSResourceObject(path, bundleName);
                        uosResObject.priority = priority;
                        checkCachedReleaseWaitTime(uosResObject);
                        m_AssetUOSResourceList[path] = uosResObject;
                        uosResObject.LoadAsync(()=> {
                            if (callback != null) {
                                OnLoadCompleted(path, type, uosResObject, callback, userData);
                            }
                            uosResObject.Wanna();
                        }, userData, immReturn);
                    } else { // assetbundle -> AssetResourceObject
                        arObj = new AssetResourceObject(path, bundleName, isSync);

                        // The lightmap flag is set before the load starts, and only for paths
                        // ending in "unity" that appear in ForbidLightmapSceneList.
                        if (path.EndsWith("unity") && ForbidLightmapSceneList != null && Array.IndexOf(ForbidLightmapSceneList, path) >= 0)
                        {
                            arObj.forbidLightmap = true;                                
                        }

                        arObj.priority = priority;
                        checkCachedReleaseWaitTime(arObj);

                        // Registered before LoadAsync, so a request for the same path that arrives
                        // while this load runs reuses this object instead of creating a second
                        // one.
                        m_AssetResourceList[path] = arObj;

                        arObj.LoadAsync(()=>{
                            if (callback != null)
                            {
                                OnLoadCompleted(path, type, arObj, callback, userData);
                            }
                            arObj.Wanna();
                        }, userData, immReturn);
                    }
                }
        }

        /// <summary>
        /// An empty path calls back with null rather than EmptyAsset. A binary that has already
        /// loaded calls back synchronously; otherwise the existing or new object loads with the
        /// callback chained, and an existing object's priority is lowered when the new number is
        /// smaller.
        /// </summary>
        public void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData, int priority = 0)
        {
            if (string.IsNullOrEmpty(path))
            {
                calrivioLogUtil.GDebug("LoadBinaryAsync failed(empty path).");
                if (null != callback)
                {
                    callback(path, null, userData);
                }
                return;
            }

            AssetBinaryObject asObj;
            m_AssetBinaryList.TryGetValue(path, out asObj);

            // judge if already in the list.
            if (asObj != null)
            {
                if (asObj.loaded)
                {
                    calrivioLogUtil.GDebug("LoadBinaryAsync {0}, Is loaded.", path);

                    if (callback != null)
                    {
                        callback(path, asObj, userData);
                    }
                    return;
                }

                if (priority < asObj.priority)
                {
                    asObj.priority = priority; 
                }

                asObj.LoadAsync(()=>
                {
                    if (callback != null)
                    {
                        callback(path, asObj, userData);
                    }
                }, userData);
            }
            else
            {
                asObj = new AssetBinaryObject(path);

                asObj.priority = priority;
                checkCachedReleaseWaitTime(asObj);

                m_AssetBinaryList[path] = asObj;

                asObj.LoadAsync(()=>
                {
                    if (callback != null)
                    {
                        callback(path, asObj, userData);
                    }
                }, userData);
            }
        }

        #region Load From file

        /// <summary>
        /// Reads a packaged file on Android through JNI. The activity's readFromObb is tried first,
        /// and any error there is ignored; then an AssetManager stream is opened, its available()
        /// count sizes a byte array, and one read call fills it. Any exception ends in null, logged
        /// as a warning when its message names FileNotFoundException and as an exception otherwise.
        /// </summary>
        [FixedField]
        public static byte[] ReadAssetFile(string file)
        {
            try {
                Debug.LogFormat("{0} Load begin:{1}", DateTime.Now.ToString("HH:mm:ss fff"), file);
                AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                byte[] ret = null;
                try {
                    ret = currentActivity.Call<byte[]>("readFromObb", file);
                    if (ret != null) return ret;
                } catch (Exception) {} 

                AndroidJavaObject assetMgr = currentActivity.Call<AndroidJavaObject>("getAssets");
                if(assetMgr == null)
                {
                    Debug.LogError("getAssets failed.");
                    return null;
                }
                AndroidJavaObject istream = assetMgr.Call<AndroidJavaObject>("open", file);
                if (istream == null)
                {
                    Debug.LogError("AssetManager open failed."+file);
                    return null;
                }
                int bufLen = istream.Call<int>("available");
                if (bufLen <= 0)
                {
                    Debug.LogError("get file length failed.");
                    return null;
                }

                // The method signature takes a byte array and returns an int, matching
                // InputStream.read(byte[]); the local array reference is deleted once its bytes
                // are copied into the managed array.
                IntPtr m_read = AndroidJNIHelper.GetMethodID(istream.GetRawClass(), "read", "([B)I");
                IntPtr iobj = AndroidJNI.NewByteArray(bufLen);
                AndroidJNI.CallIntMethod(istream.GetRawObject(), m_read, new jvalue[] { new jvalue() { l = iobj } });

                ret = AndroidJNI.FromByteArray(iobj);
                AndroidJNI.DeleteLocalRef(iobj);
                istream.Call("close");
                istream.Dispose();

                Debug.LogFormat("{0} Load finish:{1}", DateTime.Now.ToString("HH:mm:ss fff"), file);
                return ret;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("FileNotFoundException"))
                {
                    calrivioLogUtil.GWarning(e.Message);
                }
                else
                {
                    Debug.LogException(e);
                }
                return null;
            }    
        }

        #endregion

        #endregion

        #region Synchronous Loading

        /// <summary>
        /// A registered binary object is used only after it has loaded; while it is still loading
        /// this returns null instead of reading the file. An unregistered path is read from under
        /// the binary folder, and nothing is registered.
        /// </summary>
        public byte[] LoadBinary(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                calrivioLogUtil.GError("LoadBinary failed(empty path).");
                return null;
            }

            AssetBinaryObject asObj;
            m_AssetBinaryList.TryGetValue(path, out asObj);

            // judge if already in the list.
            if (asObj != null)
            {
                if (asObj.loaded)
                {
                    return asObj.GetRawAsset() as byte[];
                }

                return null;
            }
            else
            {
                return ReadFile(AssetBinaryObject.binaryPath + "/" + path);
            }
        }

        /// <summary>
        /// Same rule against the bundle registry: a bundle still loading yields null, and an
        /// unknown path is read directly through ReadFile.
        /// </summary>
        public byte[] LoadFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                calrivioLogUtil.GError("Load file failed(empty path).");
                return null;
            }

            AssetBundleObject asObj;
            if (m_AssetBundleList.TryGetValue(path, out asObj))
            {
                if (asObj.loaded)
                    return asObj.GetRawAsset() as byte[];

                return null;
            }

            return ReadFile(path);
        } 

        /// <summary>
        /// Search order: the original name in persistent data, then the app-review renamed name in
        /// persistent data when it differs, then the renamed name among packaged assets through
        /// ReadAssetFile.
        /// </summary>
        public static byte[] ReadFile(string url)
        {
            var asset = AppReviewCheck.RenameAsset(url);
            var p = UnityPath.FromPersistentDataPath(url);
            if (File.Exists(p)) return File.ReadAllBytes(p);

            if (asset != url)
            {
                p = UnityPath.FromPersistentDataPath(asset);
                if (File.Exists(p)) return File.ReadAllBytes(p);
            }

            return ReadAssetFile(asset);
        }

        /// <summary>
        /// 读取StreamingAssets目录下的文件
        /// </summary>
        public static byte[] ReadAssets(string path)
        {
            path = AppReviewCheck.RenameAsset(path);
            return ReadAssetFile(path);
        }

        #endregion

        /// <summary>
        /// Forces an unload through the first registry holding the path, checked as resources, then
        /// UOS resources, then binaries; bundle registries are not touched. The entry is removed
        /// only when CheckAndDeleteImmediate returns true.
        /// </summary>
        public void Unload(string assetPath)
        {
            AssetResourceObject arObj;
            m_AssetResourceList.TryGetValue(assetPath, out arObj);
            if (arObj != null)
            {
                arObj.PrepareForceUnload();
                if (arObj.CheckAndDeleteImmediate())
                {
                    m_AssetResourceList.Remove(assetPath);
                }
                return;
            }

            AssetUOSResourceObject uosResObj; 
            m_AssetUOSResourceList.TryGetValue(assetPath, out uosResObj);
            if (uosResObj != null) {
                uosResObj.PrepareForceUnload();
                if (uosResObj.CheckAndDeleteImmediate()) {
                            m_AssetUOSResourceList.Remove(assetPath);
                }
                return;
            }

            AssetBinaryObject abo;
            m_AssetBinaryList.TryGetValue(assetPath, out abo);
            if (abo != null) {
                abo.PrepareForceUnload();
                if (abo.CheckAndDeleteImmediate())
                {
                    m_AssetBinaryList.Remove(assetPath);
                }
            }
        }

        /// <summary>
        /// Returns the answer of the first registered object, searched in the same order as Unload,
        /// or false when no registry holds the path.
        /// </summary>
        public bool CancelLoad(string assetPath, object userData)
        {
            AssetResourceObject arObj;
            m_AssetResourceList.TryGetValue(assetPath, out arObj);
            if (arObj != null)
            {
                return arObj.CancelLoad(userData);
            }

            AssetUOSResourceObject uosResObj; 
            m_AssetUOSResourceList.TryGetValue(assetPath, out uosResObj);
            if (uosResObj != null) {
                return uosResObj.CancelLoad(userData);
            }

            AssetBinaryObject abo;
            m_AssetBinaryList.TryGetValue(assetPath, out abo);
            if (abo != null) {
                return abo.CancelLoad(userData);
            }
            return false;
        }

        /// <summary>
        /// Pending additions are first moved into the set, which drops duplicates. Each object is
        /// then checked with the immediate or the timed test and deleted when that test passes.
        /// Removal from the set waits until after the loop, because a HashSet cannot change while
        /// it is enumerated.
        /// </summary>
        public void UnloadUnusedAssets(bool immed, bool levelUnload)
        {
            if (m_WaittingDeleteList.Count == 0&& m_AddingDeleteList.Count == 0) return;

            m_LevelUnloading = levelUnload;
            float now = Time.realtimeSinceStartup;

            var deleteList = new List<RefCountUnityObject>();

            m_AddingDeleteList.ForEach((item) => { m_WaittingDeleteList.Add(item); });
            m_AddingDeleteList.Clear();

            foreach (RefCountUnityObject obj in m_WaittingDeleteList)
            {
                // A referenced object is still checked below in the same pass; it lands in
                // deleteList either way, so it leaves the waiting set.
                if (obj.refCount > 0)
                {
                    deleteList.Add(obj);
                }

                if (immed)
                {
                    //强行回收没有引用的obj
                    if (obj.CheckAndDeleteImmediate())
                    {
                        DeleteObject(obj);
                        //素材库的obj表示已经打算将其从缓存里剔除
                        deleteList.Add(obj);
                    }
                }
                else
                {
                    // now is read once at the start of the pass, so every object in the pass is
                    // judged against the same time.
                    if (obj.CheckAndDelete(now, immed))
                    {
                        DeleteObject(obj);
                        //正常回收保持驻留的从列表中移除
                        deleteList.Add(obj);
                    }
                }
            }

            deleteList.ForEach((item) => 
            { 
                m_WaittingDeleteList.Remove(item); 
            });
            m_LevelUnloading = false;
        }

        /// <summary>
        /// Returns "" when the map has not loaded, but null for a path the map lacks, because
        /// TryGetValue sets its out value to null on a miss.
        /// </summary>
        public string AssetPathToBundlePath(string assetPath)
        {
            if (m_Asset2BundleMap == null)
            {
                return "";
            }

            string bundleName = "";
            m_Asset2BundleMap.TryGetValue(assetPath,out bundleName);

            return bundleName;
        }

        /// <summary>
        /// Acquires the first registered object (resource, UOS resource, then binary) and returns
        /// what Acquire returns; 0 means no registry holds the path.
        /// </summary>
        public int AddReferenceCount(string assetPath) {
            AssetResourceObject arObj;
            m_AssetResourceList.TryGetValue(assetPath, out arObj);
            if (arObj != null) {
                return arObj.Acquire();
            }

            AssetUOSResourceObject uosObj;
            m_AssetUOSResourceList.TryGetValue(assetPath, out uosObj);
            if (uosObj != null) {
                return uosObj.Acquire();
            }

           AssetBinaryObject abo = null;
           m_AssetBinaryList.TryGetValue(assetPath, out abo);
            if (abo != null) {
                return abo.Acquire();
            }
            return 0;
        }

        /// <summary>
        /// Counterpart of AddReferenceCount, searched in the same order; releaseWaitTime is passed
        /// on to Release, and unknown paths are ignored.
        /// </summary>
        public void DecReferenceCount(string assetPath, int releaseWaitTime = 0) {
            AssetResourceObject arObj;
            m_AssetResourceList.TryGetValue(assetPath, out arObj);
            if (arObj != null) {
                arObj.Release(releaseWaitTime);
                return;
            }

            AssetUOSResourceObject uosObj;
            m_AssetUOSResourceList.TryGetValue(assetPath, out uosObj);
            if (uosObj != null) {
                uosObj.Release(releaseWaitTime);
                return;
            }

           AssetBinaryObject abo = null;
           m_AssetBinaryList.TryGetValue(assetPath, out abo);
            if (abo != null) {
                abo.Release(releaseWaitTime);
                return;
            }
        }

        /// <summary>
        /// Set by Initalize; SnapshotReference appends to this file.
        /// </summary>
        string m_ReferenceSnapshotFilepath;
        /// <summary>
        /// 记录引用计数
        /// </summary>
        /// <param name="dateTime">日期</param>
        /// <param name="memoryLog">内存日志</param>
        public void SnapshotReference(DateTime dateTime, string memoryLog) {
            // Only loaded resource objects with references are written, and an object with at most
            // 5 references is skipped when its count changed within the last 300 seconds. Example:
            // 3 references changed 120 s ago are skipped, 3 references changed 400 s ago are
            // written, and 8 references are always written. Rows are sorted from most references
            // down, and nothing is written when no object qualifies.
            if (m_AssetResourceList.Count == 0) {
                return;
            }

            List<AssetResourceObject> refCountObjList = new List<AssetResourceObject>();
            float updateTime = Time.realtimeSinceStartup;
            foreach (var kv in m_AssetResourceList) {
                var obj = kv.Value;
                if (!obj.loaded) continue;
                if (obj.refCount <= 0) continue;
                if (obj.refCount <= 5 && (updateTime - obj.RefCountUpdateTime) <= 300f) continue;
                refCountObjList.Add(obj);
            }
            if (refCountObjList.Count == 0) {
                return;
            }

            refCountObjList.Sort((x, y) => { return -x.refCount.CompareTo(y.refCount); });
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("///////////////////////////////////////////////////");
            sb.AppendLine(string.Format("datetime: {0:00}.{1:00}_{2:00}:{3:00}", dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute));
            if (!string.IsNullOrEmpty(memoryLog)) {
                sb.AppendLine(memoryLog);
            }
            foreach (var obj in refCountObjList) {
                sb.Append(obj.Url).Append("\tReferenceCount=").Append(obj.refCount).Append("\tSinceLastRef=").Append(updateTime - obj.RefCountUpdateTime).Append(Environment.NewLine);
            }
            sb.AppendLine("///////////////////////////////////////////////////");
            File.AppendAllText(m_ReferenceSnapshotFilepath, sb.ToString(), Encoding.UTF8); ;
        }

        /// <summary>
        /// Each path gets the wait time on the first registry holding it (resource, UOS resource,
        /// binary). Unregistered paths are remembered in m_CachedReleaseWaitTime and applied once
        /// their object is created, whether by LoadAsync, LoadBinaryAsync or a bundle load.
        /// </summary>
        public void SetReleaseWaitTime(string[] paths, int releaseWaitTime)
        {
            for (int i = 0, imax = paths.Length; i < imax; i++)
            {
                string path = paths[i];

                AssetResourceObject arObj = null;
                m_AssetResourceList.TryGetValue(path, out arObj);
                if (arObj != null)
                {
                    arObj.releaseWaitTime = releaseWaitTime;
                } else {
                    AssetUOSResourceObject uosObj;
                    m_AssetUOSResourceList.TryGetValue(path, out uosObj);
                    if (uosObj != null) {
                        uosObj.releaseWaitTime = releaseWaitTime;
                } else {
                   AssetBinaryObject abo = null;
                   m_AssetBinaryList.TryGetValue(path, out abo);
                        if (abo != null) {
                            abo.releaseWaitTime = releaseWaitTime;
                    } else {
                        m_CachedReleaseWaitTime[path] = releaseWaitTime;
                    }
                }
            }
        }
        }

        /// <summary>
        /// Paths ending in ".uos" are checked only against the UOS bundle registry. Other paths are
        /// searched in bundles, resources, UOS resources and binaries in that order; the first
        /// registry holding the path decides, and an unknown path counts as not loaded.
        /// </summary>
        public bool IsAssetLoaded(string path)
        {
            if (path.EndsWith(".uos"))
            {
                AssetUOSBundleObject uosBundle;
                this.m_AssetUOSBundleList.TryGetValue(path, out uosBundle);
                return uosBundle != null && uosBundle.loaded;
            }

            AssetBundleObject bundle = null;
            this.m_AssetBundleList.TryGetValue(path, out bundle);
            if (bundle != null)
                return bundle.loaded;

            AssetResourceObject targetResObject = null;
            this.m_AssetResourceList.TryGetValue(path, out targetResObject);
            if (targetResObject != null)
                return targetResObject.loaded;

            AssetUOSResourceObject uosResObject;
            m_AssetUOSResourceList.TryGetValue(path, out uosResObject);
            if (uosResObject != null) {
                return uosResObject.loaded;
            }

            AssetBinaryObject assetBundleBObject = null;
            this.m_AssetBinaryList.TryGetValue(path, out assetBundleBObject);

            return assetBundleBObject != null && assetBundleBObject.loaded;
        }

        /// <summary>
        /// Same search order as IsAssetLoaded; an unknown path reports 0.
        /// </summary>
        public float GetAssetLoadProgress(string path)
        {
            if (path.EndsWith(".uos"))
            {
                AssetUOSBundleObject uosBundle;
                this.m_AssetUOSBundleList.TryGetValue(path, out uosBundle);
                if (uosBundle != null)
                    return uosBundle.loadProgress;;

                return 0f;
            }

            AssetBundleObject bundle = null;
            this.m_AssetBundleList.TryGetValue(path, out bundle);
            if (bundle != null)
                return bundle.loadProgress;

            AssetResourceObject targetResObject = null;
            this.m_AssetResourceList.TryGetValue(path, out targetResObject);
            if (targetResObject != null)
                return targetResObject.loadProgress;;

            AssetUOSResourceObject uosResObject;
            m_AssetUOSResourceList.TryGetValue(path, out uosResObject);
            if (uosResObject != null) {
                return uosResObject.loadProgress;;
            }

            AssetBinaryObject assetBundleBObject = null;
            this.m_AssetBinaryList.TryGetValue(path, out assetBundleBObject);
            if (assetBundleBObject != null)
                return assetBundleBObject.loadProgress;

            return 0f;
        }

        /// <summary>
        /// Runs one deletion pass per call, deleting immediately when
        /// GResources.unloadNotDelayCache is set, and never as a level unload.
        /// </summary>
        public void Tick()
        {
            UnloadUnusedAssets(GResources.unloadNotDelayCache, false);
        }

        /// <summary>
        /// Runs at most once per 20 seconds unless forced. The time is stored before the empty
        /// check, so a call that finds the set empty still restarts the interval.
        /// </summary>
        public void CheckNeverUsedAssets(bool forced = false, bool levelUnload = false)
        {
            {
                float now = Time.realtimeSinceStartup;
                if (!forced && now - m_LastNeverUsedCheckTime < 20.0f)
                {
                    return;
                }
                m_LastNeverUsedCheckTime = now;

                if (m_NeverUsedList.Count == 0)
                {
                    return;
                }

                //levelUnload：在level unload之前判断，在unload newlevel加载逻辑之前判断，只要是引用计数为0的永驻
                m_NeverUsedList.RemoveWhere((aro) =>
                {
                    // Entries leave the set once they are referenced, not loaded, or released
                    // before. The rest are released and dropped on a level unload when
                    // releaseWaitTime is -2, or when more than 180 s have passed since loading:
                    // loaded at 100 and checked at 290 gives 190 > 180, so the entry is released.
                    if (aro.refCount > 0 || !aro.loaded)
                    {
                        return true;
                    }

                    if (aro.lastReleaseTime > 0f)
                    {
                        return true;
                    }

                    if(levelUnload && aro.releaseWaitTime == -2)
                    {
                        aro.Release();
                        return true;
                    }
                    //大于3分钟没用使用的资源释放
                    if (now - aro.loadedTime > 180f)
                    {
                        aro.Release();
                        calrivioLogUtil.UnityDLogFormat("[DevelopOnly] Asset Resource [{0}] never used than 180s", aro.Url);
                        return true;
                    }

                    return false;
                });
            }
        }

        /// <summary>
        /// Applies and removes any wait time that SetReleaseWaitTime stored under the object's Url,
        /// so a setting made before the object existed still reaches it.
        /// </summary>
        void checkCachedReleaseWaitTime(RefCountUnityObject o)
        {
            int releaseWaitTimeFromCache = 0;
            if (m_CachedReleaseWaitTime.TryGetValue(o.Url, out releaseWaitTimeFromCache))
            {
                m_CachedReleaseWaitTime.Remove(o.Url);
                o.releaseWaitTime = releaseWaitTimeFromCache;
            }
        }

        /// <summary>
        /// 异步加载AssetBundle
        /// </summary>
        /// <param name="bundleName"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public AssetBundleObject AsyncLoadAssetBundle(string bundleName, int priority, bool isSync = false)
        {
            // Creates and registers the bundle on its first request. While the partial client
            // download is unfinished, a Url not yet tracked goes to singleFileDownload: false
            // marks it downloaded, and true flags the bundle as downloading and queues it with
            // AssetWorkerQuene. Until the bundle loads, each request calls LoadAsync(null, null)
            // on it.
            AssetBundleObject bundle = null;
            m_AssetBundleList.TryGetValue(bundleName, out bundle);
            if (bundle == null)
            {
                bundle = new AssetBundleObject(bundleName, isSync);
                bundle.priority = priority;
                checkCachedReleaseWaitTime(bundle);

                m_AssetBundleList[bundleName] = bundle;

                if (!isTinyClientDownloadFinished && !m_HasDownloadedList.ContainsKey(bundle.Url))
                {
                    if (!ClientHelper.singleFileDownload(bundle.Url))
                    {
                        bundle.isDownloading = false;
                        AddDownloadedFile(bundle.Url);
                    }
                    else
                    {                       
                        bundle.isDownloading = true;
                        AssetWorkerQuene.Me.WaitDownload(bundle);
                    }
                }
            }

            if (null != bundle)
            {
                if (!bundle.loaded)
                {
                    //有更高的优先级优化依赖的优先级
                    if (bundle.priority > priority)
                    {
                        // 调整依赖
                        string[] paths = GetAssetBundleAllDependencies(bundle.Url);

                        // Example: a bundle waiting at 5 and requested at 2 sets each unloaded
                        // dependency above 2 down to 2, then itself. A newly created bundle
                        // already holds the requested priority, so this block is skipped for it.
                        for (int i = 0; i < paths.Length; ++i)
                        {
                            //不用更新主体，因为主体自己更新自己。
                            SetAssetBundlePriority(paths[i], priority);
                        }

                        bundle.priority = priority;
                    }
                    bundle.LoadAsync(null, null);
                }
            }            

            return bundle;
        }

        /// <summary>
        /// Only lowers the priority, and only for a registered bundle that has not loaded; unknown
        /// paths and loaded bundles are left alone.
        /// </summary>
        public void SetAssetBundlePriority(string path, int priority)
        {
            AssetBundleObject newObj = null;
            m_AssetBundleList.TryGetValue(path, out newObj);
            if (newObj != null)
            {
                if (!newObj.loaded && newObj.priority > priority)
                {
                    newObj.priority = priority;
                }
            }
        }

        /// <summary>
        /// Same creation and download flow as AsyncLoadAssetBundle, for UOS bundles, but the
        /// priority is not passed on to dependencies.
        /// </summary>
        public AssetUOSBundleObject AsyncLoadAssetUOSBundle(string bundleName, int priority) {
            AssetUOSBundleObject bundle = null;
            m_AssetUOSBundleList.TryGetValue(bundleName, out bundle);
            if (bundle == null) {
                bundle = new AssetUOSBundleObject(bundleName);
                bundle.priority = priority;
                checkCachedReleaseWaitTime(bundle);

                m_AssetUOSBundleList[bundleName] = bundle;

                if (!isTinyClientDownloadFinished && !m_HasDownloadedList.ContainsKey(bundle.Url)) {
                    if (!ClientHelper.singleFileDownload(bundle.Url)) {
                        bundle.isDownloading = false;
                        AddDownloadedFile(bundle.Url);
                    } else {                       
                        bundle.isDownloading = true;
                        AssetWorkerQuene.Me.WaitDownload(bundle);
                    }
            }
            }

            if (null != bundle) {
                if (!bundle.loaded) {
                    bundle.LoadAsync(null, null);
                }
        }

            return bundle;
        }

        /// <summary>
        /// Goes to the pending list, which UnloadUnusedAssets merges into the waiting set at the
        /// start of its next pass.
        /// </summary>
        public void AddToWaittingDeleteList(RefCountUnityObject o)
        {
            m_AddingDeleteList.Add(o);
        }

        /// <summary>
        /// Members of this set are checked by CheckNeverUsedAssets, which releases entries left
        /// unused for too long; DeleteObject also drops resource objects from it.
        /// </summary>
        public void AddToNeverUsedList(RefCountUnityObject o)
        {
            m_NeverUsedList.Add(o);
        }

        public void RemoveFromNeverUsedList(RefCountUnityObject o)
        {
            m_NeverUsedList.Remove(o);
        }

        /// <summary>
        /// Removes the object from the pending list and from the registry that matches its type. A
        /// registry entry is removed only if it is this same instance, so a newer object registered
        /// under the same Url survives. A ".uos" Url is tried first as a UOS bundle; other objects
        /// go through the casts in turn.
        /// </summary>
        public void DeleteObject(RefCountUnityObject o)
        {
            if (o == null)
                return;

            m_AddingDeleteList.Remove(o);
            if (o.Url.EndsWith(".uos"))
            {
                var bundle = o as AssetUOSBundleObject;
                if (bundle != null)
                {
                    AssetUOSBundleObject tempBundle = null;
                    if (m_AssetUOSBundleList.TryGetValue(bundle.Url, out tempBundle))
                    {
                        if (bundle == tempBundle)
                        {
                            m_AssetUOSBundleList.Remove(bundle.Url);
                        }
                    }
                    return;
                }
            }

            AssetResourceObject resObj = o as AssetResourceObject;
            if (resObj != null)
            {
                m_NeverUsedList.Remove(resObj);
                AssetResourceObject tempRes = null;
                if (m_AssetResourceList.TryGetValue(resObj.Url, out tempRes))
                {
                    if (resObj == tempRes)
                    {
                        m_AssetResourceList.Remove(resObj.Url);
                    }
                }
                return;
            }

            AssetUOSResourceObject uosResObj = o as AssetUOSResourceObject;
            if (uosResObj != null)
            {
                m_NeverUsedList.Remove(uosResObj);
                AssetUOSResourceObject tempRes = null;
                if (m_AssetUOSResourceList.TryGetValue(uosResObj.Url, out tempRes))
                {
                    if (uosResObj == tempRes)
                    {
                        m_AssetUOSResourceList.Remove(uosResObj.Url);
                    }
                }
                return;
            }


            AssetBundleObject bundleObj  = o as AssetBundleObject;
            if (bundleObj != null)
            {
                AssetBundleObject tempBundle = null;
                if (m_AssetBundleList.TryGetValue(bundleObj.Url, out tempBundle))
                {
                    if (bundleObj == tempBundle)
                    {
                        m_AssetBundleList.Remove(bundleObj.Url);
                    }
                }
                return;
            }

            AssetBinaryObject assetBinObj = o as AssetBinaryObject;
            if (assetBinObj != null)
            {
               AssetBinaryObject tempBinObj = null;
                if (m_AssetBinaryList.TryGetValue(assetBinObj.Url, out tempBinObj))
                {
                    if (assetBinObj == tempBinObj)
                    {
                        m_AssetBinaryList.Remove(assetBinObj.Url);
                    }
                }
            }
        }

        #region Initalize

        /// <summary>
        /// Does nothing once the manifest is loaded. The manifest bundle is opened from the path
        /// Bundle_Path picks, the manifest asset is read, and the bundle is unloaded with false so
        /// the loaded manifest object stays usable; failures are logged and leave the field null.
        /// </summary>
        void LoadAssetBundleManifest()
        {
            if (null != m_AssetBundleManifest)
            {
                return;
            }

            string assetbundlesManifestPath = Bundle_Path(AssetBundlesManifest);
            calrivioLogUtil.GLog("AssetBundlesManifest LoadPath := " + assetbundlesManifestPath);

            AssetBundle bundle = AssetBundle.LoadFromFile(assetbundlesManifestPath);
            if (null != bundle)
            {
                m_AssetBundleManifest = bundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                bundle.Unload(false);
                bundle = null;

                if (null != m_AssetBundleManifest)
                {
                    calrivioLogUtil.GLog("AssetBundlesManifest LoadFromFile SUCCEED!");
                }
                else
                {
                    calrivioLogUtil.GError("AssetBundlesManifest LoadAsset FAILED! m_AssetBundleManifest is null");
                }
            }
            else
            {
                calrivioLogUtil.GError("AssetBundlesManifest LoadFromFile FAILED!");
            }
        }

        #endregion

        #region 处理Asset2BundleMap

                        

        /// <summary>
        /// Asset2BundleMap加载完的回调
        /// </summary>
        /// <param name="buffer"></param>
        void OnAsset2BundleMapLoaded(string path, byte[] buffer, object ud)
        {
            if (null == buffer)
            {
                calrivioLogUtil.GError("OnAsset2BundleMapLoaded null == buffer");
                return;
            }

            // The buffer is decrypted by calrivioDesHelper with LuaHelper's DES key and IV before
            // it is decoded as UTF-8 JSON.
            byte[] des = calrivioDesHelper.Decrypt(buffer, 0, buffer.Length, LuaHelper.LuaDesKey, LuaHelper.LuaDesIV);

            // The map is replaced before parsing, so JSON that is not an object leaves it empty:
            // LoadAsync keeps answering with EmptyAsset, while IsInitalizeFinish still sees a
            // non-null map.
            m_Asset2BundleMap = new Dictionary<string, string>();

            // These three calls act only if a registry holds an entry under this path: the count
            // is raised and dropped around the decode, and Unload then tries an immediate delete.
            AddReferenceCount(path);
            string str = Encoding.UTF8.GetString(des);
            DecReferenceCount(path);
            Unload(path);

            JsonData json = JsonMapper.ToObject(str);

            if (json.GetJsonType() != JsonType.Object)
            {
                calrivioLogUtil.GError("OnAsset2BundleMapLoaded json.GetJsonType() != JsonType.Object");
                return;
            }

            // The JSON maps each bundle name to an array of asset paths and is inverted here:
            // {"ui": ["a.prefab", "b.prefab"]} gives a.prefab → ui and b.prefab → ui. A path
            // listed under two bundles keeps the bundle read last.
            IDictionaryEnumerator enumerate = (json as IDictionary).GetEnumerator();
            while (enumerate.MoveNext())
            {
                string bundleName = enumerate.Key as string;
                JsonData v = enumerate.Value as JsonData;

                foreach (JsonData v1 in v)
                {
                    string assetPath = (string)v1;
                    m_Asset2BundleMap[assetPath] = bundleName;
                }
            }

            CheckInitalizeFinish();
        }

        #endregion Asset2BundleMap
        /// <summary>
        /// Returns 0 for a path with no recorded size.
        /// </summary>
        public int GetAssetSize(string path)
        {
            int assetSize = 0;
            m_AssetSizeList.TryGetValue(path, out assetSize);
            return assetSize;
        }

        void OnAssetSizeListLoaded(string path, byte[] buf, object ud)
        {
            if (buf == null)
            {
                return;
            }
            // Each record is a BinaryReader string (a length prefix, then UTF-8 bytes) followed by
            // a 4-byte int. Reading goes on while at least two bytes remain: with a 20-byte
            // buffer, reaching position 19 ends the loop.
            MemoryStream ms = new MemoryStream(buf, false);
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    //稳健考虑，最后一个最后一条记录忽略
                    while (ms.Position < ms.Length - 1)
                    {
                        string assetPath = br.ReadString();
                        int assetSize = br.ReadInt32();
                        m_AssetSizeList[assetPath] = assetSize;
                    }
                }
            }
        }

        #region IsInitalized

        /// <summary>
        /// Needs both the manifest and the asset map; the size list is not required.
        /// </summary>
        public bool IsInitalizeFinish()
        {
            if (null == m_AssetBundleManifest)
            {
                return false;
            }

            if (null == m_Asset2BundleMap)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raises the finish event only when both parts are present; it is called from the map
        /// callback, so the manifest must have loaded by then for the event to fire.
        /// </summary>
        void CheckInitalizeFinish()
        {
            if (!IsInitalizeFinish())
            {
                return;
            }

            GResources.onInitalizeFinish.Invoke();
        }

        public void AddDownloadedFile(string url)
        {
            // Both key and value are the Url; only whether the key is present is checked.
            m_HasDownloadedList[url] = url;
        }

        /// <summary>
        /// Resets the tracked urls only after the download has finished; while it is still running
        /// the list is kept.
        /// </summary>
        public void ClearDownloadedFile()
        {
            if (isTinyClientDownloadFinished)
            {
                m_HasDownloadedList = new StringDictionary();                
            }
        }

        #endregion

        #region Performance        

        /// <summary>
        /// 获取资源文件列表
        /// </summary>
        /// <param name="pattern">过滤字符串</param>
        /// <param name="mode">过滤模式</param>
        /// <returns></returns>
        public static List<string> GetFiles(string pattern, GetFilesMode mode)
        {
            // Filters the keys of the asset-to-bundle map. Null is returned for an empty pattern,
            // a missing map, an invalid regular expression, or a mode with no case here such as
            // EffectPrefab. Example with "ui/": StartWith keeps "ui/main.prefab" but not
            // "res/ui/x.prefab", and SubStr keeps both. Results follow dictionary enumeration
            // order.
            if (string.IsNullOrEmpty(pattern) || (TSingleton<AssetBundleManager>.Me.asset2BundleMap == null))
            {
                return null;
            }

            var keys = TSingleton<AssetBundleManager>.Me.asset2BundleMap.Keys;
            switch (mode)
            {
            case GetFilesMode.StartWith:
                {
                    List<string> lst = new List<string>();
                    foreach (string key in keys)
                    {
                        if (key.StartsWith(pattern))
                        {
                            lst.Add(key);
                        }
                    }
                    return lst;
                }
            case GetFilesMode.SubStr:
                {
                    List<string> lst = new List<string>();
                    foreach (string key in keys)
                    {
                        if (key.Contains(pattern))
                        {
                            lst.Add(key);
                        }
                    }
                    return lst;
                }
            case GetFilesMode.Regex:
                {
                    System.Text.RegularExpressions.Regex ma;
                    try
                    {
                        ma = new System.Text.RegularExpressions.Regex(pattern);
                    }
                    catch(Exception ex)   // maybe error input "(aa"
                    {
                        calrivioLogUtil.LogException("AssetBundleManager.GetFiles(" + pattern + ")", ex);
                        return null;
                    }
                    List<string> lst = new List<string>();
                    foreach (string key in keys)
                    {
                        if (ma.IsMatch(key))
                        {
                            lst.Add(key);
                        }
                    }
                    return lst;
                }
            default:
                return null;
            }
        }

        /// <summary>
        /// Writes a CSV of loaded objects to the log folder in three blocks, each sorted from most
        /// references down: resources and UOS resources together, then bundles, then UOS bundles.
        /// Binaries are not listed. The third column is true when releaseWaitTime is -1, and the
        /// file name is stamped from year to second.
        /// </summary>
        public static void DumpAssetRef()
        {
            if (TSingleton<AssetBundleManager>.Me.m_AssetResourceList == null ||
                TSingleton<AssetBundleManager>.Me.m_AssetResourceList.Count == 0)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("AssetPath,RefCount,PERSISTENT");
            List<KeyValuePair<string, RefCountUnityObject>> refCountObjList = new List<KeyValuePair<string, RefCountUnityObject>>();

            foreach (var kv in TSingleton<AssetBundleManager>.Me.m_AssetResourceList)
            {
                if (kv.Value.loaded)
                {
                    refCountObjList.Add(new KeyValuePair<string, RefCountUnityObject>(kv.Value.Url, kv.Value));
                }
            }
            foreach (var kv in TSingleton<AssetBundleManager>.Me.m_AssetUOSResourceList){
                if (kv.Value.loaded) {
                    refCountObjList.Add(new KeyValuePair<string, RefCountUnityObject>(kv.Value.Url, kv.Value));
                }
            }

            refCountObjList.Sort((l, r) => { return r.Value.refCount.CompareTo(l.Value.refCount); });
            for (int i = 0; i < refCountObjList.Count; i++)
            {
                sb.AppendLine(refCountObjList[i].Key + "," + refCountObjList[i].Value.refCount + "," + (refCountObjList[i].Value.releaseWaitTime == -1 ? "true" : "false"));
            }

            refCountObjList.Clear();
            foreach (var kv in TSingleton<AssetBundleManager>.Me.m_AssetBundleList)
            {
                if (kv.Value.loaded)
                {
                    refCountObjList.Add(new KeyValuePair<string, RefCountUnityObject>(kv.Value.Url, kv.Value));
                }
            }
            refCountObjList.Sort((l, r) => { return r.Value.refCount.CompareTo(l.Value.refCount); });
            for (int i = 0; i < refCountObjList.Count; i++)
            {
                sb.AppendLine(refCountObjList[i].Key + "," + refCountObjList[i].Value.refCount + "," + (refCountObjList[i].Value.releaseWaitTime == -1 ? "true" : "false"));
            }

            refCountObjList.Clear();
            foreach (var kv in TSingleton<AssetBundleManager>.Me.m_AssetUOSBundleList)
            {
                if (kv.Value.loaded)
                {
                    refCountObjList.Add(new KeyValuePair<string, RefCountUnityObject>(kv.Value.Url, kv.Value));
                }
            }
            refCountObjList.Sort((l, r) => { return r.Value.refCount.CompareTo(l.Value.refCount); });
            for (int i = 0; i < refCountObjList.Count; i++)
            {
                sb.AppendLine(refCountObjList[i].Key + "," + refCountObjList[i].Value.refCount + "," + (refCountObjList[i].Value.releaseWaitTime == -1 ? "true" : "false"));
            }

            DateTime dateTime = DateTime.Now;
            string filename = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_asset_ref_dump.csv", dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
            File.WriteAllText(calrivioLogUtil.LogFolder + filename, sb.ToString());
        }

        #endregion

        /// <summary>
        /// Match modes for GetFiles; EffectPrefab has no case there, so GetFiles returns null for
        /// it.
        /// </summary>
        public enum GetFilesMode
        {
            StartWith = 0,
            SubStr = 1,
            Regex = 2,
            EffectPrefab = 3,
        }
    }
}
