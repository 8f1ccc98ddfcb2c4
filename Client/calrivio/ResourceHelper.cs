/*
 * Returns the asset only when its runtime type is the requested type or a subclass of it,
 * otherwise null; interface types never match.
 */
using UnityEngine;

namespace calrivio
{
    public class ResourceHelper
    {
        public static Object GetAssetByType(System.Type type, Object asset)
        {
            System.Type assetType = asset.GetType();
            if (assetType != type && !assetType.IsSubclassOf(type))
            {
                return null;
            }
            return asset;
        }
    }
}
