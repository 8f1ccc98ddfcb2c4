/*
 * Builds binary "DBC\n" table files in memory and checks CsvParser lookups on them, both directly
 * and through the Lua helpers registered by BaseHelper.Init. Dbc writes the magic and a zeroed
 * header, then lets a section builder write the sections while filling an int array with their
 * offsets and counts. Finally it seeks back and writes that array over the header. SkillTable uses
 * a composite int+float key, and NameTable is keyed by an indexed string.
 */
using System;
using System.IO;
using System.Text;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class DataTableTests
    {
        // A "DBC\n" file: magic, the 27 header ints that the sections fill in (offsets from At), then the sections.
        static byte[] Dbc(Action<BinaryWriter, int[]> sections)
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            int[] h = new int[27];
            // The four zero bytes pad the magic to 8 bytes, so the header starts at offset 8.
            w.Write(Encoding.ASCII.GetBytes("DBC\n\0\0\0\0"));
            w.Write(new byte[27 * 4]);
            sections(w, h);
            // At reads the absolute stream position, so every offset recorded in h counts from the
            // start of the file. Seeking to 8 overwrites only the zero placeholders.
            body.Position = 8;
            foreach (int v in h) w.Write(v);
            return body.ToArray();
        }

        static int At(BinaryWriter w) => (int)w.BaseStream.Position;

        /// <summary>
        /// A field record is the key written twice as length-prefixed strings, a type byte, a flag
        /// byte, a ushort packing width&lt;&lt;13 | at, and a trailing int 0. For example width 4
        /// at 0 packs to 0x8000, and width 2 at 4 packs to 0x4004.
        /// </summary>
        static void Field(BinaryWriter w, string key, CsvParser.Types t, int flag, int width, int at)
        {
            w.Write(key); w.Write(key); w.Write((byte)t); w.Write((byte)flag); w.Write((ushort)(width << 13 | at)); w.Write(0);
        }

        // id int key (4 bytes), rate float key (2-byte slot into the float index), name string (2-byte slot).
        static byte[] SkillTable() => Dbc((w, h) =>
        {
            // Offsets go into h[1], h[3], h[5], h[7] and h[17]. The other slots set beside them
            // hold counts and sizes, for example 3 fields here.
            h[1] = At(w); h[11] = 3;
            Field(w, "id", CsvParser.Types.TYPE_INT, 0x80, 4, 0);
            Field(w, "rate", CsvParser.Types.TYPE_FLOAT, 0x80 | 0x40, 2, 4);
            Field(w, "name", CsvParser.Types.TYPE_STRING, 0, 2, 6);
            // 3 rows of 8 bytes each: a 4-byte id plus two ushort slots.
            h[3] = At(w); h[12] = 3; h[13] = 8;
            // Each tuple is id, rate slot and name slot. The last row's name slot 0xFFFF is what
            // the Lua test expects CsvIsNil to report as empty.
            foreach (var (id, rate, name) in new[] { (1, 0, 0), (1, 1, 1), (2, 0, 0xFFFF) })
            {
                w.Write(id); w.Write((ushort)rate); w.Write((ushort)name);
            }
            h[7] = At(w); h[9] = 2;
            w.Write("fire"); w.Write("ice");
            h[17] = At(w); h[18] = 16; h[19] = 1;
            // The rate slot picks a float from this section: row (1, 0) → 0.5, row (1, 1) → 1.25,
            // row (2, 0) → 0.5. These match the CsvFind results asserted below.
            w.Write(0); w.Write(2); w.Write(0.5f); w.Write(1.25f);
        });

        // Keyed by an indexed string: rows hold 1-byte slots into an index table of string-pool places.
        static byte[] NameTable() => Dbc((w, h) =>
        {
            h[1] = At(w); h[11] = 1;
            Field(w, "name", CsvParser.Types.TYPE_STRING, 0x80 | 0x40, 1, 0);
            h[3] = At(w); h[12] = 2; h[13] = 1;
            // Row 0 and row 1 hold slots 0 and 1. Through the index table they read "fire" and
            // "ice", per the asserts.
            w.Write(new byte[] { 0, 1 });
            h[5] = At(w); h[10] = 1;
            w.Write(1); w.Write(0); w.Write(2); w.Write(new byte[] { 1, 1, 2 });
            h[7] = At(w); h[9] = 3;
            // "a" is in the pool but no row refers to it, so find("a") comes back negative.
            w.Write("a"); w.Write("fire"); w.Write("ice");
        });

        [Fact]
        public void FindByAnIndexedStringKeyGivesTheRowOfThatString()
        {
            var table = new CsvParser();
            Assert.True(table.loadBuffer(NameTable()));
            Assert.Equal(1, table.find("ice"));
            Assert.Equal("fire", table.getString(table.find("fire"), 0));
            Assert.True(table.find("a") < 0);
        }

        [Fact]
        public void LuaLoadsDbcTableAndFindsRowsByIntAndFloatKeys()
        {
            // The table is written to a temp file because the Lua side reads it with io.open in
            // binary mode.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, SkillTable());
            BaseHelper.Init();
            var go = GameHost.Client().gameObject;
            try
            {
                LuaState L = LuaHelper.GetLuaState();
                // LoadCsv returns nil for plain CSV text. CsvFind(1, 1.25) gives row 1, so found
                // reads "1 ice 1.25 1". A float that is not in the pool (0.75) or an id with no
                // row (3) gives nil.
                L.DoString(@"
                    local f = io.open('" + file + @"', 'rb')
                    local bytes = f:read('a')
                    f:close()
                    binary = CsvIsBinary(bytes)
                    notDbc = LoadCsv('id,name\n1,fire') == nil
                    local t = LoadCsv(bytes)
                    CsvAddTable('TestSkill', t)
                    rows = CsvRowCount(t)
                    local r = CsvFind(t, 1, 1.25)
                    found = r .. ' ' .. CsvValue(t, r, 'name') .. ' ' .. CsvValue(t, r, 'rate') .. ' ' .. CsvRow(t, r).id
                    missing = tostring((CsvFind(t, 1, 0.75))) .. ' ' .. tostring((CsvFind(t, 3, 0.5)))
                    local last = CsvFind(t, 2, 0.5)
                    empty = tostring(CsvIsNil(t, last, CsvField(t, 'name'))) .. ' ' .. tostring(CsvIsNil(t, 0, 'name'))");
                Assert.Equal(true, L["binary"]);
                Assert.Equal(true, L["notDbc"]);
                Assert.Equal(3L, Convert.ToInt64(L["rows"]));
                Assert.Equal("1 ice 1.25 1", L["found"]);
                Assert.Equal("nil nil", L["missing"]);
                Assert.Equal("true false", L["empty"]);
                // CsvAddTable registered the table as TestSkill, so C# can fetch the same data by
                // that name.
                CsvParser table = CsvParser.GetTable("TestSkill");
                Assert.Equal("fire", table.getString(table.find(1, 0.5f), table.getFieldIndex("name")));
            }
            finally
            {
                // Destroys the client GameObject created by GameHost.Client so its services stop.
                UnityEngine.Object.DestroyImmediate(go);
                File.Delete(file);
            }
        }
    }
}
