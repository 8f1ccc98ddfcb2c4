/*
 * Implements IQualitySetting by forwarding to GlobalQualitySettings and QualityInfluenceable, and
 * it holds no state of its own.
 */
using UnityEngine;

namespace calrivio
{
    public class ClientQualitySetting : IQualitySetting
    {
        public ClientQualitySetting()
        {

        }

        public int qualityLevel
        {
            get
            {
                return GlobalQualitySettings.qualityLevel;
            }
        }

        public QualityLevel GetCurrentQualityLevel()
        {
            return QualityInfluenceable.GetCurrentQualityLevel();
        }
    }
}
