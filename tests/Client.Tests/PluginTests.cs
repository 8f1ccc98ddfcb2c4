using CinemaDirector;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The outside plug-in stand-ins (issue 5), driven through the engine stand-in's frames.
    /// </summary>
    public class PluginTests
    {
        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                EngineLoop.RunFrame(1f / 60f);
            }
        }

        [Fact]
        public void ButtonPressTweensScaleToPressedScaleOverFrames()
        {
            GameObject go = new GameObject("Button");
            calrivio.ButtonClickAnimation anim = go.AddComponent<calrivio.ButtonClickAnimation>();
            Frames(1);
            anim.OnPointerDown(null);
            Frames(6);
            Assert.True(go.transform.localScale.x < 1f && go.transform.localScale.x > 0.8f);
            Frames(30);
            Assert.Equal(0.8f, go.transform.localScale.x, 3);
            anim.OnPointerUp(null);
            Frames(30);
            Assert.Equal(1f, go.transform.localScale.x, 3);
        }

        [Fact]
        public void SequenceRunsItsTweensAndCallbacksInOrder()
        {
            float a = 0f, b = 0f;
            string log = "";
            DG.Tweening.DOTween.Sequence()
                .Append(DG.Tweening.DOTween.To(() => a, x => a = x, 1f, 0.2f))
                .AppendCallback(() => log += "cb" + b)
                .Append(DG.Tweening.DOTween.To(() => b, x => b = x, 5f, 0.3f))
                .OnComplete(() => log += "done");
            Frames(40);
            Assert.Equal(1f, a);
            Assert.Equal(5f, b);
            Assert.Equal("cb0done", log);
        }

        private class LogAction : CinemaActorAction
        {
            public string log = "";
            public override void Trigger(GameObject Actor) { log += "T" + Actor.name; }
            public override void UpdateTime(GameObject Actor, float time, float deltaTime) { if (!log.EndsWith("U")) log += "U"; }
            public override void End(GameObject Actor) { log += "E"; }
            public override void Stop() { log += "S"; }
        }

        [Fact]
        public void CutscenePlaysActionsOverTimeAndStopsAtTheEnd()
        {
            Cutscene cutscene = new GameObject("Cutscene").AddComponent<Cutscene>();
            cutscene.Duration = 1f;
            GameObject group = new GameObject("Group");
            group.transform.SetParent(cutscene.transform);
            group.AddComponent<ActorTrackGroup>().Actor = new GameObject("Hero").transform;
            GameObject track = new GameObject("Track");
            track.transform.SetParent(group.transform);
            track.AddComponent<ActorItemTrack>();
            LogAction action = track.AddComponent<LogAction>();
            action.Firetime = 0.25f;
            action.Duration = 0.25f;
            cutscene.Play();
            Assert.Equal(Cutscene.CutsceneState.Playing, cutscene.State);
            Frames(90);
            Assert.Equal("THeroUES", action.log);
            Assert.Equal(Cutscene.CutsceneState.Inactive, cutscene.State);
        }

        private class Cells : MonoBehaviour, IEnhancedScrollerDelegate
        {
            public EnhancedScrollerCellView prefab;
            public int count = 4;
            public int GetNumberOfCells(EnhancedScroller scroller) { return count; }
            public float GetCellViewSize(EnhancedScroller scroller, int dataIndex) { return 20f; }
            public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex) { return scroller.GetCellView(prefab, cellIndex); }
        }

        [Fact]
        public void ScrollerAsksItsDelegateAndRecyclesCells()
        {
            GameObject go = new GameObject("Scroller");
            EnhancedScroller scroller = go.AddComponent<EnhancedScroller>();
            Cells cells = go.AddComponent<Cells>();
            cells.prefab = new GameObject("Cell").AddComponent<EnhancedScrollerCellView>();
            int shown = 0, hidden = 0;
            scroller.cellViewVisibilityChanged = v => { if (v.active) shown++; else hidden++; };
            scroller.Delegate = cells;
            scroller.ReloadData();
            Assert.Equal(4, shown);
            cells.count = 2;
            scroller.ReloadData();
            Assert.Equal(4, hidden);
            Assert.Equal(6, shown);
            Assert.Equal(1, scroller.EndCellViewIndex);
        }

        [Fact]
        public void IniParserReadsSectionsAndKeepsWrites()
        {
            INIParser ini = new INIParser();
            ini.Open(System.Text.Encoding.UTF8.GetBytes("\uFEFF[GameIni]\nLanguage = zh_CN\n; comment\n[Other]\nA=1\n"));
            Assert.Equal("zh_CN", ini.ReadValue("GameIni", "Language", ""));
            Assert.True(ini.IsKeyExists("Other", "A"));
            Assert.False(ini.IsKeyExists("GameIni", "A"));
            ini.WriteValue("GameIni", "A", "2");
            Assert.Equal("2", ini.ReadValue("GameIni", "A", ""));
        }
    }
}
