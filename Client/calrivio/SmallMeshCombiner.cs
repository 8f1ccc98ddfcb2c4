/*
 * Assigns small single-submesh MeshFilters to batching groups, filling the first group still under
 * a vertex cap, and statically batches each group's members under an owner GameObject. Each group
 * stores every member's original shared mesh and additionalVertexStreams, so removal, recombining
 * and release can restore them. Add and remove calls only mark a group dirty. The caller's later
 * CheckCombine(out_time) rebuilds dirty groups until the time budget is spent, and Release
 * restores every member and drops all groups.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class SmallMeshCombiner
    {
        private class BatchingGroup
        {
            /// <summary>
            /// Holds the pre-combine state of one member, which is written back before each
            /// recombine and on removal or release.
            /// </summary>
            private class MeshRestoreData
            {
                public MeshFilter meshFilter;
                public MeshRenderer meshRenderer;
                public Mesh sharedMesh;
                public Mesh additionalVertexStreams;
            }

            private SmallMeshCombiner m_OwnerCombiner;
            /// <summary>
            /// Set by add and remove; cleared only when a combine actually runs, so a group with
            /// fewer than two members stays dirty and is retried.
            /// </summary>
            private bool m_IsDirty;
            /// <summary>
            /// Sum of the members' original vertex counts (400 + 300 gives 700); after a combine it
            /// is replaced by the combined mesh's vertex count.
            /// </summary>
            private int m_VertexCount;
            /// <summary>
            /// The mesh produced by the last combine, found on a member; it is destroyed before
            /// each rebuild and on release.
            /// </summary>
            private Mesh m_CombinedMesh;
            private List<MeshRestoreData> m_MeshData = new List<MeshRestoreData>();
            private List<GameObject> m_CombiningList = new List<GameObject>();

            public BatchingGroup(SmallMeshCombiner owner)
            {
                m_OwnerCombiner = owner;
            }

            public int meshCount
            {
                get { return m_MeshData.Count; }
            }

            public int vertexCount
            {
                get { return m_VertexCount; }
            }

            /// <summary>
            /// Requires a MeshRenderer on the same object, since its vertex streams are read at
            /// once; the original meshes are captured here so later restores have them.
            /// </summary>
            public void AddMeshFilter(MeshFilter o)
            {
                MeshRestoreData data = new MeshRestoreData();
                data.meshFilter = o;
                data.sharedMesh = o.sharedMesh;
                data.meshRenderer = o.GetComponent<MeshRenderer>();
                data.additionalVertexStreams = data.meshRenderer.additionalVertexStreams;
                m_MeshData.Add(data);

                m_VertexCount += data.sharedMesh.vertexCount;

                m_IsDirty = true;
            }

            /// <summary>
            /// Restores only the first matching record so the removed object renders its own mesh
            /// again; the vertex total drops by that mesh's original count.
            /// </summary>
            public bool RemoveMeshFilter(MeshFilter o)
            {
                for (int i = 0; i < m_MeshData.Count; ++i)
                {
                    MeshRestoreData data = m_MeshData[i];
                    if (data.meshFilter == o)
                    {
                        m_VertexCount -= data.sharedMesh.vertexCount;
                        data.meshFilter.sharedMesh = data.sharedMesh;
                        data.meshRenderer.additionalVertexStreams = data.additionalVertexStreams;
                        m_MeshData.RemoveAt(i);
                        m_IsDirty = true;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Returns true when it did work: destroying the combined mesh of an emptied group, or
            /// rebuilding the batch.
            /// </summary>
            public bool CheckCombine()
            {
                if (m_MeshData.Count == 0 && null != m_CombinedMesh)
                {
                    m_IsDirty = false;
                    GameObject.Destroy(m_CombinedMesh);
                    m_CombinedMesh = null;
                    return true;
                }

                // Members destroyed outside this class compare equal to null under Unity's object
                // equality and force a rebuild.
                bool bFoundUnexisteObject = false;
                for(int i = 0; i < m_MeshData.Count; ++i)
                {
                    if (null == m_MeshData[i].meshFilter)
                        bFoundUnexisteObject = true;
                }

                if (bFoundUnexisteObject) m_IsDirty = true;

                if (!m_IsDirty || m_MeshData.Count < 2) return false;

                m_IsDirty = false;

                // Destroyed members are pruned before rebuilding.
                if (bFoundUnexisteObject) m_MeshData.RemoveAll(item => null == item.meshFilter);
                m_CombiningList.Clear();
                for (int i = 0; i < m_MeshData.Count; ++i)
                {
                    MeshRestoreData data = m_MeshData[i];
                    if (null == data.meshFilter) continue;
                    // Originals are put back first, so Combine reads the source meshes and not the
                    // previous combined mesh.
                    data.meshFilter.sharedMesh = data.sharedMesh;
                    data.meshRenderer.additionalVertexStreams = data.additionalVertexStreams;
                    m_CombiningList.Add(data.meshFilter.gameObject);
                }

                // The old combined mesh is destroyed only after no member still references it.
                if (null != m_CombinedMesh)
                {
                    GameObject.Destroy(m_CombinedMesh);
                    m_CombinedMesh = null;
                }

                if (m_CombiningList.Count == 0) return false;

                StaticBatchingUtility.Combine(m_CombiningList.ToArray(), m_OwnerCombiner.ownerGameObject);
                m_CombiningList.Clear();

                for (int i = 0; i < m_MeshData.Count; ++i)
                {
                    MeshRestoreData data = m_MeshData[i];
                    if (null == data.meshFilter) continue;
                    // The first member whose mesh was swapped holds the new combined mesh; the
                    // scene name is appended to its name.
                    if (data.meshFilter.sharedMesh != data.sharedMesh)
                    {
                        m_CombinedMesh = data.meshFilter.sharedMesh;
                        m_CombinedMesh.name = m_CombinedMesh.name + " in " + data.meshFilter.gameObject.scene.name;
                        m_VertexCount = m_CombinedMesh.vertexCount;
                        break;
                    }
                }

                return true;
            }

            /// <summary>
            /// Restores every surviving member's mesh and vertex streams and turns each renderer
            /// off and on again, then clears the records and destroys the combined mesh.
            /// </summary>
            public void Release()
            {
                for (int i = 0; i < m_MeshData.Count; ++i)
                {
                    MeshRestoreData data = m_MeshData[i];
                    if (null == data.meshFilter) continue;
                    data.meshFilter.sharedMesh = data.sharedMesh;
                    data.meshRenderer.additionalVertexStreams = data.additionalVertexStreams;
                    data.meshRenderer.enabled = false;
                    data.meshRenderer.enabled = true;
                }

                m_VertexCount = 0;
                m_MeshData.Clear();
                m_IsDirty = false;

                if (null != m_CombinedMesh)
                {
                    GameObject.Destroy(m_CombinedMesh);
                    m_CombinedMesh = null;
                }
            }
        }

        /// <summary>
        /// A group takes new meshes while it is below this total, so it can exceed it: a group at
        /// 9800 that accepts a 1000-vertex mesh reaches 10800.
        /// </summary>
        public const int MaxVertexCountPerGroup = 10000;
        /// <summary>
        /// Meshes with more vertices than this are rejected outright.
        /// </summary>
        public const int MaxCombineMeshVertexCount = 1000;

        readonly GameObject m_OwnerGameObject;
        List<BatchingGroup> m_BatchingGroupList = new List<BatchingGroup>();

        public SmallMeshCombiner(GameObject owner)
        {
            m_OwnerGameObject = owner;
        }


        public GameObject ownerGameObject
        {
            get { return m_OwnerGameObject; }
        }

        /// <summary>
        /// Returns false for a null mesh, one over the vertex limit or one with several submeshes;
        /// otherwise it places the filter in the first group under the cap, creating a group if
        /// none fits.
        /// </summary>
        public bool AddMeshFilter(MeshFilter o)
        {
            if (null == o.sharedMesh || 
                o.sharedMesh.vertexCount > MaxCombineMeshVertexCount ||
                o.sharedMesh.subMeshCount > 1)
            {
                return false;
            }

            for (int i = 0; i < m_BatchingGroupList.Count; ++i)
            {
                BatchingGroup batchingGroup = m_BatchingGroupList[i];
                if (batchingGroup.vertexCount < MaxVertexCountPerGroup)
                {
                    batchingGroup.AddMeshFilter(o);
                    return true;
                }
            }

            BatchingGroup newBatchingGroup = new BatchingGroup(this);
            m_BatchingGroupList.Add(newBatchingGroup);
            newBatchingGroup.AddMeshFilter(o);
            return true;
        }

        /// <summary>
        /// A group left empty is released and removed; the method returns right after RemoveAt, so
        /// the index shift never affects the loop.
        /// </summary>
        public bool RemoveMeshFilter(MeshFilter o)
        {
            for (int i = 0; i < m_BatchingGroupList.Count; ++i)
            {
                BatchingGroup batchingGroup = m_BatchingGroupList[i];
                if (batchingGroup.RemoveMeshFilter(o))
                {
                    if (batchingGroup.meshCount == 0)
                    {
                        batchingGroup.Release();
                        m_BatchingGroupList.RemoveAt(i);
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The budget is checked only after a group actually combines, so each call finishes at
        /// least one rebuild even if it takes longer than out_time, and groups with no work cost
        /// nothing against it.
        /// </summary>
        public void CheckCombine(float out_time)
        {
            float begin = Time.realtimeSinceStartup;
            for (int i = 0; i < m_BatchingGroupList.Count; ++i)
            {
                BatchingGroup batchingGroup = m_BatchingGroupList[i];
                if (!batchingGroup.CheckCombine())
                {
                    continue;
                }

                if (Time.realtimeSinceStartup - begin > out_time)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Restores every group's members and empties the list, so the combiner can be refilled
        /// afterwards.
        /// </summary>
        public void Release()
        {
            for (int i = 0; i < m_BatchingGroupList.Count; ++i)
            {
                BatchingGroup batchingGroup = m_BatchingGroupList[i];
                batchingGroup.Release();
            }

            m_BatchingGroupList.Clear();
        }
    }
}
