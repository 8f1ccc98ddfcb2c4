using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// A component whose look follows the effect quality level: ChangeQualityLevel hands the new
    /// level to every live one through ApplyQualitySetting.
    /// </summary>
    public class QualityInfluenceable : MonoBehaviour
    {
        static QualityLevel s_CurrentLevel = QualityLevel.High;
        static List<QualityInfluenceable> s_Instances = new List<QualityInfluenceable>();

        public static QualityLevel GetCurrentQualityLevel()
        {
            return s_CurrentLevel;
        }

        public static void ChangeQualityLevel(QualityLevel level)
        {
            s_CurrentLevel = level;
            // destroyed components compare equal to null and are dropped here
            s_Instances.RemoveAll(x => x == null);
            QualityInfluenceable[] list = s_Instances.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].ApplyQualitySetting(level);
            }
        }

        protected virtual void Awake()
        {
            s_Instances.Add(this);
        }

        protected virtual void ApplyQualitySetting(QualityLevel level)
        {
        }
    }
}
