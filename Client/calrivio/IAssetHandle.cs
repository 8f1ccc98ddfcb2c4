using UnityEngine;
using calrivioLog;

namespace calrivio {
/// <summary>
/// Base asset handle whose members all return neutral defaults. Negative wait times are markers:
/// PERSISTENT is never freed, and LEVELUNLOAD is freed only while a level is unloading.
/// </summary>
public class IAssetHandle
{
    /// <summary>
    /// The default number of seconds to wait after the last release before the asset may be freed.
    /// </summary>
    public static int RELEASE_WAIT_DEFAULT = 15;
    public const int RELEASE_WAIT_PERSISTENT = -1;
    public const int RELEASE_WAIT_LEVELUNLOAD = -2;

    public virtual string Url
    {
        get { return null; }
    }
    public virtual bool loaded
    {
        get { return false; }
    }
    public virtual int refCount
    {
        get { return 0; }
    }
    public virtual int releaseWaitTime
    {
        get { return 0; }
        set { }
    }
    public virtual int priority
    {
        get { return 0; }
        set { }
    }
    public virtual float loadProgress
    {
        get { return 0.0f; }
    }
    public virtual int Acquire()
    {
        return 0;
    }
    public virtual void Release(int waitTime = 0)
    {
    }
    public T GetUnityAsset<T>() where T : UnityEngine.Object
    {
        return GetUnityAssetByType(typeof(T)) as T;
    }
    public virtual UnityEngine.Object GetUnityAssetByType(System.Type type)
    {
        return null;
    }
    public virtual object GetRawAsset()
    {
        return null;
    }
}
}
