// Stand-in for DOTween (DG.Tweening): tweens, tweeners, sequences and their settings, written from the project's calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, INTERNAL_Zero, INTERNAL_Custom }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
    [Flags] public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }

    /// <summary>A timed animation: delay, loops and callbacks; advanced by DOTween.Update each frame.</summary>
    public abstract class Tween
    {
        public float timeScale = 1f;
        public bool isBackwards;
        public object id;
        public object target;
        internal float duration, delay, elapsed, delayElapsed;
        internal int loops = 1, loopIndex;
        internal LoopType loopType;
        internal Ease easeType = DOTween.defaultEaseType;
        internal AnimationCurve easeCurve;
        internal bool autoKill = DOTween.defaultAutoKill, isIndependentUpdate, active = true, isPlaying = true, started, isComplete, isRelative, isFrom, inSequence;
        internal TweenCallback onStart, onPlay, onPause, onUpdate, onStepComplete, onComplete, onKill, onRewind;

        internal virtual void Startup() { }
        internal abstract void ApplyPosition(float pos);
        internal float LoopDuration { get { return loops < 0 ? duration : duration * loops; } }

        /// <summary>Moves to the given time after the delay, applying the value and raising the callbacks.</summary>
        internal void Goto(float to)
        {
            if (!started)
            {
                started = true;
                Startup();
                Invoke(onStart);
            }
            int prevLoop = duration > 0 ? (int)(elapsed / duration) : 0;
            float full = loops < 0 ? float.PositiveInfinity : duration * loops;
            elapsed = Mathf.Clamp(to, 0f, full);
            bool done = elapsed >= full;
            int loop = done ? Math.Max(loops - 1, 0) : (duration > 0 ? (int)(elapsed / duration) : 0);
            float pos = done ? duration : elapsed - loop * duration;
            if (loopType == LoopType.Yoyo && (loop & 1) == 1)
            {
                pos = duration - pos;
            }
            loopIndex = loop;
            ApplyPosition(pos);
            Invoke(onUpdate);
            if (!done && loop != prevLoop)
            {
                Invoke(onStepComplete);
            }
            if (done && !isComplete)
            {
                isComplete = true;
                Invoke(onStepComplete);
                Invoke(onComplete);
            }
            else if (!done)
            {
                isComplete = false;
            }
        }

        internal static void Invoke(TweenCallback cb)
        {
            if (cb == null) return;
            try { cb(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal float EaseValue(float t)
        {
            if (easeType == Ease.INTERNAL_Custom && easeCurve != null) return easeCurve.Evaluate(t);
            return EaseManager.Evaluate(easeType, t);
        }

        public Tween SetEase(Ease ease) { easeType = ease; return this; }
        public Tween SetEase(AnimationCurve curve) { easeCurve = curve; easeType = Ease.INTERNAL_Custom; return this; }
        public Tween SetLoops(int loops) { return SetLoops(loops, loopType); }
        public Tween SetLoops(int loops, LoopType loopType) { this.loops = loops == 0 ? 1 : loops; this.loopType = loopType; return this; }
        public Tween SetDelay(float delay) { this.delay = delay; return this; }
        public Tween SetUpdate(bool isIndependentUpdate) { this.isIndependentUpdate = isIndependentUpdate; return this; }
        public Tween SetAutoKill(bool autoKillOnCompletion = true) { autoKill = autoKillOnCompletion; return this; }
        public Tween SetId(object id) { this.id = id; return this; }
        public Tween SetTarget(object target) { this.target = target; return this; }
        public Tween SetRelative(bool isRelative = true) { this.isRelative = isRelative; return this; }
        public Tween OnStart(TweenCallback action) { onStart = action; return this; }
        public Tween OnPlay(TweenCallback action) { onPlay = action; return this; }
        public Tween OnPause(TweenCallback action) { onPause = action; return this; }
        public Tween OnUpdate(TweenCallback action) { onUpdate = action; return this; }
        public Tween OnStepComplete(TweenCallback action) { onStepComplete = action; return this; }
        public Tween OnComplete(TweenCallback action) { onComplete = action; return this; }
        public Tween OnKill(TweenCallback action) { onKill = action; return this; }
        public Tween OnRewind(TweenCallback action) { onRewind = action; return this; }

        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) Complete();
            if (!active) return;
            if (this is Sequence) ((Sequence)this).KillChildren();
            active = false;
            isPlaying = false;
            DOTween.Remove(this);
            Invoke(onKill);
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Invoke(onPause);
        }

        public void Play()
        {
            if (!active || isPlaying) return;
            isPlaying = true;
            Invoke(onPlay);
        }

        public void PlayForward() { isBackwards = false; Play(); }
        public void PlayBackwards() { isBackwards = true; Play(); }
        public void TogglePause() { if (isPlaying) Pause(); else Play(); }
        public void Flip() { isBackwards = !isBackwards; }

        public void Restart(bool includeDelay = true)
        {
            Rewind(includeDelay);
            isBackwards = false;
            Play();
        }

        public void Rewind(bool includeDelay = true)
        {
            if (!active) return;
            isPlaying = false;
            if (includeDelay) delayElapsed = 0f;
            if (started) Goto(0f);
            Invoke(onRewind);
        }

        public void SmoothRewind() { PlayBackwards(); }

        public void Complete() { Complete(false); }

        /// <summary>
        /// withCallbacks is ignored in this stub. Jumping to the end goes through Goto, so a
        /// sequence fires its skipped inserted callbacks whether it is true or false, whereas
        /// DOTween fires them only when it is true.
        /// </summary>
        public void Complete(bool withCallbacks)
        {
            if (!active || isComplete) return;
            delayElapsed = delay;
            Goto(LoopDuration);
            isPlaying = false;
            if (autoKill && !inSequence) Kill();
        }

        public void Goto(float to, bool andPlay)
        {
            delayElapsed = delay;
            Goto(to);
            if (andPlay) Play(); else Pause();
        }

        public float Duration(bool includeLoops = true) { return includeLoops ? (loops < 0 ? float.PositiveInfinity : duration * loops) : duration; }
        public float Elapsed(bool includeLoops = true) { return includeLoops ? elapsed : (duration > 0 ? elapsed % duration : 0f); }
        public float ElapsedPercentage(bool includeLoops = true) { float d = Duration(includeLoops); return d > 0 && !float.IsInfinity(d) ? Elapsed(includeLoops) / d : 0f; }
        public int CompletedLoops() { return duration > 0 ? (int)(elapsed / duration) : (isComplete ? loops : 0); }
        public bool IsActive() { return active; }
        public bool IsPlaying() { return active && isPlaying; }
        public bool IsComplete() { return isComplete; }
        public bool IsBackwards() { return isBackwards; }
    }

    /// <summary>A tween that drives one value from its start (read when it starts) to an end value.</summary>
    public abstract class Tweener : Tween
    {
        internal Action startup;
        internal Action<float> apply;

        internal override void Startup() { if (startup != null) startup(); }
        internal override void ApplyPosition(float pos) { apply(duration > 0 ? EaseValue(pos / duration) : 1f); }

        public Tweener From() { return From(false); }
        /// <summary>
        /// In this stub the target is sent to the from value only when the tween first starts,
        /// inside the startup closure. DOTween sends the target there as soon as From is called.
        /// </summary>
        public Tweener From(bool isRelative) { isFrom = true; this.isRelative = isRelative; return this; }

        /// <summary>Fills a tweener with getter/setter closures over the value type's interpolation.</summary>
        internal static TW Setup<TW, T>(TW tw, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add) where TW : Tweener
        {
            T start = default(T), end = endValue;
            tw.duration = duration;
            tw.startup = () =>
            {
                start = getter();
                end = tw.isRelative && add != null ? add(start, endValue) : endValue;
                if (tw.isFrom)
                {
                    T s = start;
                    start = end;
                    end = s;
                    setter(start);
                }
            };
            tw.apply = t => setter(lerp(start, end, t));
            return tw;
        }
    }

    internal sealed class ValueTweener : Tweener { }

    /// <summary>A timeline of tweens and callbacks placed at positions, played as one tween.</summary>
    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> m_Tweens = new List<KeyValuePair<float, Tween>>();
        readonly List<KeyValuePair<float, TweenCallback>> m_Callbacks = new List<KeyValuePair<float, TweenCallback>>();
        float m_LastAppend, m_LastPos = -1f;
        int m_LastLoop;

        internal Sequence() { easeType = Ease.Linear; }

        void Add(float at, Tween t)
        {
            if (t == null) return;
            DOTween.Remove(t);
            t.inSequence = true;
            t.isPlaying = false;
            m_Tweens.Add(new KeyValuePair<float, Tween>(at, t));
            m_LastAppend = at;
            duration = Math.Max(duration, at + t.delay + t.LoopDuration);
        }

        public Sequence Append(Tween t) { Add(duration, t); return this; }
        public Sequence Prepend(Tween t)
        {
            float d = t.delay + t.LoopDuration;
            for (int i = 0; i < m_Tweens.Count; i++) m_Tweens[i] = new KeyValuePair<float, Tween>(m_Tweens[i].Key + d, m_Tweens[i].Value);
            for (int i = 0; i < m_Callbacks.Count; i++) m_Callbacks[i] = new KeyValuePair<float, TweenCallback>(m_Callbacks[i].Key + d, m_Callbacks[i].Value);
            duration += d;
            Add(0f, t);
            return this;
        }
        public Sequence Join(Tween t) { Add(m_LastAppend, t); return this; }
        public Sequence Insert(float atPosition, Tween t) { Add(atPosition, t); return this; }
        public Sequence AppendInterval(float interval) { m_LastAppend = duration; duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { return InsertCallback(duration, callback); }
        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            m_Callbacks.Add(new KeyValuePair<float, TweenCallback>(atPosition, callback));
            duration = Math.Max(duration, atPosition);
            return this;
        }

        internal override void ApplyPosition(float pos)
        {
            pos = duration > 0 ? EaseValue(pos / duration) * duration : pos;
            if (loopIndex != m_LastLoop && loopType != LoopType.Yoyo && m_LastPos >= 0f)
            {
                // a new loop began: close the previous one first
                FireCallbacks(m_LastPos, duration + 1f);
                m_LastPos = -1f;
            }
            m_LastLoop = loopIndex;
            foreach (KeyValuePair<float, Tween> kv in m_Tweens)
            {
                float local = pos - kv.Key - kv.Value.delay;
                if (local < 0f && !kv.Value.started) continue;
                kv.Value.Goto(local);
            }
            if (pos >= m_LastPos) FireCallbacks(m_LastPos, pos);
            else FireCallbacks(pos - 0.0001f, m_LastPos - 0.0001f);
            m_LastPos = pos;
        }

        /// <summary>Fires the callbacks placed in (from, to].</summary>
        void FireCallbacks(float from, float to)
        {
            foreach (KeyValuePair<float, TweenCallback> kv in m_Callbacks)
            {
                if (kv.Key > from && kv.Key <= to) Invoke(kv.Value);
            }
        }

        internal void KillChildren()
        {
            foreach (KeyValuePair<float, Tween> kv in m_Tweens) kv.Value.Kill();
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    /// <summary>Tweener whose value and options types are named (path tweens).</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener
    {
        public T2 endValue;
        public TPlugOptions plugOptions;
    }

    /// <summary>Easing equations over a normalised time.</summary>
    internal static class EaseManager
    {
        const float PiOver2 = Mathf.PI * 0.5f, TwoPi = Mathf.PI * 2f;

        internal static float Evaluate(Ease ease, float t, float overshoot = 1.70158f)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * PiOver2);
                case Ease.OutSine: return Mathf.Sin(t * PiOver2);
                case Ease.InOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.Unset:
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: t -= 1f; return t * t * t + 1f;
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f + 4f * (t - 1f) * (t - 1f) * (t - 1f);
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: t -= 1f; return 1f - t * t * t * t;
                case Ease.InOutQuart: if (t < 0.5f) return 8f * t * t * t * t; t -= 1f; return 1f - 8f * t * t * t * t;
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.OutQuint: t -= 1f; return 1f + t * t * t * t * t;
                case Ease.InOutQuint: if (t < 0.5f) return 16f * t * t * t * t * t; t -= 1f; return 1f + 16f * t * t * t * t * t;
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                    return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
                case Ease.InCirc: return 1f - Mathf.Sqrt(Math.Max(0f, 1f - t * t));
                case Ease.OutCirc: t -= 1f; return Mathf.Sqrt(Math.Max(0f, 1f - t * t));
                case Ease.InOutCirc: return t < 0.5f ? 0.5f * (1f - Mathf.Sqrt(Math.Max(0f, 1f - 4f * t * t))) : 0.5f * (Mathf.Sqrt(Math.Max(0f, 1f - (2f * t - 2f) * (2f * t - 2f))) + 1f);
                case Ease.InElastic: return t <= 0f || t >= 1f ? t : -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * TwoPi / 0.3f);
                case Ease.OutElastic: return t <= 0f || t >= 1f ? t : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.075f) * TwoPi / 0.3f) + 1f;
                case Ease.InOutElastic:
                    if (t <= 0f || t >= 1f) return t;
                    t = t * 2f - 1f;
                    return t < 0f ? -0.5f * Mathf.Pow(2f, 10f * t) * Mathf.Sin((t - 0.1125f) * TwoPi / 0.45f) : 0.5f * Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.1125f) * TwoPi / 0.45f) + 1f;
                case Ease.InBack: return t * t * ((overshoot + 1f) * t - overshoot);
                case Ease.OutBack: t -= 1f; return t * t * ((overshoot + 1f) * t + overshoot) + 1f;
                case Ease.InOutBack:
                    {
                        float s = overshoot * 1.525f;
                        t *= 2f;
                        if (t < 1f) return 0.5f * (t * t * ((s + 1f) * t - s));
                        t -= 2f;
                        return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
                    }
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? 0.5f * (1f - OutBounce(1f - 2f * t)) : 0.5f * OutBounce(2f * t - 1f) + 0.5f;
                case Ease.INTERNAL_Zero: return 1f;
                default: return t;
            }
        }

        static float OutBounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }

    /// <summary>Hidden component that DOTween creates on first use; advances every tween each frame.</summary>
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        /// <summary>
        /// Only Update is handled here, so every tween advances once per rendered frame. DOTween's
        /// own component also steps tweens set to late or fixed update in LateUpdate and
        /// FixedUpdate.
        /// </summary>
        void Update()
        {
            DOTween.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }
}
