/*
 * Finds, or adds on demand, the CalrivioAssetRefComponent on a GameObject and returns it typed as
 * the base AssetRefComponent. A null GameObject yields null.
 */
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The client's concrete AssetRefComponent; the game client hands it out through IGameClient.GetAssetRef
    /// and GetOrAttachAssetRef.
    /// </summary>
    public class CalrivioAssetRefComponent : AssetRefComponent
    {
        public static AssetRefComponent _Get(GameObject go)
        {
            if (null == go)
            {
                return null;
            }
            return go.GetComponent<CalrivioAssetRefComponent>();
        }

        public static AssetRefComponent _GetOrAttach(GameObject go)
        {
            if (null == go)
            {
                return null;
            }
            CalrivioAssetRefComponent c = go.GetComponent<CalrivioAssetRefComponent>();
            // Adding only when none is found keeps a single component per GameObject across
            // repeated calls.
            if (null == c)
            {
                c = go.AddComponent<CalrivioAssetRefComponent>();
            }
            return c;
        }
    }
}
