/*
 * Checks that the GameIni singleton, opened from Lua, takes values from the BinaryAssets
 * GameConfig.ini rather than the Resources copy. It also checks that Localization.Convert prefers
 * ClientLocalize.bin, falls back to CSOnlyLocalize.bytes, and returns the key itself when neither
 * table has it. A second test checks UpdateIni defaults and a set followed by a get.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class ConfigIniLocalizationTests
    {
        /// <summary>
        /// ChannelId=12a is not a whole integer and Empty has no value, so the asserts expect the
        /// defaults 7 and 'dflt'. The three-argument GetString reads Key from section Other.
        /// </summary>
        const string Chunk = @"
local ini = calrivio.GameIni.Me
ini:Open()
mini = ini:GetInt('MiniClient', 7)
chan = ini:GetInt('ChannelId', 7)
empty = ini:GetString('Empty', 'dflt')
other = ini:GetString('Other', 'Key', 'x')
calrivio.Localization.LoadAll()
t1 = calrivio.Localization.Convert('test-Start')
t2 = calrivio.Localization.Convert('test-a\nb')
t3 = calrivio.Localization.Convert('test-none')
t4 = calrivio.Localization.Convert('test-cs')
";

        /// <summary>
        /// Clears TSingleton&lt;GameIni&gt;.ms_instance so GameIni.Me builds a new instance that
        /// reads the files of the current test folder.
        /// </summary>
        internal static void FreshIni()
        {
            typeof(TSingleton<GameIni>).GetField("ms_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void LuaReadsGameIniFromPersistentDataAndTranslatesThroughBothTables()
        {
            var data = new DataFolder();
            data.Write("Resources/GameConfig.ini", "[GameIni]\nMiniClient=0\n");
            data.Write("BinaryAssets/GameConfig.ini", "[GameIni]\nMiniClient=1\nChannelId=12a\nEmpty=\n[Other]\nKey=v\n");
            // Here the stored key and value hold a backslash followed by n. The Lua literal
            // 'test-a\nb' holds a real newline, and the assert expects a real newline in the
            // result, so Convert must bridge the escaped and unescaped forms.
            File.WriteAllBytes(Path.Combine(data.Root, "Resources/CSOnlyLocalize.bytes"), Localization.SaveToBytes(
                new Dictionary<string, string> { { "test-Start", "cs" }, { "test-a\\nb", "x\\ny" }, { "test-cs", "only-cs" } }));
            File.WriteAllBytes(Path.Combine(data.Root, "BinaryAssets/ClientLocalize.bin"), Localization.SaveToBytes(
                new Dictionary<string, string> { { "test-Start", "client" } }));
            var L = BoundLua.New();
            try
            {
                FreshIni();
                L.DoString(Chunk, "test");
                Assert.Equal(1L, Convert.ToInt64(L["mini"]));
                // IsMiniClient reflects the MiniClient=1 just read from the BinaryAssets ini.
                Assert.True(CoreUtility.IsMiniClient());
                Assert.Equal(7L, Convert.ToInt64(L["chan"]));
                Assert.Equal("dflt", L["empty"]);
                Assert.Equal("v", L["other"]);
                // test-Start is in both tables and gives "client", so the client table wins.
                // test-cs is only in the CS table and still resolves.
                Assert.Equal("client", L["t1"]);
                Assert.Equal("x\ny", L["t2"]);
                Assert.Equal("test-none", L["t3"]);
                Assert.Equal("only-cs", L["t4"]);
            }
            finally
            {
                FreshIni();
                L.Dispose();
                data.Dispose();
            }
        }

        [Fact]
        public void UpdateIniGivesTheDefaultForMissingKeys()
        {
            // The PlayerPrefs key testsecname is removed before and after the test, so the first
            // reads find no stored value and nothing is left behind.
            PlayerPrefs.DeleteKey("testsec" + "name");
            Assert.Equal("def", UpdateIni.Me.GetString("testsec", "name", "def"));
            Assert.Equal(3, UpdateIni.Me.GetInt("testsec", "name", 3));
            UpdateIni.Me.SetString("testsec", "name", "set");
            Assert.Equal("set", UpdateIni.Me.GetString("testsec", "name", "def"));
            PlayerPrefs.DeleteKey("testsec" + "name");
        }
    }
}
