/*
 * Keeps every enabled instance in the static LIST and draws its mesh with a distortion material on
 * request. Enabling or disabling an instance updates LIST and asks the ImageEffectScreenDistort on
 * the camera that renders its layer, if there is one, to recheck its affectors. DrawDistort sets
 * pass 0 of the material and draws the mesh immediately with the object's world matrix. A
 * per-instance material copy is made lazily through materials; once it exists it is used for
 * drawing, and OnDestroy destroys it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{

    [AddComponentMenu("SpaceDistortAffector")]
    public class SpaceDistortAffector : MonoBehaviour, INcxMaterialModifier
    {
        public Mesh AffectorMesh;
        public Material DistortMaterial;

        private Material[] m_runningMaterial = null;

        public Material material
        {
            get
            {
                if (null == DistortMaterial) { return null; }
                // Reading material creates the per-instance copy on first access.
                return materials[0];
            }
        }

        public Material[] materials
        {
            get
            {
                if (null == DistortMaterial) { return null; }
                if (null == m_runningMaterial)
                {
                    // One clone is made per component, so changes made through material or
                    // materials stay on this instance, while sharedMaterial returns the asset
                    // itself.
                    m_runningMaterial = new Material[] { Material.Instantiate(DistortMaterial) };
                }
                return m_runningMaterial;
            }
        }

        public Material sharedMaterial
        {
            get { return DistortMaterial; }
        }

        public Material[] sharedMaterials
        {
            // Each access builds a new one-element array.
            get { return new Material[] { DistortMaterial }; }
        }

        void OnDestroy()
        {
            // release runtime mat
            if (null != m_runningMaterial)
            {
                UnityEngine.Object.Destroy(m_runningMaterial[0]);
            }
            m_runningMaterial = null;
        }


        void OnEnable()
        {
            LIST.Add(this);
            Camera cam = CoreUtility.FindCameraForLayer(this.gameObject.layer);
            if (null != cam)
            {
                var distortCam = cam.GetComponent<ImageEffectScreenDistort>();
                if (null != distortCam)
                {
                    distortCam.CheckAffectors();
                }
            }
        }
        void OnDisable()
        {
            LIST.Remove(this);
            Camera cam = CoreUtility.FindCameraForLayer(this.gameObject.layer);
            if (null != cam)
            {
                var distortCam = cam.GetComponent<ImageEffectScreenDistort>();
                if (null != distortCam)
                {
                    distortCam.CheckAffectors();
                }
            }
        }

        public bool CanDraw()
        {
            // These are the same entry checks as DrawDistort, but this method neither disables the
            // component nor looks for a mesh.
            if (!this.enabled) { return false; }
            if (null == DistortMaterial) { return false; }
            return true;
        }

        public bool DrawDistort()
        {
            if (!this.enabled) { return false; }
            // A missing material, and later a missing mesh, disables the component, which also
            // runs OnDisable and removes it from LIST.
            if (null == DistortMaterial)
            {
                this.enabled = false;
                return false;
            }

            // The mesh is chosen in this order: AffectorMesh, then the MeshFilter's shared mesh,
            // then its instance mesh.
            Mesh target_mesh = null;
            if (null != AffectorMesh)
            {
                target_mesh = AffectorMesh;
            }
            else
            {
                MeshFilter comp_meshfilter = this.GetComponent<MeshFilter>();
                if (null != comp_meshfilter)
                {
                    // the 'mesh' property, unlike 'sharedMesh', makes a copy of the mesh,
                    // so the shared mesh is preferred.
                    if (null != comp_meshfilter.sharedMesh)
                    {
                        target_mesh = comp_meshfilter.sharedMesh;
                    }
                    else
                    {
                        target_mesh = comp_meshfilter.mesh;
                    }
                }
            }

            if (null == target_mesh)
            {
                this.enabled = false;
                return false;
            }

            // Until materials has created the copy, the shared asset is drawn directly.
            if (null == m_runningMaterial)
            {
                DistortMaterial.SetPass(0);
            }
            else
            {
                m_runningMaterial[0].SetPass(0);
            }
            // DrawMeshNow uses whichever pass was set just before it, so SetPass must come first.
            Graphics.DrawMeshNow(target_mesh, this.transform.localToWorldMatrix);

            return true;
        }


        /// <summary>
        /// Holds every currently enabled instance, in the order they were enabled.
        /// </summary>
        public static List<SpaceDistortAffector> LIST = new List<SpaceDistortAffector>();
    }
}
