/*
 * Checks the per-frame services that run once BaseHelper.Init and the game client are up. It
 * covers LongRunningExecutor's queue of Lua functions spread over frames, calrivioGTimer delayed
 * calls, auto-sleep idle detection driven by input, and pause and quit notices passed to Lua's
 * ApplicationUtil table. State changed here is put back in finally.
 */
using System;
using System.Collections.Generic;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class FrameServicesTests
    {
        /// <summary>
        /// The first job busy-waits 20 ms of NowTickCount and the second raises an error. The third
        /// is removed by its id before it runs, so RemoveExec returns true once and false the
        /// second time.
        /// </summary>
        const string Chunk = @"
order = {}
local Exec = calrivio.LongRunningExecutor
Exec.AddExec(function() local t = CoreUtility.NowTickCount while CoreUtility.NowTickCount - t < 20 do end order[#order + 1] = 'slow' end)
Exec.AddExec(function() error('test boom') end)
local id = Exec.AddExec(function() order[#order + 1] = 'removed' end)
Exec.AddExec(function() order[#order + 1] = 'last' end)
removed = Exec.RemoveExec(id)
again = Exec.RemoveExec(id)
function Order() return table.concat(order, ',') end
ApplicationUtil = { OnApplicationPause = function() paused = true end, OnApplicationResume = function() paused = false end }
";

        static string Order(LuaInterface.LuaState L)
        {
            L.DoString("o = Order()");
            return (string)L["o"];
        }

        [Fact]
        public void WorkerPumpRunsLuaQueueWithinBudgetTimersIdleAndPauseState()
        {
            bool simulated = EngineLoop.SimulatedRealtime;
            float oldSleep = CoreUtility.autoSleepTime;
            try
            {
                EngineLoop.Reset();
                EngineLoop.SimulatedRealtime = true;
                BaseHelper.Init();
                Assert.NotNull(BackgroundWorker.Me);
                var L = GameHost.Client().GetMainState();
                EngineLoop.RunFrame(0.02f);

                L.DoString(Chunk, "test");
                Assert.Equal(true, L["removed"]);
                Assert.Equal(false, L["again"]);
                EngineLoop.RunFrame(0.02f);
                // The first frame ends after the slow job. After two more frames the failed job
                // has not stopped the queue and only "last" has been added.
                Assert.Equal("slow", Order(L));
                EngineLoop.RunFrame(0.02f);
                EngineLoop.RunFrame(0.02f);
                Assert.Equal("slow,last", Order(L));

                var fired = new List<string>();
                calrivioGTimer.DelayCall(() => fired.Add("b"), 1f);
                calrivioGTimer.DelayCall(() => fired.Add("a"), 0.5f);
                int cancelled = calrivioGTimer.DelayCall(() => fired.Add("x"), 0.5f);
                calrivioGTimer.DelayCall(() => { throw new InvalidOperationException("test"); }, 0.5f);
                calrivioGTimer.CancelDelayCall(cancelled);
                // At 0.4 s nothing has fired. At 0.6 s only "a" has fired, because x was cancelled
                // and the throwing call leaves the others alone. At 1.1 s "b" follows.
                EngineLoop.RunFrame(0.4f);
                Assert.Empty(fired);
                EngineLoop.RunFrame(0.2f);
                Assert.Equal(new[] { "a" }, fired);
                EngineLoop.RunFrame(0.5f);
                Assert.Equal(new[] { "a", "b" }, fired);

                var idle = new List<bool>();
                // With a 2 s idle limit, 30 frames of 0.1 s without input (3 s) report true. The
                // next Space press reports false.
                CoreUtility.autoSleepTime = 2f;
                CoreUtility.onAutoSleepStateChanged = s => idle.Add(s);
                Input.SetKey(KeyCode.Space, true);
                EngineLoop.RunFrame(0.1f);
                Input.SetKey(KeyCode.Space, false);
                for (int i = 0; i < 30; i++)
                    EngineLoop.RunFrame(0.1f);
                Input.SetKey(KeyCode.Space, true);
                EngineLoop.RunFrame(0.1f);
                Input.SetKey(KeyCode.Space, false);
                Assert.Equal(new[] { true, false }, idle);

                // Each pause state change calls the matching ApplicationUtil function set in the
                // Lua chunk.
                EngineLoop.SendApplicationPause(true);
                Assert.Equal(true, L["paused"]);
                EngineLoop.SendApplicationPause(false);
                Assert.Equal(false, L["paused"]);
            }
            finally
            {
                CoreUtility.onAutoSleepStateChanged = null;
                CoreUtility.autoSleepTime = oldSleep;
                EngineLoop.Reset();
                EngineLoop.SimulatedRealtime = simulated;
            }
        }

        [Fact]
        public void QuitSequenceReachesTheGameVmBeforeItCloses()
        {
            var lines = new List<string>();
            // Log messages are captured so the test can see that OnApplicationQuit in the game VM
            // logged "test quit" during the quit frame.
            Application.LogCallback hook = (msg, stack, type) => lines.Add(msg);
            // AudioListener.volume is saved here and put back in finally.
            float volume = AudioListener.volume;
            try
            {
                EngineLoop.Reset();
                BaseHelper.Init();
                var L = GameHost.Client().GetMainState();
                L.DoString("ApplicationUtil = { OnApplicationQuit = function() calrivioLogUtil.GLog('test quit') end }", "testq");
                Application.logMessageReceived += hook;
                Application.Quit();
                EngineLoop.RunFrame(0.02f);
                Assert.Contains(lines, l => l.EndsWith("test quit"));
            }
            finally
            {
                Application.logMessageReceived -= hook;
                AudioListener.volume = volume;
                EngineLoop.Reset();
            }
        }
    }
}
