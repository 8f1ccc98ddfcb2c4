/*
 * Holds a serialized list of path-to-asset pairs on a scene object and answers lookups by exact
 * path and an optional type. Enabled instances add themselves to a shared static list and leave it
 * when disabled, so the static calls search only enabled lists, in the order they were added, and
 * return the first match. The Fetch calls instantiate a found prefab, or return null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// 内置资源列表
/// Assets referenced by a scene object under their asset paths, for the built-in load mode
/// (mjbAssetLoader). The static calls search every enabled list, the Local calls this one only.
/// </summary>
public class CalrivioAssetList : MonoBehaviour
{
    [Serializable]
    public class AssetItem
    {
        public string Path;
        public UnityEngine.Object Asset;
    }

    [NoToLua]
    public List<AssetItem> Assets = new List<AssetItem>();

    private static List<CalrivioAssetList> ms_Lists = new List<CalrivioAssetList>();

    void OnEnable()
    {
        // The Contains check keeps an instance from being listed twice.
        if (!ms_Lists.Contains(this))
        {
            ms_Lists.Add(this);
        }
    }

    void OnDisable()
    {
        ms_Lists.Remove(this);
    }

    public static UnityEngine.Object LoadAsset(string path, Type type)
    {
        for (int i = 0; i < ms_Lists.Count; ++i)
        {
            UnityEngine.Object asset = ms_Lists[i].LoadLocalAsset(path, type);
            if (null != asset)
            {
                return asset;
            }
        }
        return null;
    }

    public static GameObject FetchGameObject(string path)
    {
        GameObject prefab = LoadAsset(path, typeof(GameObject)) as GameObject;
        return null == prefab ? null : Instantiate(prefab);
    }

    public UnityEngine.Object LoadLocalAsset(string path, Type type)
    {
        for (int i = 0; i < Assets.Count; ++i)
        {
            AssetItem item = Assets[i];
            // Null entries and entries with no asset are skipped. A null type accepts any asset,
            // and among duplicate paths the first entry of a matching type wins.
            if (null != item && null != item.Asset && item.Path == path && (null == type || type.IsInstanceOfType(item.Asset)))
            {
                return item.Asset;
            }
        }
        return null;
    }

    public GameObject FetchLocalGameObject(string path)
    {
        GameObject prefab = LoadLocalAsset(path, typeof(GameObject)) as GameObject;
        return null == prefab ? null : Instantiate(prefab);
    }
}
