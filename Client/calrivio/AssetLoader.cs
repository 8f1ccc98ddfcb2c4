/*
 * Declares the contract for loading assets. It holds priority constants running from ImmLoad at
 * -400, marked most important, to Idle at 1000, treated as low priority. It also declares load
 * states and modes, the completion callback, a loader interface with reference counting,
 * cancelling and unloading, and a worker queue of prioritized items. Callers pick a priority from
 * AssetLoadPriority and pass it to LoadAsync.
 */
using calrivio;
using LuaInterface;
using System;
using UnityEngine;

namespace calrivio
{
    public static class AssetLoadPriority
    {
        // most important
        public const int ImmLoad = -400;
        /// <summary>
        /// These two values lie between EntityNormal at -100 and CommonNormal at 0, so any numeric
        /// comparison against the priorities sees them in that order.
        /// </summary>
        public const int RELEASE_WAIT_PERSISTENT = -1;
        public const int RELEASE_WAIT_LEVELUNLOAD = -2;

        public const int OperaNormal = -300;
        public const int GuiNormal = -200;
        public const int EntityNormal = -100;

        public const int CommonNormal = 0;

        public const int SceneNormal = 100;
        public const int GuiPreload = 200;
        public const int EntityPreload = 300;
        public const int CommonPreload = 400;
        public const int ScenePreload = 500;
        public const int Idle = 1000; // this priority task will be treated as Low priority   
    }

    public enum AssetLoadState
    {
        canceld,
        loading,
        loaded,
    }

    /// <summary>
    /// Invalid is -1 and Buildin is pinned at 3, so the first three members keep their implicit
    /// values 0 to 2.
    /// </summary>
    public enum AssetLoadMode
    {
        ReleaseMode,    // Release版本，使用Bundle进行加载
        EditorLocal,    // Editor下加载本地的资源文件
        ReleaseMjb,     // Release版本，使用mjb车加载
        Invalid = -1,
        Buildin = 3,
    }

    /// <summary>
    /// NoToLua keeps this delegate out of the Lua bindings; it receives the requested path, the
    /// loaded handle and the caller's userData.
    /// </summary>
    [NoToLuaAttribute]
    public delegate void AssetLoadCallbck(string path, IAssetHandle asset, object userData);

    public interface IAssetLoader
    {
        AssetLoadMode assetLoadMode { get; }
        bool initalized { get; }

        void Initalize();
        /// <summary>
        /// CancelLoad takes the same path and userData, so a caller that may cancel a request has
        /// to keep both.
        /// </summary>
        void LoadAsync(string path, Type type, AssetLoadCallbck callback, object userData, int priority, bool isSync, bool immReturn);
        void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData);
        byte[] LoadBinary(string path);
        byte[] LoadFile(string path);
        void Unload(string path);
        bool CancelLoad(string path, object userData);
        void UnloadUnusedAssets(bool levelUnload);
        string AssetPathToBundlePath(string assetPath);
        /// <summary>
        /// AddReferenceCount returns an int, and DecReferenceCount defaults releaseWaitTime to 0
        /// when the caller omits it.
        /// </summary>
        int AddReferenceCount(string path);
        void DecReferenceCount(string path, int releaseWaitTime = 0);
        void SetReleaseWaitTime(string[] paths, int releaseWaitTime);
        bool IsAssetLoaded(string path);
        float GetAssetLoadProgress(string path);
        int SetWorkerQueueLimit(int maxCount);
    }

    public interface IAssetWorkerItem
    {
        bool Run();
        int priority { get; set; }
    }

    /// <summary>
    /// MaxCount is settable here, and IAssetLoader.SetWorkerQueueLimit also takes a maxCount and
    /// returns an int.
    /// </summary>
    public interface IAssetWorkerQuene
    {
        int MaxCount { get; set; }

        void Enqueue(IAssetWorkerItem item);
        void Dequeue(IAssetWorkerItem item);
        void WaitDownload(IAssetWorkerItem item);
    }
	
}
