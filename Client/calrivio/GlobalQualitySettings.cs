using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The quality switches the scene reads: the overall level 0 (lowest) to 3 and the expensive
    /// effects, each of which can be turned off on its own.
    /// </summary>
    public static class GlobalQualitySettings
    {
        public static int qualityLevel = 2;
        public static bool debugVeryVeryHighQuality = false;
        public static bool plantCollision = true;
        public static bool plantWindAnimation = true;
        public static bool postProcessStack = true;
        public static bool sunShaft = true;
        public static bool lutify = true;
        public static bool spaceDistortion = true;

        /// <summary>
        /// The main camera renders a depth texture only while an effect that samples it is on.
        /// </summary>
        public static void UpdateDepthTextureMode()
        {
            Camera main = CameraController.mainCamera;
            if (main == null)
                return;
            bool needDepth = sunShaft || postProcessStack || spaceDistortion;
            if (needDepth)
                main.depthTextureMode |= DepthTextureMode.Depth;
            else
                main.depthTextureMode &= ~DepthTextureMode.Depth;
        }
    }
}
