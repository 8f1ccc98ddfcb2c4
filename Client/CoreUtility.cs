using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using calrivio;

/// <summary>
/// Helpers shared by the whole client: bit masks, layers and cameras, device and build facts,
/// string decoding of network buffers, files (MD5, unzip), sorted inserts and frame callbacks.
/// </summary>
public static class CoreUtility
{
    static Dictionary<string, Action> ms_CsvCacheClear = new Dictionary<string, Action>();
    static bool ms_AppQuiting;

    /// <summary>
    /// Called with true when the player has been idle for autoSleepTime seconds, and with false on
    /// the next input.
    /// </summary>
    public static Action<bool> onAutoSleepStateChanged;
    public static float autoSleepTime = 300f;

    /// <summary>
    /// Bit numbers outside 0..31 (an unset layer is -1) name no bit.
    /// </summary>
    static uint Bit(int bit)
    {
        return bit < 0 || bit > 31 ? 0u : 1u << bit;
    }

    public static bool MaskTst(uint mask, int bit)
    {
        return (mask & Bit(bit)) != 0;
    }

    public static uint MaskSet(uint mask, int bit)
    {
        return mask | Bit(bit);
    }

    public static uint MaskClr(uint mask, int bit)
    {
        return mask & ~Bit(bit);
    }

    public static void setGameObject_layer(Transform t, int layer)
    {
        if (t == null)
            return;
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; ++i)
        {
            setGameObject_layer(t.GetChild(i), layer);
        }
    }

    public static void clearLocalTransform(this Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    /// <summary>
    /// True when node is parent itself or lies anywhere below it.
    /// </summary>
    public static bool IsParent(Transform parent, Transform node)
    {
        while (node != null)
        {
            if (node == parent)
                return true;
            node = node.parent;
        }
        return false;
    }

    public static T AttachUniqueComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        return comp;
    }

    public static GameObject GetTopObject(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go != null && go.transform.parent != null)
            return null;
        return go;
    }

    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Camera c in Camera.allCameras)
        {
            if (MaskTst((uint)c.cullingMask, layer))
                return c;
        }
        return null;
    }

    public static Camera FindCameraForLayerAndClearFlags(int layer, CameraClearFlags flags)
    {
        foreach (Camera c in Camera.allCameras)
        {
            if (c.clearFlags == flags && MaskTst((uint)c.cullingMask, layer))
                return c;
        }
        return null;
    }

    /// <summary>
    /// The camera that renders this layer and nothing else.
    /// </summary>
    public static Camera FindSpecificLayerCamera(int layer)
    {
        foreach (Camera c in Camera.allCameras)
        {
            if ((uint)c.cullingMask == Bit(layer))
                return c;
        }
        return null;
    }

    public static bool isDebugBuild
    {
        get { return Debug.isDebugBuild; }
    }

    /// <summary>
    /// Debug switches are the bits of "DebugOption" in the game ini.
    /// </summary>
    public static bool HasDebugOption(int option)
    {
        return MaskTst((uint)TSingleton<GameIni>.Me.GetInt("DebugOption", 0), option);
    }

    public static int systemMemorySize
    {
        get { return SystemInfo.systemMemorySize; }
    }

    public static bool IsLowMemoryDevice()
    {
        return systemMemorySize <= 2048;
    }

    /// <summary>
    /// A mini client ships a part of the assets and downloads the rest on demand; set by
    /// "MiniClient=1" in the game ini.
    /// </summary>
    public static bool IsMiniClient()
    {
        return TSingleton<GameIni>.Me.GetInt("MiniClient", 0) != 0;
    }

    /// <summary>
    /// The distribution channel (pid) of this package, "ChannelId" in the game ini.
    /// </summary>
    public static int GetChannelId()
    {
        return TSingleton<GameIni>.Me.GetInt("ChannelId", 0);
    }

    /// <summary>
    /// Seconds since startup, unscaled.
    /// </summary>
    public static float Now
    {
        get { return Time.realtimeSinceStartup; }
    }

    /// <summary>
    /// Milliseconds tick, wrapping like the server's 32-bit tick counts.
    /// </summary>
    public static uint NowTickCount
    {
        get { return (uint)Environment.TickCount; }
    }

    /// <summary>
    /// UTF-16 text of a fixed-size field, cut at the first NUL; a range past the buffer is clipped.
    /// </summary>
    public static string UniBytesToStringSafe(byte[] buf, int offset, int count)
    {
        if (buf == null || offset < 0 || offset >= buf.Length || count <= 0)
            return string.Empty;
        count = Math.Min(count, buf.Length - offset) & ~1;
        int len = 0;
        while (len < count && (buf[offset + len] != 0 || buf[offset + len + 1] != 0))
            len += 2;
        return Encoding.Unicode.GetString(buf, offset, len);
    }

    /// <summary>
    /// UTF-8 text of a fixed-size field, cut at the first NUL; a range past the buffer is clipped.
    /// </summary>
    public static string Utf8BytesToStringSafe(byte[] buf, int offset, int count)
    {
        if (buf == null || offset < 0 || offset >= buf.Length || count <= 0)
            return string.Empty;
        count = Math.Min(count, buf.Length - offset);
        int len = 0;
        while (len < count && buf[offset + len] != 0)
            ++len;
        return Encoding.UTF8.GetString(buf, offset, len);
    }

    public static bool CheckAndCreateFolder(string folder)
    {
        if (string.IsNullOrEmpty(folder))
            return false;
        try
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return true;
        }
        catch (Exception e)
        {
            calrivioLogUtil.GException(e, "CheckAndCreateFolder {0}", folder);
            return false;
        }
    }

    /// <summary>
    /// Lowercase hex MD5 of a file, or null when it can't be read.
    /// </summary>
    public static string FileMD5(string path)
    {
        try
        {
            if (!File.Exists(path))
                return null;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return CalcMD5(fs);
            }
        }
        catch (Exception e)
        {
            calrivioLogUtil.GException(e, "FileMD5 {0}", path);
            return null;
        }
    }

    /// <summary>
    /// Lowercase hex MD5 of a whole stream, read from its start.
    /// </summary>
    public static string CalcMD5(Stream stream)
    {
        if (stream.CanSeek)
            stream.Seek(0, SeekOrigin.Begin);
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(stream);
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// Extracts one entry of a zip file (the first one when entryName is null) to destFile.
    /// </summary>
    public static bool Unzip(string zipFile, string entryName, string destFile)
    {
        try
        {
            using (ZipFile zip = new ZipFile(zipFile))
            {
                ZipEntry entry = null;
                if (string.IsNullOrEmpty(entryName))
                {
                    foreach (ZipEntry e in zip)
                    {
                        if (e.IsFile)
                        {
                            entry = e;
                            break;
                        }
                    }
                }
                else
                {
                    entry = zip.GetEntry(entryName);
                }
                if (entry == null)
                    return false;

                CheckAndCreateFolder(Path.GetDirectoryName(destFile));
                using (Stream input = zip.GetInputStream(entry))
                using (FileStream output = new FileStream(destFile, FileMode.Create, FileAccess.Write))
                {
                    input.CopyTo(output);
                }
                return true;
            }
        }
        catch (Exception e)
        {
            calrivioLogUtil.GException(e, "Unzip {0} -> {1}", zipFile, destFile);
            return false;
        }
    }

    public static byte[] LoadBytesResource(string name)
    {
        TextAsset asset = Resources.Load<TextAsset>(name);
        if (asset == null)
            return null;
        return asset.bytes;
    }

    /// <summary>
    /// Index after the last element not greater than item, for a list sorted by cmp.
    /// </summary>
    public static int upper_bound<T>(List<T> list, T item, Comparison<T> cmp)
    {
        int lo = 0, hi = list.Count;
        while (lo < hi)
        {
            int mid = (lo + hi) >> 1;
            if (cmp(item, list[mid]) < 0)
                hi = mid;
            else
                lo = mid + 1;
        }
        return lo;
    }

    /// <summary>
    /// Inserts item behind its equals, keeping the list sorted by cmp.
    /// </summary>
    public static void PriorityListInsert<T>(List<T> list, T item, Comparison<T> cmp)
    {
        list.Insert(upper_bound(list, item, cmp), item);
    }

    public static void SetCsvCacheClear(string name, Action clear)
    {
        ms_CsvCacheClear[name] = clear;
    }

    public static void SetAppQuiting()
    {
        ms_AppQuiting = true;
    }

    public static void StartPreupdate()
    {
        PreUpdateThread.Instance.Start();
    }

    public static void StopPreupdate()
    {
        PreUpdateThread.Instance.Stop();
    }

    public static void ProfBegin(string name)
    {
        ProfMonitor.Me.Begin(name);
    }

    public static void ProfEnd(string name)
    {
        ProfMonitor.Me.End(name);
    }

    /// <summary>
    /// Answers on the frame loop whether the device has a network.
    /// </summary>
    public static void CheckNetworkReachableAsync(Action<bool> callback)
    {
        bool reachable = Application.internetReachability != NetworkReachability.NotReachable;
        calrivioGTimer.DelayCall(() => callback(reachable), 0f);
    }

    public static void WaitForEndedOfFrame<T>(Action<T> callback, T userData)
    {
        BackgroundWorker.Me.StartCoroutine(EndOfFrame(callback, userData));
    }

    static IEnumerator EndOfFrame<T>(Action<T> callback, T userData)
    {
        yield return new WaitForEndOfFrame();
        callback(userData);
    }
}

/// <summary>
/// Profiles the code inside a using block under the given name.
/// </summary>
public class calrivioProfilerScope : IDisposable
{
    string m_Name;

    public calrivioProfilerScope(string name)
    {
        m_Name = name;
        CoreUtility.ProfBegin(name);
    }

    public void Dispose()
    {
        CoreUtility.ProfEnd(m_Name);
    }
}
