// Stand-in for the host engine's particle system: keeps play state and the module values set; no particles are made.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystem : Component
    {
        private bool m_Playing;
        internal float m_StartLifetime = 5f, m_RateOverTime = 10f;
        internal int m_MaxParticles = 1000;

        public struct MainModule
        {
            private readonly ParticleSystem m_Owner;
            internal MainModule(ParticleSystem owner) { m_Owner = owner; }
            public float startLifetime { get { return m_Owner.m_StartLifetime; } set { m_Owner.m_StartLifetime = value; } }
            public int maxParticles { get { return m_Owner.m_MaxParticles; } set { m_Owner.m_MaxParticles = value; } }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem m_Owner;
            internal EmissionModule(ParticleSystem owner) { m_Owner = owner; }
            public float rateOverTime { get { return m_Owner.m_RateOverTime; } set { m_Owner.m_RateOverTime = value; } }
        }

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        public uint randomSeed { get; set; }
        public float time { get; set; }
        public bool isPlaying { get { return m_Playing; } }

        private void Each(bool withChildren, Action<ParticleSystem> a)
        {
            if (!withChildren) { a(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
        public void Play() { Play(true); }
        /// <summary>
        /// Play and Stop only flip a flag, and time never advances on its own here, unlike the
        /// engine, where a playing system emits particles and its time grows every frame.
        /// </summary>
        public void Play(bool withChildren) { Each(withChildren, p => p.m_Playing = true); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
            Each(withChildren, p => { p.m_Playing = false; if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) p.time = 0f; });
        }
        public void Clear(bool withChildren = true) { Each(withChildren, p => p.time = 0f); }
        // Sets the time as a simulation would; the system is then paused there (not playing).
        public void Simulate(float t, bool withChildren = true, bool restart = true)
        {
            Each(withChildren, p => { p.time = restart ? t : p.time + t; p.m_Playing = false; });
        }
    }
}
