// Stand-in for the host engine's video playback: no decoder exists, so a played video ends at once (its end event fires).
using System;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }
    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }

    public sealed class VideoClip : Object
    {
        public string originalPath { get; internal set; }
        public ulong frameCount { get; internal set; }
        public double frameRate { get; internal set; }
        public double length { get { return frameRate > 0 ? frameCount / frameRate : 0; } }
        public uint width { get; internal set; }
        public uint height { get; internal set; }
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event EventHandler started;
        public event EventHandler frameDropped;
        public event ErrorEventHandler errorReceived;
        public event EventHandler seekCompleted;
        public event TimeEventHandler clockResyncOccurred;
        public event FrameReadyEventHandler frameReady;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public Camera targetCamera { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Renderer targetMaterialRenderer { get; set; }
        public string targetMaterialProperty { get; set; } = "_MainTex";
        public VideoAspectRatio aspectRatio { get; set; } = VideoAspectRatio.FitVertically;
        public float targetCameraAlpha { get; set; } = 1f;
        public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.Direct;
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public bool skipOnDrop { get; set; } = true;
        public bool sendFrameReadyEvents { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public Texture texture { get { return targetTexture; } }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public double time { get; set; }
        public long frame { get; set; } = -1;
        public ulong frameCount { get { return clip != null ? clip.frameCount : 0; } }
        public float frameRate { get { return clip != null ? (float)clip.frameRate : 0f; } }
        public double length { get { return clip != null ? clip.length : 0; } }

        public void Prepare()
        {
            if (isPrepared) return;
            isPrepared = true;
            if (prepareCompleted != null) prepareCompleted(this);
        }
        public void Play()
        {
            Prepare();
            isPlaying = true;
            isPaused = false;
            if (started != null) started(this);
            if (!isLooping) Stop();
            if (loopPointReached != null) loopPointReached(this);
        }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void Stop() { isPlaying = false; isPaused = false; isPrepared = false; time = 0; frame = -1; }
        public void StepForward() { frame++; }
        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
    }
}
