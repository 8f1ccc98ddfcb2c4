// Stand-in for UnityEngine.Networking (the host engine): handler types that only the Lua bindings name.
namespace UnityEngine.Networking
{
    public sealed class DownloadHandlerAssetBundle : DownloadHandler { }
    public sealed class DownloadHandlerTexture : DownloadHandler { }
    public sealed class DownloadHandlerAudioClip : DownloadHandler { }
    public static class UnityWebRequestTexture { }
}
