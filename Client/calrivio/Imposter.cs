/*
 * Switches scene objects between their real model and a billboard drawn from a shared
 * render-texture atlas, depending on how far they are from the main camera. Each Imposter adds
 * itself to the static LIST on Awake and leaves it on OnDestroy. ImposterManager walks that list
 * every Update, moving far objects into an ImposterTexture atlas and near ones out of it. In
 * LateUpdate every atlas re-renders its members through one hidden orthographic camera that sees
 * only the Imposter layer, while each Imposter briefly moves itself onto that layer. The
 * isInImposter flag records which side of the switch an object is on, so each transition is acted
 * on once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace calrivio
{
    public class Imposter : MonoBehaviour
    {
        public enum ImposterSize
        {
            Size_128x256,
            Size_256x256,
        }
        public enum ImposterPivot
        {
            MiddleCenter,
            TopCenter,
            BottomCenter,
        }
        /// <summary>
        /// Filled by Awake and emptied by OnDestroy; ImposterManager.Update scans it each frame.
        /// </summary>
        public static List<Imposter> LIST = new List<Imposter>();

        [SerializeField]
        ImposterSize m_SizeType;

        [SerializeField]
        ImposterPivot m_PivotType;

        /// <summary>
        /// Switch radius in world units. Update compares squared distances, so the sign does not
        /// matter: the default -1 squares to 1, which puts the object into imposter mode beyond one
        /// unit.
        /// </summary>
        [SerializeField]
        int m_Distance = -1;

        [SerializeField]
        Vector3 m_CenterOffset;

        [SerializeField]
        Vector3 m_ExtentSize;

        /// <summary>
        /// Width-to-height ratio given to the imposter camera when this object is rendered into its
        /// atlas cell.
        /// </summary>
        [SerializeField, Range(0.1f, 2)]
        float m_BillboardAspect = 0.8f;

        /// <summary>
        /// World height of the billboard view before lossy scale is applied; UpdateImposter halves
        /// it to get the orthographic size.
        /// </summary>
        [SerializeField]
        float m_BillboardHeight = 10;

        bool m_IsInImposter;

        public ImposterSize sizeType
        {
            get { return m_SizeType; }
        }

        public ImposterPivot pivotType
        {
            get { return m_PivotType; }
        }

        public int distance
        {
            get { return m_Distance; }
        }

        public Vector3 centerOffset
        {
            get { return m_CenterOffset; }
        }

        /// <summary>
        /// Used as half-extents: RefreshMeshData scales the ±1 unit quad by it, and UpdateImposter
        /// takes its largest scaled component to set the clip range.
        /// </summary>
        public Vector3 extentSize
        {
            get { return m_ExtentSize; }
            set
            {
                m_ExtentSize = value;
            }
        }

        public float billboardAspect
        {
            get { return m_BillboardAspect; }
        }

        public float billboardHeight
        {
            get { return m_BillboardHeight; }
        }

        public bool isInImposter
        {
            get { return m_IsInImposter; }
            set
            {
                if (value == m_IsInImposter)
                    return;
                m_IsInImposter = value;
            }
        }

        void Awake()
        {
            Imposter.LIST.Add(this);
        }

        void OnDestroy(){
            Imposter.LIST.Remove(this);
        }

        /// <summary>
        /// Layer saved by BeginImposter so that AfterImposter can put it back; the two calls are
        /// meant to wrap each render as a pair.
        /// </summary>
        int m_restoreLayer = -1;
        public void BeginImposter(int imposter_layer){
            m_restoreLayer = gameObject.layer;
            CoreUtility.setGameObject_layer(transform,imposter_layer);
        }
        public void AfterImposter(){
            CoreUtility.setGameObject_layer(transform,m_restoreLayer);
        }

    }

    public class ImposterManager : MonoBehaviour
    {
        /// <summary>
        /// Layer index looked up in Awake; UpdateImposter passes it to BeginImposter.
        /// </summary>
        static public int ImposterLayer;

        /// <summary>
        /// Atlases in creation order. AddImposter fills the first one that is not full, so earlier
        /// atlases are refilled before a new one is made.
        /// </summary>
        List<ImposterTexture> m_ImposterTexture = new List<ImposterTexture>();

        /// <summary>
        /// Selects the atlas that OnGUI previews; values past the end show nothing.
        /// </summary>
        public int CurrShowingIndex = 0;

        Camera m_ImposterCamera;

        void Awake()
        {
            ImposterLayer = LayerMask.NameToLayer("Imposter");
        }

        void Start()
        {
            //创建imposterCamera
            var go = new GameObject("Imposter Camera", typeof(Camera));
            m_ImposterCamera = go.GetComponent<Camera>();
            go.transform.SetParent(transform);
            m_ImposterCamera.cullingMask = LayerMask.GetMask("Imposter");
            m_ImposterCamera.orthographic = true;
            // Disabled so it draws only when UpdateImposters calls Render, and its culling mask
            // restricts it to the Imposter layer.
            m_ImposterCamera.enabled = false;
        }


        void Update()
        {
            var currCamera = Camera.main;

            var vp = currCamera.transform.position;
            for (int i = 0; i < Imposter.LIST.Count; i++)
            {
                var one = Imposter.LIST[i];
                // Squared distances avoid a square root. For example, with distance 50 and the
                // object 60 units away, 3600 is not below 2500, so the object is drawn as an
                // imposter.
                var sqrMag = (vp - one.transform.position).sqrMagnitude;
                if (sqrMag < one.distance * one.distance)
                {
                    //在近距离，需要显示模型
                    if (one.isInImposter)
                    {//之前是处于Imposter状态进行处理
                        RemoveImposter(one);
                    }
                }
                else
                {//远距离用Imposter渲染
                    if (!one.isInImposter)
                    {
                        AddImposter(one);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after every Update, so the atlases rendered here already include this frame's
        /// additions and removals.
        /// </summary>
        void LateUpdate()
        {
            var currCamera = Camera.main;
            for (int i = 0; i < m_ImposterTexture.Count; ++i)
            {
                m_ImposterTexture[i].UpdateImposters(currCamera, m_ImposterCamera, currCamera.transform.position);
            }
        }

        void AddImposter(Imposter imposter)
        {
            for (int i = 0; i < m_ImposterTexture.Count; ++i)
            {
                // First fit ignores size type: an atlas's cell grid comes from the imposter that
                // created it, and later imposters of either size can land in it.
                if (!m_ImposterTexture[i].isFull)
                {
                    m_ImposterTexture[i].AddImposter(imposter);
                    imposter.isInImposter = true;
                    return;
                }
            }

            var imposterTexture = new ImposterTexture();
            imposterTexture.sizeType = imposter.sizeType;
            // If the render texture cannot be allocated, the imposter stays out of imposter mode
            // and the next Update tries again.
            if (!imposterTexture.Create())
                return;

            m_ImposterTexture.Add(imposterTexture);
            imposterTexture.AddImposter(imposter);
            imposter.isInImposter = true;

            // Proxy that displays the atlas mesh; assigning it to sceneGameObject binds the
            // atlas's mesh and texture to it.
            var go = new GameObject("Imposter Proxy Object", typeof(MeshFilter), typeof(MeshRenderer));
            go.transform.SetParent(transform, false);
            go.transform.clearLocalTransform();
            imposterTexture.sceneGameObject = go;
        }

        void RemoveImposter(Imposter imposter)
        {
            // The flag is cleared first. Only the atlas that holds this imposter frees a cell; the
            // others find no match and return.
            imposter.isInImposter = false;
            for (int i = 0; i < m_ImposterTexture.Count; ++i)
            {
                m_ImposterTexture[i].RemoveImposter(imposter);
            }
        }

        void OnGUI()
        {
            // Debug preview that draws the chosen atlas at 600x600 pixels in the screen's top-left
            // corner.
            if (m_ImposterTexture.Count <= 0) return;
            if (CurrShowingIndex >= m_ImposterTexture.Count) return;
            var tex = m_ImposterTexture[CurrShowingIndex].texture;
            GUI.DrawTexture(new Rect(0, 0, 600, 600), tex);
        }
    }
}
