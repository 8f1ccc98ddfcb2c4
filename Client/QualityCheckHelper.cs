using System;
using UnityEngine;
using calrivio;

public static class DeviceLevelDefine
{
    /// <summary>
    /// What the device quality level is judged by; Default takes the lowest of the three.
    /// </summary>
    public enum CheckType
    {
        Default,
        Memory,
        Graphics,
        Processor,
    }
}

/// <summary>
/// 设备画质检测
/// Grades the device into a QualityLevel from its memory, graphics memory and processor count.
/// </summary>
public static class QualityCheckHelper
{
    private static readonly int[] MEMORY_MB = { 2048, 3072, 6144 };
    private static readonly int[] GRAPHICS_MEMORY_MB = { 512, 1024, 2048 };
    private static readonly int[] PROCESSOR_COUNT = { 4, 6, 8 };

    private static int Grade(int value, int[] limits)
    {
        int level = 0;
        while (level < limits.Length && value >= limits[level])
        {
            ++level;
        }
        return level;
    }

    private static int GetQualityLevel(DeviceLevelDefine.CheckType checker)
    {
        int memory = Grade(SystemInfo.systemMemorySize, MEMORY_MB);
        int graphics = Grade(SystemInfo.graphicsMemorySize, GRAPHICS_MEMORY_MB);
        int processor = Grade(SystemInfo.processorCount, PROCESSOR_COUNT);
        switch (checker)
        {
            case DeviceLevelDefine.CheckType.Memory:
                return memory;
            case DeviceLevelDefine.CheckType.Graphics:
                return graphics;
            case DeviceLevelDefine.CheckType.Processor:
                return processor;
            default:
                return Mathf.Min(memory, Mathf.Min(graphics, processor));
        }
    }

    /// <summary>
    /// Grades the device and hands the level (a QualityLevel value) to apply.
    /// </summary>
    public static void ChangeQualitySetting(DeviceLevelDefine.CheckType checker, Action<int> apply)
    {
        int level = GetQualityLevel(checker);
        calrivioLogUtil.GLog("QualityCheckHelper.ChangeQualitySetting : " + checker + " -> " + (QualityLevel)level);
        if (null != apply)
        {
            apply(level);
        }
    }

    public static string GetCheckDesc(DeviceLevelDefine.CheckType checker)
    {
        return string.Format("CheckType : {0}\nSystemMemory : {1} MB -> {2}\nGraphicsMemory : {3} MB -> {4}\nProcessorCount : {5} -> {6}\nQualityLevel : {7}",
            checker,
            SystemInfo.systemMemorySize, (QualityLevel)Grade(SystemInfo.systemMemorySize, MEMORY_MB),
            SystemInfo.graphicsMemorySize, (QualityLevel)Grade(SystemInfo.graphicsMemorySize, GRAPHICS_MEMORY_MB),
            SystemInfo.processorCount, (QualityLevel)Grade(SystemInfo.processorCount, PROCESSOR_COUNT),
            (QualityLevel)GetQualityLevel(checker));
    }

    /// <summary>
    /// Turns on the statistics panel's automatic quality setting, which shows the check result.
    /// </summary>
    public static void OpenQualityTestGUI()
    {
        calrivioStatistics statistics = calrivioStatistics.Me;
        if (null == statistics)
        {
            statistics = new GameObject("calrivioStatistics").AddComponent<calrivioStatistics>();
        }
        statistics.m_Auto_Setting = true;
    }
}
