using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class LogUploadTests
    {
        /// <summary>
        /// This is the private static slot that holds the active upload. The test places its own
        /// instance in it and clears it afterwards.
        /// </summary>
        static readonly FieldInfo Upload = typeof(calrivioLogUtil).GetField("ms_Upload", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Runs up to 3000 frames of 0.02 s, sleeping 5 ms before each check.
        /// </summary>
        static bool Frames(Func<bool> until)
        {
            return EngineLoop.RunUntil(() => { Thread.Sleep(5); return until(); }, 0.02f, 3000);
        }

        [Fact]
        public void MatchingRuleUploadsLogLinesToTheLogServerAndRunsItsCommands()
        {
            var data = new DataFolder();
            data.Write("server/logservice.json", "{\"upload\":[{\"uid\":\"other\",\"server-ip\":\"127.0.0.2\"}," +
                "{\"uid\":\"TestUser\",\"end-at\":\"2001-01-01 10:00\"},{\"uid\":\"testuser\",\"start-at\":\"2001/1/2\",\"server-group\":3,\"loglevel\":2}]," +
                "\"servers\":[{\"id\":1,\"server\":[{\"ip\":\"127.0.0.3\"}]},{\"id\":3,\"server\":[{\"ip\":\"127.0.0.1\",\"port\":{LOG_PORT}}]}]}");
            var server = new StandInServer.GameServers(Path.Combine(data.Root, "server")).Start(0, 0, 0);
            data.Write("BinaryAssets/entrylist.json", "{\"entry\":\"served.json\"}");
            data.Write("BinaryAssets/served.json", "{\"entry\":{\"logservice\":\"http://127.0.0.1:" + server.HttpPort + "/logservice.json\"}}");
            eLogLevel oldLevel = calrivioLogUtil.LogLevel;
            var upload = new calrivioLogUpload();
            var L = BoundLua.New();
            string[] got = null;
            try
            {
                // The entry service singleton is cleared so that Me builds a fresh instance that
                // reads this test's entry list.
                typeof(EntryService).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                EntryService.Me.Initialize();
                BaseHelper.Init();
                Upload.SetValue(null, upload);
                L.DoString("calrivio.calrivioLogUpload.SetKeyValue('uid', 'testuser')", "test");
                // The handler receives the words after the command name.
                calrivioLogUpload.Register("testecho", a => got = a);
                Assert.NotNull(BackgroundWorker.Me);

                Assert.True(Frames(() => server.LogLines.Contains("@uuid testuser")));
                Assert.Equal(eLogLevel.LL_LOG, calrivioLogUtil.LogLevel);
                calrivioLogUtil.GLog("test marker line");
                Assert.True(Frames(() => server.LogLines.Any(l => l.EndsWith("test marker line"))));
                // a line longer than the send buffer goes out cut, and the lines after it still follow
                calrivioLogUtil.GLog(new string('x', 5000));
                calrivioLogUtil.GLog("after long");
                Assert.True(Frames(() => server.LogLines.Any(l => l.EndsWith("after long"))));
                server.SendLogLine("@testecho a b");
                // An unregistered command is sent as well. Only the registered handler's arguments
                // are expected to come back.
                server.SendLogLine("@unknown x");
                Assert.True(Frames(() => got != null));
                // "@testecho a b" arrives as the arguments a and b.
                Assert.Equal(new[] { "a", "b" }, got);
            }
            finally
            {
                // The private stop method is invoked through reflection before the connection is
                // released.
                typeof(calrivioLogUpload).GetMethod("StopUploadLog", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(upload, null);
                // the upload keeps its connection for the process; give its slot back to the other tests
                ((IConnection)typeof(calrivioLogUpload).GetField("mConnect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(upload))?.Release();
                Upload.SetValue(null, null);
                L.Dispose();
                calrivioLogUtil.LogLevel = oldLevel;
                // The singleton and its initialized flag are reset so that later tests start
                // without an entry service.
                typeof(EntryService).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                EntryService.IsInitialized = false;
                server.Stop();
                data.Dispose();
            }
        }
    }
}
