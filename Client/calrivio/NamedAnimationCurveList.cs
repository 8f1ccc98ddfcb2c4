using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// An asset of named animation curves (for example the hit slash intensity curves).
    /// </summary>
    public class NamedAnimationCurveList : ScriptableObject
    {
        [System.Serializable]
        public class NamedCurve
        {
            public string name = "";
            public AnimationCurve curve;
        }

        public List<NamedCurve> curves = new List<NamedCurve>();

        /// <summary>
        /// The first curve with that name, or null.
        /// </summary>
        public AnimationCurve GetCurve(string curveName)
        {
            for (int i = 0; i < curves.Count; i++)
            {
                if (null != curves[i] && curves[i].name == curveName)
                {
                    return curves[i].curve;
                }
            }
            return null;
        }
    }
}
