using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Serializable so Unity saves these fields with the owning component.
    /// </summary>
    [System.Serializable]
    public class LightMapBakedData
    {
        /// <summary>
        /// 光照贴图序号
        /// </summary>
        public int lightMapIndex;

        /// <summary>
        /// 光照贴图偏移
        /// </summary>
        public Vector4 lightMapOffset;
    }
}
