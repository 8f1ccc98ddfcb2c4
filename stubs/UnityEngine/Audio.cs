// Stand-in for the host engine's sound (AudioSource, AudioListener, AudioClip): keeps what is set and whether it plays; no sound.
using System;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed class AudioClip : Object
    {
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip { samples = lengthSamples, channels = channels, frequency = frequency };
            c.name = name;
            return c;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public class AudioSource : Behaviour
    {
        private bool m_Playing;
        private bool m_Paused;
        private float m_StartTime;
        private float m_PausedAt;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float spatialBlend { get; set; }
        public bool spatialize { get; set; }
        public bool spatializePostEffects { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public float spread { get; set; }
        public AudioRolloffMode rolloffMode { get; set; }
        public bool bypassEffects { get; set; }
        public bool bypassListenerEffects { get; set; }
        public bool bypassReverbZones { get; set; }

        private float Elapsed { get { return (m_Paused ? m_PausedAt : Time.time) - m_StartTime; } }
        // Plays from Play until Stop, or until a non-looping clip of known length has run out.
        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused) return false;
                if (!loop && clip != null && clip.length > 0f && Elapsed * Mathf.Abs(pitch) >= clip.length) m_Playing = false;
                return m_Playing;
            }
        }
        public float time
        {
            get { if (!m_Playing || clip == null || clip.length <= 0f) return 0f; float t = Elapsed * Mathf.Abs(pitch); return loop ? t % clip.length : Mathf.Min(t, clip.length); }
            set { m_StartTime = (m_Paused ? m_PausedAt : Time.time) - value / Mathf.Max(Mathf.Abs(pitch), 1e-6f); }
        }
        public void Play() { m_Playing = true; m_Paused = false; m_StartTime = Time.time; }
        public void PlayDelayed(float delay) { Play(); m_StartTime += delay; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_Playing = false; m_Paused = false; }
        public void Pause() { if (m_Playing && !m_Paused) { m_Paused = true; m_PausedAt = Time.time; } }
        public void UnPause() { if (m_Paused) { m_Paused = false; m_StartTime += Time.time - m_PausedAt; } }
    }
}
