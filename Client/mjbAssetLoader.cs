/*
 * Serves assets from the built-in CalrivioAssetList instead of asset bundles, and keeps no state
 * of its own. Async loads run as a coroutine on BackgroundWorker. Binary loads fall back to
 * AssetBundleManager. Reference counting, progress, cancel and unload members return fixed values
 * or do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using calrivio;
using mjb;
using UnityEngine.Rendering;
using System.Security.Cryptography;
using UnityEngine.Events;


public class mjbAssetLoader : IAssetLoader
{
    public AssetLoadMode assetLoadMode
    {
        get { return AssetLoadMode.Buildin;}
    }

    public bool initalized
    {
        get { return true; }
    }

    public int AddReferenceCount(string path)
    {
        return 0;
    }

    public string AssetPathToBundlePath(string assetPath)
    {
        return string.Empty;
    }

    public bool CancelLoad(string path, object userData)
    {
        return false;
    }

    public void DecReferenceCount(string path, int releaseWaitTime = 0)
    {
        
    }

    public float GetAssetLoadProgress(string path)
    {
        return 0;
    }

    public void Initalize()
    {
        
    }

    public bool IsAssetLoaded(string path)
    {
        return false;
    }

    /// <summary>
    /// LoadAsset runs before the first yield, so the coroutine only delays the callback by one
    /// frame. The handle wraps whatever LoadAsset returned, including null.
    /// </summary>
    private static IEnumerator simulate_LoadAsync(string path, Type type, AssetLoadCallbck callback, object userData)
    {
        UnityEngine.Object asset = CalrivioAssetList.LoadAsset(path, type);
        yield return null;
        if (callback != null)
        {
            callback(path, new BuildinResourceHandle(path, asset), userData);
        }
    }

    /// <summary>
    /// priority, isSync and immReturn are ignored, and the callback is never invoked within this
    /// call.
    /// </summary>
    public void LoadAsync(string path, Type type, AssetLoadCallbck callback, object userData, int priority, bool isSync, bool immReturn)
    {
        //CalrivioAssetList的加载应该放在Worker里面加载
        BackgroundWorker.Me.StartCoroutine(simulate_LoadAsync(path, type, callback, userData));
    }

    public byte[] LoadBinary(string path)
    {
        TextAsset asset = CalrivioAssetList.LoadAsset(path, typeof(TextAsset)) as TextAsset;
        // A null result, meaning no TextAsset at that path, falls through to AssetBundleManager.
        if (null != asset)
            return asset.bytes;
        else
            return AssetBundleManager.Me.LoadBinary(path);
    }

    public void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData)
    {
        // Loading is synchronous and the callback runs before returning; without a callback
        // nothing is loaded.
        if (callback != null)
        {
            byte[] data = LoadBinary(path);
            callback(path, new BuildinResourceHandle(path, data), userData); 
        }
    }

    public byte[] LoadFile(string path)
    {
        return AssetBundleManager.Me.LoadFile(path);
    }

    public void SetReleaseWaitTime(string[] paths, int releaseWaitTime)
    {
        
    }

    public int SetWorkerQueueLimit(int maxCount)
    {
        return 0;
    }

    public void Unload(string path)
    {
        
    }

    public void UnloadUnusedAssets(bool levelUnload)
    {
        
    }

   
}
