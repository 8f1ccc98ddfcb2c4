/*
 * Checks the LauncherStart component's lifecycle against a small Lua script. Awake runs once
 * EntryService exists and OnLateUpdate runs once per frame. Entry service start-up follows
 * entrylist.json to the served entry.json. Quitting disposes the Lua state and calls
 * OnApplicationDestroy.
 */
using System;
using System.IO;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class LauncherStartTests
    {
        /// <summary>
        /// OnApplicationDestroy writes the frame count to PlayerPrefs, so the count can still be
        /// read after the Lua state is gone.
        /// </summary>
        const string Lua = "frames = 0\nfunction Awake() awoke = calrivio.EntryService.Me ~= nil end\nfunction OnLateUpdate() frames = frames + 1 end\n" +
            "function OnApplicationDestroy() UnityEngine.PlayerPrefs.SetInt('test_frames', frames) end\n";

        [Fact]
        public void LauncherStartRunsLuaAwakeThenOnLateUpdateEachFrame()
        {
            var data = new DataFolder();
            data.Write("BinaryAssets/Launcher/LauncherStart.lua", Lua);
            data.Write("server/entry.json", "{\"entry\":{\"home\":\"http://127.0.0.1:{HTTP_PORT}/\"}}");
            var server = new StandInServer.GameServers(Path.Combine(data.Root, "server")).Start(0, 0, 0);
            // This file is written after the server starts, because it needs the server's HTTP
            // port.
            data.Write("Resources/entrylist.json", "{\"entry\":\"http://127.0.0.1:" + server.HttpPort + "/entry.json\",\"default\":{}}");
            // The private luaState field is read through reflection, and it stays null until the
            // launcher has created its state.
            FieldInfo stateField = typeof(LauncherStart).GetField("luaState", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                var launcher = new GameObject("Launcher").AddComponent<LauncherStart>();
                Assert.Same(launcher, LauncherStart.Instance);

                Assert.True(EngineLoop.RunUntil(() => stateField.GetValue(launcher) != null, 0.02f, 10));
                var L = (LuaState)stateField.GetValue(launcher);
                Assert.Equal(true, L["awoke"]);
                long before = Convert.ToInt64(L["frames"]);
                for (int i = 0; i < 5; i++)
                    EngineLoop.RunFrame(0.02f);
                // Exactly one OnLateUpdate runs per frame.
                Assert.Equal(before + 5, Convert.ToInt64(L["frames"]));
                Assert.True(EngineLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return calrivio.EntryService.IsInitialized; }, 0.02f, 1000));
                // The expected home value is the server's real HTTP port in place of {HTTP_PORT}.
                Assert.Equal("http://127.0.0.1:" + server.HttpPort + "/", calrivio.EntryService.Me.home);

                long atQuit = Convert.ToInt64(L["frames"]);
                Application.Quit();
                EngineLoop.RunFrame(0.02f);
                Assert.Null(stateField.GetValue(launcher));
                Assert.Null(LauncherStart.Instance);
                // atQuit + 1 means one more late update ran in the quit frame, before
                // OnApplicationDestroy stored the count.
                Assert.Equal(atQuit + 1, PlayerPrefs.GetInt("test_frames"));
            }
            finally
            {
                server.Stop();
                data.Dispose();
            }
        }
    }
}
