// Stand-in for UnityEngine (the host engine): the bundle manifest, which no stand-in bundle holds.
namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }
}
