using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// 后处理效果基类
    /// Base of the camera image effects that follow the quality level. CheckResources tells
    /// whether the effect can run; the materials it creates are destroyed with it.
    /// </summary>
    public class PostEffectsBase : QualityInfluenceable
    {
        protected bool isSupported = true;

        private List<Material> m_CreatedMaterials = new List<Material>();

        public virtual bool CheckResources()
        {
            return isSupported;
        }

        /// <summary>
        /// The effect runs only where image effects are supported; needDepth also asks the camera
        /// for a depth texture.
        /// </summary>
        protected bool CheckSupport(bool needDepth)
        {
            isSupported = SystemInfo.supportsImageEffects;
            if (isSupported && needDepth)
            {
                Camera cam = GetComponent<Camera>();
                if (null != cam)
                {
                    cam.depthTextureMode |= DepthTextureMode.Depth;
                }
            }
            return isSupported;
        }

        /// <summary>
        /// Returns material when it already uses shader, else a new material of shader; without a
        /// usable shader the effect is unsupported and null is returned.
        /// </summary>
        protected Material CheckShaderAndCreateMaterial(Shader shader, Material material)
        {
            if (null == shader || !shader.isSupported)
            {
                isSupported = false;
                return null;
            }
            if (null != material && material.shader == shader)
            {
                return material;
            }
            Material created = new Material(shader);
            created.hideFlags = HideFlags.DontSave;
            m_CreatedMaterials.Add(created);
            return created;
        }

        protected void ReportAutoDisable()
        {
            calrivioLogUtil.GWarning("Image effect " + GetType().Name + " is not supported here and has been disabled.");
            enabled = false;
        }

        protected virtual void OnDestroy()
        {
            for (int i = 0; i < m_CreatedMaterials.Count; ++i)
            {
                if (null != m_CreatedMaterials[i])
                {
                    DestroyImmediate(m_CreatedMaterials[i]);
                }
            }
            m_CreatedMaterials.Clear();
        }
    }
}
