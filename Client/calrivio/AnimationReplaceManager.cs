/*
 * Declares the load mode for animation replacements, a serializable record of one replaced state
 * and clip, and callbacks that hand back loaded replacement records or motion curves with an int
 * id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    public enum AnimationLoadType
    {
        preload = 0,
        playing,
    }

    [Serializable]
    public struct AnimationReplaceInfo
    {
        public string stateName;
        public string orgClipName;
        public string destClipName;
        public string destClipPath;
        public AnimationClip orgClip;
    }


    public delegate void AnimReplaceRecordLoadCallback(Dictionary<int, AnimationReplaceInfo> animRecord, int curveId);

    public delegate void MotionLoadCallback(Dictionary<string, AnimationCurveInfo> curves, int curveId);
}
