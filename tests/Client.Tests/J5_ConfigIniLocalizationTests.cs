using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class J5_ConfigIniLocalizationTests
    {
        const string Chunk = @"
local ini = calrivio.GameIni.Me
ini:Open()
mini = ini:GetInt('MiniClient', 7)
chan = ini:GetInt('ChannelId', 7)
empty = ini:GetString('Empty', 'dflt')
other = ini:GetString('Other', 'Key', 'x')
calrivio.Localization.LoadAll()
t1 = calrivio.Localization.Convert('j5-Start')
t2 = calrivio.Localization.Convert('j5-a\nb')
t3 = calrivio.Localization.Convert('j5-none')
t4 = calrivio.Localization.Convert('j5-cs')
";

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
            File.WriteAllBytes(Path.Combine(data.Root, "Resources/CSOnlyLocalize.bytes"), Localization.SaveToBytes(
                new Dictionary<string, string> { { "j5-Start", "cs" }, { "j5-a\\nb", "x\\ny" }, { "j5-cs", "only-cs" } }));
            File.WriteAllBytes(Path.Combine(data.Root, "BinaryAssets/ClientLocalize.bin"), Localization.SaveToBytes(
                new Dictionary<string, string> { { "j5-Start", "client" } }));
            var L = BoundLua.New();
            try
            {
                FreshIni();
                L.DoString(Chunk, "j5");
                Assert.Equal(1L, Convert.ToInt64(L["mini"]));
                Assert.True(CoreUtility.IsMiniClient());
                Assert.Equal(7L, Convert.ToInt64(L["chan"]));
                Assert.Equal("dflt", L["empty"]);
                Assert.Equal("v", L["other"]);
                Assert.Equal("client", L["t1"]);
                Assert.Equal("x\ny", L["t2"]);
                Assert.Equal("j5-none", L["t3"]);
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
            PlayerPrefs.DeleteKey("j5sec" + "name");
            Assert.Equal("def", UpdateIni.Me.GetString("j5sec", "name", "def"));
            Assert.Equal(3, UpdateIni.Me.GetInt("j5sec", "name", 3));
            UpdateIni.Me.SetString("j5sec", "name", "set");
            Assert.Equal("set", UpdateIni.Me.GetString("j5sec", "name", "def"));
            PlayerPrefs.DeleteKey("j5sec" + "name");
        }
    }
}
