using System;
using UnityEngine;
using calrivio;
using calrivioLog;
using LuaInterface;

using Object = UnityEngine.Object;

/// <summary>
/// Holds the arguments of one pending resource load, together with the resource object it belongs
/// to.
/// </summary>
public class LoadInfo
{
    public string path;
    public System.Type type;
    public AssetLoadCallbck callback;
    public object userData;
    public AssetResourceObject resObj;
    public LoadInfo(string fname, System.Type t, AssetResourceObject assetRes, AssetLoadCallbck _cb, object ud)
    {
        path = fname;
        type = t;
        callback = _cb;
        userData = ud;
        resObj = assetRes;
    }
}
