/*
 * Loads one asset out of a Unity AssetBundle. realLoadAsync asks AssetBundleManager for the owning
 * bundle and its dependencies, acquires each one and waits for their LoadAsync callbacks.
 * CheckDependenciesAndEnqueueThis then hands the object to AssetWorkerQuene, and Run pulls the
 * asset out either synchronously or through an AssetBundleRequest. Streamed scene bundles skip
 * Run: the bundle itself becomes the asset, and the worker queue is paused until SceneManager
 * reports a scene loaded. Failure paths mark the object loaded with a null asset and still fire
 * the queued callbacks. Bundle references are released on failure, on cancel, or when
 * CheckAndDelete deletes a loaded asset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace calrivio
{
    public sealed class AssetResourceObject : AssetResourceBaseObject
    {
        /// <summary>
        /// The loaded asset; for a streamed scene bundle it is the AssetBundle itself. It is null
        /// after a failed load.
        /// </summary>
        private Object          m_Asset;
        private string          m_BundleUrl                         = "";

        /// <summary>
        /// Set by Wanna while the object sits on AssetBundleManager's never-used list, so that the
        /// next OnAcquired takes it off that list.
        /// </summary>
        private bool            m_wanned                            = false;
        private bool            m_forbidLightmap                    = false;

        /// <summary>
        /// Shared parent for every hold instance. It is inactive, survives scene loads, and is
        /// created by the first CreateHoldGameObject call that needs it.
        /// </summary>
        private static GameObject m_HoldGameObjectRoot              = null;

        /// <summary>
        /// Dependency bundle names, fetched once and kept across cancels and reloads. While
        /// m_dependBundleObjects exists, its indices line up with these names.
        /// </summary>
        private string[]                    m_dependBundles;
        private List<AssetBundleObject>     m_dependBundleObjects;
        private AssetBundleObject           m_bundleMe;
        /// <summary>
        /// Non-null only while an async asset request is in flight; loadProgress and CancelLoad use
        /// it to tell that the final stage has started.
        /// </summary>
        private AssetBundleRequest          m_LoadingRequest;

        public Object asset
        {
            get { return m_Asset; }
        }

        public string bundleUrl
        {
            get { return m_BundleUrl; }
        }

        public bool forbidLightmap
        {
            get { return m_forbidLightmap; }
            set { m_forbidLightmap = value; }
        }

        /// <summary>
        /// Inactive instance of a prefab asset, kept alive until DestroyHoldGameObject runs during
        /// deletion.
        /// </summary>
        private GameObject 	    m_HoldGameObject		            = null;

        /// <summary>
        /// When true, the own bundle is requested with the sync flag and Run uses LoadAsset instead
        /// of LoadAssetAsync.
        /// </summary>
        private readonly bool   m_IsSync                            = false;

        /// <summary>
        /// Bundle loading covers 0 to 0.5 and the asset request covers 0.5 to 1. Example: 3
        /// dependencies with 2 loaded and the own bundle not yet loaded gives 0.5 * 2/4 = 0.25;
        /// once the request exists at progress 0.4, the result is 0.5 + 0.2 = 0.7.
        /// </summary>
        public override float loadProgress
        {
            get
            {
                if(loaded)
                {
                    return 1f;
                }

                if(!loading)
                {
                    return 0f;
                }

                if(null != m_LoadingRequest)
                {
                    return 0.5f + m_LoadingRequest.progress * 0.5f;
                }

                int loadedBundleCount   = 0;
                int totalBundleCount    = 0;

                if(null != m_dependBundleObjects)
                {
                    totalBundleCount    += m_dependBundleObjects.Count;
                    for(int i = 0; i < m_dependBundleObjects.Count; ++i)
                    {
                        if(m_dependBundleObjects[i].loaded)
                        {
                            ++loadedBundleCount;
                        }
                    }
                }

                // The own bundle always counts as one more, so the divisor is never zero.
                ++totalBundleCount;
                if(m_bundleMe.loaded)
                {
                    ++loadedBundleCount;
                }

                return 0.5f * (loadedBundleCount / (float)totalBundleCount);
            }
        }

        /// <summary>
        /// Delegates to ResourceHelper.GetAssetByType on the loaded asset. A null type is logged
        /// and returns null, as does an asset that is not loaded or failed to load.
        /// </summary>
        public override Object GetUnityAssetByType(System.Type type)
        {
            if(null == type)
            {
                UnityEngine.Debug.LogErrorFormat("AssetResourceObject.GetAssetByType got null type , @ url : " + Url);
                return null;
            }
            if(null == asset)
            {
                return null;
            }

            return ResourceHelper.GetAssetByType(type, asset);
        }

        public AssetResourceObject(string url, string bundle_url) : base(url) 
        {
            m_BundleUrl                         = bundle_url;
            m_IsSync                            = false;
        }

        /// <summary>
        /// isSync selects the synchronous path in Run and is passed to AsyncLoadAssetBundle for the
        /// own bundle.
        /// </summary>
        public AssetResourceObject(string url, string bundle_url, bool isSync) : base(url) 
        {
            m_BundleUrl                         = bundle_url;
            m_IsSync                            = isSync;
        }

        /// <summary>
        /// Marks a loaded but unreferenced asset as wanted without acquiring it. The asset goes on
        /// AssetBundleManager's never-used list with loadedTime set to now and lastReleaseTime
        /// cleared. Nothing happens when releaseWaitTime is -1, or when the asset is not both
        /// loaded and unreferenced.
        /// </summary>
        public void Wanna()
        {
            if(releaseWaitTime == -1)
                return;
            if(loaded && refCount == 0)
            {
                lastReleaseTime = -1;
                loadedTime      = Time.realtimeSinceStartup;
                TSingleton<AssetBundleManager>.Me.AddToNeverUsedList(this);
                m_wanned        = true;
            }
        }

        protected override void OnAcquired()
        {
            base.OnAcquired();
            // Only the first acquire after Wanna removes the object from the never-used list;
            // clearing the flag keeps the removal to one per Wanna.
            if(m_wanned)
            {
                TSingleton<AssetBundleManager>.Me.RemoveFromNeverUsedList(this);
                m_wanned        = false;
            }
        }

        /// <summary>
        /// Teardown runs only when the base class agrees to delete. Bundles are released only when
        /// an asset exists, because the async paths that leave m_Asset null have already released
        /// them or never acquired them.
        /// </summary>
        public override bool CheckAndDelete(float now, bool immed = false)
        {
            if(!base.CheckAndDelete(now, immed))
                return false;

            DestroyHoldGameObject();

            if(null != m_Asset)
            {
                ReleaseAllDependBundles(false);
            }

            m_Asset = null;

            base.Reset();

            TSingleton<AssetBundleManager>.Me.RemoveFromNeverUsedList(this);

            return true;
        }

        /// <summary>
        /// Same as CheckAndDelete, but it passes true. Any bundle whose CheckAndDeleteImmediate
        /// then succeeds is deleted from AssetBundleManager at once.
        /// </summary>
        public override bool CheckAndDeleteImmediate()
        {
            if(!base.CheckAndDeleteImmediate())
                return false;

            DestroyHoldGameObject();

            if(null != m_Asset)
            {
                ReleaseAllDependBundles(true);
            }

            m_Asset = null;
            base.Reset();

            TSingleton<AssetBundleManager>.Me.RemoveFromNeverUsedList(this);
            return true;
        }

        /// <summary>
        /// Case-sensitive substring test. "Scene/lightmap-0_comp_light.exr" matches; a path
        /// containing "lightmap-" but neither suffix marker does not. A null path throws.
        /// </summary>
        public static bool isLightmap(string path)
        {
            return path.Contains("lightmap-") && (path.Contains("_comp_light") || path.Contains("_comp_dir"));
        }

        public override void LoadAsync(System.Action callback, object userData, bool immReturn = false)
        {
            realLoadAsync(callback, userData, immReturn);
        }

        void realLoadAsync(System.Action callback, object userData, bool immReturn = false)
        {
            if(loaded)
            {
                //check depends bundles
                if(refCount == 0 && m_dependBundleObjects != null)
                {
                    // With nothing referencing the object, each cached bundle is checked against
                    // AssetBundleManager.assetBundleList. A null entry, or one that is no longer
                    // the object registered under its Url, is only logged, and the load still
                    // counts as done.
                    for(int i = 0; i < m_dependBundleObjects.Count; ++i)
                    {
                        string name = "<null>";
                        var bundle = m_dependBundleObjects[i];
                        if(bundle == null)
                        {
                            if(m_dependBundles != null && i < m_dependBundles.Length)
                                name = m_dependBundles[i];
                            UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_dependBundleObjects[" + i + "] is null , name := " + name);
                            continue;
                        }
                        name = bundle.Url;
                        AssetBundleObject assetBundle = null;
                        TSingleton<AssetBundleManager>.Me.assetBundleList.TryGetValue(bundle.Url, out assetBundle);
                        if(bundle != assetBundle)
                        {
                            UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_dependBundleObjects[" + i + "] is wild , name := " + name);
                        }
                    }
                    if(m_bundleMe == null)
                    {
                        UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_bundleMe is null , name := " + bundleUrl);
                    }
                    else
                    {
                        AssetBundleObject assetBundle = null;
                        TSingleton<AssetBundleManager>.Me.assetBundleList.TryGetValue(m_bundleMe.Url, out assetBundle);
                        if(m_bundleMe != assetBundle)
                        {
                            UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_bundleMe is wild , name := " + m_bundleMe.Url);
                        }
                    }

                }
                if(callback != null)
                {
                    // immReturn runs the callback right away and logs its exceptions. Otherwise
                    // the object is acquired first and released only after the callback runs on
                    // LongRunningExecutor, so the reference count stays above zero in between.
                    if(immReturn)
                    {
                        try
                        {
                            callback();
                        }
                        catch(Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                    else
                    {
                        Acquire();
                        LongRunningExecutor.Me.AddExec(o => { callback();Release(); }, null, null, null);
                    }
                }

                return;
            }

            // The callback is queued on every call, but only the first call made while not loading
            // starts the bundle loads; later callers wait on that same load.
            AddAsyncLoadCallBack(callback, userData);
            if(!loading)
            {
                loading = true;

                if (null == m_dependBundles)
                {
                    m_dependBundles = TSingleton<AssetBundleManager>.Me.GetAssetBundleAllDependencies(bundleUrl);
                }

                if(null != m_dependBundles)
                {
                    m_dependBundleObjects       = new List<AssetBundleObject>();

                    // Each dependency is requested at this object's priority. A null result aborts
                    // the whole load with no asset. Nothing has been acquired yet at that point,
                    // so dropping the list leaks no reference.
                    for(int i = 0; i < m_dependBundles.Length; ++i)
                    {
                        AssetBundleObject bundle = TSingleton<AssetBundleManager>.Me.AsyncLoadAssetBundle(m_dependBundles[i], priority);

                        if(null == bundle)
                        {
                            UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).bundles[i] is null , name := " + m_dependBundles[i]);
                            m_dependBundleObjects   = null;
                            SetLoaded();

                            InvokeAsyncLoadCallBack();
                            return;
                        }

                        m_dependBundleObjects.Add(bundle);
                    }
                }

                m_bundleMe                  = TSingleton<AssetBundleManager>.Me.AsyncLoadAssetBundle(bundleUrl, priority, m_IsSync);

                // A missing own bundle ends the load the same way, again before any acquire.
                if(null == m_bundleMe)
                {
                    UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_bundleMe is null , name := " + bundleUrl);
                    m_dependBundleObjects   = null;
                    SetLoaded();
                    InvokeAsyncLoadCallBack();
                    return;
                }

                // Acquires happen only after every lookup has succeeded. Url is passed as the user
                // data so that CancelLoad can cancel exactly these callbacks on the bundles.
                if(null != m_dependBundleObjects)
                {
                    for(int i = 0; i < m_dependBundleObjects.Count; ++i)
                    {
                        AssetBundleObject dependBundle  = m_dependBundleObjects[i];
                        dependBundle.Acquire();
                        if(!dependBundle.loaded)
                        {
                            dependBundle.LoadAsync(()=>
                            {
                                CheckDependenciesAndEnqueueThis();
                            }, Url);
                        }
                    }
                }

                m_bundleMe.Acquire();
                // Whichever bundle finishes last triggers the enqueue, because
                // CheckDependenciesAndEnqueueThis returns early until all of them are loaded.
                m_bundleMe.LoadAsync(()=>
                {
                    CheckDependenciesAndEnqueueThis();
                }, Url);
            }
        }

        /// <summary>
        /// Pushes the new priority to every dependency and to the own bundle, looked up by name.
        /// </summary>
        protected override void OnPriorityChanged()
        {
            if(null != m_dependBundles)
            {
                for(int i = 0; i < m_dependBundles.Length; i++)
                {
                    TSingleton<AssetBundleManager>.Me.SetAssetBundlePriority(m_dependBundles[i], priority);
                }
            }
            TSingleton<AssetBundleManager>.Me.SetAssetBundlePriority(bundleUrl, priority);
        }

        /// <summary>
        /// Called from each bundle callback. The loaded and m_LoadingRequest checks make repeat
        /// calls return once the object has moved past this stage.
        /// </summary>
        void CheckDependenciesAndEnqueueThis()
        {
            if(loaded)
            {
                return;
            }

            if(null != m_LoadingRequest)
            {
                return;
            }

            if(null != m_dependBundleObjects)
            {
                for(int i = 0; i < m_dependBundleObjects.Count; ++i)
                {
                    if(m_dependBundleObjects[i].loaded == false)
                        return;
                }
            }

            if(m_bundleMe.loaded == false)
                return;

            // A loaded bundle with no AssetBundle means the bundle failed: the load finishes with
            // a null asset and the bundle references are dropped.
            if(null == m_bundleMe.assetBundle)
            {
                SetLoaded();
                InvokeAsyncLoadCallBack();
                ReleaseAllDependBundles(false);
            }
            else if (!m_bundleMe.assetBundle.isStreamedSceneAssetBundle)
            {
                AssetWorkerQuene.Me.Enqueue(this);
            }
            else
            {
                // A streamed scene bundle has no asset to extract, so the bundle itself is kept as
                // m_Asset and the object is marked loaded at once. The worker queue is paused,
                // with a callback that fires the load callbacks.
                calrivioLogUtil.DLog(m_bundleMe.Url + " load OK，it's time to load scene.");

                //Bundle load ok，extract asset from bundle immediately and pause run assetWorker
                m_Asset = m_bundleMe.assetBundle;
                SetLoaded();

                AssetWorkerQuene.Me.PauseEnqueueRunningList(() =>
                {
                    calrivioLogUtil.DLog("Begin load scene.");
                    InvokeAsyncLoadCallBack();
                });

                //resume program
                SceneManager.sceneLoaded -= ResumeAssetWorkerQuene;
                // Removing the handler before adding it keeps at most one subscription of the
                // static handler, however many scene bundles pass through here.
                SceneManager.sceneLoaded += ResumeAssetWorkerQuene;
            }
        }

        /// <summary>
        /// Returns false while the async request is still running, and true once the object is
        /// finished, with or without an asset.
        /// </summary>
        public override bool Run()
        {
            if (m_IsSync)
            {
                if(Url.EndsWith("fbx", true, null) && Url.Contains("@"))
                {
                    m_Asset = m_bundleMe.assetBundle.LoadAsset<AnimationClip>(Url);
                }
                else
                {
                    m_Asset = m_bundleMe.assetBundle.LoadAsset(Url);
                }
            }
            else
            {
                // The request is created only on the first call; later calls just poll it.
                if (m_LoadingRequest == null)
                {
                    if(Url.EndsWith("fbx", true, null) && Url.Contains("@"))
                    {
                        m_LoadingRequest = m_bundleMe.assetBundle.LoadAssetAsync<AnimationClip>(Url);
                    }
                    else
                    {
                        m_LoadingRequest = m_bundleMe.assetBundle.LoadAssetAsync(Url);
                    }

                    if(null == m_LoadingRequest)
                    {
                        // A null request finishes the load with no asset, but only while the
                        // object is still loading and not yet loaded.
                        if (loading && !loaded)
                        {
                            calrivioLogUtil.GDebug("{0} Load failed.", Url);
                            m_Asset = null;
                            ReleaseAllDependBundles(false);
                            SetLoaded();
                            InvokeAsyncLoadCallBack();
                        }
                        return true;
                    }

                    StartLoadingCostAccumTime();
                }

                // Loading time accumulates on each call. Once CheckLoadingCostAccumOutTime reports
                // a timeout, the load is abandoned with a null asset and an error is printed.
                TickLoadingCostAccumTime();

                if(!m_LoadingRequest.isDone)
                {
                    if (CheckLoadingCostAccumOutTime())
                    {
                        m_Asset = null;
                        m_LoadingRequest = null;
                        ReleaseAllDependBundles(false);
                        SetLoaded();
                        InvokeAsyncLoadCallBack();

                        PrintLoadingCostTimeOutErrorMsg(Url);
                        return true;
                    }
                    return false;
                }

                // Clearing the request tells loadProgress and CancelLoad that the async stage is
                // over.
                m_Asset = m_LoadingRequest.asset;
                m_LoadingRequest = null;

                // An async load that yields nothing drops its bundles here; a successful load
                // keeps them until CheckAndDelete.
                if(null == m_Asset)
                {
                    ReleaseAllDependBundles(false);
                }
            }

            if(null == m_Asset)
            {
                UnityEngine.Debug.LogError("AssetResourceObject( " + Url + " ).m_Asset is null , name := " + Url);
            }

            calrivioLogUtil.GDebug("{0} load success", Url);

            // Both paths end here. The object is marked loaded and the hold instance is created
            // before callbacks fire, so callbacks see the final state.
            SetLoaded();

            CreateHoldGameObject();

            InvokeAsyncLoadCallBack();

            return true;
        }

        /// <summary>
        /// Releases the own bundle and each dependency, then clears both references, so a second
        /// call does nothing. With checkDelete, any bundle whose CheckAndDeleteImmediate succeeds
        /// is also removed from AssetBundleManager.
        /// </summary>
        void ReleaseAllDependBundles(bool checkDelete = false)
        {
            if (null != m_bundleMe)
            {
                m_bundleMe.Release();
                if (checkDelete && m_bundleMe.CheckAndDeleteImmediate())
                    TSingleton<AssetBundleManager>.Me.DeleteObject(m_bundleMe);
                m_bundleMe = null;
            }

            if (null != m_dependBundleObjects)
            {
                for (int i = 0; i < m_dependBundleObjects.Count; ++i)
                {
                    AssetBundleObject bundle = m_dependBundleObjects[i];
                    bundle.Release();
                    if (checkDelete && bundle.CheckAndDeleteImmediate())
                        TSingleton<AssetBundleManager>.Me.DeleteObject(bundle);
                }
                m_dependBundleObjects = null;
            }
        }

        /// <summary>
        /// Once the base accepts the cancel, loading continues if other callbacks are still queued,
        /// and nothing is undone after loading or once the asset request is in flight. Otherwise
        /// the object leaves the worker queue, cancels its callbacks on each bundle by Url and
        /// releases the references taken in realLoadAsync. The cached dependency names are kept.
        /// </summary>
        public override bool CancelLoad(object userData)
        {
            if(!base.CancelLoad(userData))
                return false;

            if (m_AsyncLoadCallBackList.Count != 0)
                return true;

            if (loaded || m_LoadingRequest != null)
                return true;

            SelfDequeue();

            if (null != m_bundleMe)
            {
                m_bundleMe.CancelLoad(Url);
                m_bundleMe.Release();
                m_bundleMe = null;
            }

            if(null != m_dependBundleObjects)
            {
                for(int i = 0; i < m_dependBundleObjects.Count; ++i)
                {
                    AssetBundleObject bundle = m_dependBundleObjects[i];
                    bundle.CancelLoad(Url);
                    bundle.Release();
                }

                m_dependBundleObjects   = null;
            }
            return true;
        }

        /// <summary>
        /// Resumes the worker queue after any scene load, and stays subscribed once added.
        /// </summary>
        static void ResumeAssetWorkerQuene(Scene scene, LoadSceneMode mode)
        {
            AssetWorkerQuene.Me.ResumeEnqueueRunningList();
        }

        void DestroyHoldGameObject()
        {
            if(null == m_HoldGameObject)
                return;

            GResources.DestroyGameObject(m_HoldGameObject);
            m_HoldGameObject			= null;
        }

        /// <summary>
        /// Keeps an inactive prefab instance only when the asset is a GameObject, releaseWaitTime
        /// is negative, the Url ends with "prefab" in any case, and the Url does not contain
        /// "GUIAsset".
        /// </summary>
        void CreateHoldGameObject()
        {
            if(null == m_Asset)
                return;

            if(null == m_Asset as GameObject)
                return;

            if(releaseWaitTime >= 0f)
                return;

            if(!Url.EndsWith("prefab", true, null))
                return;

            if(Url.Contains("GUIAsset"))
                return;

            m_HoldGameObject            = GResources.InstantiateGameObject(m_Asset as GameObject);
            if(null == m_HoldGameObject)
                return;

            // The instance is disabled and survives scene loads. It is then parented under the
            // inactive root with its local transform kept.
            m_HoldGameObject.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(m_HoldGameObject);

            if(null == m_HoldGameObjectRoot)
            {
                m_HoldGameObjectRoot        = new GameObject("HoldGameObjectRoot");
                m_HoldGameObjectRoot.SetActive(false);
                UnityEngine.Object.DontDestroyOnLoad(m_HoldGameObjectRoot);
            }

            // Set Root
            m_HoldGameObject.transform.SetParent(m_HoldGameObjectRoot.transform, false);
        }
    }
}
