namespace calrivio
{
    using UnityEngine;
    using System;

    /// <summary>
    /// Release-mode loader that forwards every call to the AssetBundleManager singleton.
    /// </summary>
    public class AssetReleaseLoader : IAssetLoader
    {
        public bool initalized
        {
            get { return TSingleton<AssetBundleManager>.Me.IsInitalizeFinish(); }
        }

        public AssetLoadMode assetLoadMode
        {
            get { return AssetLoadMode.ReleaseMode; }
        }

        public void Initalize()
        {
            TSingleton<AssetBundleManager>.Me.Initalize();
        }

        public void LoadAsync(string path, Type type, AssetLoadCallbck callback, object userData, int priority, bool isSync = false, bool immReturn = false)
        {
            TSingleton<AssetBundleManager>.Me.LoadAsync(path, type, callback, userData, priority, isSync, immReturn);
        }

        public void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData)
        {
            TSingleton<AssetBundleManager>.Me.LoadBinaryAsync(path, callback, userData, 0);
        }

        public byte[] LoadBinary(string path)
        {
            return TSingleton<AssetBundleManager>.Me.LoadBinary(path);
        }

        public byte[] LoadFile(string path)
        {
            return TSingleton<AssetBundleManager>.Me.LoadFile(path);
        }

        public void Unload(string path)
        {
            // Unload requests made while an unused-asset sweep is running are dropped, not
            // deferred.
            if (AssetWorkerQuene.Me.isUnloadUnusedAssetCalling)
            {
                return;
            }
            TSingleton<AssetBundleManager>.Me.Unload(path);
        }

        public bool CancelLoad(string path, object userData)
        {
            // Cancelling is not supported in this mode and always reports false.
            return false;
        }

        public void UnloadUnusedAssets(bool levelUnload)
        {
            if (AssetWorkerQuene.Me.isUnloadUnusedAssetCalling)
            {
                return;
            }

            if (levelUnload)
            {
                // A level unload first marks assets that were never used so the following sweep
                // can release them too.
                TSingleton<AssetBundleManager>.Me.CheckNeverUsedAssets(true, true);
            }
            TSingleton<AssetBundleManager>.Me.UnloadUnusedAssets(true, levelUnload);
        }

        public string AssetPathToBundlePath(string assetPath)
        {
            return TSingleton<AssetBundleManager>.Me.AssetPathToBundlePath(assetPath);
        }

        public int AddReferenceCount(string path)
        {
            return TSingleton<AssetBundleManager>.Me.AddReferenceCount(path);
        }

        public void DecReferenceCount(string path, int releaseWaitTime = 0)
        {
            TSingleton<AssetBundleManager>.Me.DecReferenceCount(path, releaseWaitTime);
        }

        public void SetReleaseWaitTime(string[] paths, int releaseWaitTime)
        {
            TSingleton<AssetBundleManager>.Me.SetReleaseWaitTime(paths, releaseWaitTime);
        }

        public bool IsAssetLoaded(string path)
        {
            return TSingleton<AssetBundleManager>.Me.IsAssetLoaded(path);
        }

        public float GetAssetLoadProgress(string path)
        {
            return TSingleton<AssetBundleManager>.Me.GetAssetLoadProgress(path);
        }

        public int SetWorkerQueueLimit(int maxCount)
        {
            // Zero only reads the current limit; any other value, including negative ones, is
            // stored as the new limit.
            if (maxCount == 0)
            {
                return AssetWorkerQuene.Me.MaxCount;
            }
            AssetWorkerQuene.Me.MaxCount = maxCount;
            return AssetWorkerQuene.Me.MaxCount;
        }
    }
}
