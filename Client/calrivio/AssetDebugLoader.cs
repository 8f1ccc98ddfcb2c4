/*
 * Editor-mode asset loading that reads bytes straight from disk instead of from bundles. Binary
 * and file lookups try the folder above the project first and fall back to StreamingAssets,
 * returning null or EmptyAsset when both miss. The async variants run as coroutines on
 * BackgroundWorker and wait 0.03 seconds before calling back. Initialization completes at once,
 * and the reference-count, unload, cancel and bundle-path members keep no state and return fixed
 * values.
 */
using UnityEngine;
using System.IO;

namespace calrivio
{
    /// <summary>
    /// 编辑器模式加载本地资源。
    /// </summary>
    public class AssetDebugLoader : IAssetLoader
    {
        /// <summary>
        /// Replace removes every occurrence of the segment. If the data path lacks it, the path
        /// comes back unchanged, so lookups then start inside Assets.
        /// </summary>
        static string solutionPath
        {
            get
            {
                string dataPath = Application.dataPath;
                // Strips the project folder from the path, so for example
                // "/proj/ClientProject/Assets" becomes "/proj".
                return dataPath.Replace("/ClientProject/Assets", "");
            }
        }

        static string binaryPath
        {
            get
            {
                return Application.streamingAssetsPath + "/BinaryAssets";
            }
        }

        /// <summary>
        /// Always true, so callers never have to wait for Initalize before loading.
        /// </summary>
        public bool initalized
        {
            get
            {
                return true;
            }
        }

        public AssetLoadMode assetLoadMode
        {
            get
            {
                return AssetLoadMode.EditorLocal;
            }
        }

        public void Initalize()
        {
            // Nothing needs preparing, so completion is signalled at once.
            GResources.onInitalizeFinish.Invoke();
        }

        static System.Collections.IEnumerator simulate_LoadAsync(string path, System.Type type, AssetLoadCallbck callback, object userData)
        {
            yield break;
        }

        /// <summary>
        /// Priority, isSync and immReturn are ignored, so every request goes through the same
        /// coroutine.
        /// </summary>
        public void LoadAsync(string path, System.Type type, AssetLoadCallbck callback, object userData, int priority, bool isSync, bool immReturn)
        {
            BackgroundWorker.Me.StartCoroutine(simulate_LoadAsync(path, type, callback, userData));
        }

        static System.Collections.IEnumerator simulate_LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData)
        {
            // Looks under the folder above the project first, then under
            // StreamingAssets/BinaryAssets.
            string path1 = solutionPath + "/" + path;

            if (!File.Exists(path1))
            {
                path1 = binaryPath + "/" + path;
                if (!File.Exists(path1))
                {
                    // Both outcomes wait 0.03 seconds, so the callback never runs synchronously. A
                    // missing file yields EmptyAsset rather than null.
                    yield return new WaitForSeconds(0.03f);
                    if (callback != null)
                        callback(path, AssetBundleManager.EmptyAsset, userData);
                    yield break;
                }
            }

            // StartCoroutine runs the coroutine up to its first yield at once, so the existence
            // checks and this read happen inside the LoadBinaryAsync call; only the callback is
            // delayed.
            byte[] bytes = File.ReadAllBytes(path1);

            yield return new WaitForSeconds(0.03f);
            if (callback != null)
                callback(path, new BuildinResourceHandle(path, bytes), userData);
        }

        public void LoadBinaryAsync(string path, AssetLoadCallbck callback, object userData)
        {
            BackgroundWorker.Me.StartCoroutine(simulate_LoadBinaryAsync(path, callback, userData));
        }

        public byte[] LoadBinary(string path)
        {
            // Same lookup order as the async path; this returns null when the file is missing from
            // both places.
            string path1 = Path.Combine(solutionPath, path);
            if (!File.Exists(path1))
            {
                path1 = Path.Combine(binaryPath, path);
                if (!File.Exists(path1))
                {
                    return null;
                }
            }

            return File.ReadAllBytes(path1);
        }

        public byte[] LoadFile(string path)
        {
            // As in LoadBinary, Path.Combine returns path itself when path is rooted. The string
            // concatenation in the async version does not do this.
            string path1 = Path.Combine(solutionPath, path);
            if (!File.Exists(path1))
            {
                // The fallback is the StreamingAssets path itself, not BinaryAssets.
                path1 = UnityPath.FromStreamingAssetsPath(path, null);
                if (!File.Exists(path1))
                {
                    return null;
                }
            }

            return File.ReadAllBytes(path1);
        }

        public bool IsAssetLoaded(string path)
        {
            return false;
        }

        public void Unload(string path)
        {
        }

        public bool CancelLoad(string path, object userData)
        {
            return true;
        }

        public void UnloadUnusedAssets(bool levelUnload)
        {

        }

        public string AssetPathToBundlePath(string assetPath)
        {
            return "";
        }

        public int AddReferenceCount(string path)
        {
            return 0;
        }

        public void DecReferenceCount(string path, int releaseWaitTime = 0)
        {
        }

        public void SetReleaseWaitTime(string[] paths, int releaseWaitTime)
        {
        }

        public float GetAssetLoadProgress(string path)
        {

            // IsAssetLoaded is always false here, so this method always returns 0.5, whatever the
            // path.
            if (IsAssetLoaded(path))
                return 1.0f;

            return 0.5f;
        }

        public int SetWorkerQueueLimit(int maxCount)
        {
            // No worker queue limit is kept; maxCount is discarded and 0 is returned.
            return 0;
        }
    }
}
