// Stand-in for DOTween (DG.Tweening): the Transform/Component shortcut tweens (DO*) and path types, written from the project's calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>Waypoints of a path tween, evaluated by length along straight segments.</summary>
    public class Path
    {
        public PathType type;
        public Vector3[] wps;
        float[] m_Lengths;
        public float length;

        public Path(PathType type, Vector3[] waypoints)
        {
            this.type = type;
            wps = waypoints;
        }

        internal void Measure()
        {
            m_Lengths = new float[wps.Length];
            length = 0f;
            for (int i = 1; i < wps.Length; i++)
            {
                length += Vector3.Distance(wps[i - 1], wps[i]);
                m_Lengths[i] = length;
            }
        }

        /// <summary>
        /// Every path is walked as straight segments between its waypoints, whatever its type. A
        /// CatmullRom path therefore moves in straight lines in this stub, whereas DOTween draws a
        /// curve through the points.
        /// </summary>
        public Vector3 GetPoint(float perc)
        {
            if (wps.Length == 1 || length <= 0f) return wps[wps.Length - 1];
            float d = Mathf.Clamp01(perc) * length;
            for (int i = 1; i < wps.Length; i++)
            {
                if (d <= m_Lengths[i])
                {
                    float seg = m_Lengths[i] - m_Lengths[i - 1];
                    return seg > 0f ? Vector3.Lerp(wps[i - 1], wps[i], (d - m_Lengths[i - 1]) / seg) : wps[i];
                }
            }
            return wps[wps.Length - 1];
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct PathOptions
    {
        public PathMode mode;
        public bool isClosedPath;
    }
}

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static T Bind<T>(T t, Component target) where T : Tween
        {
            t.target = target;
            return t;
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
        }

        static Tweener Move(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float duration, bool snapping)
        {
            return Bind(DOTween.To(g, snapping ? (DOSetter<Vector3>)(v => s(Snap(v, true))) : s, end, duration), target);
        }

        static Tweener Axis(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, int axis, float end, float duration, bool snapping)
        {
            return Bind(DOTween.To(() => g()[axis], x =>
            {
                Vector3 v = g();
                v[axis] = snapping ? Mathf.Round(x) : x;
                s(v);
            }, end, duration), target);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) { return Move(target, () => target.position, v => target.position = v, endValue, duration, snapping); }
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.position, v => target.position = v, 0, endValue, duration, snapping); }
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.position, v => target.position = v, 1, endValue, duration, snapping); }
        public static Tweener DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.position, v => target.position = v, 2, endValue, duration, snapping); }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) { return Move(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping); }
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.localPosition, v => target.localPosition = v, 0, endValue, duration, snapping); }
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.localPosition, v => target.localPosition = v, 1, endValue, duration, snapping); }
        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, () => target.localPosition, v => target.localPosition = v, 2, endValue, duration, snapping); }

        static Tweener Rotate(Transform target, bool local, Vector3 endValue, float duration, RotateMode mode)
        {
            DOGetter<Quaternion> g = () => local ? target.localRotation : target.rotation;
            DOSetter<Quaternion> s = q => { if (local) target.localRotation = q; else target.rotation = q; };
            if (mode == RotateMode.Fast) return Bind(DOTween.ToQuaternion(g, s, Quaternion.Euler(endValue), duration), target);
            return Bind(DOTween.ToCustom(new ValueTweener(), g, s, duration, (start, f) =>
            {
                if (mode == RotateMode.FastBeyond360) return Quaternion.Euler(start.eulerAngles + (endValue - start.eulerAngles) * f);
                return mode == RotateMode.WorldAxisAdd ? Quaternion.Euler(endValue * f) * start : start * Quaternion.Euler(endValue * f);
            }), target);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, false, endValue, duration, mode); }
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, true, endValue, duration, mode); }
        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration) { return Bind(DOTween.ToQuaternion(() => target.rotation, q => target.rotation = q, endValue, duration), target); }
        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) { return Bind(DOTween.ToQuaternion(() => target.localRotation, q => target.localRotation = q, endValue, duration), target); }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) { return Move(target, () => target.localScale, v => target.localScale = v, endValue, duration, false); }
        public static Tweener DOScale(this Transform target, float endValue, float duration) { return DOScale(target, new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScaleX(this Transform target, float endValue, float duration) { return Axis(target, () => target.localScale, v => target.localScale = v, 0, endValue, duration, false); }
        public static Tweener DOScaleY(this Transform target, float endValue, float duration) { return Axis(target, () => target.localScale, v => target.localScale = v, 1, endValue, duration, false); }
        public static Tweener DOScaleZ(this Transform target, float endValue, float duration) { return Axis(target, () => target.localScale, v => target.localScale = v, 2, endValue, duration, false); }

        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null)
        {
            Quaternion? look = null;
            return Bind(DOTween.ToCustom(new ValueTweener(), () => target.rotation, q => target.rotation = q, duration, (start, f) =>
            {
                if (look == null)
                {
                    Vector3 dir = towards - target.position;
                    Quaternion q = dir == Vector3.zero ? start : Quaternion.LookRotation(dir, up ?? Vector3.up);
                    if (axisConstraint != AxisConstraint.None)
                    {
                        Vector3 cur = start.eulerAngles, e = q.eulerAngles;
                        q = Quaternion.Euler((axisConstraint & AxisConstraint.X) != 0 ? e.x : cur.x, (axisConstraint & AxisConstraint.Y) != 0 ? e.y : cur.y, (axisConstraint & AxisConstraint.Z) != 0 ? e.z : cur.z);
                    }
                    look = q;
                }
                return Quaternion.SlerpUnclamped(start, look.Value, f);
            }), target);
        }

        /// <summary>Offset of a punch: an oscillation of the punch vector that dies out at the end.</summary>
        static Vector3 PunchOffset(Vector3 punch, float t, int vibrato, float elasticity)
        {
            if (t >= 1f) return Vector3.zero;
            float decay = Mathf.Pow(1f - t, 1f + Mathf.Clamp01(elasticity));
            return punch * (Mathf.Sin(t * Mathf.PI * Math.Max(1, vibrato)) * decay);
        }

        static Tweener Punch(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 punch, float duration, int vibrato, float elasticity, bool snapping)
        {
            Tweener t = DOTween.ToCustom(new ValueTweener(), g, v => s(Snap(v, snapping)), duration, (start, f) => start + PunchOffset(punch, f, vibrato, elasticity));
            t.easeType = Ease.Linear;
            return Bind(t, target);
        }

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false) { return Punch(target, () => target.localPosition, v => target.localPosition = v, punch, duration, vibrato, elasticity, snapping); }
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f) { return Punch(target, () => target.localScale, v => target.localScale = v, punch, duration, vibrato, elasticity, false); }
        public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f) { return Punch(target, () => target.localEulerAngles, v => target.localRotation = Quaternion.Euler(v), punch, duration, vibrato, elasticity, false); }

        /// <summary>Random offsets within the strength, changed vibrato times a second, back to the start at the end.</summary>
        static Tweener Shake(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            // randomness is never read here: each step picks a fresh random offset anywhere inside
            // the strength box. DOTween instead uses randomness to limit how far each new shake
            // direction may turn from the previous one.
            int lastStep = -1;
            Vector3 offset = Vector3.zero;
            Tweener t = DOTween.ToCustom(new ValueTweener(), g, v => s(Snap(v, snapping)), duration, (start, f) =>
            {
                if (f >= 1f) return start;
                int step = (int)(f * duration * Math.Max(1, vibrato));
                if (step != lastStep)
                {
                    lastStep = step;
                    offset = Vector3.Scale(strength, UnityEngine.Random.insideUnitSphere);
                }
                return start + offset * (fadeOut ? 1f - f : 1f);
            });
            t.easeType = Ease.Linear;
            return Bind(t, target);
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true) { return DOShakePosition(target, duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping, fadeOut); }
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true) { return Shake(target, () => target.localPosition, v => target.localPosition = v, duration, strength, vibrato, randomness, snapping, fadeOut); }
        public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true) { return DOShakeRotation(target, duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut); }
        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true) { return Shake(target, () => target.localEulerAngles, v => target.localRotation = Quaternion.Euler(v), duration, strength, vibrato, randomness, false, fadeOut); }
        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool fadeOut = true) { return DOShakeScale(target, duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut); }
        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true) { return Shake(target, () => target.localScale, v => target.localScale = v, duration, strength, vibrato, randomness, false, fadeOut); }

        static Sequence Jump(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
        {
            int jumps = Math.Max(1, numJumps);
            Tweener t = DOTween.ToCustom(new ValueTweener(), g, v => s(Snap(v, snapping)), duration, (start, f) =>
            {
                float frac = f >= 1f ? 1f : (f * jumps) % 1f;
                return start + (endValue - start) * f + Vector3.up * (jumpPower * 4f * frac * (1f - frac));
            });
            t.easeType = Ease.Linear;
            Sequence seq = DOTween.Sequence().Append(t);
            return Bind(seq, target);
        }

        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) { return Jump(target, () => target.position, v => target.position = v, endValue, jumpPower, numJumps, duration, snapping); }
        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) { return Jump(target, () => target.localPosition, v => target.localPosition = v, endValue, jumpPower, numJumps, duration, snapping); }

        static TweenerCore<Vector3, Path, PathOptions> PathTween(Transform target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3[] path, float duration, PathType pathType, PathMode pathMode)
        {
            var tw = new TweenerCore<Vector3, Path, PathOptions>();
            tw.plugOptions.mode = pathMode;
            DOTween.ToCustom(tw, g, s, duration, (start, f) =>
            {
                if (tw.endValue == null)
                {
                    Vector3[] wps = new Vector3[path.Length + 1];
                    wps[0] = start;
                    Array.Copy(path, 0, wps, 1, path.Length);
                    tw.endValue = new Path(pathType, wps);
                    tw.endValue.Measure();
                }
                return tw.endValue.GetPoint(f);
            });
            return Bind(tw, target);
        }

        /// <summary>
        /// resolution and gizmoColor are ignored in both path shortcuts, and pathMode is only
        /// stored in the options. In DOTween, resolution sets how finely a curved path is sampled.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) { return PathTween(target, () => target.position, v => target.position = v, path, duration, pathType, pathMode); }
        public static TweenerCore<Vector3, Path, PathOptions> DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) { return PathTween(target, () => target.localPosition, v => target.localPosition = v, path, duration, pathType, pathMode); }

        /// <summary>Adds the change since the last step, so several blendable tweens on one target add up.</summary>
        static Tweener Blend(Transform target, Action<Vector3> addDelta, Vector3 by, float duration)
        {
            Vector3 last = Vector3.zero;
            Tweener t = DOTween.To(() => Vector3.zero, v => { addDelta(v - last); last = v; }, by, duration);
            return Bind(t, target);
        }

        /// <summary>
        /// snapping is ignored in both blendable moves, unlike DOTween, which rounds the moved
        /// values to whole numbers when it is true.
        /// </summary>
        public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false) { return Blend(target, d => target.position += d, byValue, duration); }
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false) { return Blend(target, d => target.localPosition += d, byValue, duration); }
        public static Tweener DOBlendableRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast) { return Blend(target, d => target.rotation = target.rotation * Quaternion.Euler(d), byValue, duration); }
        public static Tweener DOBlendableLocalRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast) { return Blend(target, d => target.localRotation = target.localRotation * Quaternion.Euler(d), byValue, duration); }
        public static Tweener DOBlendableScaleBy(this Transform target, Vector3 byValue, float duration) { return Blend(target, d => target.localScale += d, byValue, duration); }

        public static int DOComplete(this Component target, bool withCallbacks = false) { return DOTween.Complete(target, withCallbacks); }
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOFlip(this Component target) { return DOTween.Flip(target); }
        public static int DOGoto(this Component target, float to, bool andPlay = false) { return DOTween.Goto(target, to, andPlay); }
        public static int DOPause(this Component target) { return DOTween.Pause(target); }
        public static int DOPlay(this Component target) { return DOTween.Play(target); }
        public static int DOPlayBackwards(this Component target) { return DOTween.PlayBackwards(target); }
        public static int DOPlayForward(this Component target) { return DOTween.PlayForward(target); }
        public static int DORestart(this Component target, bool includeDelay = true) { return DOTween.Restart(target, includeDelay); }
        public static int DORewind(this Component target, bool includeDelay = true) { return DOTween.Rewind(target, includeDelay); }
        public static int DOSmoothRewind(this Component target) { return DOTween.SmoothRewind(target); }
        public static int DOTogglePause(this Component target) { return DOTween.TogglePause(target); }
    }
}
