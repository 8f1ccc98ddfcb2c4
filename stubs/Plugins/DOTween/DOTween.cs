// Stand-in for DOTween (DG.Tweening): the DOTween entry point (To, Sequence, control by target or id) and its frame update.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static float timeScale = 1f;
        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;

        static readonly List<Tween> s_Active = new List<Tween>();
        static GameObject s_Root;

        static void EnsureRoot()
        {
            if (s_Root != null) return;
            s_Root = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(s_Root);
            s_Root.AddComponent<DOTweenComponent>();
        }

        internal static T Add<T>(T t) where T : Tween
        {
            EnsureRoot();
            s_Active.Add(t);
            return t;
        }

        internal static void Remove(Tween t) { s_Active.Remove(t); }

        /// <summary>Advances every playing tween by the frame's (scaled or unscaled) time.</summary>
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            Tween[] list = s_Active.ToArray();
            foreach (Tween t in list)
            {
                if (!t.active || !t.isPlaying || t.inSequence) continue;
                float d = (t.isIndependentUpdate ? unscaledDeltaTime : deltaTime) * t.timeScale * timeScale;
                if (t.delayElapsed < t.delay)
                {
                    t.delayElapsed += d;
                    if (t.delayElapsed < t.delay) continue;
                    d = t.delayElapsed - t.delay;
                }
                try
                {
                    t.Goto(t.isBackwards ? t.elapsed - d : t.elapsed + d);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    t.Kill();
                    continue;
                }
                if (t.isBackwards && t.elapsed <= 0f)
                {
                    t.isPlaying = false;
                    Tween.Invoke(t.onRewind);
                }
                else if (t.isComplete && !t.isBackwards)
                {
                    t.isPlaying = false;
                    if (t.autoKill) t.Kill();
                }
            }
        }

        static Tweener To<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            return Add(Tweener.Setup(new ValueTweener(), getter, setter, endValue, duration, lerp, add));
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * (double)t), (a, b) => a + b); }
        public static Tweener To(DOGetter<uint> getter, DOSetter<uint> setter, uint endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => (uint)Math.Round(a + ((double)b - a) * t), (a, b) => a + b); }
        public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => (long)Math.Round(a + (b - a) * (double)t), (a, b) => a + b); }
        public static Tweener To(DOGetter<ulong> getter, DOSetter<ulong> setter, ulong endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => (ulong)Math.Round(a + ((double)b - a) * t), (a, b) => a + b); }
        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<Vector4> getter, DOSetter<Vector4> setter, Vector4 endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration) { return To(getter, setter, Quaternion.Euler(endValue), duration, (a, b, t) => Quaternion.Slerp(a, b, t), (a, b) => a * b); }
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) { return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b); }
        public static Tweener To(DOGetter<Rect> getter, DOSetter<Rect> setter, Rect endValue, float duration)
        {
            return To(getter, setter, endValue, duration,
                (a, b, t) => new Rect(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.width + (b.width - a.width) * t, a.height + (b.height - a.height) * t),
                (a, b) => new Rect(a.x + b.x, a.y + b.y, a.width + b.width, a.height + b.height));
        }

        /// <summary>Tweens a Quaternion by spherical interpolation (used by the rotation shortcuts).</summary>
        internal static Tweener ToQuaternion(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Quaternion endValue, float duration)
        {
            return To(getter, setter, endValue, duration, (a, b, t) => Quaternion.SlerpUnclamped(a, b, t), (a, b) => a * b);
        }

        /// <summary>Tweens a 0..1 factor through a custom function of the start value (punch, shake, jump, path).</summary>
        internal static TW ToCustom<TW, T>(TW tw, DOGetter<T> getter, DOSetter<T> setter, float duration, Func<T, float, T> eval) where TW : Tweener
        {
            return Add(Tweener.Setup(tw, getter, setter, default(T), duration, (a, b, t) => eval(a, t), null));
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        static int ForEach(object targetOrId, Action<Tween> action)
        {
            int n = 0;
            foreach (Tween t in s_Active.ToArray())
            {
                // A null targetOrId matches every tween here, so Kill(null), Pause(null) and the
                // other by-target calls act on all active tweens. DOTween instead returns 0 for
                // null and touches none.
                if (targetOrId != null && !Equals(t.target, targetOrId) && !Equals(t.id, targetOrId)) continue;
                action(t);
                n++;
            }
            return n;
        }

        public static int Kill(object targetOrId, bool complete = false) { return ForEach(targetOrId, t => t.Kill(complete)); }
        public static int KillAll(bool complete = false) { return ForEach(null, t => t.Kill(complete)); }
        public static int Pause(object targetOrId) { return ForEach(targetOrId, t => t.Pause()); }
        public static int PauseAll() { return ForEach(null, t => t.Pause()); }
        public static int Play(object targetOrId) { return ForEach(targetOrId, t => t.Play()); }
        public static int PlayAll() { return ForEach(null, t => t.Play()); }
        public static int PlayForward(object targetOrId) { return ForEach(targetOrId, t => t.PlayForward()); }
        public static int PlayBackwards(object targetOrId) { return ForEach(targetOrId, t => t.PlayBackwards()); }
        public static int Restart(object targetOrId, bool includeDelay = true) { return ForEach(targetOrId, t => t.Restart(includeDelay)); }
        public static int Rewind(object targetOrId, bool includeDelay = true) { return ForEach(targetOrId, t => t.Rewind(includeDelay)); }
        public static int SmoothRewind(object targetOrId) { return ForEach(targetOrId, t => t.SmoothRewind()); }
        public static int Complete(object targetOrId, bool withCallbacks = false) { return ForEach(targetOrId, t => t.Complete(withCallbacks)); }
        public static int Flip(object targetOrId) { return ForEach(targetOrId, t => t.Flip()); }
        public static int Goto(object targetOrId, float to, bool andPlay = false) { return ForEach(targetOrId, t => t.Goto(to, andPlay)); }
        public static int TogglePause(object targetOrId) { return ForEach(targetOrId, t => t.TogglePause()); }
        public static bool IsTweening(object targetOrId) { return ForEach(targetOrId, t => { }) > 0; }
        public static List<Tween> TweensByTarget(object target) { return s_Active.FindAll(t => Equals(t.target, target)); }
        public static List<Tween> TweensById(object id) { return s_Active.FindAll(t => Equals(t.id, id)); }
    }
}
