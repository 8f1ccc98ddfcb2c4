/*
 * Round-trips archives through calrivioZipFile: Lua builds two-entry archives in memory, reopens
 * and extracts them by name, and merges two so that same-named entries take the second one's
 * content. A second test inflates a saved entry's declared size and expects extraction to fail
 * rather than hang.
 */
using System;
using System.IO;
using System.Text;
using LuaInterface;
using Xunit;

namespace Client.Tests
{
    public class ZipArchiveTests
    {
        [Fact]
        public void LuaBuildsOpensExtractsAndMergesArchives()
        {
            LuaState L = BoundLua.New();
            try
            {
                L.DoString(@"
                    require 'calrivioZipFile'
                    require 'calrivioZipEntry'
                    local big = string.rep('0123456789abcdef', 20000)
                    local function make(a, b)
                        local z = calrivioZipFile.New()
                        z:Add('A.txt', a, #a)
                        z:Add('b.txt', b, #b)
                        return z:SaveAsBytes()
                    end
                    local z = calrivioZipFile.New(make(big, 'bee'))
                    z:CacheEntry()
                    local e = z:GetEntryByName('a.TXT')
                    bigOk = tostring(z:Extract(e)) == big
                    count = z.Count
                    local old = calrivioZipFile.New(make('old-a', 'old-b'))
                    local new = calrivioZipFile.New(make('new-a', 'new-b-longer'))
                    local m = calrivioZipFile.New(calrivioZipFile.Merge(old, new):SaveAsBytes())
                    mergedA = tostring(m:Extract(m:GetEntryByName('A.txt')))
                    mergedB = tostring(m:Extract(m:GetEntryByName('b.txt')))");
                Assert.Equal(2L, Convert.ToInt64(L["count"]));
                // bigOk holds only if the lookup with 'a.TXT' found 'A.txt', so name matching
                // ignores case, and the 320000-byte entry came back whole.
                Assert.True((bool)L["bigOk"]);
                Assert.Equal("new-a", (string)L["mergedA"]);
                // 'new-b-longer' is longer than 'old-b', so the merged entry must take the new
                // size as well.
                Assert.Equal("new-b-longer", (string)L["mergedB"]);
            }
            finally
            {
                L.Dispose();
            }
        }

        [Fact]
        public void ExtractToStreamFailsWhenEntryHoldsLessThanItsSize()
        {
            var z = new calrivioZipFile();
            byte[] data = Encoding.ASCII.GetBytes(new string('x', 5000));
            z.Add("x.bin", data, data.Length);
            byte[] b = z.SaveAsBytes();
            // The end-of-central-directory record is 22 bytes when it has no comment, and scanning
            // back from it finds the central directory header signature.
            int cd = b.Length - 22;
            while (BitConverter.ToInt32(b, cd) != 0x02014b50) cd--;
            // Offset 22 of the first local header and offset 24 of the central entry hold the
            // uncompressed size, which now claims 6000 against 5000 real bytes.
            BitConverter.GetBytes(6000).CopyTo(b, 22);
            BitConverter.GetBytes(6000).CopyTo(b, cd + 24);
            var zf = new calrivioZipFile(b);
            var run = System.Threading.Tasks.Task.Run(() => zf.Extract(zf.GetEntryByIndex(0), new MemoryStream()));
            Assert.True(run.Wait(3000));
            Assert.False(run.Result);
        }
    }
}
