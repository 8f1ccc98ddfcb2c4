/*
 * Restores baked lightmap indices and scale-offsets onto terrains and renderers, optionally
 * combines the layer's meshes after a delay, and picks a LOD level for each child LODGroup by
 * distance from a view position. StartAdorning fills a dictionary of LODGroups with any per-group
 * distance overrides taken from an Adorning component. UpdateAdorning then walks that dictionary
 * and forces LOD 0, 1 or 2 using squared distances. A fixed 0.5 second UpdateInterval and a
 * settable LastUpdateTime are exposed through IAdorningLayer. StaticBatchAutoCombiner separately
 * combines its own subtree two seconds after Start, optionally forcing LOD0 first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Baked lightmap slot for one terrain, written back by RestoreStaticTerrainLightMap;
    /// lightMapOffset goes to lightmapScaleOffset, where xy is scale and zw is offset.
    /// </summary>
    [Serializable]
    public class StaticTerrainLightMapBakeData
    {
        public Terrain terrain;
        public int lightMapIndex;
        public Vector4 lightMapOffset;
    }

    /// <summary>
    /// Same baked lightmap slot as the terrain record, but for a Renderer, written back by
    /// RestoreStaticRendererLightMap.
    /// </summary>
    [Serializable]
    public class StaticRendererLightMapBakeData
    {
        public Renderer renderer;
        public int lightMapIndex;
        public Vector4 lightMapOffset;
    }

    public class StaticAdorningLayer : MonoBehaviour, IAdorningLayer
    {
        public bool enableStaticBatching;
        public StaticTerrainLightMapBakeData[] StaticTerrains;
        public StaticRendererLightMapBakeData[] StaticRenderers;
        float m_lastUpdateTime;
        /// <summary>
        /// Layer-wide thresholds in world units, used for any group whose Adorning override is
        /// zero.
        /// </summary>
        public int lod1Distance = 150;
        public int lod2Distance = 300;
        /// <summary>
        /// Holds each LODGroup found under this layer, with its override distances and the LOD
        /// index last forced on it.
        /// </summary>
        private Dictionary<LODGroup, LODRunningData> m_LODGroupList = new Dictionary<LODGroup, LODRunningData>();

        public float UpdateInterval
        {
            get
            {
                return 0.5f;
            }
        }

        public float LastUpdateTime
        {
            get
            {
                return m_lastUpdateTime;
            }

            set
            {
                m_lastUpdateTime = value;
            }
        }

        public void OnGamePause()
        {
        }

        public void OnGameResume()
        {
        }

        public void StartAdorning()
        {
            // The baked lightmap indices and offsets are restored before combining, because the
            // grid combine groups renderers by lightmapIndex.
            RestoreStaticTerrainLightMap();
            RestoreStaticRendererLightMap();

            if (enableStaticBatching)
            {
                // Combining is delayed by 2 seconds. On low-memory devices it is skipped entirely.
                Invoke("CombineThisLayer", 2);
            }

            // Clearing drops groups from an earlier call; each group gets a fresh LODRunningData,
            // so its remembered forced index starts over.
            m_LODGroupList.Clear();

            LODGroup[] LODs = GetComponentsInChildren<LODGroup>();
            for (int i = 0; i < LODs.Length; ++i)
            {
                var LODGroupData = new LODRunningData();
                Adorning adorningComponent = LODs[i].GetComponent<Adorning>();
                if(null != adorningComponent)
                {
                    LODGroupData.lod1Distance = adorningComponent.lod1Distance;
                    LODGroupData.lod2Distance = adorningComponent.lod2Distance;
                    // Overrides are copied before the Adorning component is destroyed, so
                    // StartAdorning must run only once per set of groups.
                    Destroy(adorningComponent);
                }

                m_LODGroupList[LODs[i]] = LODGroupData;
            }

            // Random jitter of ±1 second so that many layers do not all update in the same frame.
            m_lastUpdateTime = CoreUtility.Now + UnityEngine.Random.Range(-1f, 1f);
        }

        /// <summary>
        /// Called by name through Invoke, so renaming this method breaks the delayed combine
        /// silently.
        /// </summary>
        private void CombineThisLayer()
        {
            if(CoreUtility.IsLowMemoryDevice())
            {
                return;
            }
            AdorningUtil.GridCombineMesh(this, 150);
        }

        /// <summary>
        /// Null entries are skipped, and so are terrains that were destroyed, because Unity's null
        /// comparison treats destroyed objects as null.
        /// </summary>
        public void RestoreStaticTerrainLightMap()
        {
            if (StaticTerrains == null || StaticTerrains.Length == 0)
            {
                return;
            }

            for (int i = 0; i < StaticTerrains.Length; ++i)
            {
                StaticTerrainLightMapBakeData data = StaticTerrains[i];
                if (data != null && null != data.terrain)
                {
                    data.terrain.lightmapIndex = data.lightMapIndex;
                    data.terrain.lightmapScaleOffset = data.lightMapOffset;
                }
            }
        }

        /// <summary>
        /// Null entries and destroyed renderers are skipped in the same way as in the terrain loop.
        /// </summary>
        public void RestoreStaticRendererLightMap()
        {
            if (StaticRenderers == null || StaticRenderers.Length == 0)
            {
                return;
            }

            for (int i = 0; i < StaticRenderers.Length; ++i)
            {
                StaticRendererLightMapBakeData data = StaticRenderers[i];
                if (data != null && null != data.renderer)
                {
                    // Renderers that are already static-batched are skipped, since their lightmap
                    // data is baked into the combined mesh.
                    if (data.renderer.isPartOfStaticBatch)
                        continue;

                    data.renderer.lightmapIndex = data.lightMapIndex;
                    data.renderer.lightmapScaleOffset = data.lightMapOffset;
                }
            }
        }

        public void UpdateAdorning(Vector3 viewPos)
        {
            UpdateLODDistanceSwitch(viewPos);
        }

        private void UpdateLODDistanceSwitch(Vector3 lodCenter)
        {
            // A non-positive lod1Distance turns distance switching off for the whole layer.
            if (lod1Distance <= 0)
            {
                return;
            }

            foreach (var kv in m_LODGroupList)
            {
                var lodGroup = kv.Key;

                // A zero override falls back to the layer value. Example: layer 150/300 with group
                // overrides 80/0 gives thresholds 80 and 300.
                float lod1Dist = lod1Distance;
                float lod2Dist = lod2Distance;

                var lodData = kv.Value;

                if(lodData.lod1Distance != 0)
                {
                    lod1Dist = lodData.lod1Distance;
                }

                if(lodData.lod2Distance != 0)
                {
                    lod2Dist = lodData.lod2Distance;
                }

                // The distance is measured from the group's reference point in world space, not
                // from its transform origin.
                var refPoint = lodGroup.transform.TransformPoint(lodGroup.localReferencePoint);

                // Squared distances are compared with squared thresholds, which avoids a square
                // root. Example: 150 becomes 22500.
                float sqrDistance = (refPoint - lodCenter).sqrMagnitude;
                // Example with thresholds 150/300 and lodCount 2: at distance 200, 40000 is at
                // least 22500 but under 90000, so the index is 1. At 400, 160000 falls to the else
                // branch, and lodCount 2 also gives 1. A single-level group always gets 0.
                int currentLODCount = lodGroup.lodCount;
                int oldForceLODIndex = lodData.forceLODIndex;
                if (sqrDistance < lod1Dist * lod1Dist)
                {
                    lodData.forceLODIndex = 0;
                }
                else if (sqrDistance < lod2Dist * lod2Dist)
                {
                    lodData.forceLODIndex = currentLODCount > 1 ? 1 : 0;
                }
                else
                {
                    // 有LOD2就用LOD2
                    if (currentLODCount > 2)
                    {
                        lodData.forceLODIndex = 2;
                    }
                    // 否则用LOD1
                    else
                    {
                        lodData.forceLODIndex = currentLODCount > 1 ? 1 : 0;
                    }
                }

                // ForceLOD is called only when the chosen index changes, so a group that stays in
                // the same band is not forced again on every update.
                if (oldForceLODIndex != lodData.forceLODIndex)
                {
                    lodGroup.ForceLOD(lodData.forceLODIndex);
                }
            }
        }


        public void UpdateStopAdorning()
        {
        }
    }

    /// <summary>
    /// Self-contained combiner that does not depend on StaticAdorningLayer or its LOD switching.
    /// </summary>
    [AddComponentMenu("StaticBatchAutoCombiner")]
    public class StaticBatchAutoCombiner : MonoBehaviour
    {
        public bool ForceLODGroupIndexAt0;
        void Start()
        {
            // Combining is delayed by 2 seconds after Start.
            Invoke("CombineThisNode", 2);
        }

        /// <summary>
        /// Invoked by name from Start, so the string in the Invoke call must match this method's
        /// name.
        /// </summary>
        void CombineThisNode()
        {
            // LOD0 is forced before combining, so the batches are built while the highest-detail
            // meshes are the active ones.
            if(ForceLODGroupIndexAt0 || GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                LODGroup[] group = GetComponentsInChildren<LODGroup>();
                foreach(LODGroup g in group)
                {
                    g.ForceLOD(0);
                }
            }
            AdorningUtil.GridCombineMesh(this, 150);
        }
    }
}
