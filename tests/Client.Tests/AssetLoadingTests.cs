using System;
using System.IO;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class AssetLoadingTests
    {
        [Fact]
        public void LuaLoadsBinaryAssetsCountsReferencesAndReleasesThem()
        {
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "BinaryAssets/cfg"));
            File.WriteAllText(Path.Combine(root, "BinaryAssets/cfg/a.bytes"), "table a");
            Application.persistentDataPath = root;
            UnityPath.Init();
            BaseHelper.Init();
            Assert.True(GResources.isValid);
            var go = GameHost.Client().gameObject;
            try
            {
                LuaState L = LuaHelper.GetLuaState();
                Func<string, object> eval = e => GameConnectionTests.Eval(L, e);
                L.DoString(@"
                    G = calrivio.GResources
                    got = {}
                    G.LoadBinaryAsync('cfg/a.bytes', function(p, buf, ud) got.bin = p .. '|' .. tostring(buf) .. '|' .. ud end, 'u1')
                    G.LoadAsync('ui/panel.prefab', typeof(UnityEngine.GameObject), function(p, o, ud) got.res = p .. '|' .. tostring(o) .. '|' .. ud end, 'u2', 0)");
                EngineLoop.RunUntil(() => { Thread.Sleep(5); return eval("got.bin") != null; }, 0.02f, 3000);
                Assert.Equal("cfg/a.bytes|table a|u1", eval("got.bin"));
                Assert.Equal("ui/panel.prefab|nil|u2", eval("got.res"));
                Assert.Equal(true, eval("G.IsAssetLoaded('cfg/a.bytes')"));

                // references held by an asset-ref component and by Lua keep the asset; the last release lets it go
                Assert.Equal(1L, Convert.ToInt64(eval("G.AddReferenceCount('cfg/a.bytes')")));
                var holder = new GameObject("TestHolder").AddComponent<CalrivioAssetRefComponent>();
                holder.AssignThisObject("cfg/a.bytes");
                // a clone counts a sub-entry whose component is gone as it releases it
                var audio = holder.gameObject.AddComponent<AudioSource>();
                holder.AssignSubAsset(audio, typeof(TextAsset), "cfg/a.bytes", "x");
                UnityEngine.Object.DestroyImmediate(audio);
                UnityEngine.Object.DestroyImmediate(UnityEngine.Object.Instantiate(holder.gameObject));
                Assert.Equal(4, GResources.AddReferenceCount("cfg/a.bytes"));
                GResources.DecReferenceCount("cfg/a.bytes");
                L.DoString("G.DecReferenceCount('cfg/a.bytes', 0) G.UnloadUnusedAssets(false)");
                EngineLoop.RunFrame(0.02f);
                Assert.Equal(true, eval("G.IsAssetLoaded('cfg/a.bytes')"));
                UnityEngine.Object.DestroyImmediate(holder.gameObject);
                L.DoString("G.UnloadUnusedAssets(false)");
                EngineLoop.RunFrame(0.02f);
                Assert.Equal(false, eval("G.IsAssetLoaded('cfg/a.bytes')"));
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
                Application.persistentDataPath = null;
                UnityPath.Init();
                Directory.Delete(root, true);
            }
        }
    }
}
