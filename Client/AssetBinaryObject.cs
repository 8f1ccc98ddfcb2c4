using System;
using UnityEngine;
using calrivio;
using calrivioLog;
using LuaInterface;


public sealed class AssetBinaryObject : RefCountUnityObject
{
    byte[] m_BinaryData;
    [FixedField]
    WWW m_LoadingWWW;

    public override object GetRawAsset()
    {
        return m_BinaryData;
    }

    public override float loadProgress
    {
        get
        {
            if (loaded)
                return 1.0f;
            else if(m_LoadingWWW != null)
                return m_LoadingWWW.progress;

            return 0.0f;
        }
    }

    public override string relativePath { get { return binaryPath + "/" + Url; } }

    public AssetBinaryObject(string url) : base(url){
    }

    public override bool CheckAndDelete(float now, bool immed = false)
    {
        if (!base.CheckAndDelete(now, immed)) return false;

        // Only the data is dropped. The URL stays, so the same object can be loaded again.
        m_BinaryData = null;
        base.Reset();

        return true;
    }

    public override bool CheckAndDeleteImmediate()
    {
        if (!base.CheckAndDeleteImmediate()) return false;

        m_BinaryData = null;
        base.Reset();

        return true;
    }

    public override void LoadAsync(System.Action callback, object userData, bool immReturn = false)
    {
        if (loaded)
        {
            if (callback != null)
            {
                if (immReturn)
                {
                    // An extra reference keeps the data alive until the deferred callback has run.
                    this.Acquire();
                    TSingleton<LongRunningExecutor>.Me.AddExec((obj) =>
                    {
                        callback();
                        this.Release();
                    }, null, null, null);
                }
                else
                    callback();
            }
            return;
        }

        AddAsyncLoadCallBack(callback, userData);
        // Later callers only add their callback and do not queue the same load twice.
        if (!loading)
        {
            loading = true;
            AssetWorkerQuene.Me.Enqueue(this);
        }
    }

	static public string binaryPath {
		get { return "BinaryAssets"; }
	}

    public override bool Run()
    {
        // The first Run starts the request. Later runs poll it until it is done, and true tells
        // the queue the work is finished.
        if (m_LoadingWWW == null)
        {
			string path = TSingleton<AssetBundleManager>.Me.WWW_Path(binaryPath + "/" + Url);
            calrivioLogUtil.GDebug("Load BinaryObject: {0}", path);
            m_LoadingWWW = new UnityEngine.WWW(path);
            return false;
        }

        if (!m_LoadingWWW.isDone)
            return false;

        // The asset is marked loaded even when the request reports an error, and its data is
        // whatever bytes the request returned.
        m_BinaryData = m_LoadingWWW.bytes;

        if (!string.IsNullOrEmpty(m_LoadingWWW.error))
        {
            Debug.LogErrorFormat("LoadAsync Binary Failed : #< {0} ># --> #< {1} >#", m_LoadingWWW.url, m_LoadingWWW.error);
        }
        else
        {
            calrivioLogUtil.GDebug("{0} load SUCCESSED.", Url);
        }

        m_LoadingWWW.Dispose();
        m_LoadingWWW = null;
        
        SetLoaded();
        InvokeAsyncLoadCallBack();

        return true;
    }

    public override bool CancelLoad(object userData)
    {
        if (!base.CancelLoad(userData))
            return false;

        // The load keeps going while other callers are waiting, after it is loaded, or once a
        // request is in flight. It is dequeued only before the request starts.
        if (m_AsyncLoadCallBackList.Count != 0)
            return true;

        if (loaded)
            return true;

        if (m_LoadingWWW != null)
            return true;

        SelfDequeue();
        return true;
    }
}
