// The engine stand-in's frame loop, Time and the Lua helpers are static, as in the engine: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    static class TestSetup
    {
        // The Player's part before any test: the shipped Player/Data as the packaged data, then the program's start
        // (BaseHelper.Init chooses the asset loader, whose file scans finish before a test changes the data paths).
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void StartProgram()
        {
            UnityEngine.Application.dataPath = ShippedData;
            BaseHelper.Init();
            System.Threading.SpinWait.SpinUntil(() => calrivio.AssetBundleManager.isSandBoxFileCached && calrivio.AssetBundleManager.isBundleBinaryFileCached, 5000);
        }

        public static readonly string ShippedData = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppContext.BaseDirectory, "../../../../../Player/Data"));
    }
}
