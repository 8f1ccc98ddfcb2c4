// Stand-in for the host engine's particle system: keeps play state and the module values set; no particles are made.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystem : Component
    {
        private bool m_Playing, m_Paused;
        internal float m_StartLifetime = 5f, m_Duration = 5f, m_SimulationSpeed = 1f, m_RateOverTime = 10f;
        internal int m_MaxParticles = 1000;
        internal bool m_Loop = true, m_PlayOnAwake = true, m_EmissionEnabled = true;

        public struct MainModule
        {
            private readonly ParticleSystem m_Owner;
            internal MainModule(ParticleSystem owner) { m_Owner = owner; }
            public float duration { get { return m_Owner.m_Duration; } set { m_Owner.m_Duration = value; } }
            public bool loop { get { return m_Owner.m_Loop; } set { m_Owner.m_Loop = value; } }
            public bool playOnAwake { get { return m_Owner.m_PlayOnAwake; } set { m_Owner.m_PlayOnAwake = value; } }
            public float startLifetime { get { return m_Owner.m_StartLifetime; } set { m_Owner.m_StartLifetime = value; } }
            public float simulationSpeed { get { return m_Owner.m_SimulationSpeed; } set { m_Owner.m_SimulationSpeed = value; } }
            public int maxParticles { get { return m_Owner.m_MaxParticles; } set { m_Owner.m_MaxParticles = value; } }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem m_Owner;
            internal EmissionModule(ParticleSystem owner) { m_Owner = owner; }
            public bool enabled { get { return m_Owner.m_EmissionEnabled; } set { m_Owner.m_EmissionEnabled = value; } }
            public float rateOverTime { get { return m_Owner.m_RateOverTime; } set { m_Owner.m_RateOverTime = value; } }
        }

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        public uint randomSeed { get; set; }
        public bool useAutoRandomSeed { get; set; } = true;
        public float time { get; set; }
        public int particleCount { get { return 0; } }
        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isStopped { get { return !m_Playing; } }
        public bool isEmitting { get { return isPlaying && m_EmissionEnabled; } }

        private void Each(bool withChildren, Action<ParticleSystem> a)
        {
            if (!withChildren) { a(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { Each(withChildren, p => { p.m_Playing = true; p.m_Paused = false; }); }
        public void Pause(bool withChildren = true) { Each(withChildren, p => { if (p.m_Playing) p.m_Paused = true; }); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
            Each(withChildren, p => { p.m_Playing = false; p.m_Paused = false; if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) p.time = 0f; });
        }
        public void Clear(bool withChildren = true) { Each(withChildren, p => p.time = 0f); }
        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true)
        {
            Each(withChildren, p => { p.time = restart ? t : p.time + t; p.m_Playing = true; p.m_Paused = true; });
        }
        public bool IsAlive(bool withChildren = true) { return m_Playing; }
    }
}
