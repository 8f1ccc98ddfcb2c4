/*
 * Drives CameraController from Lua and checks where the rig and its AudioListener end up. A rig
 * with a Camera and a child listener is wired into the controller's private fields by reflection.
 * Lua then sets a CameraFramePassiveLookAt frame, and later a CameraFrameFollowTransform on an
 * anchor, through SetCameraFrame. EngineLoop.RunFrame steps time so the test can watch the rig
 * approach the look-at target and then jump to the followed anchor. In finally the frame is
 * cleared and the loop is reset.
 */
using System;
using System.Reflection;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class CameraTests
    {
        [Fact]
        public void LuaSetFramesDriveTheMainCameraAndListener()
        {
            EngineLoop.Reset();
            GameObject rig = new GameObject("MainCamera");
            // The rig stays inactive until m_Camera and m_AudioListener are assigned, and is
            // activated only once both references are set.
            rig.SetActive(false);
            CameraController controller = rig.AddComponent<CameraController>();
            Camera camera = rig.AddComponent<Camera>();
            GameObject ear = new GameObject("Listener");
            ear.transform.SetParent(rig.transform, false);
            AudioListener listener = ear.AddComponent<AudioListener>();
            typeof(CameraController).GetField("m_Camera", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, camera);
            typeof(CameraController).GetField("m_AudioListener", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, listener);
            rig.SetActive(true);
            GameObject anchor = new GameObject("Anchor");
            anchor.transform.position = new Vector3(5, 2, 1);
            CameraFrameFollowTransform follow = anchor.AddComponent<CameraFrameFollowTransform>();
            using (LuaState L = BoundLua.New())
            {
                try
                {
                    // Reset places the frame at the origin with distance 10 and pitch 30. This
                    // gives the starting pose asserted below: height 10·sin30° = 5 and z =
                    // −10·cos30° ≈ −8.66. The target look-at point is then moved to (20, 0, 0).
                    L.DoString(@"
                        require 'calrivio.CameraFramePassiveLookAt'
                        frame = calrivio.CameraFramePassiveLookAt.New()
                        frame:Reset(Vector3.New(0, 0, 0), 10, 30, 0)
                        frame.TargetLookAtPosition = Vector3.New(20, 0, 0)
                        frame.TargetFocusDistance = 10
                        frame.TargetPitchAngle = 30
                        calrivio.CameraController.SetCameraFrame(frame, true)");
                    // Right after SetCameraFrame the rig is at the Reset pose, not the target.
                    // This camera becomes CameraController.mainCamera.
                    Assert.Same(camera, CameraController.mainCamera);
                    Assert.Equal(0f, rig.transform.position.x, 3);
                    Assert.Equal(5f, rig.transform.position.y, 3);
                    Assert.Equal(-8.66f, rig.transform.position.z, 2);
                    // the first step only measures the target's speed
                    EngineLoop.RunFrame(0.05f);
                    Assert.Equal(0f, rig.transform.position.x, 3);
                    EngineLoop.RunFrame(0.05f);
                    // After the second frame x lies strictly between the start and the target,
                    // which shows the move is gradual. The listener, however, already sits at the
                    // look-at target.
                    float x = rig.transform.position.x;
                    Assert.InRange(x, 0.01f, 19.9f);
                    Assert.Equal(new Vector3(20, 0, 0), ear.transform.position);
                    // 200 frames of 0.05 s give 10 simulated seconds, enough for x to settle at 20
                    // within two decimals.
                    for (int i = 0; i < 200; i++) EngineLoop.RunFrame(0.05f);
                    Assert.Equal(20f, rig.transform.position.x, 2);
                    Assert.Equal(new Vector3(20, 0, 0), CameraController.FocusPosition);

                    L.DoString(@"
                        function follow(anchor)
                            calrivio.CameraController.SetCameraFrame(anchor, true)
                            mode = calrivio.CameraController.CurrentFrame.Mode
                        end");
                    // Passes the anchor's CameraFrameFollowTransform component as the frame. Mode
                    // comes back to C# as a number and is converted to CameraMode for the compare.
                    L.Call("follow", follow, false);
                    Assert.Equal(CameraMode.FOLLOW_TRANSFORM, (CameraMode)Convert.ToInt32(L["mode"]));
                    EngineLoop.RunFrame(0.05f);
                    // One frame is enough for the rig to reach the anchor's position (5, 2, 1)
                    // exactly.
                    Assert.Equal(new Vector3(5, 2, 1), rig.transform.position);
                    // the listener stays on the camera that follows the anchor
                    Assert.Equal(new Vector3(5, 2, 1), ear.transform.position);
                }
                finally
                {
                    // SetCameraFrame and mainCamera are static, so the frame is cleared here to
                    // keep it from carrying into other tests.
                    CameraController.SetCameraFrame(null, false);
                    EngineLoop.Reset();
                }
            }
        }
    }
}
