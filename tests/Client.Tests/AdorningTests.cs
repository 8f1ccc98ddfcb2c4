using System.Collections.Generic;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class AdorningTests
    {
        [Fact]
        public void GroupsLoadInsideTheRingAroundTheViewAndUnloadBeyondIt()
        {
            EngineLoop.Reset();
            EngineLoop.SimulatedRealtime = true;
            try
            {
                GameObject anchor = new GameObject("Anchor");
                anchor.transform.position = new Vector3(40, 0, 30);
                anchor.AddComponent<Camera>();
                CameraController.SetCameraFrame(anchor.AddComponent<CameraFrameFollowTransform>(), false);
                new GameObject("Rig").AddComponent<CameraController>();

                GameObject root = new GameObject("Adornings");
                root.SetActive(false);
                AdorningManager manager = root.AddComponent<AdorningManager>();
                GameObject layerGo = new GameObject("Trees");
                layerGo.transform.SetParent(root.transform, false);
                AdorningLayer layer = layerGo.AddComponent<AdorningLayer>();
                layer.enableStaticBatching = false;
                layer.visableDistanceMin = 60;
                layer.visableDistanceMax = 120;
                layer.SetGroupSize(5, 5);
                var cells = new AdorningGroupData[5, 5];
                int[,] placed = { { 0, 0 }, { 1, 0 }, { 4, 4 } };
                for (int c = 0; c < 5; c++)
                    for (int r = 0; r < 5; r++)
                        cells[c, r] = new AdorningGroupData { colIndex = c, rowIndex = r, position = new Vector2(c * 80 + 40, r * 80 + 40) };
                for (int i = 0; i < 3; i++)
                {
                    Adorning tree = new GameObject("Tree" + i).AddComponent<Adorning>();
                    layer.AddAdorningData(100 + i, tree, "scene/tree" + i, null);
                    cells[placed[i, 0], placed[i, 1]].adorningIndexList.Add(i);
                }
                layer.FillAdorningGroupData(cells);
                root.SetActive(true);
                for (int i = 0; i < 20; i++) EngineLoop.RunFrame(0.1f);

                // the manager widens the distances by 1.5: groups load within 90 and unload beyond 180
                Transform a = layerGo.transform.Find("AdorningGroup_c0_r0"), b = layerGo.transform.Find("AdorningGroup_c1_r0");
                Assert.True(a.GetComponent<AdorningGroup>().isLoaded);
                Assert.True(b.GetComponent<AdorningGroup>().isLoaded);
                Assert.Null(layerGo.transform.Find("AdorningGroup_c4_r4"));
                Assert.Equal(1f, manager.GetLoadProgress());

                anchor.transform.position = new Vector3(360, 0, 350);
                for (int i = 0; i < 20; i++) EngineLoop.RunFrame(0.1f);
                Assert.False(a.GetComponent<AdorningGroup>().isLoaded);
                Assert.False(b.GetComponent<AdorningGroup>().isLoaded);
                Assert.True(layerGo.transform.Find("AdorningGroup_c4_r4").GetComponent<AdorningGroup>().isLoaded);
            }
            finally
            {
                CameraController.SetCameraFrame(null, false);
                EngineLoop.SimulatedRealtime = false;
                EngineLoop.Reset();
            }
        }
    }
}
