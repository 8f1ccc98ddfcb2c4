/*
 * Base for reference-counted asset resources. Every acquire or release stamps RefCountUpdateTime
 * with Time.realtimeSinceStartup; it stays -1 until the first change. GetAssetByType returns null
 * unless a subclass overrides it.
 */
using UnityEngine;

namespace calrivio
{
    public class AssetResourceBaseObject : RefCountUnityObject
    {
        public float    RefCountUpdateTime                  = -1;

        public AssetResourceBaseObject(string url) : base(url) { }

        public virtual Object GetAssetByType(System.Type type)
        {
            return null;
        }

        protected override void OnAcquired()
        {
            base.OnAcquired();

            RefCountUpdateTime  = Time.realtimeSinceStartup;
        }

        protected override void OnReleased()
        {
            base.OnReleased();

            RefCountUpdateTime  = Time.realtimeSinceStartup;
        }
    }
}
