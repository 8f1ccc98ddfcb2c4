using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlgoLib;
using GraphCollection;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Client.Tests
{
    public class OwnCoreTests
    {
        [Fact]
        public void TrieFindsLongestWordInText()
        {
            var trie = new Trie<int>();
            trie.Add("ab", 1);
            trie.Add("abcd", 2);
            Assert.True(trie.ContainsKey("abcd"));
            Assert.False(trie.ContainsKey("abc"));

            char[] text = "xxabcdyy".ToCharArray();
            int numMatched, match;
            bool prefix;
            Assert.True(trie.TryFilter(text, 2, 6, out numMatched, out prefix, out match));
            Assert.Equal(2, numMatched);
            Assert.True(prefix);
            Assert.Equal(4, match);

            // "ab" is a word, "abc" only the start of one: the word is what matches
            Assert.True(trie.TryFilter("abc".ToCharArray(), 0, 3, out numMatched, out prefix, out match));
            Assert.Equal(1, numMatched);
            Assert.Equal(2, match);
            Assert.False(trie.TryFilter(text, 0, 8, out numMatched, out prefix, out match));
            // no word yet, only the start of "abcd": match is the walked length
            trie.Remove("ab");
            Assert.True(trie.TryFilter("abc".ToCharArray(), 0, 3, out numMatched, out prefix, out match));
            Assert.Equal(0, numMatched);
            Assert.Equal(3, match);
            Assert.False(trie.ContainsKey("ab"));
        }

        [Fact]
        public void DijkstraFindsShortestPathAndSkipsBlocked()
        {
            var a = new GraphNode<string>("a");
            var b = new GraphNode<string>("b");
            var c = new GraphNode<string>("c");
            var d = new GraphNode<string>("d");
            a.AddNeighbour(b, 1);
            b.AddNeighbour(d, 1);
            a.AddNeighbour(c, 1);
            c.AddNeighbour(d, 5);
            var dj = new Dijkstra<string>(new[] { a, b, c, d });
            var path = dj.FindShortestPathBetween(a, d);
            Assert.Equal(new[] { "a", "b", "d" }, path.ConvertAll(n => n.Value).ToArray());

            for (int i = 0; i < b.Neighbours.Count; i++)
            {
                var nei = b.Neighbours[i];
                nei.Blocked = true;
                b.Neighbours[i] = nei;
            }
            path = dj.FindShortestPathBetween(a, d);
            Assert.Equal(new[] { "a", "c", "d" }, path.ConvertAll(n => n.Value).ToArray());
            Assert.Null(dj.FindShortestPathBetween(a, new GraphNode<string>("z")));
        }

        [Fact]
        public void MsgConvertReadsFieldsAndAdvances()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(-5); w.Write((ushort)7); w.Write(123456789012L); w.Write(1.5f);
            w.Write(Encoding.UTF8.GetBytes("hi\0\0"));
            w.Write(Encoding.Unicode.GetBytes("ok\0"));
            byte[] buf = ms.ToArray();
            int off = 0;
            Assert.Equal(-5, calrivio.MsgConvert.ReadInt(buf, ref off));
            Assert.Equal((ushort)7, calrivio.MsgConvert.ReadUInt16(buf, ref off));
            Assert.Equal(123456789012L, calrivio.MsgConvert.ReadInt64(buf, ref off));
            Assert.Equal(1.5f, calrivio.MsgConvert.ReadFloat(buf, ref off));
            Assert.Equal("hi", calrivio.MsgConvert.ReadString(buf, ref off, 4));
            Assert.Equal("ok", calrivio.MsgConvert.ReadUString(buf, ref off, 3));
            Assert.Equal(buf.Length, off);
        }

        [Fact]
        public void StringDictionaryIgnoresCaseAndGivesNullForMissing()
        {
            var d = new calrivio.StringDictionary(10);
            d["Key"] = "v";
            Assert.Equal("v", d["KEY"]);
            Assert.True(d.ContainsKey("key"));
            Assert.Null(d["other"]);
        }

        [Fact]
        public void CoreUtilityMasksAndSortedInsert()
        {
            uint m = CoreUtility.MaskSet(0, 3);
            Assert.True(CoreUtility.MaskTst(m, 3));
            Assert.Equal(0u, CoreUtility.MaskClr(m, 3));
            Assert.Equal(m, CoreUtility.MaskSet(m, -1));

            var list = new List<int> { 1, 3, 3, 5 };
            Assert.Equal(3, CoreUtility.upper_bound(list, 3, (l, r) => l.CompareTo(r)));
            CoreUtility.PriorityListInsert(list, 4, (l, r) => l.CompareTo(r));
            Assert.Equal(new[] { 1, 3, 3, 4, 5 }, list.ToArray());

            byte[] utf8 = Encoding.UTF8.GetBytes("名字\0junk");
            Assert.Equal("名字", CoreUtility.Utf8BytesToStringSafe(utf8, 0, 100));
        }

        [Fact]
        public void CoreUtilityMd5AndUnzipRealFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "owncore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string plain = Path.Combine(dir, "a.txt");
                File.WriteAllText(plain, "abc");
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CoreUtility.FileMD5(plain));
                Assert.Null(CoreUtility.FileMD5(Path.Combine(dir, "none")));

                string zip = Path.Combine(dir, "a.zip");
                using (var zf = ZipFile.Create(zip))
                {
                    zf.BeginUpdate();
                    zf.Add(plain, "a.txt");
                    zf.CommitUpdate();
                }
                string outFile = Path.Combine(dir, "out", "a.txt.down");
                Assert.True(CoreUtility.Unzip(zip, null, outFile));
                Assert.Equal("abc", File.ReadAllText(outFile));
                Assert.False(CoreUtility.Unzip(zip, "missing.txt", outFile));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void GTimerFiresDueCallsOnPumpAndSkipsCancelled()
        {
            int fired = 0, cancelled = 0;
            calrivioGTimer.DelayCall(() => fired++, 0f);
            int id = calrivioGTimer.DelayCall(() => cancelled++, 0f);
            calrivioGTimer.DelayCall(() => fired += 100, 3600f);
            calrivioGTimer.CancelDelayCall(id);
            calrivioGTimer.CheckDelayCall();
            calrivioGTimer.CheckDelayCall();
            Assert.Equal(1, fired);
            Assert.Equal(0, cancelled);
        }

        [Fact]
        public void GTimerFiresAfterItsDelayOnTheFrameLoop()
        {
            bool simulated = UnityEngine.EngineLoop.SimulatedRealtime;
            UnityEngine.EngineLoop.SimulatedRealtime = true;
            try
            {
                int fired = 0;
                calrivioGTimer.DelayCall(() => fired++, 1f, "test");
                UnityEngine.EngineLoop.RunFrame(0.5f);
                calrivioGTimer.CheckDelayCall();
                Assert.Equal(0, fired);
                UnityEngine.EngineLoop.RunFrame(0.6f);
                calrivioGTimer.CheckDelayCall();
                Assert.Equal(1, fired);
            }
            finally
            {
                UnityEngine.EngineLoop.SimulatedRealtime = simulated;
            }
        }

        class TestLuaClient : calrivio.ILuaClient
        {
            public LuaInterface.LuaState L;
            public LuaInterface.LuaState GetMainState() { return L; }
            public LuaInterface.LuaFunction GetGlobalMethod(string name) { return L.GetFunction(name, false); }
            public calrivio.calrivioLuaInvoker INVOKE(string name)
            {
                var func = GetGlobalMethod(name);
                if (func == null)
                    return new calrivio.calrivioLuaInvoker();
                L.Push(func);
                int reference = LuaInterface.LuaDLL.toluaL_ref(L.nativePointer);
                func.Dispose();
                return new calrivio.calrivioLuaInvoker(reference, L);
            }
        }

        [Fact]
        public void LuaTableExtensionAndInvokerWorkOnARealState()
        {
            var L = new LuaInterface.LuaState();
            try
            {
                L.Start();
                L.DoString("t = { n = 3.5, i = 7, b = true, s = 'hi', sub = { 1, 2 }, bad = 'x' }  A = { f = function(x) r = x end, g = function(x) return x * 2 end }");
                var t = L.GetTable("t");
                Assert.Equal(3.5, t.CheckNumber("n"));
                Assert.Equal(7L, t.CheckLong("i"));
                Assert.True(t.CheckBoolean("b"));
                Assert.Equal("hi", t.CheckString("s"));
                Assert.Equal(2.0, t.CheckLuaTable("sub").CheckNumberI(2));
                LuaTableExtension.ExpectionRaised = false;
                Assert.Equal(0.0, t.CheckNumber("bad"));
                Assert.True(LuaTableExtension.ExpectionRaised);
                LuaTableExtension.ExpectionRaised = false;
                Assert.Equal(LuaInterface.LuaTypes.LUA_TNIL, t.LuaType("none"));

                var nt = L.CreateLuaTable(2, 0);
                nt.SetLongI(0, 1L << 40);
                nt.SetULongI(1, ulong.MaxValue);
                Assert.Equal(1L << 40, nt.CheckLongI(0));
                Assert.Equal(ulong.MaxValue, nt.CheckULongI(1));
                Assert.Equal(0, L.LuaGetTop());

                calrivio.LuaHelper.luaConst = new BaseHelper();
                BaseHelper.SetLuaClient(new TestLuaClient { L = L });
                calrivio.LuaHelper.INVOKE("A.f").Call(5);
                Assert.Equal(5L, Convert.ToInt64(L.GetTable("_G")["r"]));
                Assert.Equal(42, calrivio.LuaHelper.INVOKE("A.g").Invoke<int, int>(21));
                Assert.Equal(0, calrivio.LuaHelper.INVOKE("A.none").Invoke<int, int>(1));
                calrivio.LuaHelper.INVOKE("None.none").Call();
            }
            finally
            {
                BaseHelper.SetLuaClient(null);
                L.Dispose();
            }
        }

        [Fact]
        public void LogLineIsWrittenToLogFile()
        {
            string marker = "owncore-log-" + Guid.NewGuid().ToString("N");
            calrivioLogUtil.GLog("test {0}", marker);
            string path = calrivioLogUtil.LogFolder + calrivioLogUtil.LogFile;
            string text;
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs))
            {
                text = sr.ReadToEnd();
            }
            Assert.Contains("test " + marker, text);
        }
    }
}
