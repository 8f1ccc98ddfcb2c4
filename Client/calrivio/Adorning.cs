/*
 * Places an adorning instance from its saved data and controls which of its LOD renderers are
 * shown. InitData turns the stored world scale into local scale, copies lightmap slots onto
 * renderers by their position in the child list, then tells every IAdorningNotifyHandler below it.
 * SwitchLODLevel remembers the last level, forces the LODGroup, enables only that level's
 * renderers and reports each one it turns on or off to the same handlers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Sits on the root of an adorning prefab. InitData places the instance as its layer data
    /// says, applies the baked lightmap slots and tells the IAdorningNotifyHandler components.
    /// A lazy adorning switches its LOD level itself.
    /// </summary>
    public class Adorning : MonoBehaviour
    {
        public int lod1Distance = 0;
        public int lod2Distance = 0;
        public bool lazy = false;
        public bool isStatic = false;

        /// <summary>
        /// Starts at -1, the value meaning all levels, so a first call with -1 returns at once and
        /// changes nothing.
        /// </summary>
        private int m_LODLevel = -1;

        public void InitData(AdorningData data)
        {
            if (null == data)
            {
                return;
            }
            transform.position = data.position;
            transform.eulerAngles = data.eulerAngles;
            Vector3 parentScale = null != transform.parent ? transform.parent.lossyScale : Vector3.one;
            // The stored scale is world-space, so each axis is divided by the parent's: 4 under a
            // parent of 2 gives local 2. A zero parent axis keeps the stored value rather than
            // dividing by zero.
            transform.localScale = new Vector3(
                parentScale.x != 0 ? data.lossyScale.x / parentScale.x : data.lossyScale.x,
                parentScale.y != 0 ? data.lossyScale.y / parentScale.y : data.lossyScale.y,
                parentScale.z != 0 ? data.lossyScale.z / parentScale.z : data.lossyScale.z);
            gameObject.layer = data.layer;

            if (null != data.lightMapDatas && data.lightMapDatas.Length > 0)
            {
                Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
                // Lightmap entry i goes to renderer i in GetComponentsInChildren order, inactive
                // renderers included, up to the shorter array; a null entry leaves its renderer
                // unchanged.
                for (int i = 0; i < renderers.Length && i < data.lightMapDatas.Length; i++)
                {
                    LightMapBakedData baked = data.lightMapDatas[i];
                    if (null == baked)
                    {
                        continue;
                    }
                    renderers[i].lightmapIndex = baked.lightMapIndex;
                    renderers[i].lightmapScaleOffset = baked.lightMapOffset;
                }
            }

            IAdorningNotifyHandler[] handlers = GetComponentsInChildren<IAdorningNotifyHandler>(true);
            for (int i = 0; i < handlers.Length; i++)
            {
                handlers[i].OnInitAdorningData(data, this);
            }
        }

        /// <summary>
        /// Shows only the renderers of LOD level (-1 for all), telling the handlers which
        /// renderers come and go.
        /// </summary>
        public void SwitchLODLevel(int level)
        {
            if (m_LODLevel == level)
            {
                return;
            }
            m_LODLevel = level;
            LODGroup lodGroup = GetComponent<LODGroup>();
            if (null == lodGroup)
            {
                return;
            }
            // Unity treats -1 as a return to the group's normal distance-based selection.
            lodGroup.ForceLOD(level);
            LOD[] lods = lodGroup.GetLODs();
            IAdorningNotifyHandler[] handlers = GetComponentsInChildren<IAdorningNotifyHandler>(true);
            for (int i = 0; i < lods.Length; i++)
            {
                // With level 1, LOD 1's renderers are enabled and all others are disabled; with
                // -1, every level is enabled.
                bool active = level < 0 || level == i;
                Renderer[] renderers = lods[i].renderers;
                if (null == renderers)
                {
                    continue;
                }
                for (int j = 0; j < renderers.Length; j++)
                {
                    Renderer ren = renderers[j];
                    // Renderers already in the wanted state are skipped, so handlers hear only
                    // about real changes.
                    if (null == ren || ren.enabled == active)
                    {
                        continue;
                    }
                    ren.enabled = active;
                    for (int k = 0; k < handlers.Length; k++)
                    {
                        if (active)
                        {
                            handlers[k].OnAdorningLazyLoadingAssetAttached(ren);
                        }
                        else
                        {
                            handlers[k].OnAdorningLazyLoadingAssetDetached(ren);
                        }
                    }
                }
            }
        }
    }
}
