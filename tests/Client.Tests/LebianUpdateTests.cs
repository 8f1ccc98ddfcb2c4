/*
 * Sets the LebianUpdated flag to 1 before a LauncherStart is added. It then checks that the
 * launcher sets the flag back to 0 and still finishes entry service start-up. Lua, the entry list
 * and the served entry.json all come from a temporary folder.
 */
using System;
using System.IO;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class LebianUpdateTests
    {
        [Fact]
        public void LauncherConsumesTheUpdatedFlagAndGoesOnWithoutTheSdk()
        {
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "BinaryAssets/Launcher"));
            Directory.CreateDirectory(Path.Combine(root, "srv"));
            // Every handler is empty, so only the launcher's own code runs.
            File.WriteAllText(Path.Combine(root, "BinaryAssets/Launcher/LauncherStart.lua"), "function Awake() end function OnLateUpdate() end function OnApplicationDestroy() end");
            var server = new StandInServer.GameServers(Path.Combine(root, "srv")).Start(0, 0, 0);
            File.WriteAllText(Path.Combine(root, "srv/entry.json"), "{\"entry\":{\"game_entry\":\"http://127.0.0.1:{HTTP_PORT}/\"}}");
            File.WriteAllText(Path.Combine(root, "entrylist.json"), "{\"entry\":\"http://127.0.0.1:" + server.HttpPort + "/entry.json\"}");
            // The data path and the entry-list path both point into the temporary folder, and the
            // finally block restores them.
            Application.persistentDataPath = root;
            EntryService.sEntryListPath = Path.Combine(root, "entrylist.json");
            PlayerPrefs.SetInt("LebianUpdated", 1);
            var launcher = new GameObject("Launcher").AddComponent<LauncherStart>();
            try
            {
                // Runs up to 3000 frames, each sleeping 5 ms, until the flag is 0 and the entry
                // service is initialized.
                EngineLoop.RunUntil(() => { Thread.Sleep(5); return PlayerPrefs.GetInt("LebianUpdated") == 0 && EntryService.IsInitialized; }, 0.02f, 3000);
                Assert.True(EntryService.IsInitialized);
                // The key is kept with the value 0, not deleted.
                Assert.True(PlayerPrefs.HasKey("LebianUpdated"));
                Assert.Equal(0, PlayerPrefs.GetInt("LebianUpdated"));
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(launcher.gameObject);
                EntryService.OnInitalizeFinish.RemoveAllListeners();
                PlayerPrefs.DeleteKey("LebianUpdated");
                server.Stop();
                Application.persistentDataPath = null;
                // The default path is rebuilt from the restored null data path.
                EntryService.sEntryListPath = Application.persistentDataPath + "/entrylist.json";
                Directory.Delete(root, true);
            }
        }
    }
}
