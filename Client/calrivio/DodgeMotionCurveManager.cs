/*
 * Keeps one set of motion curves per curve id, keyed by animation name, loaded asynchronously.
 * PreLoadMotionCurve stores a null placeholder so each id is requested once, and passes
 * OnMotionCurveLoaded to ClientHelper.LoadMotionCurve as the callback. getAnimationLength and
 * getAnimationCurvePoint read the cached sets, treating a missing or pending set as having no
 * data.
 */
using UnityEngine;
using CSharpCore;
using System.Collections.Generic;

namespace calrivio
{
    [System.Serializable]
    public class AnimationRecord
    {
        public string animName;
        public float animLength;
        public float frameRate = 30;
        public List<AnimationCurve> animCurves = new List<AnimationCurve>();
    };

    public class AnimationCurveInfo
    {
        public float animLength;
        public float frameRate = 30;
        public List<AnimationCurve> animCurves = new List<AnimationCurve>();
    };

    public class DodgeMotionCurveManager : TSingleton<DodgeMotionCurveManager>
    {
        protected Dictionary<int, Dictionary<string, AnimationCurveInfo>> m_motionCurves = new Dictionary<int, Dictionary<string, AnimationCurveInfo>>();

        // callback func when curve asset loading done
        private void OnMotionCurveLoaded(Dictionary<string, AnimationCurveInfo> curve, int curveId)
        {
            m_motionCurves[curveId] = curve;
        }

        //! pre load curve asset, UI should call this to prepare cruve data
        public void PreLoadMotionCurve(int curveId, string curvePath)
        {
            if (string.IsNullOrEmpty(curvePath))
            {
                Debug.LogError("PreLoadMotionCurve: invalid asset path! ");
                return;
            }

            // A present key, even with a null value, means the load is pending or done.
            if (m_motionCurves.ContainsKey(curveId))
            {
                return;
            }

            m_motionCurves[curveId] = null;
            ClientHelper.LoadMotionCurve(curvePath, OnMotionCurveLoaded, curveId);
        }

        //! return animation length
        public float getAnimationLength(int curveId, string aniName)
        {
            // Returns 0 for an empty name, an unknown id, a pending load or an unknown animation.
            // Only the unknown id and unknown animation cases log a warning.
            if (!string.IsNullOrEmpty(aniName))
            {
                if (!m_motionCurves.ContainsKey(curveId))
                {
                    Debug.LogWarning("getAnimationLength: motionCurves has not contain curve: " + curveId.ToString());
                    return 0;
                }

                Dictionary<string, AnimationCurveInfo> animsCurve = m_motionCurves[curveId];
                if (animsCurve != null)
                {

                    if (animsCurve.ContainsKey(aniName))
                    {
                        return animsCurve[aniName].animLength;
                    }
                    else
                    {
                        Debug.LogWarning("getAnimationLength: motionCurves has not contain animation: " + aniName);
                    }
                }
            }

            return 0;
        }

        // bRise: if the position of anim rising 
        public bool getAnimationCurvePoint(int curveId, string animName, float t, ref Vector3 pos, ref bool bRise)
        {
            // Returns true when it produced no in-range result, meaning unknown id, pending load,
            // unknown animation or t past the length. It returns false only when t is within the
            // length.
            if (!m_motionCurves.ContainsKey(curveId))
            {
                Debug.LogWarning("m_motionCurves has not contain curve: " + curveId.ToString());
                return true;
            }

            Dictionary<string, AnimationCurveInfo> animsCurve = m_motionCurves[curveId];
            if (animsCurve != null)
            {

                if (animsCurve.ContainsKey(animName))
                {
                    List<AnimationCurve> curve = animsCurve[animName].animCurves;

                    // Expects at least three curves (x, y, z). pos is written even when t is past
                    // the length and true is returned.
                    pos.x = curve[0].Evaluate(t);
                    pos.y = curve[1].Evaluate(t);
                    pos.z = curve[2].Evaluate(t);

                    if (t <= animsCurve[animName].animLength)
                    {

                        // test bRise:
                        int curKeyFrame = Mathf.FloorToInt(t * animsCurve[animName].frameRate);
                        if (curKeyFrame < (curve[1].keys.Length - 1))
                        {
                            bRise = curve[1].keys[curKeyFrame].value <= curve[1].keys[curKeyFrame + 1].value;
                        }
                        return false;
                    }
                }
            }


            return true;
        }
    };
}
