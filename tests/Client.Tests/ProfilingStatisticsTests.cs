/*
 * Checks the profiler monitor: nested ProfLog scopes write a prof log whose entry for a 30 ms
 * sleep shows a matching time, a ProfBegin left open still appears, and the depth returns to zero.
 * A second test runs 200 simulated frames of 1/30 s and reads the average and maximum FPS from
 * Lua. Each test saves the global settings it changes and restores them in finally.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class ProfilingStatisticsTests
    {
        [Fact]
        public void ProfLogScopesReportRealElapsedTimeToTheProfFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var pm = ProfMonitor.Me;
            string oldFolder = pm.LogFolder;
            float oldOut = pm.outTime;
            try
            {
                pm.LogFolder = dir;
                // With outTime at 0, the log file is expected to exist as soon as the root scope
                // closes.
                pm.outTime = 0f;
                pm.enabled = true;
                using (new ProfLog("testroot", true))
                {
                    using (new ProfLog("testsleep", false))
                        Thread.Sleep(30);
                    CoreUtility.ProfBegin("testopen");
                }
                string log = File.ReadAllText(Directory.GetFiles(dir, "prof*.log")[0]);
                // The capture is the second number in braces after the percentage, read as
                // microseconds.
                Match m = Regex.Match(log, @"\|-testsleep: [\d.]+%, \{1, ([\d.]+)\}");
                Assert.True(m.Success, log);
                double us = double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                // 30 ms is 30000 µs, and the range allows for timer and scheduling slack.
                Assert.InRange(us, 25000, 300000);
                Assert.Contains("testopen", log);
                Assert.Equal(0, pm.deepth);
            }
            finally
            {
                pm.enabled = false;
                pm.outTime = oldOut;
                pm.LogFolder = oldFolder;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StatisticsAverageFramesPerSecondOverTheFrameLoopAndLuaReadsIt()
        {
            bool simulated = EngineLoop.SimulatedRealtime;
            var L = BoundLua.New();
            try
            {
                EngineLoop.Reset();
                EngineLoop.SimulatedRealtime = true;
                new GameObject("Statistics").AddComponent<calrivioStatistics>();
                for (int i = 0; i < 200; i++)
                    EngineLoop.RunFrame(1f / 30f);
                L.DoString("avg, max = calrivioStatistics.averageFPS, calrivioStatistics.maxFPS");
                // Frames of 1/30 s should give 30 FPS, and the ranges allow for rounding.
                Assert.InRange(Convert.ToDouble(L["avg"]), 29.0, 31.5);
                Assert.InRange(Convert.ToDouble(L["max"]), 29.0, 32.5);
            }
            finally
            {
                EngineLoop.Reset();
                EngineLoop.SimulatedRealtime = simulated;
                L.Dispose();
            }
        }
    }
}
