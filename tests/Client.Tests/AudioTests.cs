/*
 * Checks that music and sound switches set through the Lua binding of AudioManager are saved to
 * PlayerPrefs.txt on quit and read back after a simulated restart. The test points
 * persistentDataPath at a fresh temp folder and resets EngineLoop. It clears the cached switch
 * fields so each new Lua state must load them from preferences, then restores the old path and
 * deletes the folder in finally.
 */
using System;
using System.IO;
using System.Reflection;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class AudioTests
    {
        /// <summary>
        /// Sets the private static _musicEnabled and _soundEnabled of AudioManager to null by
        /// reflection, so the next read cannot reuse a value cached by an earlier read.
        /// </summary>
        static void ForgetAudioSwitches()
        {
            foreach (string f in new[] { "_musicEnabled", "_soundEnabled" })
                typeof(AudioManager).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void AudioSwitchesSetFromLuaSurviveARestart()
        {
            string oldData = Application.persistentDataPath;
            string dir = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Application.persistentDataPath = dir;
            EngineLoop.Reset();
            ForgetAudioSwitches();
            try
            {
                using (LuaState L = BoundLua.New())
                {
                    // Before anything is saved, musicEnabled reads true. The asserts that follow
                    // depend on both switches then being turned off.
                    L.DoString("before = calrivio.AudioManager.musicEnabled; calrivio.AudioManager.musicEnabled = false; calrivio.AudioManager.soundEnabled = false");
                    Assert.True((bool)L["before"]);
                }
                // Quit followed by one frame is what gets the preferences written to
                // PlayerPrefs.txt, which the MUSIC_ENABLED check below confirms.
                Application.Quit();
                EngineLoop.RunFrame(0.02f);
                Assert.Contains("MUSIC_ENABLED", File.ReadAllText(Path.Combine(dir, "PlayerPrefs.txt")));

                // a fresh start reads the switches back from the saved preferences
                EngineLoop.Reset();
                ForgetAudioSwitches();
                using (LuaState L = BoundLua.New())
                {
                    // After reading both switches back as false, sound is turned on again, so the
                    // PlayerPrefs checks see one changed key and one unchanged key.
                    L.DoString("music, sound = calrivio.AudioManager.musicEnabled, calrivio.AudioManager.soundEnabled; calrivio.AudioManager.soundEnabled = true");
                    Assert.False((bool)L["music"]);
                    Assert.False((bool)L["sound"]);
                }
                // Each default is the opposite of the expected value (0 for sound, 1 for music),
                // so a missing key would fail the assert.
                Assert.Equal(1, PlayerPrefs.GetInt("UI_SOUND_ENABLED", 0));
                Assert.Equal(0, PlayerPrefs.GetInt("MUSIC_ENABLED", 1));
            }
            finally
            {
                // Clears the switches again so another test does not pick up this test's cached
                // values.
                ForgetAudioSwitches();
                EngineLoop.Reset();
                Application.persistentDataPath = oldData;
                Directory.Delete(dir, true);
            }
        }
    }
}
