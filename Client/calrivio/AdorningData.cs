using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// One placed adorning of a layer: its prefab, where it stands and its baked lightmap slots.
    /// </summary>
    [System.Serializable]
    public class AdorningData
    {
        public int id;
        public int layer;
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 lossyScale = Vector3.one;
        public string adorningPath = "";
        public LightMapBakedData[] lightMapDatas;
        public int lod1Distance;
        public int lod2Distance;
    }

    /// <summary>
    /// One grid cell of a layer: its centre on the ground (x, world z) and the indexes of the
    /// adornings in it.
    /// </summary>
    [System.Serializable]
    public class AdorningGroupData
    {
        public int colIndex;
        public int rowIndex;
        public Vector2 position;
        public List<int> adorningIndexList = new List<int>();
    }

    /// <summary>
    /// One lightmap of the scene, full and low ("_lod") texture paths, with the ground area it
    /// covers (x, world z).
    /// </summary>
    [System.Serializable]
    public class LightmapGroupData
    {
        public string lightmapColorPath = "";
        public string lightmapDirPath = "";
        public string lightmapColorPath_lod = "";
        public string lightmapDirPath_lod = "";
        public Vector2 boundMin;
        public Vector2 boundMax;
    }
}
