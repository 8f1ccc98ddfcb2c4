/*
 * Drives the preupdate download against a local HTTP server. The manifest lists files at several
 * versions, one of them zipped, one already in the downloaded log and one marked as a package. The
 * test checks which entries are fetched, that each stored file gets its version appended, and that
 * the log gains one line per fetched file. InitEntryService is shared with other tests and points
 * the entry service at the server, then waits until it is initialised. The theory runs with and
 * without a version list, and both runs must reach the same files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class PreUpdateTests
    {
        internal static string Md5(byte[] b)
        {
            // Gives lower-case hex MD5, the hash form the test manifests carry.
            return Convert.ToHexString(MD5.HashData(b)).ToLowerInvariant();
        }

        // The service entries come from the stand-in server as at start: entrylist.json -> entry.json on 127.0.0.1.
        internal static void InitEntryService(string root, int port)
        {
            // The port is written into entrylist.json directly, while entry.json keeps the
            // placeholder, and the assertion below expects it resolved to the real port.
            File.WriteAllText(Path.Combine(root, "entrylist.json"), "{\"entry\":\"http://127.0.0.1:" + port + "/entry.json\"}");
            File.WriteAllText(Path.Combine(root, "srv/entry.json"), "{\"entry\":{\"game_entry\":\"http://127.0.0.1:{HTTP_PORT}/\",\"game_entry_bak\":\"http://127.0.0.1:{HTTP_PORT}/\"}}");
            EntryService.sEntryListPath = Path.Combine(root, "entrylist.json");
            var worker = BackgroundWorker.Me;
            EntryService.Me.Initialize();
            // Runs 0.02 s frames, at most 3000, until the service reports that it is initialised.
            EngineLoop.RunUntil(() => { Thread.Sleep(5); return EntryService.IsInitialized; }, 0.02f, 3000);
            Assert.Equal("http://127.0.0.1:" + port + "/", EntryService.Me.game_entry);
        }

        // Without versionlist.json on either host the files come from game_entry + "android/<channel>/".
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PreUpdateThreadStartedFromLuaFetchesNewerFilesVerifiesAndLogsThem(bool withVersionList)
        {
            // the preupdate runs once per launch; each case starts from a fresh launch's state
            foreach (string f in new[] { "_Instance", "CurrentState", "Exited" })
                typeof(EntryService).Assembly.GetType("calrivio.PreUpdateThread").GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            string srv = Path.Combine(root, "srv"), dest = Path.Combine(root, "data");
            // Served files sit in a folder per version: a.txt under 7 and the zipped b.bin under
            // 6.
            Directory.CreateDirectory(Path.Combine(srv, "android/0/7/ui"));
            Directory.CreateDirectory(Path.Combine(srv, "android/0/6"));
            Directory.CreateDirectory(dest);
            byte[] a = Encoding.ASCII.GetBytes("new ui atlas"), b = Encoding.ASCII.GetBytes(new string('b', 3000));
            File.WriteAllBytes(Path.Combine(srv, "android/0/7/ui/a.txt"), a);
            var z = new calrivioZipFile();
            z.Add("b.bin", b, b.Length);
            byte[] bz = z.SaveAsBytes();
            File.WriteAllBytes(Path.Combine(srv, "android/0/6/b.bin.zip"), bz);
            if (withVersionList)
                File.WriteAllText(Path.Combine(srv, "versionlist.json"), "[{\"channel\":0,\"game\":\"http://127.0.0.1:{HTTP_PORT}/android/0/game.json\",\"game_bak\":\"http://127.0.0.1:{HTTP_PORT}/android/0/game.json\"}]");
            string F(string file, int ver, string hash, string extra) => "{\"file\":\"" + file + "\",\"chnls\":[0],\"version\":" + ver + ",\"tar\":[\"t\"],\"hash\":\"" + hash + "\",\"size\":1" + extra + "}";
            // The manifest has version 5 and pre 7, and F adds each entry with its own version and
            // the extra fields.
            File.WriteAllText(Path.Combine(srv, "android/0/game.json"), "{\"version\":5,\"pre\":7,\"files\":[" +
                F("ui/a.txt", 7, Md5(a), "") + "," + F("b.bin", 6, Md5(b), ",\"zip\":\"zip\",\"zhash\":\"" + Md5(bz) + "\",\"zsize\":1") + "," +
                F("c.txt", 6, "x", "") + "," + F("p.txt", 6, "x", ",\"pkg\":\"obb\"") + "," + F("old.txt", 5, "x", "") + "]}");
            // The log already lists c.txt at version 6, so c.txt is expected to be skipped and the
            // log to start with this one line.
            File.WriteAllText(Path.Combine(dest, "downloaded"), "c.txt,2026-01-02 03:04:05,6,1\n");
            var server = new StandInServer.GameServers(srv).Start(0, 0, 0);
            Application.persistentDataPath = dest;
            string log = Path.Combine(dest, "downloaded");
            var L = BoundLua.New();
            try
            {
                InitEntryService(root, server.HttpPort);
                L.DoString("CoreUtility.StartPreupdate()", "test");
                // the thread waits until the network manager has counted 9 quiet seconds of frames; it logs each file last
                EngineLoop.SimulatedRealtime = true;
                // With simulated realtime, one 3600 s frame passes the quiet-time wait at once.
                EngineLoop.RunFrame(3600f);
                // Frames of 1.1 s then run until the log holds three lines or 300 frames pass, and
                // the sleep gives the thread time to work.
                for (int i = 0; i < 300 && File.ReadAllLines(log).Length < 3; i++)
                {
                    EngineLoop.RunFrame(1.1f);
                    Thread.Sleep(20);
                }
                // Stored names get a dot and the entry's version appended: ui/a.txt at 7 becomes
                // ui/a.txt.7.
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(dest, "ui/a.txt.7")));
                Assert.Equal(b, File.ReadAllBytes(Path.Combine(dest, "b.bin.6")));
                // After unpacking, the zipped temporary must be gone.
                Assert.False(File.Exists(Path.Combine(dest, "b.bin.zip.6.down")));
                Assert.False(File.Exists(Path.Combine(dest, "c.txt.6")));
                // p.txt carries pkg obb and is not fetched.
                Assert.False(File.Exists(Path.Combine(dest, "p.txt.6")));
                string[] lines = File.ReadAllLines(log);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("ui/a.txt,", lines[1]);
                // The new line ends with the version 7 and the same last field 1 that the existing
                // line has.
                Assert.EndsWith(",7,1", lines[1]);
                Assert.StartsWith("b.bin,", lines[2]);
            }
            finally
            {
                EngineLoop.SimulatedRealtime = false;
                CoreUtility.StopPreupdate();
                L.Dispose();
                server.Stop();
                Application.persistentDataPath = null;
                // The entry-list path goes back to the data-path form, so later tests do not read
                // this run's file.
                EntryService.sEntryListPath = Application.persistentDataPath + "/entrylist.json";
                Directory.Delete(root, true);
            }
        }
    }
}
