// Stand-in for Cinema Director (CinemaDirector): cutscene, track groups, tracks, timeline items and their attributes, written from the project's calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public enum CutsceneItemGenre { GlobalItem, ActorItem }
    public enum TimelineTrackGenre { EntityViewTrack }
    public enum RevertMode { Revert, Finalize }

    [AttributeUsage(AttributeTargets.Class)]
    public class CutsceneItemAttribute : Attribute
    {
        public string Category, Label;
        public CutsceneItemGenre[] Genres;

        public CutsceneItemAttribute(string category, string label, params CutsceneItemGenre[] genres)
        {
            Category = category;
            Label = label;
            Genres = genres;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TimelineTrackAttribute : Attribute
    {
        public string Label;
        public TimelineTrackGenre[] TrackGenres;
        public CutsceneItemGenre[] AllowedItemGenres;

        public TimelineTrackAttribute(string label, TimelineTrackGenre[] trackGenres, params CutsceneItemGenre[] allowedItemGenres)
        {
            Label = label;
            TrackGenres = trackGenres;
            AllowedItemGenres = allowedItemGenres;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackGroupAttribute : Attribute
    {
        public string Label;
        public TimelineTrackGenre[] AllowedTrackGenres;

        public TrackGroupAttribute(string label, params TimelineTrackGenre[] allowedTrackGenres)
        {
            Label = label;
            AllowedTrackGenres = allowedTrackGenres;
        }
    }

    public interface IRevertable
    {
        RevertMode EditorRevertMode { get; set; }
        RevertMode RuntimeRevertMode { get; set; }
        Helpers.RevertInfo[] CacheState();
    }

    /// <summary>Plays its track groups over time: Initialize on play, UpdateTrack every frame, Stop at the end.</summary>
    public class Cutscene : MonoBehaviour
    {
        public enum CutsceneState { Inactive, Playing, PreviewPlaying, Scrubbing, Paused }

        public float Duration = 30f;
        public bool IsLooping;
        public event Action<Cutscene> CutsceneStarted, CutsceneFinished;

        float m_RunningTime;
        CutsceneState m_State = CutsceneState.Inactive;
        bool m_Initialized;

        public CutsceneState State { get { return m_State; } }
        public float RunningTime { get { return m_RunningTime; } set { SetRunningTime(value); } }

        public TrackGroup[] TrackGroups { get { return GetComponentsInChildren<TrackGroup>(); } }

        /// <summary>
        /// Caches nothing in this stub, so every TrackGroups, GetTracks and GetTimelineItems call
        /// searches the children again. Cinema Director's Optimize caches them instead.
        /// </summary>
        public void Optimize() { }

        public void Initialize()
        {
            foreach (TrackGroup g in TrackGroups) g.Initialize();
            m_Initialized = true;
        }

        public void Play()
        {
            if (m_State == CutsceneState.Playing) return;
            if (m_State == CutsceneState.Paused)
            {
                m_State = CutsceneState.Playing;
                foreach (TrackGroup g in TrackGroups) g.Resume();
                return;
            }
            if (!m_Initialized) Initialize();
            m_RunningTime = 0f;
            m_State = CutsceneState.Playing;
            if (CutsceneStarted != null) CutsceneStarted(this);
        }

        public void Pause()
        {
            if (m_State != CutsceneState.Playing) return;
            m_State = CutsceneState.Paused;
            foreach (TrackGroup g in TrackGroups) g.Pause();
        }

        public void Stop()
        {
            if (m_State == CutsceneState.Inactive) return;
            foreach (TrackGroup g in TrackGroups) g.Stop();
            m_State = CutsceneState.Inactive;
            m_RunningTime = 0f;
            m_Initialized = false;
        }

        public void Skip()
        {
            if (m_State == CutsceneState.Inactive) return;
            UpdateCutscene(Math.Max(0f, Duration - m_RunningTime));
        }

        public void SetRunningTime(float time)
        {
            if (!m_Initialized) Initialize();
            m_RunningTime = Mathf.Clamp(time, 0f, Duration);
            foreach (TrackGroup g in TrackGroups) g.SetRunningTime(m_RunningTime);
        }

        /// <summary>Advances the cutscene; at the end it stops (or restarts when looping) and raises CutsceneFinished.</summary>
        public void UpdateCutscene(float deltaTime)
        {
            m_RunningTime = Math.Min(m_RunningTime + deltaTime, Duration);
            foreach (TrackGroup g in TrackGroups) g.UpdateTrackGroup(m_RunningTime, deltaTime);
            if (m_RunningTime < Duration) return;
            if (IsLooping)
            {
                Stop();
                Play();
                return;
            }
            Stop();
            if (CutsceneFinished != null) CutsceneFinished(this);
        }

        void Update()
        {
            if (m_State == CutsceneState.Playing) UpdateCutscene(Time.deltaTime);
        }
    }

    /// <summary>Starts a cutscene when it starts (if told to).</summary>
    public class CutsceneTrigger : MonoBehaviour
    {
        public Cutscene Cutscene;
        public bool PlayOnStart;

        void Start()
        {
            if (PlayOnStart && Cutscene != null) Cutscene.Play();
        }
    }

    public class TrackGroup : MonoBehaviour
    {
        public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }
        public TimelineTrack[] GetTracks() { return GetComponentsInChildren<TimelineTrack>(); }

        public virtual void Initialize() { foreach (TimelineTrack t in GetTracks()) t.Initialize(); }
        public virtual void UpdateTrackGroup(float time, float deltaTime) { foreach (TimelineTrack t in GetTracks()) t.UpdateTrack(time, deltaTime); }
        public virtual void Pause() { foreach (TimelineTrack t in GetTracks()) t.Pause(); }
        public virtual void Resume() { foreach (TimelineTrack t in GetTracks()) t.Resume(); }
        public virtual void Stop() { foreach (TimelineTrack t in GetTracks()) t.Stop(); }
        public virtual void SetRunningTime(float time) { foreach (TimelineTrack t in GetTracks()) t.SetTime(time); }
    }

    public class ActorTrackGroup : TrackGroup
    {
        [SerializeField]
        Transform actor;

        public Transform Actor { get { return actor; } set { actor = value; } }
    }

    /// <summary>
    /// Drives the timeline items under it: events fire when the time passes them, actions get Trigger at
    /// their start, UpdateTime while running and End after their end.
    /// </summary>
    public class TimelineTrack : MonoBehaviour
    {
        float m_ElapsedTime = -1f;

        public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }
        public TrackGroup TrackGroup { get { return GetComponentInParent<TrackGroup>(); } }
        public TimelineItem[] GetTimelineItems() { return GetComponentsInChildren<TimelineItem>(); }

        protected virtual GameObject ActorObject { get { return null; } }

        public virtual void Initialize()
        {
            m_ElapsedTime = -1f;
            foreach (TimelineItem item in GetTimelineItems()) item.Initialize();
        }

        public virtual void UpdateTrack(float time, float deltaTime)
        {
            float previous = m_ElapsedTime;
            m_ElapsedTime = time;
            GameObject actor = ActorObject;
            foreach (TimelineItem item in GetTimelineItems())
            {
                float start = item.Firetime;
                if (item is CinemaActorEvent)
                {
                    if (previous < start && time >= start) ((CinemaActorEvent)item).Trigger(actor);
                    continue;
                }
                TimelineAction action = item as TimelineAction;
                if (action == null) continue;
                float end = action.EndTime;
                bool wasIn = previous >= start && previous < end, isIn = time >= start && time < end;
                if (!wasIn && previous < start && time >= start) action.DoTrigger(actor);
                if (isIn) action.DoUpdate(actor, time - start, deltaTime);
                if (previous < end && time >= end)
                {
                    if (!(previous >= start)) action.DoUpdate(actor, action.Duration, deltaTime);
                    action.DoEnd(actor);
                }
            }
        }

        public virtual void Pause() { }
        public virtual void Resume() { }

        public virtual void Stop()
        {
            GameObject actor = ActorObject;
            foreach (TimelineItem item in GetTimelineItems())
            {
                if (item is CinemaActorEvent) ((CinemaActorEvent)item).Stop(actor);
                else if (item is TimelineAction) ((TimelineAction)item).Stop();
            }
            m_ElapsedTime = -1f;
        }

        /// <summary>
        /// Only calls SetTime on each action, with deltaTime 0, and leaves events alone. This stub
        /// never calls Reverse, ReverseTrigger or ReverseEnd, whereas Cinema Director triggers or
        /// reverses the items that a jump in time crosses.
        /// </summary>
        public virtual void SetTime(float time)
        {
            GameObject actor = ActorObject;
            foreach (TimelineItem item in GetTimelineItems())
            {
                TimelineAction action = item as TimelineAction;
                if (action != null) action.DoSetTime(actor, time - action.Firetime, 0f);
            }
            m_ElapsedTime = time;
        }
    }

    public class ActorItemTrack : TimelineTrack
    {
        public Transform Actor
        {
            get
            {
                ActorTrackGroup group = GetComponentInParent<ActorTrackGroup>();
                return group != null ? group.Actor : null;
            }
        }

        protected override GameObject ActorObject { get { return Actor != null ? Actor.gameObject : null; } }
    }

    public class TimelineItem : MonoBehaviour
    {
        [SerializeField]
        float firetime;

        public float Firetime { get { return firetime; } set { firetime = value; } }
        public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }
        public TimelineTrack TimelineTrack { get { return GetComponentInParent<TimelineTrack>(); } }

        public virtual void Initialize() { }
        public virtual void Stop() { }
    }

    public abstract class TimelineAction : TimelineItem
    {
        [SerializeField]
        float duration;

        public float Duration { get { return duration; } set { duration = value; } }
        public float EndTime { get { return Firetime + duration; } }

        internal abstract void DoTrigger(GameObject actor);
        internal abstract void DoUpdate(GameObject actor, float time, float deltaTime);
        internal abstract void DoEnd(GameObject actor);
        internal abstract void DoSetTime(GameObject actor, float time, float deltaTime);
    }

    public class CinemaActorEvent : TimelineItem
    {
        public virtual void Trigger(GameObject Actor) { }
        public virtual void Reverse(GameObject Actor) { }
        public virtual void Stop(GameObject Actor) { }
    }

    public class CinemaActorAction : TimelineAction
    {
        public virtual void Trigger(GameObject Actor) { }
        public virtual void UpdateTime(GameObject Actor, float time, float deltaTime) { }
        public virtual void End(GameObject Actor) { }
        public virtual void SetTime(GameObject Actor, float time, float deltaTime) { }
        public virtual void ReverseTrigger(GameObject Actor) { }
        public virtual void ReverseEnd(GameObject Actor) { }

        public List<Transform> GetActors()
        {
            List<Transform> actors = new List<Transform>();
            ActorItemTrack track = TimelineTrack as ActorItemTrack;
            if (track != null && track.Actor != null) actors.Add(track.Actor);
            return actors;
        }

        internal override void DoTrigger(GameObject actor) { Trigger(actor); }
        internal override void DoUpdate(GameObject actor, float time, float deltaTime) { UpdateTime(actor, time, deltaTime); }
        internal override void DoEnd(GameObject actor) { End(actor); }
        internal override void DoSetTime(GameObject actor, float time, float deltaTime) { SetTime(actor, time, deltaTime); }
    }

    public class CinemaGlobalAction : TimelineAction
    {
        public virtual void Trigger() { }
        public virtual void UpdateTime(float time, float deltaTime) { }
        public virtual void End() { }
        public virtual void SetTime(float time, float deltaTime) { }

        internal override void DoTrigger(GameObject actor) { Trigger(); }
        internal override void DoUpdate(GameObject actor, float time, float deltaTime) { UpdateTime(time, deltaTime); }
        internal override void DoEnd(GameObject actor) { End(); }
        internal override void DoSetTime(GameObject actor, float time, float deltaTime) { SetTime(time, deltaTime); }
    }
}

namespace CinemaDirector.Helpers
{
    /// <summary>
    /// Holds no state and has no Revert in this stub, unlike Cinema Director's RevertInfo, which
    /// records a member's value so it can be restored.
    /// </summary>
    public class RevertInfo
    {
    }
}
