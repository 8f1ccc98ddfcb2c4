/*
 * Camera image effect that, on each rendered frame, passes blur settings and the source size to a
 * material and draws the frame through it, or copies the frame unchanged when the shader is
 * missing. Start looks up the shader by name before running the base class's Start.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [ExecuteInEditMode]
    [AddComponentMenu("Image Effects/Blur/Radial Motion Blur")]
    [RequireComponent(typeof(Camera))]
    public class RadialMotionBlur : ImageEffectBase
    {
        Vector4 ScreenResolution;
        [Range(4.0f, 16.0f)]
        float IterationCount = 6.0f;
        [Range(-0.5f, 0.5f)]
        public float Intensity = 0.125f;
        [Range(-2.0f, 2.0f)]
        float OffsetX = 0.5f;
        [Range(-2.0f, 2.0f)]
        float OffsetY = 0.5f;

        protected override void Start()
        {
            shader = Shader.Find("Hidden/RadialMotionBlur");
            base.Start();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
        {
            if (shader != null)
            {
                // Intensity is public, so other scripts can set it outside the inspector range;
                // clamping each frame turns a value like 0.8 into 0.5 before it reaches the
                // material.
                Intensity = Mathf.Clamp(Intensity, -0.5f, 0.5f);
                material.SetFloat("_IterationCount", IterationCount);
                material.SetFloat("_Intensity", Intensity);
                material.SetFloat("_OffsetX", OffsetX);
                material.SetFloat("_OffsetY", OffsetY);
                // Only x and y carry data: a 1920x1080 source sends (1920, 1080, 0, 0). It is read
                // fresh each frame, so it follows resizes.
                material.SetVector("_ScreenResolution", new Vector4(sourceTexture.width, sourceTexture.height, 0.0f, 0.0f));
                Graphics.Blit(sourceTexture, destTexture, material);
            }
            else
            {
                // Without the shader the frame is still copied, so the destination still receives
                // the image.
                Graphics.Blit(sourceTexture, destTexture);
            }
        }
    }
}
