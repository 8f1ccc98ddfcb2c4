/*
 * A camera frame that puts the camera at Position and turns it toward LookAtPostion on every
 * update, so no rotation needs to be set. The look-at point also serves as the focus and as the
 * audio listener's world position.
 */
using System;
using UnityEngine;

namespace calrivio
{
    // PositiveLookAt
    // 相机架设在指定位置，看向指定目标
    // 需要设置 Position 和 LookAtPosition
    // 旋转不需要设置
    [Serializable]
    public class CameraFramePositiveLookAt : CameraFrame
    {
        public Vector3 Position;
        /// <summary>
        /// Spelled as it stands; this field is both the focus and the listener's position.
        /// </summary>
        public Vector3 LookAtPostion;

        public CameraMode Mode { get { return CameraMode.PositiveLookAt; } }

        // 摄像机以此为焦点
        public Vector3 FocusPosition { get { return this.LookAtPostion; } }

        // 摄像机的工作：update position & rotation
        public void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f)
        {
            cameraAgent.position = this.Position;
            // Transform.LookAt uses world up, so the camera keeps no roll.
            cameraAgent.LookAt(this.LookAtPostion);
        }

        public void UpdateAudioListener(Transform audioListener)
        {
            // The listener hears from the target point rather than from the camera.
            audioListener.transform.position = this.LookAtPostion;
            audioListener.transform.localRotation = Quaternion.identity;
        }
    } // class CameraFramePositiveLookAt
}
