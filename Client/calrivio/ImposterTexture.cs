/*
 * Packs distant objects into a 1024x1024 render-texture atlas and builds a mesh of billboard quads
 * that sample it. The owner sets sizeType before Create, which allocates the texture, the mesh and
 * the BitArray that marks which grid cells are taken. AddImposter and RemoveImposter claim or free
 * a cell, record it in an ImposterRenderData, and rebuild the quad mesh. The proxy GameObject is
 * shown when the first imposter arrives and hidden when the last one leaves. UpdateImposters,
 * called once per frame, points the shared orthographic camera at each member in turn and renders
 * it into the viewport of that member's cell.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace calrivio
{
    /// <summary>
    /// Per-member record holding the cell index in the occupancy bits, the matching UV rectangle,
    /// and the euler rotation applied to its quad.
    /// </summary>
    public class ImposterRenderData
    {
        public Imposter imposter;
        public bool needUpdate = false;
        public int PlaceIndex = -1;
        public Rect normalizedRect;
        public Vector2 euler;

        /// <summary>
        /// Returns the stored needUpdate flag; neither argument affects the result.
        /// </summary>
        public bool CheckNeedUpdate(Vector3 euler, Vector3 viewPosition)
        {
            return  this.needUpdate;  
        }
    }

    public class ImposterTexture
    {
        RenderTexture m_Texture;
        public RenderTexture texture { get { return m_Texture; } }

        Mesh m_Mesh;
        List<ImposterRenderData> m_ImposterList = new List<ImposterRenderData>();

        Imposter.ImposterSize m_SizeType;
        public Imposter.ImposterSize sizeType
        {
            get { return m_SizeType; }
            set
            {
                m_SizeType = value;
                if (m_Texture != null)
                    RefreshPlaceUsedArray();
            }
        }

        /// <summary>
        /// Edge length in pixels of the square atlas; cell sizes follow from dividing it by the
        /// grid chosen in RefreshPlaceUsedArray.
        /// </summary>
        public const int MaxTextureSize = 1024;

        //以哪个位置为索引，把Imposter aspect, height剖开为(32/16)部分，哪个部分被占用了就不能用了
        BitArray m_PlaceUsed;
        Matrix4x4 m_CameraOrientationMatrix;

        GameObject m_sceneGameObject;
        public GameObject sceneGameObject{
            get{
                return m_sceneGameObject;
            }
            // Replacing the proxy first detaches the old object's mesh and texture and destroys
            // it, then binds this atlas's mesh and texture to the new one. Reading material gives
            // each renderer its own material instance.
            set{
                if(m_sceneGameObject!=null){
                    m_sceneGameObject.GetComponent<MeshFilter>().sharedMesh = null;
                    m_sceneGameObject.GetComponent<MeshRenderer>().material.mainTexture = null;
                    MonoBehaviour.DestroyImmediate(m_sceneGameObject);
                    m_sceneGameObject = null;
                }
                m_sceneGameObject = value;
                if(m_sceneGameObject!=null){
                    m_sceneGameObject.GetComponent<MeshFilter>().sharedMesh = m_Mesh;
                    var mat = m_sceneGameObject.GetComponent<MeshRenderer>().material;
                    mat.mainTexture = m_Texture;
                }
            }
        }

        /// <summary>
        /// The cell count doubles as the capacity, so this is true once every cell holds a member.
        /// AddImposter expects callers to check it first, as ImposterManager does.
        /// </summary>
        public bool isFull { get { return m_PlaceUsed.Count == this.m_ImposterList.Count; } }

        public bool Create()
        {
            // The 16-bit depth buffer lets each orthographic render depth-test within its cell.
            m_Texture = new RenderTexture(MaxTextureSize, MaxTextureSize, 16,RenderTextureFormat.ARGB32,RenderTextureReadWrite.Default);
            // On failure nothing else is allocated, and returning false tells ImposterManager to
            // discard this atlas.
            if (!m_Texture.Create())
            {
                MonoBehaviour.Destroy(m_Texture);
                m_Texture = null;
                return false;
            }
            m_Texture.name = "Imposter Render Texture";
            // HideAndDontSave keeps the texture out of the hierarchy and out of scene saves, and
            // scene unloads do not destroy it.
            m_Texture.hideFlags = HideFlags.HideAndDontSave;

            m_Mesh = new Mesh();
            m_Mesh.name = "Imposter Proxy Mesh";
            m_Mesh.hideFlags = HideFlags.HideAndDontSave;

            // Relies on sizeType being set already, because it sizes the occupancy array.
            RefreshPlaceUsedArray();

            return true;
        }

        //计算从左上角开始，对应的位置为(1/16, 1/16)
        public void RefreshPlaceUsedArray()
        {
            // At 1024 pixels, 8 columns by 4 rows give 128x256-pixel cells and a 4 by 4 grid gives
            // 256x256 cells; any other size gets a single bit.
            switch (sizeType)
            {
                case Imposter.ImposterSize.Size_128x256: //8x4
                    m_PlaceUsed = new BitArray(8 * 4, false);
                    break;
                case Imposter.ImposterSize.Size_256x256: //4x4
                    m_PlaceUsed = new BitArray(4 * 4, false);
                    break;
                default:
                    m_PlaceUsed = new BitArray(1, false);
                    break;
            }
        }

        Rect CalcPlaceRect(int idx)
        {
            var type = sizeType;
            switch (type)
            {
                case Imposter.ImposterSize.Size_128x256:
                    {
                        var vc = 8;
                        var hc = 4;
                        // Cells fill column by column: idx / 4 picks the column and idx % 4 the
                        // row, counted up from v = 0. For example, idx 5 gives x = 1/8 = 0.125 and
                        // y = 1/4 = 0.25, with a size of 0.125 by 0.25.
                        return new Rect((idx / hc) / (float)vc, (idx % hc) / (float)hc, 1.0f / vc, 1.0f / hc);
                    }
                case Imposter.ImposterSize.Size_256x256:
                    {
                        var vc = 4;
                        var hc=4;
                        // Same column-first layout on a 4x4 grid; because vc and hc are both 4,
                        // the modulus matches the case above. For example, idx 6 gives (0.25, 0.5,
                        // 0.25, 0.25).
                        return new Rect((idx / hc) / (float)vc, (idx % vc)/ (float)hc, 1.0f / vc, 1.0f / hc);
                    }
            }

            // Unknown size types get an empty rectangle.
            return new Rect(0, 0, 0, 0);
        }

        public void AddImposter(Imposter imposter)
        {
            var data = new ImposterRenderData();
            // First fit: takes the lowest free cell index.
            for (int i = 0; i < m_PlaceUsed.Count; ++i)
            {
                if (!m_PlaceUsed[i])
                {
                    data.PlaceIndex = i;
                    break;
                }
            }

            m_PlaceUsed.Set(data.PlaceIndex, true);
            data.imposter = imposter;
            data.normalizedRect = CalcPlaceRect(data.PlaceIndex);
            m_ImposterList.Add(data);

            // The whole mesh is rebuilt so the new quad joins the shared mesh.
            RefreshMeshData();
            // The first member makes the proxy visible; RemoveImposter or ClearImposter hides it
            // again once no members remain.
            if (m_ImposterList.Count == 1)
            {
                if (m_sceneGameObject != null)
                    m_sceneGameObject.SetActive(true);
            }
        }

        public void RemoveImposter(Imposter imposter)
        {
            bool removed = false;
            for (int i = 0; i < m_ImposterList.Count; i++)
            {
                var one = m_ImposterList[i];
                if (one.imposter == imposter)
                {
                    // Frees the cell so a later AddImposter can reuse the same index.
                    m_PlaceUsed.Set(one.PlaceIndex, false);
                    m_ImposterList.RemoveAt(i);
                    removed = true;
                    break;
                }
            }

            // An atlas that does not hold this imposter leaves its mesh untouched.
            if (!removed)
                return;

            // With no members left, the proxy is hidden and the mesh keeps its last quads instead
            // of being rebuilt empty.
            if (m_ImposterList.Count == 0 && m_sceneGameObject != null)
            {
                m_sceneGameObject.SetActive(false);
                return;
            }

            RefreshMeshData();
        }

        /// <summary>
        /// Rebuilds the mesh from scratch with 4 vertices and 6 indices per member, so 3 members
        /// give 12 vertices and 18 indices, and each quad's vertex block starts at i * 4.
        /// </summary>
        public void RefreshMeshData()
        {
            var count = m_ImposterList.Count;
            var verts = new Vector3[4*count];
            var uvs = new Vector2[4*count];
            var triangles = new int[6*count];

            var vertexes = new Vector3[]
            {
                //注意左上右下的顺序，与Texture Uv的方向相同
                new Vector3(-1, -1, 0),
                new Vector3(-1, 1, 0),
                new Vector3(1, +1, 0),
                new Vector3(1, -1, 0)
            };


            for (int i = 0; i < m_ImposterList.Count; ++i)
            {
                var idx = i * 4;
                var data = m_ImposterList[i];
                var centerOffset = Vector3.zero;
                if(data.imposter.pivotType == Imposter.ImposterPivot.BottomCenter){
                    centerOffset.y = -1;
                }else if(data.imposter.pivotType == Imposter.ImposterPivot.TopCenter){
                    centerOffset.y = 1;
                }
                var euler = data.euler;
                // Each unit corner goes through a TRS built from the pivot offset, the stored
                // pitch and yaw, and extentSize, so before rotation the quad spans twice
                // extentSize on x and y.
                var matrix = Matrix4x4.TRS(centerOffset,  Quaternion.Euler(euler.x,euler.y,0), data.imposter.extentSize);
                
                verts[idx] = matrix * vertexes[0];
                verts[idx + 1] = matrix * vertexes[1];
                verts[idx + 2] = matrix * vertexes[2];
                verts[idx + 3] = matrix * vertexes[3];

                var normalizedRect = data.normalizedRect;
                // UV corners follow the vertex order, so corner (-1,-1) samples the cell's (xMin,
                // yMin) and corner (1,1) samples its (xMax, yMax).
                uvs[idx] = new Vector2(normalizedRect.xMin, normalizedRect.yMin);
                uvs[idx + 1] = new Vector2(normalizedRect.xMin, normalizedRect.yMax);
                uvs[idx + 2] = new Vector2(normalizedRect.xMax, normalizedRect.yMax);
                uvs[idx + 3] = new Vector2(normalizedRect.xMax, normalizedRect.yMin);

                var triOffset = i * 6;
                // The two triangles, (0,1,2) and (2,3,0), share the diagonal from corner 0 to
                // corner 2.
                triangles[triOffset] = idx;
                triangles[triOffset + 1] = idx + 1;
                triangles[triOffset + 2] = idx + 2;
                triangles[triOffset + 3] = idx + 2;
                triangles[triOffset + 4] = idx + 3;
                triangles[triOffset + 5] = idx;
            }

            m_Mesh.vertices = verts;
            m_Mesh.uv = uvs;
            m_Mesh.triangles = triangles;
        }

        /// <summary>
        /// Empties the membership list and frees every cell without rebuilding the mesh; the proxy
        /// is hidden.
        /// </summary>
        public void ClearImposter()
        {
            m_ImposterList.Clear();
            if (m_PlaceUsed != null)
                m_PlaceUsed.SetAll(false);
            if (m_sceneGameObject != null)
                m_sceneGameObject.SetActive(false);
        }

        public void UpdateImposters(Camera mainCamera, Camera imposterCamera, Vector3 viewPosition)
        {
            // Nothing is drawn when the atlas is empty or when Create has not succeeded.
            if (m_ImposterList.Count == 0)
                return;
            if (m_Texture == null)
                return;
            var euler = mainCamera.transform.eulerAngles;
            euler.z = 0;
            var checkCount = 0;
            for (int i = 0; i < m_ImposterList.Count; ++i)
            {
                ++checkCount;
            }

            if (checkCount == 0)
                return;

            // Resets the orientation and sets the full viewport before the clearing render.
            imposterCamera.transform.localEulerAngles = Vector3.zero;
            imposterCamera.rect = new Rect(0, 0, 1, 1);

            imposterCamera.targetTexture = m_Texture;
            // checkCount ends equal to the member count. With 3 members, 3 > 3 / 2 = 1, so the
            // whole atlas is cleared and re-rendered.
            if (checkCount > m_ImposterList.Count / 2)
            {
                imposterCamera.clearFlags = CameraClearFlags.SolidColor;
                // GL.Clear followed by a full-viewport Render with SolidColor wipes the whole
                // atlas. clearFlags stays SolidColor for the per-cell renders, so each Render
                // clears only its own cell's viewport before drawing.
                GL.Clear(true, true, Color.black);
                imposterCamera.Render();

                for (int i = 0; i < m_ImposterList.Count; ++i)
                {
                    var one = m_ImposterList[i];
                    UpdateImposter(one.normalizedRect, one.imposter, imposterCamera, viewPosition);
                }
            }
            else {
                // This path keeps earlier pixels and passes clear = true to each per-cell render
                // instead.
                imposterCamera.clearFlags = CameraClearFlags.Nothing;
                for (int i = 0; i < m_ImposterList.Count; ++i)
                {
                    var one = m_ImposterList[i];
                    UpdateImposter(one.normalizedRect, one.imposter, imposterCamera, viewPosition,true);
                }
            }

            // Detaches the atlas so that later renders of the shared camera do not write into it.
            imposterCamera.targetTexture = null;
        }

        /// <summary>
        /// Renders one imposter into the given cell of the camera's current target. It aims the
        /// camera along the line from the viewpoint to the object, sizes an orthographic slab
        /// around the object, and draws it with only the imposter layer visible.
        /// </summary>
        static public void UpdateImposter(Rect rect, Imposter imposter, Camera imposterCamera, Vector3 viewPositon,bool clear=false)
        {
            var t = imposterCamera.transform;
            var it = imposter.transform;
            
            
            //计算这个面对着摄像机方向
            Vector3 normal;
            {
                {
                    // Direction from the viewpoint to the object, so the billboard shows the
                    // object from the angle at which it is seen.
                    var forward = it.position - viewPositon;
                    normal = forward.normalized;
                }
            }
            var lossScale = it.lossyScale;
            var rot = Quaternion.LookRotation(normal, Vector3.up);
            t.rotation = rot;
            // Degrees-to-radians factor, π / 180.
            float deg2Rad = 0.01745329f;
            float sinv;
            {
                var rot_euler_ = t.eulerAngles;
                // eulerAngles.x is the pitch of that view direction, in the range 0 to 360.
                sinv = Mathf.Sin(deg2Rad * rot_euler_.x);
            }

            var centerOffset =imposter.centerOffset;
            // The vertical offset is scaled by 1 - sin², which equals cos² of the pitch: 0° keeps
            // all of it, 30° keeps 0.75 of it, and 90° (straight down) removes it.
            centerOffset.y = centerOffset.y* (1.0f- sinv* sinv);
            var extentSize = Vector3.Scale(imposter.extentSize, lossScale);
            // Twice the largest scaled extent; for example, extents (1, 3, 2) at scale 1 give 6.
            var maxSize = Mathf.Max(extentSize[0], extentSize[1], extentSize[2]) * 2;

            // An orthographic camera accepts a negative near plane, so the clip range runs maxSize
            // either side of the camera, which sits at the object's offset centre.
            imposterCamera.nearClipPlane = -maxSize;
            imposterCamera.farClipPlane = +maxSize;

            t.position = it.position + Vector3.Scale(centerOffset, lossScale);
            // Restricts rendering to this member's cell of the atlas.
            imposterCamera.rect = rect;
            imposterCamera.aspect = imposter.billboardAspect;
            // Half the scaled billboard height: height 10 at y scale 1 gives 5, which is a view 10
            // units tall and, at aspect 0.8, 8 units wide.
            imposterCamera.orthographicSize = imposter.billboardHeight * lossScale.y*0.5f;
            

            // The camera sees only the imposter layer, so moving this object onto it for one
            // Render and back afterwards draws it without objects on other layers.
            imposter.BeginImposter(ImposterManager.ImposterLayer);

            if(clear)
            {
                ClearByDrawQuad();
            }

            imposterCamera.Render();
            imposter.AfterImposter();
        }

        static public void ClearByDrawQuad(){
            
        }
    }

}
