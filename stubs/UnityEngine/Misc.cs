// Stand-in for the host engine's device-facing services (screen, system info, input, immediate GUI, terrain, profiler):
// plain values of a Linux machine; input reports nothing unless a test sets it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public enum BatteryStatus { Unknown = 0, Charging = 1, Discharging = 2, NotCharging = 3, Full = 4 }
    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and settable here, whereas in Unity width and height are read-only
        /// and follow the actual window or display.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public static class SystemInfo
    {
        private static int s_MemoryMB = -1;
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                try { if (System.IO.File.Exists("/etc/machine-id")) return System.IO.File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
                return Environment.MachineName;
            }
        }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// Always 0 in this stub, while Unity reports the processor frequency in MHz.
        /// </summary>
        public static int processorFrequency { get { return 0; } }
        // Megabytes of physical memory, read from the machine (/proc/meminfo).
        public static int systemMemorySize
        {
            get
            {
                if (s_MemoryMB >= 0) return s_MemoryMB;
                s_MemoryMB = 0;
                try
                {
                    foreach (string line in System.IO.File.ReadAllLines("/proc/meminfo"))
                    {
                        if (!line.StartsWith("MemTotal:")) continue;
                        string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        s_MemoryMB = (int)(long.Parse(parts[1]) / 1024);
                        break;
                    }
                }
                catch (Exception) { s_MemoryMB = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
                return s_MemoryMB;
            }
        }
        public static float batteryLevel { get { return -1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
        /// <summary>
        /// Fixed at Null, the value Unity gives only when running without a graphics device, such
        /// as in batch mode; the other graphics properties below are fixed values too.
        /// </summary>
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static string graphicsDeviceName { get { return "None"; } }
        public static string graphicsDeviceVendor { get { return string.Empty; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return string.Empty; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int graphicsShaderLevel { get { return 50; } }
        public static bool graphicsUVStartsAtTop { get { return false; } }
        public static int maxCubemapSize { get { return 16384; } }
        public static int maxTextureSize { get { return 16384; } }
        public static int supportedRenderTargetCount { get { return 8; } }
        public static bool supports2DArrayTextures { get { return true; } }
        public static bool supports3DRenderTextures { get { return true; } }
        public static bool supports3DTextures { get { return true; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsAsyncCompute { get { return false; } }
        public static bool supportsAudio { get { return true; } }
        public static bool supportsComputeShaders { get { return true; } }
        public static bool supportsCubemapArrayTextures { get { return true; } }
        public static bool supportsGPUFence { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsInstancing { get { return true; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsMotionVectors { get { return true; } }
        public static int supportsMultisampledTextures { get { return 1; } }
        public static bool supportsRawShadowDepthSampling { get { return true; } }
        public static bool supportsRenderToCubemap { get { return true; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsSparseTextures { get { return false; } }
        public static int supportsTextureWrapMirrorOnce { get { return 1; } }
        public static bool supportsVibration { get { return false; } }
        public static bool usesReversedZBuffer { get { return true; } }
        /// <summary>
        /// These three always return true here, while Unity answers from what the current graphics
        /// device supports.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
        public static bool SupportsBlendingOnRenderTextureFormat(RenderTextureFormat format) { return true; }
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Nothing is pressed unless a test sets it through SetKey/SetAxis/SetTouches/Clear (stand-in only); a key's
    // down/up edge reads true during the frame in which it was set.
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        private static readonly Dictionary<KeyCode, int> s_DownFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<KeyCode, int> s_UpFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        private static readonly List<Touch> s_Touches = new List<Touch>();
        private static bool Edge(Dictionary<KeyCode, int> d, KeyCode k) { int f; return d.TryGetValue(k, out f) && f == Time.frameCount; }
        public static Vector3 mousePosition { get; set; }
        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown { get { foreach (KeyCode k in s_DownFrame.Keys) if (Edge(s_DownFrame, k)) return true; return false; } }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch[] touches { get { return s_Touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Edge(s_DownFrame, key); }
        public static bool GetKeyUp(KeyCode key) { return Edge(s_UpFrame, key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static float GetAxis(string axisName) { float v; return s_Axes.TryGetValue(axisName, out v) ? v : 0f; }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) { if (s_Held.Add(key)) s_DownFrame[key] = Time.frameCount; }
            else if (s_Held.Remove(key)) s_UpFrame[key] = Time.frameCount;
        }
        public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }
        public static void SetTouches(params Touch[] touches) { s_Touches.Clear(); if (touches != null) s_Touches.AddRange(touches); }
        public static void Clear() { s_Held.Clear(); s_DownFrame.Clear(); s_UpFrame.Clear(); s_Axes.Clear(); s_Touches.Clear(); mousePosition = Vector3.zero; }
    }

    [Serializable]
    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
        public Rect Add(Rect rect) { return new Rect(rect.x - left, rect.y - top, rect.width + horizontal, rect.height + vertical); }
        public Rect Remove(Rect rect) { return new Rect(rect.x + left, rect.y + top, rect.width - horizontal, rect.height - vertical); }
        public override string ToString() { return string.Format("RectOffset (l:{0} r:{1} t:{2} b:{3})", left, right, top, bottom); }
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public int fontSize { get; set; }
    }

    public static class GUI
    {
        /// <summary>
        /// Nothing is drawn in this stub: Button never reports a click and Toggle hands back its
        /// input unchanged, while Unity draws the controls and returns true on a click or the new
        /// toggle state.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public class GUIElement : Behaviour { }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ImageEffectAllowedInSceneViewAttribute : Attribute { }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return false; }
    }

    public static class Caching
    {
        /// <summary>
        /// Returns true without clearing anything, while Unity deletes the cached content.
        /// </summary>
        public static bool ClearCache() { return true; }
    }

    public static class Microphone
    {
        /// <summary>
        /// Always empty here, while Unity lists the recording devices attached to the machine.
        /// </summary>
        public static string[] devices { get { return new string[0]; } }
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() { return new System.Diagnostics.StackTrace(1, true).ToString(); }
    }

    public class TerrainData : Object
    {
        public Vector3 size { get; set; }
    }

    public class Terrain : Behaviour
    {
        private static readonly List<Terrain> s_All = new List<Terrain>();
        public Terrain() { lock (s_All) s_All.Add(this); }
        public static Terrain[] activeTerrains { get { lock (s_All) { s_All.RemoveAll(t => t == null); return s_All.FindAll(t => t.isActiveAndEnabled).ToArray(); } } }
        public TerrainData terrainData { get; set; }
        public float heightmapPixelError { get; set; } = 5f;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static long usedHeapSizeLong { get { return GC.GetTotalMemory(false); } }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
}
