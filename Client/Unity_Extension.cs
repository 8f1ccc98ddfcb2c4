/*
 * Extension helpers that build a transform's root-first name path for logs and pass a
 * sprite-renderer load on to ImageSyncSetter.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using calrivio;

public static class Unity_Extension
{
    /// <summary>
    /// The transform's path from its root, e.g. "UIRoot/MainWindow/Icon", for logs.
    /// </summary>
    public static string GetNodePath(this Transform tr)
    {
        // Unity's null check also catches a destroyed transform.
        if (null == tr)
        {
            return string.Empty;
        }
        StringBuilder path = new StringBuilder(tr.name);
        for (Transform parent = tr.parent; null != parent; parent = parent.parent)
        {
            // Each ancestor is prepended, so Icon becomes MainWindow/Icon, then
            // UIRoot/MainWindow/Icon.
            path.Insert(0, '/').Insert(0, parent.name);
        }
        return path.ToString();
    }

    public static void CalrivioSetSpriteRender(SpriteRenderer render, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
    {
        ImageSyncSetter.SetSpriteRender(render, assetPath, callback, refRoot);
    }
}
