/*
 * Builds a temporary asset server tree whose manifest lists four entries: a plain bundle, a zipped
 * bundle, a bundle whose listed hash cannot match, and a listed file that does not exist. It then
 * starts the client in mini-client mode and has Lua request these names plus one that is not
 * listed. A Lua handler answers the first failure with a retry and later ones with a cancel, while
 * frames run until all five callbacks have fired. Finally it checks each result, the handler
 * count, the bytes written and that no temporary file remains.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class MiniClientDownloadTests
    {
        [Fact]
        public void MiniClientFetchesVerifiesAndUnzipsAssetsAndLuaAnswersFailuresWithRetryThenCancel()
        {
            // A unique folder per run keeps runs apart, and the finally block deletes the whole
            // tree.
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            string srv = Path.Combine(root, "srv"), dest = Path.Combine(root, "data");
            string assets = Path.Combine(srv, "android/1005/assets");
            Directory.CreateDirectory(Path.Combine(assets, "ui"));
            Directory.CreateDirectory(dest);
            byte[] a = Encoding.ASCII.GetBytes("bundle a"), b = Encoding.ASCII.GetBytes(new string('b', 4000));
            File.WriteAllBytes(Path.Combine(assets, "ui/a.bundle"), a);
            File.WriteAllBytes(Path.Combine(assets, "bad.bundle"), a);
            var z = new calrivioZipFile();
            z.Add("b.bundle", b, b.Length);
            byte[] bz = z.SaveAsBytes();
            // Only the zipped bytes are served, and the manifest carries the raw hash as hash and
            // the zipped hash as zhash, so both the unpacked data and the download are checked.
            File.WriteAllBytes(Path.Combine(assets, "b.bundle"), bz);
            // F builds one manifest entry, and extra is spliced in before the closing brace to add
            // the zip fields.
            string F(string file, string hash, string extra) => "{\"file\":\"" + file + "\",\"tar\":[\"t\"],\"size\":1,\"hash\":\"" + hash + "\"" + extra + "}";
            // The bad.bundle file exists but its listed hash cannot match, and gone.bundle is
            // listed with no file behind it.
            File.WriteAllText(Path.Combine(assets, "assets.json"), "{\"version\":\"3\",\"files\":[" + F("ui/a.bundle", PreUpdateTests.Md5(a), "") + "," +
                F("b.bundle", PreUpdateTests.Md5(b), ",\"zip\":\"zip\",\"zsize\":\"1\",\"zhash\":\"" + PreUpdateTests.Md5(bz) + "\"") + "," +
                F("bad.bundle", "0123", "") + "," + F("gone.bundle", "0123", "") + "]}");
            File.WriteAllText(Path.Combine(srv, "versionlist.json"), "[{\"channel\":0,\"game\":\"http://127.0.0.1:{HTTP_PORT}/android/1005/\"}]");
            // The real port is only known after Start, read back as server.HttpPort, which is why
            // the version list keeps the port as a placeholder.
            var server = new StandInServer.GameServers(srv).Start(0, 0, 0);
            Application.persistentDataPath = dest;
            BaseHelper.Init();
            // the shipped launcher script opens the game ini of the data folder
            Directory.CreateDirectory(Path.Combine(dest, "BinaryAssets"));
            File.WriteAllText(Path.Combine(dest, "BinaryAssets/GameConfig.ini"), "[GameIni]\nMiniClient=1\n");
            // The ini is reloaded after writing MiniClient=1, so the IsMiniClient check below sees
            // it.
            ConfigIniLocalizationTests.FreshIni();
            var go = GameHost.Client().gameObject;
            try
            {
                Assert.True(CoreUtility.IsMiniClient());
                go.GetComponent<calrivioLuaClient>().LoginWindowLoaded = true;
                LuaState L = LuaHelper.GetLuaState();
                L.DoString(@"
                    failed, results, done = 0, {}, 0
                    local me = calrivio.AssetDownloadThread.Me
                    -- the first failure is retried, the next ones cancelled
                    function OnAssetDownloadFailed()
                        failed = failed + 1
                        if failed == 1 then me:OnDownloadRetry() else me:OnDownloadCancel() end
                    end
                    function Fetch(names)
                        for _, name in ipairs(names) do
                            me:Download(name, 10, function(path, ok) results[path] = ok done = done + 1 end)
                        end
                    end", "test");
                AppReviewCheck.LoadAppReview();
                // The Lua handlers are defined and the entry service points at the server before
                // the mini client starts.
                PreUpdateTests.InitEntryService(root, server.HttpPort);
                BaseHelper.StartMiniClient();
                L.DoString("Fetch({ 'ui/a.bundle', 'b.bundle', 'bad.bundle', 'gone.bundle', 'unlisted.bundle' })");
                // Runs 0.02 s frames for at most 3000 frames until five callbacks have fired, and
                // the short sleep gives the download thread time between frames.
                EngineLoop.RunUntil(() => { Thread.Sleep(5); return Convert.ToInt32(GameConnectionTests.Eval(L, "done")) == 5; }, 0.02f, 3000);
                // Three requests end false, yet the handler is expected to have run only twice:
                // once answered with a retry, once with a cancel.
                Assert.Equal("true true false false false 2", GameConnectionTests.Eval(L, "tostring(results['ui/a.bundle']) .. ' ' .. tostring(results['b.bundle']) .. ' ' .. tostring(results['bad.bundle']) .. ' ' .. tostring(results['gone.bundle']) .. ' ' .. tostring(results['unlisted.bundle']) .. ' ' .. failed"));
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(dest, "ui/a.bundle")));
                Assert.Equal(b, File.ReadAllBytes(Path.Combine(dest, "b.bundle")));
                Assert.False(File.Exists(Path.Combine(dest, "bad.bundle")));
                // Neither the .down file of the rejected download nor the .zip of the unpacked
                // bundle may remain in the data folder.
                Assert.False(File.Exists(Path.Combine(dest, "bad.bundle.down")));
                Assert.False(File.Exists(Path.Combine(dest, "b.bundle.zip")));
            }
            finally
            {
                // Each global change made above is undone here, even when an assertion fails.
                AssetDownloadThread.Me.Stop();
                ConfigIniLocalizationTests.FreshIni();
                UnityEngine.Object.DestroyImmediate(go);
                server.Stop();
                Application.persistentDataPath = null;
                Directory.Delete(root, true);
            }
        }
    }
}
