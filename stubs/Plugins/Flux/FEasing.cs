// Stand-in for Flux (Flux.FEasing): easing between two values, written from the project's calls.
using System;
using DG.Tweening;
using DG.Tweening.Core;

namespace Flux
{
    public enum FEasingType { Linear, EaseInQuad, EaseOutQuad, EaseInOutQuad, EaseInCubic, EaseOutCubic, EaseInOutCubic, EaseInQuart, EaseOutQuart, EaseInOutQuart, EaseInQuint, EaseOutQuint, EaseInOutQuint, EaseInSine, EaseOutSine, EaseInOutSine, EaseInExpo, EaseOutExpo, EaseInOutExpo, EaseInCirc, EaseOutCirc, EaseInOutCirc, EaseCustomCurve }

    public static class FEasing
    {
        /// <summary>Value between start and end at time t (0..1) along the named curve; the custom curve is applied by the caller, so it counts as linear here.</summary>
        public static float Tween(float start, float end, float t, FEasingType easingType)
        {
            Ease ease;
            string name = easingType.ToString();
            if (easingType == FEasingType.EaseCustomCurve || !Enum.TryParse(name.StartsWith("Ease") ? name.Substring(4) : name, out ease)) ease = Ease.Linear;
            return start + (end - start) * EaseManager.Evaluate(ease, t);
        }

        public static float Linear(float start, float end, float t) { return Tween(start, end, t, FEasingType.Linear); }
        public static float EaseInQuart(float start, float end, float t) { return Tween(start, end, t, FEasingType.EaseInQuart); }
    }
}
