/*
 * Groups the meshes of scene objects into RealtimeBatch components, one group per material
 * instance and lightmap. MakeChanges passes new objects to AddGameObject, which copies each mesh
 * into a GameObjectInfo kept in the static isolated dictionary and places each submesh that has a
 * material in a batch picked or created by FindBatch. Remove, show and hide requests only set
 * flags on infos already registered. Each frame, Update runs every batch through
 * CheckCombinedObjects, then DeleteHideShow when that returns true, then Apply and
 * ReleaseTempData. The two static dictionaries, keyed by GameObject instance id, are how ids from
 * MakeChanges reach their infos.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio.RealtimeBatching
{
    /// <summary>
    /// Key of a batch: the material instance and the lightmap its objects share.
    /// </summary>
    public struct RealtimeBatchID
    {
        /// <summary>
        /// FindBatch matches on this together with LightmapIndex; it comes from
        /// Material.GetInstanceID.
        /// </summary>
        public int MaterialInstanceID;
        public int LightmapIndex;

        public static readonly RealtimeBatchID INVALID = new RealtimeBatchID { MaterialInstanceID = 0, LightmapIndex = -1 };
    }

    /// <summary>
    /// A scene object taken into batching: its mesh and world data, copied once, and its submeshes.
    /// Isolated objects still draw themselves; once every submesh is in a batch the object moves
    /// to s_BatchedGameObjects, its renderer is turned off and its vertex copies are dropped.
    /// </summary>
    public class GameObjectInfo
    {
        /// <summary>
        /// Both dictionaries use GameObject.GetInstanceID as the key, and AddGameObject checks both
        /// of them, so an object is registered only once.
        /// </summary>
        public static Dictionary<int, GameObjectInfo> s_IsolatedGameObjects = new Dictionary<int, GameObjectInfo>();
        public static Dictionary<int, GameObjectInfo> s_BatchedGameObjects = new Dictionary<int, GameObjectInfo>();

        public int InstanceID;
        public GameObject _GameObject;
        public Mesh SourceMesh;
        /// <summary>
        /// Starts as activeInHierarchy &amp;&amp; renderer.enabled at registration; after that only
        /// MakeChanges changes it.
        /// </summary>
        public bool Visible = true;
        /// <summary>
        /// Set by the toRemove list; the info stays in its dictionary until Release is called.
        /// </summary>
        public bool BeingDelete = false;
        /// <summary>
        /// The product of the three scale axes is negative when an odd number of them are negative:
        /// (-1,1,1) is mirrored, (-1,-1,1) is not.
        /// </summary>
        public bool IsMirrored = false;
        public int LightmapIndex = -1;
        public Vector4 LightmapScaleOffset = new Vector4(1, 1, 0, 0);
        /// <summary>
        /// Taken once at registration, so later moves of the object are not reflected here.
        /// </summary>
        public Matrix4x4 LocalToWorldMatrix = Matrix4x4.identity;
        public SubmeshInfo[] SubmeshList;

        /// <summary>
        /// Filled by the constructor and set to null by ReleaseVertexAttributes, so code that reads
        /// these must handle null.
        /// </summary>
        public List<Vector3> Vertices;
        public List<Vector3> Normals;
        public List<Vector4> Tangents;
        public List<Color> Colors;
        public List<Vector2> Uv1;
        public List<Vector2> Uv2;
        public List<Vector4> Uv3;
        public List<Vector4> Uv4;

        public GameObjectInfo(GameObject go, Mesh mesh, Renderer renderer)
        {
            _GameObject = go;
            InstanceID = go.GetInstanceID();
            SourceMesh = mesh;
            LightmapIndex = renderer.lightmapIndex;
            LightmapScaleOffset = renderer.lightmapScaleOffset;
            LocalToWorldMatrix = go.transform.localToWorldMatrix;
            Vector3 s = go.transform.lossyScale;
            IsMirrored = s.x * s.y * s.z < 0;
            Visible = go.activeInHierarchy && renderer.enabled;
            // There is one slot per submesh; AddGameObject leaves a slot null when it skips that
            // submesh.
            SubmeshList = new SubmeshInfo[mesh.subMeshCount];

            Vertices = new List<Vector3>();
            Normals = new List<Vector3>();
            Tangents = new List<Vector4>();
            Colors = new List<Color>();
            Uv1 = new List<Vector2>();
            Uv2 = new List<Vector2>();
            Uv3 = new List<Vector4>();
            Uv4 = new List<Vector4>();
            mesh.GetVertices(Vertices);
            mesh.GetNormals(Normals);
            mesh.GetTangents(Tangents);
            mesh.GetColors(Colors);
            mesh.GetUVs(0, Uv1);
            mesh.GetUVs(1, Uv2);
            mesh.GetUVs(2, Uv3);
            mesh.GetUVs(3, Uv4);
        }

        /// <summary>
        /// True once every submesh sits in a batch.
        /// </summary>
        public bool IsBatched()
        {
            for (int i = 0; i < SubmeshList.Length; i++)
            {
                if (null == SubmeshList[i] || !SubmeshList[i].IsBatched)
                {
                    return false;
                }
            }
            // A mesh with no submeshes counts as not batched instead of returning true with
            // nothing checked.
            return SubmeshList.Length > 0;
        }

        public void ReleaseVertexAttributes()
        {
            Vertices = null;
            Normals = null;
            Tangents = null;
            Colors = null;
            Uv1 = null;
            Uv2 = null;
            Uv3 = null;
            Uv4 = null;
        }

        /// <summary>
        /// Forgets the object; its submeshes release themselves from their batch.
        /// </summary>
        public void Release()
        {
            s_IsolatedGameObjects.Remove(InstanceID);
            s_BatchedGameObjects.Remove(InstanceID);
            ReleaseVertexAttributes();
            _GameObject = null;
            SourceMesh = null;
        }
    }

    /// <summary>
    /// Combines static scene meshes that share a material and lightmap into RealtimeBatch meshes
    /// at run time, and shows, hides and removes their parts when told (MakeChanges, by
    /// GameObject instance id). Each frame every batch takes in its changes and uploads them when
    /// due.
    /// </summary>
    public class RealtimeBatchManager : TMonoSingleton<RealtimeBatchManager>
    {
        /// <summary>
        /// -1 sets every bit, so all layers pass; Update replaces it with the main camera's
        /// cullingMask whenever one exists.
        /// </summary>
        public int CullingLayerMask = -1;
        public float CurrentTime = 0f;

        private List<RealtimeBatch> m_Batches = new List<RealtimeBatch>();

        /// <summary>
        /// toAdd: objects with a MeshFilter and MeshRenderer to batch; toRemove, toShow, toHide:
        /// GameObject instance ids. Any list may be null.
        /// </summary>
        public void MakeChanges(List<GameObject> toAdd, List<int> toRemove, List<int> toShow, List<int> toHide)
        {
            CurrentTime = Time.time;
            if (null != toAdd)
            {
                for (int i = 0; i < toAdd.Count; i++)
                {
                    AddGameObject(toAdd[i]);
                }
            }
            // Adds run first, so ids of objects added in the same call can already be flagged;
            // hide runs after show, so an id in both lists ends up hidden.
            SetFlag(toRemove, info => info.BeingDelete = true);
            SetFlag(toShow, info => info.Visible = true);
            SetFlag(toHide, info => info.Visible = false);
        }

        private static void SetFlag(List<int> ids, System.Action<GameObjectInfo> action)
        {
            if (null == ids)
            {
                return;
            }
            for (int i = 0; i < ids.Count; i++)
            {
                GameObjectInfo info;
                // The batched dictionary is searched before the isolated one. Unknown ids are
                // ignored.
                if (GameObjectInfo.s_BatchedGameObjects.TryGetValue(ids[i], out info)
                    || GameObjectInfo.s_IsolatedGameObjects.TryGetValue(ids[i], out info))
                {
                    action(info);
                }
            }
        }

        private void AddGameObject(GameObject go)
        {
            // Null objects and objects already registered in either dictionary are skipped.
            if (null == go || GameObjectInfo.s_IsolatedGameObjects.ContainsKey(go.GetInstanceID())
                || GameObjectInfo.s_BatchedGameObjects.ContainsKey(go.GetInstanceID()))
            {
                return;
            }
            MeshFilter filter = go.GetComponent<MeshFilter>();
            MeshRenderer renderer = go.GetComponent<MeshRenderer>();
            if (null == filter || null == renderer || null == filter.sharedMesh)
            {
                return;
            }
            Material[] materials = renderer.sharedMaterials;
            var info = new GameObjectInfo(go, filter.sharedMesh, renderer);
            // A mesh with no vertices returns here before the dictionary add, so it is never
            // registered.
            if (info.Vertices.Count == 0)
            {
                return;
            }
            // The object is registered as isolated before any of its submeshes is placed in a
            // batch.
            GameObjectInfo.s_IsolatedGameObjects[info.InstanceID] = info;
            // The loop stops at the smaller of the submesh and material counts; with 3 submeshes
            // and 2 materials, slot 2 stays null and IsBatched never returns true for the object.
            for (int i = 0; i < info.SubmeshList.Length && i < materials.Length; i++)
            {
                if (null == materials[i])
                {
                    continue;
                }
                var submesh = new SubmeshInfo(info, i, materials[i]);
                // Skipping here also leaves the slot null, which keeps the object unbatched.
                if (null == submesh.ParentGameObject)
                {
                    continue;
                }
                info.SubmeshList[i] = submesh;
                RealtimeBatch batch = FindBatch(materials[i], info.LightmapIndex, submesh.VertexCount);
                batch.GetVertexAttributes(submesh.VertexCount);
                // Index counts are passed only for visible objects; hidden ones pass only their
                // vertex count.
                if (info.Visible)
                {
                    batch.GetVertexIndices(submesh.VertexIndexCount);
                }
                batch.Add(submesh);
            }
        }

        /// <summary>
        /// A linear scan returns the first batch with the same material and lightmap that still has
        /// room. For example, a batch 10 vertices short of MAX_CAPACITY_PER_BATCH is passed over
        /// for a 20-vertex submesh, and a new batch is made if no other one fits.
        /// </summary>
        private RealtimeBatch FindBatch(Material material, int lightmapIndex, int vertexCount)
        {
            int materialId = material.GetInstanceID();
            for (int i = 0; i < m_Batches.Count; i++)
            {
                RealtimeBatch b = m_Batches[i];
                if (b.ID.MaterialInstanceID == materialId && b.ID.LightmapIndex == lightmapIndex
                    && b.VertexCount + vertexCount <= RealtimeBatch.MAX_CAPACITY_PER_BATCH)
                {
                    return b;
                }
            }
            var go = new GameObject("RealtimeBatch_" + material.name + "_" + lightmapIndex);
            // New batches become children of the manager; passing false keeps their identity local
            // transform.
            go.transform.SetParent(transform, false);
            RealtimeBatch batch = go.AddComponent<RealtimeBatch>();
            batch.Init(material, lightmapIndex);
            m_Batches.Add(batch);
            return batch;
        }

        void Update()
        {
            CurrentTime = Time.time;
            if (null != Camera.main)
            {
                CullingLayerMask = Camera.main.cullingMask;
            }
            for (int i = 0; i < m_Batches.Count; i++)
            {
                RealtimeBatch batch = m_Batches[i];
                // A destroyed batch compares equal to null and is skipped, but it stays in
                // m_Batches.
                if (null == batch)
                {
                    continue;
                }
                int gotten;
                // The counts returned through gotten, attributes and indices are not read.
                if (batch.CheckCombinedObjects(out gotten))
                {
                    batch.DeleteHideShow();
                }
                int attributes, indices;
                batch.Apply(out attributes, out indices);
                batch.ReleaseTempData();
            }
        }

        protected override void OnDestroy()
        {
            // Only the references in the list are dropped; the static GameObjectInfo dictionaries
            // keep their entries.
            m_Batches.Clear();
            base.OnDestroy();
        }
    }
}
