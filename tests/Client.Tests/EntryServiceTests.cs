/*
 * Checks how EntryService builds its entry table from a list that names a primary URL, a backup
 * URL and defaults. Values come from the first JSON that loads, and gaps are filled from the
 * defaults, or left empty when there are none. StandInServer serves the files from the temp
 * folder. The tests also show that a downloaded list takes over at the next Initialize and that
 * finished callbacks run once initialization ends. Fresh resets the singleton between steps.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class EntryServiceTests
    {
        /// <summary>
        /// Clears mInstance by reflection, drops all finish listeners and the IsInitialized flag,
        /// so the next EntryService.Me starts from nothing. It also makes sure BackgroundWorker.Me
        /// exists.
        /// </summary>
        static void Fresh()
        {
            typeof(EntryService).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            EntryService.OnInitalizeFinish.RemoveAllListeners();
            EntryService.IsInitialized = false;
            Assert.NotNull(BackgroundWorker.Me);
        }

        static bool Initialize()
        {
            EntryService.Me.Initialize();
            // Polls the loop with a 5 ms sleep per step so the HTTP requests can finish, and
            // returns what RunUntil reports.
            return EngineLoop.RunUntil(() => { Thread.Sleep(5); return EntryService.IsInitialized; }, 0.02f, 1000);
        }

        [Fact]
        public void EntryTableComesFromServerWithBackupAndDefaultsAndDownloadedListWinsNextTime()
        {
            var data = new DataFolder();
            data.Write("server/entry.json", "{\"entry\":{\"home\":\"http://h/\",\"announcement\":\"\"}}");
            data.Write("server/entry2.json", "{\"entry\":{\"home\":\"http://h2/\"}}");
            // The assert on serviceEntry expects {HTTP_PORT} to become the server's real port,
            // giving root + entry2.json.
            data.Write("server/list.json", "{\"entry\":\"http://127.0.0.1:{HTTP_PORT}/entry2.json\"}");
            var server = new StandInServer.GameServers(Path.Combine(data.Root, "server")).Start(0, 0, 0);
            string root = "http://127.0.0.1:" + server.HttpPort + "/";
            // missing.json is not served, so the backup entry.json supplies home. Its empty
            // announcement gives way to the default A0, and logservice, found in neither, reads
            // "".
            data.Write("Resources/entrylist.json", "{\"entry\":\"" + root + "missing.json\",\"entrybak\":\"" + root +
                "entry.json\",\"default\":{\"home\":\"H0\",\"announcement\":\"A0\"}}");
            var L = BoundLua.New();
            try
            {
                Fresh();
                // The callback records IsInitialized and home at the moment it runs. The asserts
                // expect true and the served home.
                L.DoString("calrivio.EntryService.Me:AddFinishedCallback(function() seen = { calrivio.EntryService.IsInitialized, calrivio.EntryService.Me.home } end)");
                Assert.True(Initialize());
                Assert.Equal("http://h/", EntryService.Me.home);
                Assert.Equal("A0", EntryService.Me.announcement);
                Assert.Equal("", EntryService.Me.logservice);
                L.DoString("ok, home = seen[1], seen[2]");
                Assert.Equal(true, L["ok"]);
                Assert.Equal("http://h/", L["home"]);

                // The downloaded list is saved at sEntryListPath. The current home does not change
                // until Initialize runs again.
                L.DoString("calrivio.EntryService.Me:downloadEntryConfig('" + root + "list.json')");
                EngineLoop.RunUntil(() => { Thread.Sleep(5); return File.Exists(EntryService.sEntryListPath); }, 0.02f, 1000);
                Assert.Equal("http://h/", EntryService.Me.home);
                Assert.True(Initialize());
                Assert.Equal(root + "entry2.json", EntryService.Me.serviceEntry);
                Assert.Equal("http://h2/", EntryService.Me.home);
            }
            finally
            {
                Fresh();
                L.Dispose();
                server.Stop();
                data.Dispose();
            }
        }

        [Fact]
        public void PackagedEntryWithoutDefaultsAnswersEmptyForUnknownKeys()
        {
            var data = new DataFolder();
            data.Write("BinaryAssets/entrylist.json", "{\"entry\":\"served.json\"}");
            data.Write("BinaryAssets/served.json", "{\"entry\":{\"serverlist\":\"S\"}}");
            // a cut-short downloaded list is skipped, and a finished callback may remove itself while they run
            data.Write("entrylist.json", "{\"entry\": ");
            var L = BoundLua.New();
            try
            {
                Fresh();
                // f removes itself during the callback run, yet the other callback still runs, so
                // n = 1 + 10 = 11.
                L.DoString(@"n = 0 local me = calrivio.EntryService.Me
                    local function f() n = n + 1 me:RemoveFinishedCallback(f) end
                    me:AddFinishedCallback(f) me:AddFinishedCallback(function() n = n + 10 end)");
                // IsInitialized is asserted straight after Initialize with no polling. Unknown
                // keys such as game_entry read "" because there are no defaults.
                EntryService.Me.Initialize();
                Assert.True(EntryService.IsInitialized);
                Assert.Equal("S", EntryService.Me.GetEntry("serverlist"));
                Assert.Equal("", EntryService.Me.game_entry);
                Assert.Equal(11L, Convert.ToInt64(L["n"]));
            }
            finally
            {
                Fresh();
                L.Dispose();
                data.Dispose();
            }
        }
    }
}
