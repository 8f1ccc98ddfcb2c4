using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class LuaDownloadTests
    {
        /// <summary>
        /// The size is 2 MiB plus 300 bytes, which is 2097452 bytes. It is not a whole number of
        /// MiB, so the last part is short.
        /// </summary>
        const int Big = 2 * 1024 * 1024 + 300;

        /// <summary>
        /// Before the chunk runs, the globals url, dir, got and H are set up and H.Start() is
        /// called. The loop then polls doneExpr up to 500 times, 10 ms apart, and the server is
        /// stopped even if the chunk fails.
        /// </summary>
        static void Run(LuaState L, string chunk, string doneExpr, string root)
        {
            var server = new StandInServer.GameServers(root).Start(0, 0, 0);
            try
            {
                L.DoString("url = 'http://127.0.0.1:" + server.HttpPort + "' dir = [[" + Path.Combine(root, "out") + "]] got = {} H = calrivio.HttpDownloadThread H.Start() " + chunk);
                var worker = BackgroundWorker.Me;
                for (int i = 0; i < 500; i++)
                {
                    L.DoString("__done = " + doneExpr);
                    if ((bool)L["__done"]) break;
                    Thread.Sleep(10);
                    EngineLoop.RunFrame(0.01f);
                }
            }
            finally
            {
                server.Stop();
            }
        }

        static string MakeRoot(out byte[] big)
        {
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "out"));
            big = new byte[Big];
            // A fixed seed gives the same content on every run.
            new System.Random(10).NextBytes(big);
            File.WriteAllBytes(Path.Combine(root, "big.bin"), big);
            return root;
        }

        static string Md5(byte[] b)
        {
            // The MD5 hash is formatted as lowercase hex, and Lua compares it as given.
            return Convert.ToHexString(MD5.HashData(b)).ToLowerInvariant();
        }

        [Fact]
        public void LuaDownloadsSmallAndLargeFilesThenUnzipsEntries()
        {
            string root = MakeRoot(out byte[] big);
            File.WriteAllText(Path.Combine(root, "small.txt"), "hello small");
            var z = new calrivioZipFile();
            byte[] a = System.Text.Encoding.ASCII.GetBytes("entry a");
            z.Add("dir/a.txt", a, a.Length);
            z.SaveToFile(Path.Combine(root, "pack.zip"));
            LuaState L = BoundLua.New();
            try
            {
                L.DoString("md5 = '" + Md5(big) + "'");
                // The unzip calls run inside the zip's download callback, so the archive exists by
                // then. EndUnzipFile follows both calls. The Finish callback records whether the
                // big download and both unzip results have arrived.
                Run(L, @"
                    H.DownloadFile(url .. '/small.txt', dir .. '/small.txt', function(u, err) got.small = err end)
                    H.DownloadLargeFile(url .. '/big.bin', dir .. '/big.bin', " + Big + @", md5, function(u, err) got.big = err end)
                    H.DownloadFile(url .. '/pack.zip', dir .. '/pack.zip', function(u, err)
                        H.UnzipFile(dir .. '/pack.zip', 'dir/a.txt', dir .. '/x/a.txt', function(n, e) got.a = n .. '|' .. e end)
                        H.UnzipFile(dir .. '/pack.zip', 'none.txt', dir .. '/x/n.txt', function(n, e) got.n = e end)
                        H.EndUnzipFile(dir .. '/pack.zip')
                    end)
                    H.Finish(true, function() got.fin = got.big ~= nil and got.a ~= nil and got.n ~= nil end)",
                    "got.fin ~= nil", root);
                Assert.True((bool)L["got.fin"]);
                // Finish(true, ...) leaves the thread stopped.
                Assert.False(HttpDownloadThread.IsStarted);
                // An empty error string means the download succeeded.
                Assert.Equal("", (string)L["got.small"]);
                Assert.Equal("hello small", File.ReadAllText(Path.Combine(root, "out/small.txt")));
                Assert.Equal("", (string)L["got.big"]);
                Assert.Equal(big, File.ReadAllBytes(Path.Combine(root, "out/big.bin")));
                Assert.Equal("dir/a.txt|", (string)L["got.a"]);
                Assert.Equal("entry a", File.ReadAllText(Path.Combine(root, "out/x/a.txt")));
                Assert.Contains("can't find entry", (string)L["got.n"]);
            }
            finally
            {
                L.Dispose();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void LargeDownloadResumesFromStoredPartsAndChecksHash()
        {
            string root = MakeRoot(out byte[] big);
            string path = Path.Combine(root, "out/big.bin");
            // One MiB of zeros stands in for an already stored first part. The .downinfo record
            // marks the range from 0 to 1048576 as finished, with the download offset at 1048576.
            byte[] local = new byte[1024 * 1024];
            File.WriteAllBytes(path, local);
            File.WriteAllText(path + ".downinfo", "{\"downOffset\":1048576,\"storeSize\":1048576,\"requests\":[],\"finished\":[{\"partOffset\":0,\"partSize\":1048576}]}");
            LuaState L = BoundLua.New();
            try
            {
                L.DoString("md5 = '" + Md5(big) + "'");
                Run(L, "H.DownloadLargeFile(url .. '/big.bin', dir .. '/big.bin', " + Big + ", md5, function(u, err) got.big = err end)",
                    "got.big ~= nil", root);
                // Only the remaining bytes are fetched. The zero first part stays in place, so the
                // whole-file hash differs from the server file's hash.
                Assert.Equal("compare hash error\n", (string)L["got.big"]);
                byte[] got = File.ReadAllBytes(path);
                Assert.Equal(big.Length, got.Length);
                // The stored part is left untouched, and the bytes after it match the served file.
                Assert.Equal(local, got[..local.Length]);
                Assert.Equal(big[local.Length..], got[local.Length..]);
            }
            finally
            {
                L.Dispose();
                Directory.Delete(root, true);
            }
        }
    }
}
