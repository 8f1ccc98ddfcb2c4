/*
 * Checks two story features. A subtitle action inside a Cutscene passes its text and mode to the
 * Lua calrivioOperaSystem, freezes Time.timeScale until Lua calls the finish callback, and removes
 * the subtitle when it ends. PlayStoryCurveManager builds curved tracks whose position is looked
 * up by time, and a stay at a node pushes later nodes back.
 */
using System;
using calrivio;
using CinemaDirector;
using LuaInterface;
using GAMESTORY;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class StoryCutsceneTests
    {
        [Fact]
        public void SubtitleActionShowsThroughLuaAndHoldsGameTimeUntilLuaFinishes()
        {
            LuaState L = GameHost.Start().GetMainState();
            try
            {
                // The stub records text and mode in shown and keeps the finish callback in done,
                // so the test decides when Lua finishes.
                L.DoString(@"
                    calrivioOperaSystem = {
                        SetSubTitleContent = function(text, mode, ani, t, finish) shown = text .. ':' .. mode; done = finish end,
                        RemoveSubTitleContent = function(mode) removed = mode end,
                    }");
                BackgroundWorker worker = BackgroundWorker.Me;
                Cutscene cutscene = new GameObject("Cutscene").AddComponent<Cutscene>();
                cutscene.Duration = 2f;
                GameObject group = new GameObject("Group");
                group.transform.SetParent(cutscene.transform);
                group.AddComponent<ActorTrackGroup>().Actor = new GameObject("Hero").transform;
                GameObject track = new GameObject("Track");
                track.transform.SetParent(group.transform);
                track.AddComponent<ActorItemTrack>();
                calrivioOperaSubTitleAction subtitle = track.AddComponent<calrivioOperaSubTitleAction>();
                subtitle.Firetime = 0.25f;
                subtitle.Duration = 0.5f;
                subtitle.m_SubTitleContent = "Hello";
                subtitle.m_SubTitleMode = calrivioOperaSubTitleAction.SubTitleMode.EntityBubble;
                subtitle.m_PauseGameTime = true;
                cutscene.Play();

                for (int i = 0; i < 3; i++) EngineLoop.RunFrame(0.1f);
                // At 0.3 s the action fired at 0.25 has shown its text. EntityBubble arrives in
                // Lua as mode 1, and game time is paused.
                Assert.Equal("Hello:1", (string)L["shown"]);
                Assert.Equal(0f, Time.timeScale);
                // Calling the finish callback lets the next frame restore timeScale to 1.
                L.DoString("done()");
                EngineLoop.RunFrame(0.1f);
                Assert.Equal(1f, Time.timeScale);
                // Six more frames carry the cutscene past the action's end at 0.75 s, and the
                // subtitle is removed with mode 1.
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.1f);
                Assert.Equal(1.0, Convert.ToDouble(L["removed"]));
            }
            finally
            {
                GameHost.Stop();
            }
        }

        [Fact]
        public void StoryCurveTrackGivesPositionsOverTimeAndHonoursStays()
        {
            var mgr = PlayStoryCurveManager.inst;
            // The manager is a shared instance, so it is cleared both before and after the test.
            mgr.Clear();
            try
            {
                int id = mgr.CreateNewTrack(Vector3.zero);
                Assert.True(mgr.AppendNodeToCurrentTrack(new Vector3(10, 0, 0)));
                PlayStoryCurveTrack track = mgr.GetTrackByID(id);
                Assert.Equal(0f, mgr.getCurveInfoFromCurveTrackTime(id, 0).pos.x, 3);
                PSCurveInfo mid = mgr.getCurveInfoFromCurveTrackTime(id, 1500);
                // At 1500 the point is halfway along x but 3.75 off the straight line in z, so the
                // path between the two nodes bends.
                Assert.Equal(5f, mid.pos.x, 3);
                Assert.Equal(-3.75f, mid.pos.z, 3);
                // By 5000 the track has reached the second node.
                Assert.Equal(10f, mgr.getCurveInfoFromCurveTrackTime(id, 5000).pos.x, 3);
                // a stay of 1000 at the first node delays the travel
                mgr.SetTrackData(id, 0, 3000, 1000);
                Assert.Equal(0f, mgr.getCurveInfoFromCurveTrackTime(id, 900).pos.x, 3);
                // The second node now starts at 4000: 3000 plus the 1000 stay.
                Assert.Equal(4000, track.getCurveNodeFromIndex(1).StartTime);
            }
            finally
            {
                mgr.Clear();
            }
        }
    }
}
