/*
 * Collects the LOD groups under its GameObject at start, then on a realtime interval measures each
 * group's distance from a view center and forces its LOD level from two distance thresholds. It
 * takes the view center from the camera controller's focus, or else from a point ahead of a camera
 * found by layer. When a group's forced level changes, it queues the instance IDs of the renderer
 * GameObjects entering and leaving view. LateUpdate passes those queues to RealtimeBatchManager.Me
 * and clears them; it also makes that call when the main camera's culling mask has changed.
 */
using calrivio;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class DistancedLODManager : MonoBehaviour
    {
        /// <summary>
        /// Seconds of real time between LOD passes; realtimeSinceStartup is unaffected by
        /// timeScale.
        /// </summary>
        public float UpdateInterval = 0.5f;

        /// <summary>
        /// A zero distance from an Adorning component falls back to these defaults.
        /// </summary>
        public float DefaultLOD1Distance = 100f;

        public float DefaultLOD2Distance = 200f;


        /// <summary>
        /// Starts at zero, so the first pass waits until realtime reaches UpdateInterval.
        /// </summary>
        private float m_LastUpdateTime;
        private Vector3 m_ViewCenter;
        private Dictionary<LODGroup, LODRunningData> m_LODGroupList = new Dictionary<LODGroup, LODRunningData>();
        /// <summary>
        /// The two queues collect GameObject instance IDs during Update passes and are consumed
        /// together in LateUpdate.
        /// </summary>
        private List<int> m_GameObjectsToHide = new List<int>();
        private List<int> m_GameObjectsToShow = new List<int>();
        /// <summary>
        /// Holds the culling mask seen at the last flush; a difference forces a flush even when
        /// both queues are empty.
        /// </summary>
        private int m_OldCullingMask;


        private void Start()
        {
            m_ViewCenter = Vector3.zero;
            m_LODGroupList.Clear();
            // Without includeInactive, groups on inactive objects are not found, and groups added
            // after Start are never tracked.
            LODGroup[] LODs = this.gameObject.GetComponentsInChildren<LODGroup>();

            for (int i = 0; i < LODs.Length; ++i)
            {
                var LODGroupData = new LODRunningData();
                Adorning adorningComponent = LODs[i].GetComponent<Adorning>();
                if (null != adorningComponent)
                {
                    LODGroupData.lod1Distance = adorningComponent.lod1Distance;
                    LODGroupData.lod2Distance = adorningComponent.lod2Distance;
                    // The distances are copied before the component is destroyed; the Destroy
                    // itself takes effect at the end of the frame.
                    Destroy(adorningComponent);
                }

                m_LODGroupList[LODs[i]] = LODGroupData;
            }
        }

        private void Update()
        {
            float now = Time.realtimeSinceStartup;
            // Throttles the distance pass; frames inside the interval do nothing.
            if ((now - m_LastUpdateTime) < UpdateInterval)
            {
                return;
            }

            m_LastUpdateTime = now;

            if (null != CameraController.mainCamera)
            {
                m_ViewCenter = CameraController.FocusPosition;
            }
            else
            {
                // The Skybox camera is tried first, then the SolidColor one; if neither is found,
                // the previous view center is kept.
                Camera currentCamera = CoreUtility.FindCameraForLayerAndClearFlags(this.gameObject.layer, CameraClearFlags.Skybox);
                if (null == currentCamera)
                {
                    currentCamera = CoreUtility.FindCameraForLayerAndClearFlags(this.gameObject.layer, CameraClearFlags.SolidColor);
                }

                if (null != currentCamera)
                {
                    //这是为了让视野远处的近处的地物也能够采用高模/高精度资源
                    m_ViewCenter = currentCamera.transform.position + currentCamera.transform.forward * 10;
                }
            }

            foreach(var kv in m_LODGroupList)
            {
                SwitchGameObjectLOD(kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Chooses index 0, 1 or 2 by distance, clamped to the group's LOD count. Example: Adorning
        /// distances 0 and 150 give thresholds of 100 and 150; a distance of 120 with three LODs
        /// gives index 1, and 160 gives index 2, which drops to 0 when the group has only one LOD.
        /// </summary>
        private void SwitchGameObjectLOD(LODGroup lodGroup, LODRunningData lodData)
        {
            float lod1Distance = DefaultLOD1Distance;
            float lod2Distance = DefaultLOD2Distance;

            if (lodData.lod1Distance != 0)
            {
                lod1Distance = lodData.lod1Distance;
            }

            if (lodData.lod2Distance != 0)
            {
                lod2Distance = lodData.lod2Distance;
            }

            // This debug flag overrides both per-group and default thresholds.
            if(GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                lod1Distance = 3000.0f;
                lod2Distance = 5000.0f;
            }

            // Measures from the group's reference point converted to world space, not from the
            // transform origin.
            Vector3 refPoint = lodGroup.transform.TransformPoint(lodGroup.localReferencePoint);

            float distance = Vector3.Distance(refPoint, m_ViewCenter);
            int currentLODCount = lodGroup.lodCount;
            int oldForceLODIndex = lodData.forceLODIndex;

            if (distance < lod1Distance)
            {
                lodData.forceLODIndex = 0;
            }
            else if (distance < lod2Distance)
            {
                if (currentLODCount > 1)
                {
                    lodData.forceLODIndex = 1;
                }
                else
                {
                    lodData.forceLODIndex = 0;
                }
            }
            else
            {
                if (currentLODCount > 2)
                {
                    lodData.forceLODIndex = 2;
                }
                else if (currentLODCount > 1)
                {
                    lodData.forceLODIndex = 1;
                }
                else
                {
                    lodData.forceLODIndex = 0;
                }
            }

            // An unchanged index queues nothing and skips ForceLOD.
            if (oldForceLODIndex == lodData.forceLODIndex)
            {
                return;
            }

            // Renderer changes are queued for the batcher before the group itself is forced to the
            // new level.
            SwitchGameObjectLodInBatch(lodGroup, lodData.forceLODIndex, oldForceLODIndex);
            lodGroup.ForceLOD(lodData.forceLODIndex);
        }

        /// <summary>
        /// Turns an LOD change into show and hide ID lists for the batcher, and does nothing if no
        /// batch manager exists. A negative new index is treated as 0.
        /// </summary>
        private void SwitchGameObjectLodInBatch(LODGroup _lodGroup, int index, int oldIndex)
        {
            if (null == RealtimeBatching.RealtimeBatchManager.Me)
            {
                return;
            }

            LOD[] _lods = _lodGroup.GetLODs();

            if (index < 0)
            {
                index = 0;
            }

            // With no previous forced index, the old level is inferred from visibility. The break
            // leaves only the inner loop, so the last LOD with any visible renderer wins.
            if (oldIndex < 0)
            {
                oldIndex = 0;
                for (int i = 0; i < _lods.Length; i++)
                {
                    Renderer[] _r = _lods[i].renderers;
                    for (int i1 = 0; i1 < _r.Length; i1++)
                    {
                        if (_r[i1] != null && _r[i1].isVisible)
                        {
                            oldIndex = i;
                            break;
                        }
                    }
                }
            }

            if (index != oldIndex)
            {
                // These bounds checks cover indices beyond the group's actual LOD array.
                if (index < _lods.Length)
                {
                    LOD _lod = _lods[index];
                    Renderer[] _r = _lod.renderers;
                    for (int i = 0; i < _r.Length; ++i)
                    {
                        if (_r[i] != null)
                        {
                            m_GameObjectsToShow.Add(_r[i].gameObject.GetInstanceID());
                        }
                    }
                }

                if (oldIndex < _lods.Length)
                {
                    LOD _lod = _lods[oldIndex];
                    Renderer[] _r = _lod.renderers;
                    for (int i = 0; i < _r.Length; ++i)
                    {
                        if (_r[i] != null)
                        {
                            m_GameObjectsToHide.Add(_r[i].gameObject.GetInstanceID());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after every Update, so all changes queued this frame are flushed together.
        /// </summary>
        void LateUpdate()
        {
            if (null == RealtimeBatching.RealtimeBatchManager.Me)
            {
                return;
            }

            int cullingMask = CameraController.mainCamera.cullingMask;
            if (m_OldCullingMask == -1)
            {
                m_OldCullingMask = cullingMask;
            }

            if (m_GameObjectsToHide.Count != 0 || m_GameObjectsToShow.Count != 0 || m_OldCullingMask != cullingMask)
            {
                // When the manager exists but is disabled, the queued changes are discarded by the
                // clears below rather than kept.
                if (RealtimeBatching.RealtimeBatchManager.Me != null && RealtimeBatching.RealtimeBatchManager.Me.enabled)
                    RealtimeBatching.RealtimeBatchManager.Me.MakeChanges(null, null, m_GameObjectsToShow, m_GameObjectsToHide);

                m_GameObjectsToHide.Clear();
                m_GameObjectsToShow.Clear();

                m_OldCullingMask = cullingMask;
            }
        }
    }
}
