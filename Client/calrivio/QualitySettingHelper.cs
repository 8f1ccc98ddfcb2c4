/*
 * Static facade that forwards quality-level queries to the IQualitySetting in Instance, which must
 * be assigned before any call.
 */
using UnityEngine;

namespace calrivio
{
    public class QualitySettingHelper
    {
        public static IQualitySetting Instance = null;
        public static int qualityLevel { get { return Instance.qualityLevel; } }

        public static QualityLevel GetCurrentQualityLevel()
        {
            return Instance.GetCurrentQualityLevel();
        }
    }
}
