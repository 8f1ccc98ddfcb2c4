/*
 * Downloads a packed archive through WWW, decrypts it with calrivioDesHelper using the LuaHelper
 * key and IV, and keeps it open as a calrivioZipFile. Its entries are served as raw buffers or
 * parsed into IUnityAssetMapper objects. LoadAsync either enqueues the object for Run or calls
 * DownloadAsset. Entry extraction is serialized by a lock because mappers may be parsed on
 * thread-pool threads through AssetUOSBundleRequest.
 */
using UnityEngine;
using System;
using System.IO;
using System.Threading;
using calrivio.UnityObjectSystem;

namespace calrivio
{
    public class AssetUOSBundleObject : RefCountUnityObject
    {
        private WWW                     m_LoadingWWW                    = null;

        /// <summary>
        /// Guards extraction from m_Bundle, which thread-pool requests and the main thread can run
        /// at the same time.
        /// </summary>
        private object                  m_BundleLock                    = new object();

        /// <summary>
        /// Set by Run only after a successful download. It is null after a failed load or a
        /// deletion, and then the lookup methods return null or false.
        /// </summary>
        private calrivioZipFile              m_Bundle                        = null;

        public override float loadProgress
        {
            get
            {
                if(loaded)
                {
                    return 1f;
                }

                if(null != m_LoadingWWW)
                {
                    return m_LoadingWWW.progress;
                }

                return 0f;
            }
        }

        public AssetUOSBundleObject(string url) : base(url) { }

        /// <summary>
        /// Closes the archive once the base agrees to delete.
        /// </summary>
        public override bool CheckAndDelete(float now, bool immed = false)
        {
            if(!base.CheckAndDelete(now, immed))
                return false;

            if(m_Bundle != null)
            {
                m_Bundle.Close();
            }

            m_Bundle    = null;

            base.Reset();

            return true;
        }

        public override bool CheckAndDeleteImmediate()
        {
            if(!base.CheckAndDeleteImmediate())
                return false;

            if(m_Bundle != null)
            {
                m_Bundle.Close();
            }

            m_Bundle    = null;

            base.Reset();

            return true;
        }

        /// <summary>
        /// When already loaded, the callback runs immediately, with no acquire and no exception
        /// handling. Otherwise the callback is queued, and only the first call starts any work.
        /// </summary>
        public override void LoadAsync(System.Action callback, object userData, bool immReturn = false)
        {
            if(loaded)
            {
                if(callback != null)
                {
                    callback();
                }
                return;
            }

            AddAsyncLoadCallBack(callback, userData);
            if(!loading)
            {
                loading = true;

                string path = TSingleton<AssetBundleManager>.Me.Bundle_Path(Url);
                // The object goes straight to the worker queue when any of these holds: it is not
                // a mini client, the path is not an assets file, the download thread already has
                // the renamed asset, or renaming is active and the file exists on disk. Otherwise
                // the asset is downloaded first.
                if (!CoreUtility.IsMiniClient() || !IsAssetsFile(path) || AssetDownloadThread.Me.AssetExists(AppReviewCheck.RenameAsset(Url)) || ((AppReviewCheck.hasRenameAsset || AppReviewCheck.useRenameFile) && File.Exists(path)))
                {
                    AssetWorkerQuene.Me.Enqueue(this);
                    return;
                }

                DownloadAsset(null);
            }
        }

        /// <summary>
        /// The first call only creates the WWW request and returns false. Later calls return false
        /// until the request finishes.
        /// </summary>
        public override bool Run()
        {
            if(null == m_LoadingWWW)
            {
                string bundle_path = TSingleton<AssetBundleManager>.Me.WWW_Path(Url);
                calrivioLogUtil.GDebug("Load AssetUOSBundleObject: {0}", bundle_path);
                m_LoadingWWW = new WWW(bundle_path);
                return false;
            }

            if(!m_LoadingWWW.isDone)
                return false;

            // A failed download is logged but still completes: the object is marked loaded and
            // m_Bundle stays null.
            if (!string.IsNullOrEmpty(m_LoadingWWW.error))
            {
                Debug.LogErrorFormat("LoadAsync UOS Bundle Failed : #< {0} ># --> #< {1} >#", Url, m_LoadingWWW.error);
            }
            else
            {
                calrivioLogUtil.GDebug("{0} Load SUCCESS.", Url);

                byte[] encBuffer = m_LoadingWWW.bytes;
                byte[] decBuffer = calrivioDesHelper.Decrypt(encBuffer, 0, encBuffer.Length, LuaHelper.LuaDesKey, LuaHelper.LuaDesIV);
                m_Bundle = new calrivioZipFile(decBuffer);
                m_Bundle.CacheEntry();
            }

            // The WWW is disposed on both outcomes and cleared, so loadProgress then reports
            // through loaded.
            m_LoadingWWW.Dispose();
            m_LoadingWWW = null;

            SetLoaded();

            InvokeAsyncLoadCallBack();

            return true;
        }

        public override bool CancelLoad(object userData)
        {
            if(!base.CancelLoad(userData))
                return false;

            // The load continues while other callbacks are queued. A finished load or an active
            // download is left alone; otherwise the object only leaves the worker queue.
            if(m_AsyncLoadCallBackList.Count != 0)
                return true;

            if(loaded || null != m_LoadingWWW)
                return true;

            SelfDequeue();

            return true;
        }

	    public bool ContainsAsset(string url)
	    {
			if (m_Bundle == null) {
	            Debug.LogWarning("AssetUOSBundleRequest.ContainsAsset : m_Bundle is nil");
	            return false;
	        }	        

	        return (m_Bundle.GetEntryByName(url) != null);
	    }

        /// <summary>
        /// Returns null when the archive is missing or has no entry with this name.
        /// </summary>
        public byte[] ExtractAssetBuffer(string url)
        {
			if (m_Bundle == null) {
	            return null;
	        }	        

	        lock (m_BundleLock)
	        {
	            calrivioZipEntry entry = m_Bundle.GetEntryByName(url);
	            if (entry == null) {
	                return null;
	            }

	            return m_Bundle.Extract(entry);
	        }
        }

        /// <summary>
        /// Parses on the calling thread. Returns the mapper, or null if the entry is missing or is
        /// not a parsable prefab.
        /// </summary>
        public IUnityAssetMapper LoadAssetMapper(string url)
        {
	        if (m_Bundle == null) {
	            Debug.LogWarning("AssetUOSBundleRequest.LoadAssetMapper : m_Bundle is nil");
				return null;
	        }

	        var request = new AssetUOSBundleRequest(this, url);
	        request.Execute();
	        return request.assetMapper;
        }

        /// <summary>
        /// Returns at once with a request the caller can yield on, while Execute runs on a
        /// thread-pool thread.
        /// </summary>
        public AssetUOSBundleRequest LoadAssetMapperAsync(string url)
        {
	        if (m_Bundle == null) {
	            Debug.LogWarning("AssetUOSBundleRequest.LoadAssetMapperAsync : m_Bundle is nil");
				return null;
	        }

	        var request = new AssetUOSBundleRequest(this, url);
	        ThreadPool.QueueUserWorkItem(LoadAndParseAssetProc, request);
	        return request;
        }

        private static void LoadAndParseAssetProc(object state)
        {
            if(null == state)
                return;

            var request = state as AssetUOSBundleRequest;
            if (request == null)
                return;

            request.Execute();
        }
    }
}
