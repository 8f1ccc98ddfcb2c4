using UnityEngine;
using System;
using System.Collections.Generic;
using calrivio;
using calrivioLog;
using LuaInterface;

/// <summary>
/// Counts references to an asset. When the count reaches zero, it records the release time and
/// queues the handle for delayed deletion.
/// </summary>
public class RefCountUnityObject : IAssetHandle, IAssetWorkerItem
{
    /// <summary>
    /// Seconds of accumulated loading time before a load is reported as taking too long.
    /// </summary>
    const float LoadingCostOutTime = 120f;

    int m_RefCount;
    int m_unloadCount;
    int m_workPriority;
    bool m_Loaded;
    bool m_unloaded;
    bool m_Loading;
    string m_Url = "";
    /// <summary>
    /// A value of -1 means no loading time is being accumulated.
    /// </summary>
    float m_LoadingCostAccumTime = -1f;
    float m_LoadedTime = -1f;
    bool m_isDownloading;
    /// <summary>
    /// A value of -1 means the asset is not waiting for deletion. Acquire resets it to -1.
    /// </summary>
    float m_LastReleaseTime = -1f;
	int m_ReleaseWaitTime = IAssetHandle.RELEASE_WAIT_DEFAULT;

    /// <summary>
    /// 回调函数列表
    /// </summary>
    protected Dictionary<System.Action, object> m_AsyncLoadCallBackList = new Dictionary<System.Action, object>();


    //资源url
    public sealed override string Url { get { return m_Url; } }
    //是否加载完成
    public sealed override bool loaded { get { return m_Loaded; } }
    public bool unloaded { get { return m_unloaded; } }

    //是否正在加载
    public bool loading { get { return m_Loading; } protected set { m_Loading = value; } }
    //被引用计数
    public sealed override int refCount { get { return m_RefCount; } }
    //回收次数，可通过这个字段判断资源是否已回收被重载
    public int unloadCount { get { return m_unloadCount; } }

    public float loadedTime { get { return m_LoadedTime; } protected set { m_LoadedTime = value; } }
    public float lastReleaseTime { get { return m_LastReleaseTime; } protected set { m_LastReleaseTime = value; } }
    //被解引用后，到资源被回收的等待时间。
    public sealed override int releaseWaitTime
    {
        get { return m_ReleaseWaitTime; }
        set {
			// 如果被设置为持久对象，则不能再变化了
			if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT)
				return;
			m_ReleaseWaitTime = value;
		}
    }
    //异步加载直接，资源响应的优先级
    public sealed override int priority { 
        get { return m_workPriority; } 
        set { 
            m_workPriority = value;
            OnPriorityChanged();
        }
    }
    //是否在下载中
    public bool isDownloading { get { return m_isDownloading; } set { m_isDownloading = value; } }

    public virtual string relativePath { get { return ""; } }

    public RefCountUnityObject(string url)
    {
		// Reset restores this same default, so a PERSISTENT marker set earlier does not survive a
		// reset.
		m_ReleaseWaitTime = IAssetHandle.RELEASE_WAIT_DEFAULT;;
        m_Url = url;
    }

    protected virtual void Reset()
    {
        m_Loaded = false;
        m_Loading = false;
        m_RefCount = 0;
        ++m_unloadCount;
        m_LoadedTime = -1f;
        m_LastReleaseTime = -1f;
		m_ReleaseWaitTime = IAssetHandle.RELEASE_WAIT_DEFAULT;;
    }

    protected virtual void OnPriorityChanged()
    {
    }

    protected void SetLoaded()
    {
        m_Loading = false;
        m_Loaded = true;
        this.m_LoadedTime = Time.realtimeSinceStartup;
        ResetLoadingCostAccumTime();
    }

    public sealed override int Acquire()
    {
        ++m_RefCount;
        // Re-acquiring cancels any pending deletion, because CheckAndDelete rejects a negative
        // release time.
        m_LastReleaseTime = -1f;
        OnAcquired();
		return m_RefCount;
    }

	//waitTime < 0 的话，会立即回收。
    public sealed override void Release(int waitTime = 0)
    {
        // Releasing at count zero does not go negative. It only registers the handle for deletion,
        // once, and can still change the wait mode.
        if (m_RefCount <= 0)
		{
			if (waitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT)
				m_ReleaseWaitTime = waitTime;
			if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT)
				return;

			// Any negative wait, such as LEVELUNLOAD, replaces the stored wait. A positive wait is
			// ignored here.
			if (waitTime < 0)
				m_ReleaseWaitTime = waitTime;

			if (m_LastReleaseTime < 0)
			{
				m_LastReleaseTime = Time.realtimeSinceStartup;
				AssetBundleManager.Me.AddToWaittingDeleteList(this);
			}
			return;
		}

		--m_RefCount;
        OnReleased();


        if (m_RefCount == 0)
        {
            m_LastReleaseTime = Time.realtimeSinceStartup; 
        }

		if (waitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT)
			m_ReleaseWaitTime = waitTime;
		if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT)
			return;

		if (m_RefCount == 0)
			AssetBundleManager.Me.AddToWaittingDeleteList(this);
		// A longer positive wait or any negative marker replaces the stored wait, so the longest
		// requested delay wins. For example, a stored 15 and a release with 30 gives 30, while a
		// release with 5 keeps 15.
		if (waitTime < 0 || waitTime > m_ReleaseWaitTime)
			m_ReleaseWaitTime = waitTime;
    }

    public virtual bool CheckAndDelete(float now, bool immed)
    {
        if (m_RefCount > 0) return false;
		if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT) return false;
        if (m_LastReleaseTime < 0f) return false;
		if (immed) return true;

		// A LEVELUNLOAD asset is freed only while the manager is unloading a level, whatever the
		// elapsed time.
		if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_LEVELUNLOAD)
			return AssetBundleManager.Me.levelUnloading;

		// With a wait of 15 and a release at time 100, the asset becomes deletable once now is
		// greater than 115.
		return now - m_LastReleaseTime > m_ReleaseWaitTime;
    }

    public virtual bool CheckAndDeleteImmediate()
    {
        if (m_RefCount > 0) return false;
		if (m_ReleaseWaitTime == IAssetHandle.RELEASE_WAIT_PERSISTENT) return false;
        if (m_LastReleaseTime < 0f) return false;

        return true;
    }

    public virtual bool Run() 
    {
        return false;
    }
    protected virtual void SelfDequeue()
    {
        AssetWorkerQuene.Me.Dequeue(this);
    }
    public virtual void LoadAsync(System.Action callback, object userData, bool immReturn = false)
    {
        if (m_Loaded)
        {
            callback();
        }
    }

    public virtual bool CancelLoad(object userData)
    {
        // Callbacks registered with null user data can never be cancelled.
        if (userData == null || m_AsyncLoadCallBackList.Count == 0)
            return false;

        // Keys are collected first because a Dictionary cannot be modified while it is being
        // enumerated.
        List<System.Action> removeKeys = new List<System.Action>();
        foreach (var kv in m_AsyncLoadCallBackList)
        {
            if (object.Equals(userData, kv.Value))
            {
                removeKeys.Add(kv.Key);
            }
        }
        for (int i = 0; i < removeKeys.Count; ++i)
        {
            m_AsyncLoadCallBackList.Remove(removeKeys[i]);
        }

        return removeKeys.Count > 0;
    }

    public virtual void PrepareForceUnload()
    {
        // A never-released, unreferenced asset gets a positive release time, so the delete checks
        // no longer skip it.
        if (refCount == 0 && lastReleaseTime < 0)
        {
            lastReleaseTime = 0.1f;
        }
    }

    protected void AddAsyncLoadCallBack(Action callback, object userData)
    {
        if (null != callback)
            m_AsyncLoadCallBackList[callback] = userData;
    }

    protected void InvokeAsyncLoadCallBack()
    {
        //执行所有回掉
        foreach (KeyValuePair<Action, object> pair in m_AsyncLoadCallBackList)
        {
            try
            {
                pair.Key();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        m_AsyncLoadCallBackList.Clear();
    }

    protected virtual void OnAcquired() { }
    protected virtual void OnReleased() { }

    protected bool IsAssetsFile(string path)
    {
        return path.StartsWith(UnityPath.streamingAssetsPath);
    }

    protected void DownloadAsset(DownloadCallback cb)
    {
        if (AssetDownloadThread.Me.Pause)
        {
            calrivioLogUtil.GWarning("DownloadAsset : " + Url + " , AssetDownloadThread.Me.Pause");
        }
        isDownloading = true;
        // The download path and the sandbox path both use the renamed URL, so they agree during
        // review.
        AssetDownloadThread.Me.Download(AppReviewCheck.RenameAsset(Url), priority, (path, success) =>
        {
            calrivioLogUtil.GLog("Download callback:{0}, {1}", path, success);
            isDownloading = false;
            if (success)
            {
                AssetBundleManager.Me.AddSandBoxPath(AppReviewCheck.RenameAsset(Url));
                if (cb != null)
                    cb(path, success);

                // After a successful download, the loader is queued to read the file. A failed
                // download only fires the pending callbacks.
                AssetWorkerQuene.Me.Enqueue(this);
            }
            else
                InvokeAsyncLoadCallBack();
            calrivioLogUtil.GLog("Download callback OK");
        });
    }

    protected void ResetLoadingCostAccumTime()
    {
        m_LoadingCostAccumTime = -1f;
    }

    protected void StartLoadingCostAccumTime()
    {
        m_LoadingCostAccumTime = 0f;
    }

    protected bool CheckLoadingCostAccumOutTime()
    {
        return m_LoadingCostAccumTime > LoadingCostOutTime;
    }

    protected void TickLoadingCostAccumTime()
    {
        // Each frame adds at most 0.2 s, so one long stall cannot push a load past the time limit
        // by itself.
        m_LoadingCostAccumTime += Mathf.Clamp(Time.unscaledDeltaTime, 0f, 0.2f);
    }

    protected void PrintLoadingCostTimeOutErrorMsg(string path)
    {
        Debug.LogError(path + " hasn't been loaded completely within " + LoadingCostOutTime + " seconds");
    }
}
