/*
 * Declares quality levels from Low at 0 to VeryHigh at 3, with aliases that reuse those values,
 * and a query for the current level as an int or as the enum.
 */
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    //For calrivio-Base.Env.QualitySetting.cs
	public enum QualityLevel
	{
        Low = 0,
        Middle,
        High,
        VeryHigh,
        Medium = Middle, LOWEST_QUALITY = Low, HIGHEST_QUALITY = VeryHigh, Ultra = VeryHigh,
    }

    public interface IQualitySetting
    {
        int qualityLevel { get; }
        QualityLevel GetCurrentQualityLevel();
    }
}
