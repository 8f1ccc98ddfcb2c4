using System;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine's data folders, read once on the main thread by Init so that loader threads can
/// build paths from them too.
/// </summary>
public static class UnityPath
{
    static string ms_PersistentDataPath;
    static string ms_StreamingAssetsPath;

    [ThreadStatic]
    static StringBuilder ts_PathBuilder;

    public static void Init()
    {
        ms_PersistentDataPath = Application.persistentDataPath;
        ms_StreamingAssetsPath = Application.streamingAssetsPath;
    }

    public static string persistentDataPath
    {
        get
        {
            if (ms_PersistentDataPath == null)
                Init();
            return ms_PersistentDataPath;
        }
    }

    public static string streamingAssetsPath
    {
        get
        {
            if (ms_StreamingAssetsPath == null)
                Init();
            return ms_StreamingAssetsPath;
        }
    }

    /// <summary>
    /// An emptied builder of the calling thread, for composing one path.
    /// </summary>
    public static StringBuilder GetPathBuilder()
    {
        if (ts_PathBuilder == null)
            ts_PathBuilder = new StringBuilder(256);
        ts_PathBuilder.Length = 0;
        return ts_PathBuilder;
    }

    public static string FromPersistentDataPath(string path)
    {
        return GetPathBuilder().Append(persistentDataPath).Append('/').Append(path).ToString();
    }

    /// <summary>
    /// path under the streaming assets, or under its sub-folder when folder is given.
    /// </summary>
    public static string FromStreamingAssetsPath(string path, string folder = null)
    {
        StringBuilder sb = GetPathBuilder().Append(streamingAssetsPath);
        if (!string.IsNullOrEmpty(folder))
            sb.Append('/').Append(folder);
        return sb.Append('/').Append(path).ToString();
    }
}
