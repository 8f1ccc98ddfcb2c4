// Stand-in for Unity Standard Assets Image Effects (UnityStandardAssets.ImageEffects): effect base classes and SunShafts state; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>Checks that its shaders are supported and disables itself when they are not.</summary>
    public class PostEffectsBase : MonoBehaviour
    {
        protected bool isSupported = true;

        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (s == null)
            {
                enabled = false;
                return null;
            }
            if (s.isSupported && m2Create != null && m2Create.shader == s) return m2Create;
            if (!s.isSupported)
            {
                enabled = false;
                isSupported = false;
                return null;
            }
            return new Material(s);
        }

        public virtual bool CheckResources()
        {
            return isSupported;
        }

        protected void Start()
        {
            CheckResources();
        }

        /// <summary>
        /// needDepth is ignored and support is always reported, whereas Unity's PostEffectsBase
        /// checks whether the platform supports image effects and, when depth is needed, turns on
        /// the camera's depth texture.
        /// </summary>
        protected bool CheckSupport(bool needDepth)
        {
            isSupported = true;
            return isSupported;
        }

        protected void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform.");
        }
    }

    /// <summary>Single-shader effect: disabled at start when its shader is missing or unsupported.</summary>
    public class ImageEffectBase : MonoBehaviour
    {
        public Shader shader;
        Material m_Material;

        protected virtual void Start()
        {
            // Unity's ImageEffectBase also disables the effect when the platform lacks
            // image-effect support; here only the shader is checked.
            if (shader == null || !shader.isSupported) enabled = false;
        }

        protected Material material
        {
            get
            {
                if (m_Material == null && shader != null) m_Material = new Material(shader);
                return m_Material;
            }
        }

        protected virtual void OnDisable()
        {
            if (m_Material != null) DestroyImmediate(m_Material);
            m_Material = null;
        }
    }

    public class SunShafts : PostEffectsBase
    {
        public enum SunShaftsResolution { Low, Normal, High }
        public enum ShaftsScreenBlendMode { Screen, Add }

        public SunShaftsResolution resolution = SunShaftsResolution.Normal;
        public ShaftsScreenBlendMode screenBlendMode = ShaftsScreenBlendMode.Screen;
        public Transform sunTransform;
        public int radialBlurIterations = 2;
        public Color sunColor = Color.white;
        public Color sunThreshold = new Color(0.87f, 0.74f, 0.65f);
        public float sunShaftBlurRadius = 2.5f;
        public float sunShaftIntensity = 1.15f;
        public float maxRadius = 0.75f;
        public bool useDepthTexture = true;
        public Shader sunShaftsShader;
        public Shader simpleClearShader;
    }

    public class Grayscale : ImageEffectBase
    {
    }
}
