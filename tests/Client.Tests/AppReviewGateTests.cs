using System;
using System.IO;
using System.Reflection;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class AppReviewGateTests
    {
        static readonly Type T = typeof(AppReviewCheck);
        DataFolder m_Data;

        // A fresh launch as LauncherStart.Start makes it: config read, review checked, rename map loaded; frames run until decided.
        int Launch(RuntimePlatform platform, string config)
        {
            Application.platform = platform;
            m_Data.Write("Resources/AppReviewConfig.txt", config);
            T.GetField("mAppReviewState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            T.GetField("mAppReviewConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            AppReviewCheck.LoadAppReview();
            AppReviewCheck.LoadRenameFileMap();
            EngineLoop.RunUntil(() => { Thread.Sleep(5); return AppReviewCheck.appReviewState != 0; }, 0.02f, 1000);
            return AppReviewCheck.appReviewState;
        }

        [Fact]
        public void ReviewListFromServerDecidesStateRenamingAndServerList()
        {
            m_Data = new DataFolder();
            m_Data.Write("Resources/RenameFileMap.json", "[{\"src\":\"ui/a\",\"dst\":\"ui/b\"}]");
            string list = m_Data.Write("server/review.json", "");
            var server = new StandInServer.GameServers(Path.Combine(m_Data.Root, "server")).Start(0, 0, 0);
            string url = "AppReviewUrl=http://127.0.0.1:" + server.HttpPort + "/review.json\nAppReviewServerList=vest-list\nRenameFileMap=RenameFileMap\n";
            try
            {
                File.WriteAllText(list, "[{\"appid\":\"x\",\"appver\":\"1.0.0\"},{\"appid\":\"" + Application.identifier + "\",\"appver\":\"" + Application.version + "\"}]");
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DOING, Launch(RuntimePlatform.Android, url));
                Assert.Equal("ui/b", AppReviewCheck.RenameAsset("ui/a"));
                Assert.Equal("vest-list", EntryService.Me.serverlist);
                Assert.False(PlayerPrefs.HasKey("PLAYER_PREF_APPREVIEW_STATE"));

                File.WriteAllText(list, "{\"appid\":\"" + Application.identifier + "\"}");
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DOING, Launch(RuntimePlatform.Android, url));
                File.WriteAllText(list, "[{\"appid\":\"" + Application.identifier + "\",\"appver\":\"0.9\"}]");
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.Android, url));
                Assert.Equal("ui/a", AppReviewCheck.RenameAsset("ui/a"));
                Assert.Equal(Application.version, PlayerPrefs.GetString("PLAYER_PREF_APPREVIEW_STATE"));

                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.Android, url + "UseRenameFile=true\n"));
                Assert.Equal("ui/b", AppReviewCheck.RenameAsset("ui/a"));
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.Android, url + "UseRenameFile=false\n"));
                Assert.Equal("ui/a", AppReviewCheck.RenameAsset("ui/a"));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
                server.Stop();
                m_Data.Dispose();
            }
        }

        [Fact]
        public void FailedRequestKeepsIosInReviewButReleasesAndroid()
        {
            m_Data = new DataFolder();
            var server = new StandInServer.GameServers(m_Data.Root).Start(0, 0, 0);
            string url = "AppReviewUrl=http://127.0.0.1:" + server.HttpPort + "/missing.json\nRenameFileMap=\n";
            try
            {
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DOING, Launch(RuntimePlatform.IPhonePlayer, url));
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.Android, url));
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.IPhonePlayer, url + "NO_APP_REVIEW_CHECK=true\n"));
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.LinuxPlayer, url));
                PlayerPrefs.SetString("PLAYER_PREF_APPREVIEW_STATE", Application.version);
                Assert.Equal(AppReviewCheck.APPREVIEW_STATE_DONE, Launch(RuntimePlatform.IPhonePlayer, url));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
                server.Stop();
                m_Data.Dispose();
            }
        }
    }
}
