/*
 * Declares enums for UV animation modes, wrap and stretch options, camera shake kinds and effect
 * event kinds, all with implicit values counting up from zero.
 */
using calrivio;
using UnityEngine;
namespace Xft {
    public enum UVTYPE {
        None,
        TextureSheetAnimation,
        UVScroll,
        UVScale,
    }
    public enum WRAP_TYPE {
        CLAMP,
        LOOP,
        REVERSE,
    }
    public enum UV_STRETCH {
        Vertical,
        Horizontal,
    }
    public enum XftEventType {
        CameraShake,
        Sound,
        Light,
        CameraRadialBlur,
        CameraGlow,
        CameraRadialBlurMask,
        CameraColorInverse,
        TimeScale,
    }
    public enum XCameraShakeType
    {
        Spring,
        Curve,
    }
    /// <summary>
    /// Folds the four camera entries of XftEventType into one CameraEffect member, so TimeScale is
    /// 4 here but 7 there.
    /// </summary>
    public enum XEventType
    {
        CameraShake,
        Sound,
        Light,
        CameraEffect,
        TimeScale,
    }
}
