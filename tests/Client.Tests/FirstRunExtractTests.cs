/*
 * Checks AssetExtractComponent.ExtractAndVerify, called from Lua, which copies the files named in
 * a versioned list from streamingAssetsPath to persistentDataPath. On a first run everything is
 * copied. With the same version only entries whose listed hash differs are copied, and with an
 * older sandbox list everything is copied again. A missing or unversioned list fails. The Extract
 * helper starts a run and polls until the Lua callback sets result.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class FirstRunExtractTests
    {
        const string Chunk = @"
function Extract(list)
    result = nil
    go = UnityEngine.GameObject.New('TestExtract')
    AssetExtractComponent.ExtractAndVerify(go, { list }, true, 'extract', function(ok) result = ok end)
end";

        /// <summary>
        /// Lua sets result back to nil before each run, so a value from an earlier run is never
        /// read. The helper returns null if the callback never came during polling. The GameObject
        /// is destroyed after every run.
        /// </summary>
        static bool? Extract(LuaState L, string list)
        {
            L.DoString("Extract('" + list + "')", "test");
            EngineLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return L["result"] != null; }, 0.02f, 3000);
            L.DoString("UnityEngine.Object.DestroyImmediate(go)", "test");
            return (bool?)L["result"];
        }

        [Fact]
        public void ShippedFilesAreCopiedOnceThenOnlyChangedOnes()
        {
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            string stream = Path.Combine(root, "stream"), sandbox = Path.Combine(root, "sandbox");
            Directory.CreateDirectory(Path.Combine(stream, "sub"));
            // The list's first line is FILELISTVERSION:n, followed by path:hash lines. The hashes
            // are compared as written in the lists: a.txt holding "kept" survives because its
            // listed hash still matches.
            File.WriteAllText(Path.Combine(stream, "list.txt"), "FILELISTVERSION:3\na.txt:h1\nsub/b.txt:h2");
            File.WriteAllText(Path.Combine(stream, "a.txt"), "A");
            File.WriteAllText(Path.Combine(stream, "sub/b.txt"), "B");
            BaseHelper.Init();
            Application.streamingAssetsPath = stream;
            Application.persistentDataPath = sandbox;
            var L = BoundLua.New();
            try
            {
                L.DoString(Chunk, "test");
                Assert.True(Extract(L, "list.txt"));
                Assert.Equal("A", File.ReadAllText(Path.Combine(sandbox, "a.txt")));
                Assert.Equal("B", File.ReadAllText(Path.Combine(sandbox, "sub/b.txt")));
                // A successful run also leaves a copy of the shipped list in the sandbox.
                Assert.Equal(File.ReadAllText(Path.Combine(stream, "list.txt")), File.ReadAllText(Path.Combine(sandbox, "list.txt")));

                // same version: only the file whose hash differs is copied again
                File.WriteAllText(Path.Combine(sandbox, "list.txt"), "FILELISTVERSION:3\na.txt:h1\nsub/b.txt:old");
                File.WriteAllText(Path.Combine(sandbox, "a.txt"), "kept");
                File.WriteAllText(Path.Combine(sandbox, "sub/b.txt"), "stale");
                Assert.True(Extract(L, "list.txt"));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(sandbox, "a.txt")));
                Assert.Equal("B", File.ReadAllText(Path.Combine(sandbox, "sub/b.txt")));

                // an older sandbox list copies everything
                File.WriteAllText(Path.Combine(sandbox, "list.txt"), "FILELISTVERSION:2\na.txt:h1\nsub/b.txt:h2");
                Assert.True(Extract(L, "list.txt"));
                Assert.Equal("A", File.ReadAllText(Path.Combine(sandbox, "a.txt")));

                // a missing or unversioned shipped list fails the run
                Assert.False(Extract(L, "missing.txt"));
                File.WriteAllText(Path.Combine(stream, "bad.txt"), "a.txt:h1");
                // bad.txt has no FILELISTVERSION line, so the run reports false.
                Assert.False(Extract(L, "bad.txt"));
            }
            finally
            {
                L.Dispose();
                // Both paths are set to null afterwards, not back to their earlier values.
                Application.streamingAssetsPath = null;
                Application.persistentDataPath = null;
                Directory.Delete(root, true);
            }
        }
    }
}
