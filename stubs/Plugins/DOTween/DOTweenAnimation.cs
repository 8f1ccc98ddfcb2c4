// Stand-in for DOTween Pro (DG.Tweening.DOTweenAnimation): the inspector-set tween component, written from the project's binding calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public enum DOTweenAnimationType { None, Move, LocalMove, Rotate, LocalRotate, Scale, Color, Fade, Text, PunchPosition, PunchRotation, PunchScale, ShakePosition, ShakeRotation, ShakeScale, CameraAspect, CameraBackgroundColor, CameraFieldOfView, CameraOrthoSize, CameraPixelRect, CameraRect, UIWidthHeight }
    public enum TargetType { Unset, Camera, CanvasGroup, Image, Light, RectTransform, Renderer, SpriteRenderer, Rigidbody, Rigidbody2D, Text, Transform, tk2dBaseSprite, tk2dTextMesh, TextMeshPro, TextMeshProUGUI }

    public abstract class ABSAnimationComponent : MonoBehaviour
    {
        public Tween tween;
    }
}

namespace DG.Tweening
{
    /// <summary>
    /// Has no UnityEvent callbacks such as onStart or onComplete in this stub, unlike DOTween Pro's
    /// component, so nothing set in the inspector runs when the tween starts or ends.
    /// </summary>
    public class DOTweenAnimation : ABSAnimationComponent
    {
        public float delay;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public AnimationCurve easeCurve;
        public LoopType loopType;
        public int loops = 1;
        public string id = "";
        public bool isRelative, isFrom, isIndependentUpdate;
        public bool autoKill = true, isActive = true, isValid = true, autoPlay = true;
        public Component target;
        public DOTweenAnimationType animationType;
        public TargetType targetType, forcedTargetType;
        public bool useTargetAsV3;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Vector2 endValueV2;
        public Color endValueColor = new Color(1f, 1f, 1f, 1f);
        public string endValueString = "";
        public Rect endValueRect;
        public Transform endValueTransform;
        public bool optionalBool0;
        public float optionalFloat0;
        public int optionalInt0;
        public RotateMode optionalRotationMode;
        public ScrambleMode optionalScrambleMode;
        public string optionalString;
        public bool pausedOnDisable;

        void Awake()
        {
            if (isActive && isValid) CreateTween();
        }

        void OnDestroy()
        {
            if (tween != null) tween.Kill();
            tween = null;
        }

        public void CreateTween()
        {
            Component c = target != null ? target : transform;
            Transform tr = c as Transform ?? c.transform;
            Vector3 v3 = useTargetAsV3 && endValueTransform != null ? endValueTransform.position : endValueV3;
            Camera cam = c as Camera;
            Tween t = null;
            switch (animationType)
            {
                // Moves always tween the Transform here and ignore targetType. DOTween Pro instead
                // moves a Rigidbody or Rigidbody2D target through its physics position.
                case DOTweenAnimationType.Move: t = tr.DOMove(v3, duration, optionalBool0); break;
                case DOTweenAnimationType.LocalMove: t = tr.DOLocalMove(v3, duration, optionalBool0); break;
                case DOTweenAnimationType.Rotate: t = tr.DORotate(endValueV3, duration, optionalRotationMode); break;
                case DOTweenAnimationType.LocalRotate: t = tr.DOLocalRotate(endValueV3, duration, optionalRotationMode); break;
                case DOTweenAnimationType.Scale: t = tr.DOScale(optionalBool0 ? new Vector3(endValueFloat, endValueFloat, endValueFloat) : endValueV3, duration); break;
                case DOTweenAnimationType.PunchPosition: t = tr.DOPunchPosition(endValueV3, duration, optionalInt0, optionalFloat0, optionalBool0); break;
                case DOTweenAnimationType.PunchRotation: t = tr.DOPunchRotation(endValueV3, duration, optionalInt0, optionalFloat0); break;
                case DOTweenAnimationType.PunchScale: t = tr.DOPunchScale(endValueV3, duration, optionalInt0, optionalFloat0); break;
                case DOTweenAnimationType.ShakePosition: t = tr.DOShakePosition(duration, endValueV3, optionalInt0, optionalFloat0, optionalBool0); break;
                case DOTweenAnimationType.ShakeRotation: t = tr.DOShakeRotation(duration, endValueV3, optionalInt0, optionalFloat0); break;
                case DOTweenAnimationType.ShakeScale: t = tr.DOShakeScale(duration, endValueV3, optionalInt0, optionalFloat0); break;
                case DOTweenAnimationType.UIWidthHeight:
                    RectTransform rt = c as RectTransform;
                    if (rt != null) t = DOTween.To(() => rt.sizeDelta, v => rt.sizeDelta = v, optionalBool0 ? new Vector2(endValueFloat, endValueFloat) : endValueV2, duration);
                    break;
                case DOTweenAnimationType.Color:
                case DOTweenAnimationType.Fade:
                    t = ColorTween(c, animationType == DOTweenAnimationType.Fade);
                    break;
                case DOTweenAnimationType.Text:
                    UnityEngine.UI.Text text = c as UnityEngine.UI.Text;
                    string str = endValueString ?? "";
                    // Reveals endValueString by prefix length and always starts from an empty
                    // text. DOTween Pro's DOText starts from the current text and passes
                    // optionalBool0, optionalScrambleMode and optionalString on as rich text,
                    // scramble mode and scramble characters.
                    if (text != null) t = DOTween.To(new DOGetter<int>(() => 0), n => text.text = str.Substring(0, Mathf.Clamp(n, 0, str.Length)), str.Length, duration);
                    break;
                case DOTweenAnimationType.CameraAspect: if (cam != null) t = DOTween.To(() => cam.aspect, x => cam.aspect = x, endValueFloat, duration); break;
                case DOTweenAnimationType.CameraBackgroundColor: if (cam != null) t = DOTween.To(() => cam.backgroundColor, x => cam.backgroundColor = x, endValueColor, duration); break;
                case DOTweenAnimationType.CameraFieldOfView: if (cam != null) t = DOTween.To(() => cam.fieldOfView, x => cam.fieldOfView = x, endValueFloat, duration); break;
                case DOTweenAnimationType.CameraOrthoSize: if (cam != null) t = DOTween.To(() => cam.orthographicSize, x => cam.orthographicSize = x, endValueFloat, duration); break;
                case DOTweenAnimationType.CameraPixelRect: if (cam != null) t = DOTween.To(() => cam.pixelRect, x => cam.pixelRect = x, endValueRect, duration); break;
                case DOTweenAnimationType.CameraRect: if (cam != null) t = DOTween.To(() => cam.rect, x => cam.rect = x, endValueRect, duration); break;
            }
            if (t == null) return;
            if (t.target == null) t.target = c;
            t.SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetUpdate(isIndependentUpdate).SetId(id);
            if (isRelative) t.SetRelative();
            if (isFrom && t is Tweener) ((Tweener)t).From(isRelative);
            if (easeType == Ease.INTERNAL_Custom) t.SetEase(easeCurve); else t.SetEase(easeType);
            if (!autoPlay) t.Pause();
            tween = t;
        }

        Tween ColorTween(Component c, bool fade)
        {
            CanvasGroup group = c as CanvasGroup ?? c.GetComponent<CanvasGroup>();
            if (fade && group != null) return DOTween.To(() => group.alpha, x => group.alpha = x, endValueFloat, duration);
            UnityEngine.UI.Graphic g = c as UnityEngine.UI.Graphic ?? c.GetComponent<UnityEngine.UI.Graphic>();
            if (g != null) return DOTween.To(() => g.color, x => g.color = x, fade ? WithAlpha(g.color, endValueFloat) : endValueColor, duration);
            // Light, tk2d and TextMeshPro targets get no tween here, and a SpriteRenderer is
            // tinted through its material color. DOTween Pro instead tweens these targets' own
            // color or alpha.
            Renderer r = c as Renderer ?? c.GetComponent<Renderer>();
            if (r != null && r.material != null) return DOTween.To(() => r.material.color, x => r.material.color = x, fade ? WithAlpha(r.material.color, endValueFloat) : endValueColor, duration);
            return null;
        }

        static Color WithAlpha(Color c, float a)
        {
            c.a = a;
            return c;
        }

        List<DOTweenAnimation> Siblings(string byId)
        {
            List<DOTweenAnimation> list = new List<DOTweenAnimation>(GetComponents<DOTweenAnimation>());
            if (byId != null) list.RemoveAll(a => a.id != byId);
            return list;
        }

        public void DOPlay() { if (tween != null) tween.Play(); }
        public void DOPlayBackwards() { if (tween != null) tween.PlayBackwards(); }
        public void DOPlayForward() { if (tween != null) tween.PlayForward(); }
        public void DOPause() { if (tween != null) tween.Pause(); }
        public void DOTogglePause() { if (tween != null) tween.TogglePause(); }
        public void DORewind() { if (tween != null) tween.Rewind(); }
        public void DORestart(bool fromHere = false)
        {
            if (tween == null) return;
            if (fromHere && isRelative)
            {
                tween.Kill();
                CreateTween();
                if (tween != null) tween.Play();
                return;
            }
            tween.Restart();
        }
        public void DOComplete() { if (tween != null) tween.Complete(); }
        public void DOKill() { if (tween != null) tween.Kill(); tween = null; }
        public void DOPlayById(string id) { foreach (DOTweenAnimation a in Siblings(id)) a.DOPlay(); }
        public void DOPlayAllById(string id) { DOTween.Play(id); }
        public void DOPlayBackwardsById(string id) { foreach (DOTweenAnimation a in Siblings(id)) a.DOPlayBackwards(); }
        public void DOPlayBackwardsAllById(string id) { DOTween.PlayBackwards(id); }
        public void DOPlayForwardById(string id) { foreach (DOTweenAnimation a in Siblings(id)) a.DOPlayForward(); }
        public void DOPlayForwardAllById(string id) { DOTween.PlayForward(id); }
        public void DORestartById(string id) { foreach (DOTweenAnimation a in Siblings(id)) a.DORestart(); }
        public void DORestartAllById(string id) { DOTween.Restart(id); }

        /// <summary>Plays the first animation of this GameObject that is neither playing nor complete.</summary>
        public void DOPlayNext()
        {
            foreach (DOTweenAnimation a in Siblings(null))
            {
                if (a.tween != null && a.tween.IsActive() && !a.tween.IsPlaying() && !a.tween.IsComplete())
                {
                    a.tween.Play();
                    return;
                }
            }
        }

        public void DORewindAndPlayNext()
        {
            foreach (DOTweenAnimation a in Siblings(null)) a.DORewind();
            DOPlayNext();
        }

        public List<Tween> GetTweens()
        {
            List<Tween> list = new List<Tween>();
            foreach (DOTweenAnimation a in Siblings(null))
            {
                if (a.tween != null) list.Add(a.tween);
            }
            return list;
        }

        public static TargetType TypeToDOTargetType(Type t)
        {
            TargetType r;
            if (Enum.TryParse(t.Name, out r)) return r;
            return typeof(Renderer).IsAssignableFrom(t) ? TargetType.Renderer : TargetType.Unset;
        }
    }
}
