using UnityEngine;

namespace calrivio
{
/// <summary>
/// FXMaker客户端，移动端请确保IsActive方法返回false，以确保包体尺寸最小
/// </summary>
public class FXMakerClient : IFXMaker
{
    /// <summary>
    /// FXMaker是否启用
    /// </summary>
    public bool IsActive()
    {
        // Always inactive here, so the effects editor never runs in this build.
        return false;
    }
}
}
