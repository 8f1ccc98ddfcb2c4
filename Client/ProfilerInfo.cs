/// <summary>
/// Plain field holder; nothing here computes an average or resets the minimum, so callers do.
/// </summary>
public class ProfilerInfo
{
    /// <summary>
    /// 耗时最大
    /// </summary>
    public float maxCost;

    /// <summary>
    /// 耗时最小
    /// </summary>
    public float minCost;

    /// <summary>
    /// 总耗时
    /// </summary>
    public float totalCost;

    /// <summary>
    /// 调用次数
    /// </summary>
    public int count;
}
