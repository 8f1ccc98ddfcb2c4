/*
 * Loads one AssetBundle for a reference-counted entry and unloads it when the entry is deleted.
 * The first LoadAsync call resolves the bundle path, then either starts a mini-client asset
 * download or puts this object on AssetWorkerQuene; later callers only add callbacks. Run loads
 * the file at once in sync mode; otherwise it polls an async request, returning false while it is
 * pending. A request that runs past the time limit is parked in a static map keyed by path, so a
 * later load of the same path resumes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio
{
    public sealed class AssetBundleObject : RefCountUnityObject
    {
        /// <summary>
        /// Pending async request; null before one starts, after its bundle is taken, or after a
        /// timeout parks it.
        /// </summary>
        private AssetBundleCreateRequest m_DownloadingBundle;

        private AssetBundle m_AssetBundle;

        public AssetBundle assetBundle { get { return m_AssetBundle; } }
        /// <summary>
        /// Reports 1 once loaded, the request's progress while one is pending, and 0 otherwise.
        /// </summary>
        public override float loadProgress
        {
            get
            {
                if (this.loaded) return 1;
                if (null != m_DownloadingBundle) { return m_DownloadingBundle.progress; }
                return 0.0f;
            }
        }

        public override string relativePath { get { return Url; } }

        /// <summary>
        /// Resolved on-disk path, set when loading starts; Run reads it.
        /// </summary>
        private string mUrl;
        /// <summary>
        /// Shared by all instances: requests abandoned on timeout, keyed by resolved path.
        /// </summary>
        private static Dictionary<string, AssetBundleCreateRequest> m_OuttimeLoading = new Dictionary<string, AssetBundleCreateRequest>(20);

        /// <summary>
        /// True makes Run block on LoadFromFile instead of polling an async request.
        /// </summary>
        private readonly bool m_IsSync;
        public AssetBundleObject(string url, bool isSync)
            : base(url)
        {
            m_IsSync = isSync;
        }

        /// <summary>
        /// 带有检查的删除操作
        /// </summary>
        /// <param name="immed">是否立即删除</param>
        /// <returns>true表示确实做了删除包含的资源的操作</returns>
        public override bool CheckAndDelete(float now, bool immed = false)
        {
            if (!base.CheckAndDelete(now, immed)) return false;

            if (null != m_AssetBundle)
            {
                // Unload(true) also destroys objects already loaded from the bundle, so this runs
                // only after the base check has allowed deletion.
                m_AssetBundle.Unload(true);
            }
            m_AssetBundle = null;

            base.Reset();
            return true;
        }

        public override bool CheckAndDeleteImmediate()
        {
            if (!base.CheckAndDeleteImmediate()) return false;

            if (null != m_AssetBundle)
            {
                m_AssetBundle.Unload(true);
            }
            m_AssetBundle = null;

            base.Reset();
            return true;
        }

        /// <summary>
        /// LoadAsync AssetBundle
        /// </summary>
        /// <param name="immReturn">AssetBundle 暂不做info的缓存</param>
        public override void LoadAsync(Action callback, object userData, bool immReturn=false)
        {
            this.realLoadAsync(callback, userData, immReturn);
        }

        private void realLoadAsync(Action callback, object userData, bool immReturn = false)
        {
            DownloadCallback cb = null;
            // An already loaded entry runs the callback at once and does not store it.
            if (loaded) {
                if (null != callback) { callback(); }
                return;
            }

            // The callback is stored before the in-progress checks, so a load already downloading
            // or queued still invokes it.
            this.AddAsyncLoadCallBack(callback, userData);
            if (isDownloading) { return; }

            if (!this.loading) {
                this.loading = true;
                mUrl = TSingleton<AssetBundleManager>.Me.Bundle_Path(Url);
                // On a mini client, an assets file that the download thread does not report as
                // present, and that has no renamed local copy, is downloaded first; the callback
                // then resolves mUrl again.
                if (CoreUtility.IsMiniClient() && 
                    IsAssetsFile(mUrl) && 
                    !AssetDownloadThread.Me.AssetExists(AppReviewCheck.RenameAsset(Url)) &&
                    !((AppReviewCheck.hasRenameAsset || AppReviewCheck.useRenameFile) &&
                    File.Exists(mUrl))) {
                    if (null == cb)
                    {
                        cb = (path, success) =>
                        {
                            mUrl = TSingleton<AssetBundleManager>.Me.Bundle_Path(Url);
                        };
                    }
                    DownloadAsset(cb);
                } else {
                    AssetWorkerQuene.Me.Enqueue(this);
                }
            }
        }

        protected override void OnPriorityChanged()
        {
            // Nothing to reprioritise once finished or before loading starts.
            if (loaded || !loading) return;

            if (CoreUtility.IsMiniClient() && isDownloading) {
                AssetDownloadThread.Me.Download(AppReviewCheck.RenameAsset(Url), this.priority, null);
            } else {
                AssetWorkerQuene.Me.PriorityChanged(this);
            }
        }

        public override bool Run()
        {
            calrivioLogUtil.GDebug("{0} load beign.", Url);

            if (m_IsSync)
            {
                m_AssetBundle = AssetBundle.LoadFromFile(mUrl);
                m_DownloadingBundle = null;

                calrivioLogUtil.GDebug("Load AssetBundle {0} SUCCESSED", Url);
            }
            else
            {
                if(null == m_DownloadingBundle) {
                    // Takes over a request left by an earlier timed-out load of the same path and
                    // removes it from the map, so only one object gets it.
                    if (m_OuttimeLoading.TryGetValue(mUrl, out m_DownloadingBundle) && null != m_DownloadingBundle) {
                        m_OuttimeLoading.Remove(mUrl);
                    } else {
                        calrivioLogUtil.GDebug("Load AssetBundle: {0}", Url);
                        m_DownloadingBundle = AssetBundle.LoadFromFileAsync(mUrl);
                        // No request could be made: the entry completes with a null bundle and the
                        // waiting callbacks still run.
                        if (null == m_DownloadingBundle) {
                            if (loading && !loaded)
                            {
                                UnityEngine.Debug.LogError("Load " + Url + " failed.");
                                m_AssetBundle = null;
                                this.SetLoaded();
                                this.InvokeAsyncLoadCallBack();
                            }
                            return true;
                        }
                    }
                    // Timing starts once, when the request is obtained, not on every poll.
                    this.StartLoadingCostAccumTime();
                }

                this.TickLoadingCostAccumTime();
                if (!m_DownloadingBundle.isDone)
                {
                    if (CheckLoadingCostAccumOutTime())
                    {
                        // The still-running request is kept for reuse, while this entry completes
                        // now with a null bundle.
                        m_OuttimeLoading[mUrl] = m_DownloadingBundle;
                        m_DownloadingBundle = null;

                        m_AssetBundle = null;
                        this.SetLoaded();
                        this.InvokeAsyncLoadCallBack();

                        this.PrintLoadingCostTimeOutErrorMsg(Url + " -> " + mUrl);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // A failed async load leaves assetBundle null, which is stored as is.
                m_AssetBundle = m_DownloadingBundle.assetBundle;
                m_DownloadingBundle = null;
            }

            calrivioLogUtil.GDebug("Load {0} SUCCESSED.", Url);

            this.SetLoaded();
            this.InvokeAsyncLoadCallBack();
            return true;
        }

        public override bool CancelLoad(object userData)
        {
            if (!base.CancelLoad(userData)) return false;

            // The object leaves the queue only if no callbacks remain, it is not loaded, and no
            // async request is pending; in every other case it keeps its place.
            if (0 != m_AsyncLoadCallBackList.Count) return true;

            if (this.loaded) return true;

            if (null != m_DownloadingBundle) return true;

            this.SelfDequeue();
            return true;
        }
    }
}
