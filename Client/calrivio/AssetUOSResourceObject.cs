/*
 * Loads single assets out of asset bundles asynchronously and runs that work through a
 * frame-driven queue ordered by priority. An AssetUOSResourceObject asks AssetBundleManager for
 * its bundle and holds a reference to it. Once the bundle reports loaded, the object enqueues
 * itself on AssetWorkerQuene, which calls its Run each frame until Run returns true.
 * AssetWorkerQuene is a singleton MonoBehaviour: items move from a waiting list into a running
 * list capped by MaxCount. New items are held back while enqueuing is paused or an unload of
 * unused Unity assets is in progress, and scene loads restart items that were waiting on a
 * download.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using calrivio;

namespace calrivio
{
    //--------------------------AssetUOSResourceObject--------------------------
    public class AssetUOSResourceObject : AssetResourceBaseObject
    {
        /// <summary>
        /// Shared by every instance and created lazily by HoldUOSGameObject as an inactive parent
        /// for loaded GameObjects, kept alive across scene loads.
        /// </summary>
        static GameObject m_HoldUOSGameObjectRoot = null;
        /// <summary>
        /// The object built by the asset mapper in Run; it stays null when loading fails or times
        /// out, and the delete methods destroy it.
        /// </summary>
        private UnityEngine.Object m_Asset = null;
        /// <summary>
        /// Set only when Wanna put this object on the manager's never-used list, so OnAcquired
        /// knows it has to take it off again.
        /// </summary>
        private bool m_wanned = false;

        // 遇到了bundle还没有load完时，就加载资源的时候需要等待这个Bundle加载完毕

        private AssetUOSBundleObject m_bundleMe = null;
        /// <summary>
        /// Non-null from the Run that starts a mapper request until the Run that sees it done or
        /// timed out; while it is set, Run polls it instead of starting another request.
        /// </summary>
        private AssetUOSBundleRequest m_LoadingRequest = null;

        public UnityEngine.Object asset
        {
            get
            {
                return m_Asset;
            }
        }

        public string bundleUrl
        {
            get
            {
                return m_BundleUrl;
            }
        }

        /// <summary>
        /// While loading, the value mirrors only the bundle's progress, so the asset-mapping step
        /// after the bundle is ready does not move it until loaded jumps it to 1.
        /// </summary>
        public override float loadProgress
        {
            get
            {
                if (loaded)
                    return 1.0f;
                if (!loading)
                    return 0f;
                if (m_bundleMe == null)
                    return 0f;
                return m_bundleMe.loadProgress;
            }
        }

        private string m_BundleUrl = "";

        public AssetUOSResourceObject(string url, string bundle_url) : base(url)
        {
            m_BundleUrl = bundle_url;
        }

        /// <summary>
        /// Does nothing when releaseWaitTime is -1. Only a loaded object with no references is
        /// registered: lastReleaseTime is cleared to -1 and loadedTime is set to real time, so the
        /// manager's never-used check, called from AssetWorkerQuene.LateUpdate every 40 seconds,
        /// measures from this moment.
        /// </summary>
        public void Wanna()
        {
            if (releaseWaitTime == -1)
                return;
            if (loaded && refCount == 0)
            {
                lastReleaseTime = -1.0f;
                loadedTime = UnityEngine.Time.realtimeSinceStartup;
                AssetBundleManager.Me.AddToNeverUsedList(this);
                m_wanned = true;
            }
        }

        /// <summary>
        /// Taking a reference means the object is in use, so it leaves the never-used list if Wanna
        /// had put it there.
        /// </summary>
        protected override void OnAcquired()
        {
            base.OnAcquired();
            if (m_wanned)
            {
                AssetBundleManager.Me.RemoveFromNeverUsedList(this);
                m_wanned = false;
            }
        }


        /// <summary>
        /// Acts only when the base check agrees to delete. It then gives back the bundle reference
        /// taken in LoadAsync, destroys the built asset, resets base state and drops the never-used
        /// registration.
        /// </summary>
        public override bool CheckAndDelete(float now, bool immed = false)
        {
            if (!base.CheckAndDelete(now, immed))
                return false;

            if (m_bundleMe != null)
            {
                m_bundleMe.Release(0);
                m_bundleMe = null;
            }
            if (null != m_Asset)
            {
                GameObject.Destroy(m_Asset);
            }

            m_Asset = null;

            base.Reset();

            AssetBundleManager.Me.RemoveFromNeverUsedList(this);

            return true;
        }

        /// <summary>
        /// Same teardown as CheckAndDelete, but it also tries to delete the bundle right away,
        /// handing it to the manager's DeleteObject when the bundle's own immediate check succeeds.
        /// </summary>
        public override bool CheckAndDeleteImmediate()
        {
            if (!base.CheckAndDeleteImmediate())
                return false;

            if (m_bundleMe != null)
            {
                m_bundleMe.Release(0);
                if (m_bundleMe.CheckAndDeleteImmediate())
                    AssetBundleManager.Me.DeleteObject(m_bundleMe);
                m_bundleMe = null;
            }
            if (null != m_Asset)
            {
                GameObject.Destroy(m_Asset);
            }

            m_Asset = null;

            base.Reset();

            AssetBundleManager.Me.RemoveFromNeverUsedList(this);

            return true;
        }

        /// <summary>
        /// A null type is logged and yields null, as does an asset that never loaded; otherwise the
        /// conversion is left to ResourceHelper.
        /// </summary>
        public override UnityEngine.Object GetUnityAssetByType(Type type)
        {
            if (type == null)
            {
                Debug.LogErrorFormat("AssetUOSResourceObject.GetAssetByType got null type , @ url : {0}", Url);
                return null;
            }
            if (null == asset)
                return null;
            return ResourceHelper.GetAssetByType(type, asset);
        }

        /// <summary>
        /// When already loaded, immReturn false runs the callback at once and logs any exception,
        /// while immReturn true defers it to LongRunningExecutor. When not loaded, every caller's
        /// callback is queued, but only the first caller starts the bundle load.
        /// </summary>
        public override void LoadAsync(Action callback, object userData, bool immReturn = false)
        {
            if (loaded)
            {
                if (null != callback)
                {
                    if (!immReturn)
                    {
                        try
                        {
                            callback();
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                    else
                    {
                        // Keeps refCount above zero until the deferred callback has run, so the
                        // object cannot be deleted in between; the matching Release(0) follows the
                        // callback.
                        Acquire();

                        LongRunningExecutor.Me.AddExec(
                            (obj) =>
                            {
                                callback();
                                Release(0);
                            }, null
                        );
                    }
                }
                return;
            }

            // Registered before the loading check, so a caller that joins a load already in
            // progress is still called back when it finishes.
            AddAsyncLoadCallBack(callback, userData);

            if (loading)
                return;

            loading = true;

            m_bundleMe = AssetBundleManager.Me.AsyncLoadAssetUOSBundle(bundleUrl, priority);

            // Without a bundle the object is marked loaded with a null asset, so waiting callers
            // are still answered instead of hanging.
            if (m_bundleMe == null)
            {
                Debug.LogError("uos bundleMe is nil : " + Url + " : " + bundleUrl);
                SetLoaded();
                InvokeAsyncLoadCallBack();
                return;
            }

            // This bundle reference is held until the delete, cancel, failure or timeout paths
            // release it.
            m_bundleMe.Acquire();

            m_bundleMe.LoadAsync( () => {
                    CheckDependenciesAndEnqueueThis();
                }, Url
            );
        }

        /// <summary>
        /// Runs as the bundle's load callback. It ignores the call if this object is already loaded
        /// or the bundle is not. If the bundle does not hold Url, the object finishes with a null
        /// asset and drops the bundle; otherwise it joins the worker queue, which then drives Run.
        /// </summary>
        void CheckDependenciesAndEnqueueThis()
        {
            if (loaded)
                return;
            if (!m_bundleMe.loaded)
                return;

            if (m_bundleMe.ContainsAsset(Url) == false)
            {
                SetLoaded();
                InvokeAsyncLoadCallBack();
                m_bundleMe.Release();
                m_bundleMe = null;
                return;
            }

            AssetWorkerQuene.Me.Enqueue(this);
        }


        /// <summary>
        /// Only GameObject assets are moved. Parenting under an inactive root makes the built
        /// object inactive in the hierarchy, so it stays dormant, and DontDestroyOnLoad on the root
        /// keeps it through scene changes.
        /// </summary>
        void HoldUOSGameObject()
        {
            GameObject go = asset as GameObject;
            if (null == go)
            {
                return;
            }

            if (null == m_HoldUOSGameObjectRoot)
            {
                m_HoldUOSGameObjectRoot = new GameObject("HoldUOSGameObjectRoot");
                m_HoldUOSGameObjectRoot.SetActive(false);
                GameObject.DontDestroyOnLoad(m_HoldUOSGameObjectRoot);
            }

            go.transform.SetParent(m_HoldUOSGameObjectRoot.transform, false);
        }

        /// <summary>
        /// Called by AssetWorkerQuene; false keeps the item in the running list, true removes it.
        /// The first call starts a mapper request and its timer, later calls tick the timer and
        /// poll isDone. A missing bundle, a timeout or a finished request all end with SetLoaded
        /// and the callbacks, with m_Asset left null on failure.
        /// </summary>
        public override bool Run()
        {
            if (m_bundleMe == null)
            {
                SetLoaded();
                InvokeAsyncLoadCallBack();
                return true;
            }

            if (m_LoadingRequest == null)
            {
                calrivioLogUtil.GDebug("Load {0} from UOSBundle.", Url);

                m_LoadingRequest = m_bundleMe.LoadAssetMapperAsync(Url);

                if (m_LoadingRequest == null)
                {
                    // Cleanup happens only while the object is still loading and not loaded;
                    // either way true is returned so the queue drops the item.
                    if (loading && !loaded) // rarely happen.
                    {
                        calrivioLogUtil.GError("Load {0} failed.", Url);
                        m_Asset = null;
                        m_bundleMe.Release(0);
                        m_bundleMe = null;
                        SetLoaded();
                        InvokeAsyncLoadCallBack();
                    }
                    return true;
                }

                // The timer starts once per request, so the timeout measures only mapper loading
                // time, not time spent waiting in the queue.
                StartLoadingCostAccumTime();
            }

            TickLoadingCostAccumTime();

            if (!m_LoadingRequest.isDone)
            {
                // On timeout the request is abandoned, the bundle is released and the object
                // completes with a null asset before the error is printed.
                if (CheckLoadingCostAccumOutTime())
                {
                    m_Asset = null;
                    m_LoadingRequest = null;
                    if (m_bundleMe != null)
                    {
                        m_bundleMe.Release(0);
                        m_bundleMe = null;
                    }

                    SetLoaded();
                    InvokeAsyncLoadCallBack();

                    PrintLoadingCostTimeOutErrorMsg(Url);

                    return true;
                }
                return false;
            }

            // A null mapper or a failed build leaves m_Asset null, but the object still completes
            // so callers are not left waiting.
            calrivio.UnityObjectSystem.IUnityAssetMapper mapper = m_LoadingRequest.assetMapper;
            if (mapper != null)
            {
                m_Asset = mapper.MapAndBuildObject();
                if (null == m_Asset)
                {
                    Debug.LogError("uos got m_Asset is nil : " + Url);
                }
            }

            m_LoadingRequest = null;

            // Parented before SetLoaded, so callbacks already see the asset under the holding
            // root.
            HoldUOSGameObject();

            SetLoaded();
            InvokeAsyncLoadCallBack();
            return true;
        }

        /// <summary>
        /// The base call removes this caller's request. If other callbacks remain, or the load
        /// already finished, nothing else changes. Otherwise the object leaves the worker queue,
        /// cancels Url in the bundle and gives the bundle back.
        /// </summary>
        public override bool CancelLoad(object userData)
        {
            if (!base.CancelLoad(userData))
                return false;
            if (m_AsyncLoadCallBackList.Count != 0)
                return true;  // there are other user still waiting for this object

            if (loaded)
                return true;

            SelfDequeue();
            if (m_bundleMe != null)
            {
                m_bundleMe.CancelLoad(Url);
                m_bundleMe.Release();
                m_bundleMe = null;
            }

            return true;
        }
    }

    /// <summary>
    /// Orders by ascending priority value; after SortWaitting the smallest value sits at index 0,
    /// which CheckRun takes first.
    /// </summary>
    internal class AssetWorkItemPriorityComparer : IComparer<IAssetWorkerItem>
    {
        public int Compare(IAssetWorkerItem x, IAssetWorkerItem y)
        {
            return x.priority.CompareTo(y.priority);
        }
    }

    public class AssetWorkerQuene : MonoBehaviour, IAssetWorkerQuene
    {
        /// <summary>
        /// Kept ordered by priority on insert; CheckRun always starts from index 0.
        /// </summary>
        private List<IAssetWorkerItem> m_WaittingList = new List<IAssetWorkerItem>();
        private List<IAssetWorkerItem> m_RunningList = new List<IAssetWorkerItem>();
        /// <summary>
        /// Finished items collected during a Run pass and removed afterwards, because removing
        /// inside the indexed loop would shift the list and skip the next item.
        /// </summary>
        private List<IAssetWorkerItem> m_RemovingList = new List<IAssetWorkerItem>();
        /// <summary>
        /// Items whose files are still downloading; CheckDownloadWait polls them, and OnSceneLoaded
        /// restarts them once the extended download is finished.
        /// </summary>
        private List<IAssetWorkerItem> m_DownloadWaitList = new List<IAssetWorkerItem>();

        public List<IAssetWorkerItem> WaittingList { get { return m_WaittingList; } }
        public List<IAssetWorkerItem> RunningList { get { return m_RunningList; } }

        private int m_MaxQueueCount = 5;
        /// <summary>
        /// The setter clamps to 2..20, so 30 becomes 20 and 1 becomes 2; the field's default of 5
        /// is already inside that range.
        /// </summary>
        public int MaxCount
        {
            get
            {
                return m_MaxQueueCount;
            }
            set
            {
                m_MaxQueueCount = value;
                m_MaxQueueCount = Mathf.Clamp(m_MaxQueueCount, 2, 20);
                Debug.Log("Asset Worker Queue Length = " + m_MaxQueueCount);
            }
        }

        private static AssetWorkerQuene _Me;
        private float m_AssetBundleManagerTickCount = 0;
        private float m_AssetBundleManagerTick1Count = 0;
        private float m_UnityUnloadUnusedAssetCount = 0;
        private float m_SnapshotTickCount = 0f;
        private float m_DownloadWaitCheckTickCount = 0;

        private bool m_UnloadUnusedAssetCalling = false;
        public bool isUnloadUnusedAssetCalling
        {
            get { return m_UnloadUnusedAssetCalling; }
        }

        private bool m_PauseEnqueueRunningList = false;
        private Action m_OnRunningListEmpty = null;

        /// <summary>
        /// Creating the GameObject with this component runs Awake at once, which assigns _Me, so
        /// the getter returns the new instance.
        /// </summary>
        public static AssetWorkerQuene Me
        {
            get
            {
                if (null == _Me)
                    new GameObject("_AssetWorkerQuene", typeof(AssetWorkerQuene));
                return _Me;
            }
        }

        void Awake()
        {
            _Me = this;
            GameObject.DontDestroyOnLoad(this.gameObject);
            this.gameObject.hideFlags |= (HideFlags.DontSave);
        }

        void Start()
        {
            Debug.Log("Asset Worker Queue Length = " + MaxCount);

            // Removing the handler before adding it leaves exactly one subscription for this
            // handler.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
        }

        /// <summary>
        /// Null items and items already waiting or running are ignored. A new item is inserted by
        /// priority, and CheckRun may call its Run within this same call.
        /// </summary>
        public void Enqueue(IAssetWorkerItem item)
        {
            if (item == null)
                return;

            bool bContains = m_RunningList.Contains(item) || m_WaittingList.Contains(item);
            if (!bContains)
            {
                CoreUtility.PriorityListInsert(m_WaittingList, item, (IAssetWorkerItem l, IAssetWorkerItem r) =>
                {
                    return l.priority.CompareTo(r.priority);
                });

                CheckRun();
            }
        }

        /// <summary>
        /// Re-inserts a waiting item at the place its new priority gives; running items and items
        /// not waiting are left alone.
        /// </summary>
        public void PriorityChanged(IAssetWorkerItem item)
        {
            if (item == null || m_RunningList.Contains(item) || !m_WaittingList.Contains(item))
                return;

            m_WaittingList.Remove(item);
            CoreUtility.PriorityListInsert(m_WaittingList, item, (IAssetWorkerItem l, IAssetWorkerItem r) =>
            {
                return l.priority.CompareTo(r.priority);
            });
        }

        public bool IsWaitting(IAssetWorkerItem item)
        {
            return m_WaittingList.Contains(item);
        }

        public void SortWaitting()
        {
            m_WaittingList.Sort(new AssetWorkItemPriorityComparer());
        }

        /// <summary>
        /// Removes the item from both lists, so it is neither started nor polled again.
        /// </summary>
        public void Dequeue(IAssetWorkerItem item)
        {
            if (item == null)
                return;
            m_WaittingList.Remove(item);
            m_RunningList.Remove(item);
        }

        /// <summary>
        /// Each item is added once; CheckDownloadWait takes it off again.
        /// </summary>
        public void WaitDownload(IAssetWorkerItem item)
        {
            if (item == null)
                return;

            if (m_DownloadWaitList.Contains(item))
                return;

            m_DownloadWaitList.Add(item);
        }

        /// <summary>
        /// Starts items from the front of the waiting list while no unload is running, enqueuing is
        /// not paused and the running list is below MaxCount. Each item's Run is called once here,
        /// and an item that finishes at once never takes a slot. Example: MaxCount 5, 3 running, 4
        /// waiting; if the first finishes at once, the next two fill slots 4 and 5 and one item
        /// keeps waiting.
        /// </summary>
        private void CheckRun()
        {
            if (m_UnloadUnusedAssetCalling)
                return;
            while (m_WaittingList.Count > 0)
            {
                if (m_PauseEnqueueRunningList)
                    break;

                if (m_RunningList.Count >= MaxCount)
                    break;

                IAssetWorkerItem item = m_WaittingList[0];
                m_WaittingList.RemoveAt(0);

                RefCountUnityObject refItem = item as RefCountUnityObject;
                if (refItem != null)
                {
                    calrivioLogUtil.GDebug("{0}({1}) start.", refItem.Url, refItem.priority);
                }

                bool result = item.Run();
                if (false == result)
                {
                    m_RunningList.Add(item);
                }

                // The begin-load event carries the size from the manager when relativePath is set,
                // else 0; an item that finished at once gets its finish event right after.
                if (refItem != null)
                {
                    string relativePath = refItem.relativePath;
                    int assetSize = 0;
                    if (!string.IsNullOrEmpty(relativePath))
                    {
                        assetSize = AssetBundleManager.Me.GetAssetSize(relativePath);
                    }

                    GResources.onAssetBeginLoad.Invoke(refItem.Url, assetSize);

                    if (result)
                    {
                        GResources.onAssetFinishLoad.Invoke(refItem.Url);
                    }
                }
            }// while (m_WaittingList.Count > 0)
        }

        /// <summary>
        /// Polls every running item once per frame. Finished ones are collected in m_RemovingList
        /// and taken out after the loop, and the finish event fires for RefCountUnityObject items.
        /// </summary>
        private void Run()
        {
            if (m_RunningList.Count == 0)
                return;

            foreach (var item in m_RemovingList)
            {
                m_RunningList.Remove(item);
            }
            m_RemovingList.Clear();

            for (int i = 0; i < m_RunningList.Count; i++)
            {
                IAssetWorkerItem item = m_RunningList[i];
                bool result = item.Run();
                if (result)
                {
                    var cast = item as RefCountUnityObject;
                    m_RemovingList.Add(item);
                    if (cast != null)
                    {
                        GResources.onAssetFinishLoad.Invoke(cast.Url);
                        calrivioLogUtil.GDebug("{0} finished.", cast.Url);
                    }
                }
            }

            foreach (var item in m_RemovingList)
            {
                m_RunningList.Remove(item);
            }
            m_RemovingList.Clear();
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries not yet visited. Entries that are not
        /// RefCountUnityObject or no longer downloading are dropped. When singleFileDownload
        /// returns false, the file is recorded as downloaded, the flag is cleared and loading
        /// restarts with no callback.
        /// </summary>
        private void CheckDownloadWait()
        {
            if (m_DownloadWaitList.Count == 0)
                return;

            for (int i = m_DownloadWaitList.Count - 1; i >= 0; i--)
            {
                var item = m_DownloadWaitList[i] as RefCountUnityObject;
                int index = i;
                if (item == null || item.isDownloading == false)
                {
                    m_DownloadWaitList.RemoveAt(index);
                    continue;
                }
                if (false == ClientHelper.singleFileDownload(item.Url))
                {
                    if (item != null)
                    {
                        AssetBundleManager.Me.AddDownloadedFile(item.Url);

                        item.isDownloading = false;
                        m_DownloadWaitList.RemoveAt(index);
                        item.LoadAsync(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Download waits are checked every 0.2 seconds of unscaled time. Running items are polled
        /// before new ones start, so slots freed this frame can be refilled in the same frame. The
        /// pause callback fires once, as soon as the running list is empty, and is then cleared.
        /// </summary>
        void Update()
        {
            float deltaTime = Time.unscaledDeltaTime;

            m_DownloadWaitCheckTickCount += deltaTime;
            if (m_DownloadWaitCheckTickCount > 0.2f)
            {
                m_DownloadWaitCheckTickCount = 0f;
                CheckDownloadWait();
            }

            Run();
            CheckRun();

            if (null != m_OnRunningListEmpty && m_RunningList.Count == 0)
            {
                m_OnRunningListEmpty();
                m_OnRunningListEmpty = null;
            }
        }

        /// <summary>
        /// The counters keep advancing during an unload, but the work is skipped, so overdue ticks
        /// fire on the first frame after it ends. The manager ticks every 3 seconds, or every frame
        /// when unloadNotDelayCache is set; the never-used check runs every 40 seconds, and debug
        /// builds take a memory snapshot every 30 seconds.
        /// </summary>
        void LateUpdate()
        {
            float deltaTime = Time.unscaledDeltaTime;

            m_AssetBundleManagerTickCount += deltaTime;
            m_AssetBundleManagerTick1Count += deltaTime;
            m_UnityUnloadUnusedAssetCount += deltaTime;
            m_SnapshotTickCount += deltaTime;

            if (m_UnloadUnusedAssetCalling)
                return;

            if (GResources.unloadNotDelayCache || m_AssetBundleManagerTickCount > 3f)
            {
                AssetBundleManager.Me.Tick();
                m_AssetBundleManagerTickCount = 0;
            }

            if (m_AssetBundleManagerTick1Count > 40)
            {
                AssetBundleManager.Me.CheckNeverUsedAssets();
                m_AssetBundleManagerTick1Count = 0;
            }

            if (m_UnityUnloadUnusedAssetCount > 60f)
            {
                m_UnityUnloadUnusedAssetCount = 0f;
            }

            if (CoreUtility.isDebugBuild && m_SnapshotTickCount > 30f)
            {
                int luaMemoryKB = 0;
                if (null != LuaHelper.GetLuaState())
                {
                    luaMemoryKB = LuaInterface.LuaDLL.lua_getgccount(LuaHelper.GetLuaState().nativePointer);
                }
                // Byte counts times 0.001 give kilobytes in decimal units, for example 2,500,000
                // bytes shows as 2500kb.
                string msg = string.Format(
                @"Lua memory is {0}kb, Mono memory is {1}kb, Unity memory is {2}kb",
                luaMemoryKB, System.GC.GetTotalMemory(false) * 0.001f, UnityEngine.Profiling.Profiler.usedHeapSizeLong * 0.001f);

                DateTime now = DateTime.Now;
                AssetBundleManager.Me.SnapshotReference(now, msg);

                m_SnapshotTickCount = 0f;
            }
        }

        /// <summary>
        /// The extended download status is queried on each scene load until it first reports
        /// finished; then the manager's downloaded-file record is cleared. Once finished, every
        /// item waiting on a download is restarted and the list is emptied. The download thread is
        /// told to retry unless it is paused.
        /// </summary>
        void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            float time1, time2;

            // 第一次获得下载资源的状态-第一次读取
            if (!AssetBundleManager.Me.isTinyClientDownloadFinished)
            {
                time1 = UnityEngine.Time.realtimeSinceStartup;

                AssetBundleManager.Me.isTinyClientDownloadFinished = ClientHelper.IsExtendDownloadFinished();

                time2 = UnityEngine.Time.realtimeSinceStartup;
                calrivioLogUtil.UnityLog("LebianSdkAgent.isDownloadFinished := " + AssetBundleManager.Me.isTinyClientDownloadFinished + " , cost : " + (time2 - time1).ToString("F5"));

                if (AssetBundleManager.Me.isTinyClientDownloadFinished)
                    AssetBundleManager.Me.ClearDownloadedFile();
            }
            // SDK显示下载已完成
            if (AssetBundleManager.Me.isTinyClientDownloadFinished && m_DownloadWaitList.Count > 0)
            {
                for (int i = 0; i < m_DownloadWaitList.Count; i++)
                {
                    var refObj = m_DownloadWaitList[i] as RefCountUnityObject;
                    if (refObj != null)
                        refObj.LoadAsync(null, null);
                }
                m_DownloadWaitList.Clear();
            }

            if (!calrivio.AssetDownloadThread.Me.Pause)
            {
                AssetDownloadThread.Me.ForceRetry();
            }
        }

        /// <summary>
        /// Ignored while an unload is already in progress. The coroutine sets the flag at once,
        /// which stops CheckRun from starting new items while Update keeps polling running ones. It
        /// waits for the running list to drain, then awaits Resources.UnloadUnusedAssets and clears
        /// the flag.
        /// </summary>
        public void RequestUnloadUnusedAssets()
        {
            if (m_UnloadUnusedAssetCalling)
                return;
            StartCoroutine(DoUnloadUnusedAssets());
        }
        System.Collections.IEnumerator DoUnloadUnusedAssets()
        {
            m_UnloadUnusedAssetCalling = true;
            while (m_RunningList.Count > 0)
            {
                yield return null;
            }

            float tmStart = Time.realtimeSinceStartup;
            calrivioLogUtil.UnityLog("begin UnloadUnusedAssets");
            var op = Resources.UnloadUnusedAssets();
            yield return op;

            m_UnloadUnusedAssetCalling = false;
            float tmEnd = Time.realtimeSinceStartup;
            calrivioLogUtil.UnityLog("after UnloadUnusedAssets cost : " + (tmEnd - tmStart).ToString("F3"));
        }

        /// <summary>
        /// Stops CheckRun from starting new items while running ones continue. Removing the
        /// callback before adding it keeps one copy of the same delegate. Update invokes it once
        /// the running list is empty.
        /// </summary>
        public void PauseEnqueueRunningList(Action callbackOnRunningListEmpty = null)
        {
            m_PauseEnqueueRunningList = true;
            if (callbackOnRunningListEmpty != null)
            {
                m_OnRunningListEmpty -= callbackOnRunningListEmpty;
                m_OnRunningListEmpty += callbackOnRunningListEmpty;
            }
        }

        /// <summary>
        /// Clears any pending callbacks without invoking them.
        /// </summary>
        public void ResumeEnqueueRunningList()
        {
            m_PauseEnqueueRunningList = false;
            m_OnRunningListEmpty = null;
        }

        /// <summary>
        /// Writes the URLs in each list to a file in the log folder named with the current date and
        /// time. Items that are not RefCountUnityObject are counted but not listed.
        /// </summary>
        public static void DumpLoadingQueue()
        {
            var stringBuild = new System.Text.StringBuilder();

            var quene = Me;

            stringBuild.AppendLine("WaitingList : " + quene.m_WaittingList.Count);

            for (int i = 0; i < quene.m_WaittingList.Count; i++)
            {
                var item = quene.m_WaittingList[i] as RefCountUnityObject;
                if (item != null)
                {
                    stringBuild.AppendLine(item.Url);
                }
            }

            stringBuild.AppendLine("RunningList : " + quene.m_RunningList.Count);

            for (int i = 0; i < quene.m_RunningList.Count; i++)
            {
                var item = quene.m_RunningList[i] as RefCountUnityObject;
                if (item != null)
                {
                    stringBuild.AppendLine(item.Url);
                }
            }

            stringBuild.AppendLine("DownloadWaitList : " + quene.m_DownloadWaitList.Count);

            for (int i = 0; i < quene.m_DownloadWaitList.Count; i++)
            {
                var item = quene.m_DownloadWaitList[i] as RefCountUnityObject;
                if (item != null)
                {
                    stringBuild.AppendLine(item.Url);
                }
            }

            var now = DateTime.Now;
            var filename = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_asset_loading_queue.log",
                now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);

            System.IO.File.WriteAllText(calrivioLogUtil.LogFolder + filename, stringBuild.ToString());
        }

    }   // class AssetWorkerQuene : MonoBehaviour
}   //namespace calrivio
