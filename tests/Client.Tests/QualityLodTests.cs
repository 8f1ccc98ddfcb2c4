/*
 * Checks distance-based LOD selection. DistancedLODManager sets forcedLOD on each LODGroup under
 * its scene object from the group's distance to the view, and honours a per-group lod1Distance
 * taken from Adorning. Once a camera rig exists it recomputes only after an update interval, and
 * the Lua-settable quality switch forces level 0.
 */
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class QualityLodTests
    {
        /// <summary>
        /// Builds a group at x on the X axis with `levels` empty LOD entries. A positive
        /// lod1Override also adds an Adorning with that lod1Distance.
        /// </summary>
        static LODGroup Group(Transform scene, float x, int levels, int lod1Override = 0)
        {
            GameObject go = new GameObject("Group" + x);
            go.transform.SetParent(scene, false);
            go.transform.position = new Vector3(x, 0, 0);
            LODGroup g = go.AddComponent<LODGroup>();
            g.SetLODs(new LOD[levels]);
            if (lod1Override > 0) go.AddComponent<Adorning>().lod1Distance = lod1Override;
            return g;
        }

        [Fact]
        public void LodLevelsFollowTheDistanceFromTheViewAndTheQualitySwitch()
        {
            EngineLoop.Reset();
            EngineLoop.SimulatedRealtime = true;
            GameObject scene = new GameObject("Scene");
            scene.AddComponent<DistancedLODManager>();
            LODGroup near = Group(scene.transform, 50, 3);
            LODGroup mid = Group(scene.transform, 150, 3);
            LODGroup far = Group(scene.transform, 250, 3);
            LODGroup farTwo = Group(scene.transform, 260, 2);
            LODGroup tuned = Group(scene.transform, 40, 3, 20);
            try
            {
                EngineLoop.RunFrame(1f);
                Assert.Null(tuned.GetComponent<Adorning>());
                // Before any camera is set, groups at 50, 150 and 250 get levels 0, 1 and 2. The
                // two-level group at 260 stops at its last level, 1. Tuned, at 40, gets 1 because
                // its lod1Distance of 20 is passed, even though its Adorning is gone after the
                // first frame.
                Assert.Equal(new[] { 0, 1, 2, 1, 1 }, new[] { near.forcedLOD, mid.forcedLOD, far.forcedLOD, farTwo.forcedLOD, tuned.forcedLOD });

                // the view moves: levels change only after the update interval
                GameObject anchor = new GameObject("Anchor");
                anchor.transform.position = new Vector3(250, 0, -10);
                anchor.AddComponent<Camera>();
                CameraController.SetCameraFrame(anchor.AddComponent<CameraFrameFollowTransform>(), false);
                new GameObject("Rig").AddComponent<CameraController>();
                EngineLoop.RunFrame(0.1f);
                Assert.Equal(0, near.forcedLOD);
                EngineLoop.RunFrame(0.5f);
                // After 0.6 s in total the levels follow the anchor at (250, 0, -10). Near, about
                // 200 away, drops to 2, while far and farTwo, within about 14, rise to 0.
                Assert.Equal(new[] { 2, 1, 0, 0 }, new[] { near.forcedLOD, mid.forcedLOD, far.forcedLOD, farTwo.forcedLOD });

                using (LuaState L = BoundLua.New())
                {
                    L.DoString("calrivio.GlobalQualitySettings.debugVeryVeryHighQuality = true");
                    // With the debug high-quality switch on, even near, about 200 away, is forced
                    // back to level 0.
                    EngineLoop.RunFrame(0.6f);
                    Assert.Equal(0, near.forcedLOD);
                    L.DoString("calrivio.GlobalQualitySettings.debugVeryVeryHighQuality = false");
                }
            }
            finally
            {
                // The camera frame, simulated realtime and the loop are static, so they are reset
                // for later tests.
                CameraController.SetCameraFrame(null, false);
                EngineLoop.SimulatedRealtime = false;
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void ScoreCheckDrawsWithItsResourceMaterialAndReportsItsScore()
        {
            using (var data = new DataFolder())
            {
                data.Write("Resources/TestQua.mat", "");
                RunScoreCheckQua check = new GameObject("ScoreCheck").AddComponent<RunScoreCheckQua>();
                string result = null;
                check.Running((score, text) => result = text);
                Assert.True(EngineLoop.RunUntil(() => result != null, 0.1f, 20));
                Assert.StartsWith("Draw\u00A0mesh\u00A0time", result);
                Assert.Equal(Color.red, check.GetComponent<MeshRenderer>().sharedMaterial.color);
            }
        }
    }
}
