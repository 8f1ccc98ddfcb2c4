/*
 * A camera frame that places the camera at a fixed Position and Euler Rotation on every update,
 * ignoring deltaTime. Its focus is the point 5 units ahead along the view direction. The audio
 * listener is reset to its parent's origin and orientation.
 */
using System;
using UnityEngine;

namespace calrivio
{
    // Freedom
    // 相机架设在指定位置，摆出指定姿态
    // 只需要设置 Position 和 Rotation
    [Serializable]
    public class CameraFrameFreedom : CameraFrame
    {
        public Vector3 Position;
        /// <summary>
        /// Euler angles in degrees; with Position (0,0,0) and Rotation (0,90,0), FocusPosition is
        /// (5,0,0).
        /// </summary>
        public Vector3 Rotation;

        public CameraMode Mode { get { return CameraMode.Freedom; } }

        // 摄像机以此为焦点
        public Vector3 FocusPosition { get { return this.Position + (Quaternion.Euler(this.Rotation) * Vector3.forward) * 5.0f; } }

        // 摄像机的工作：update position & rotation
        public void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f)
        {
            cameraAgent.position = this.Position;
            cameraAgent.rotation = Quaternion.Euler(this.Rotation);
        }

        public void UpdateAudioListener(Transform audioListener)
        {
            // The listener keeps its parent's position and rotation.
            audioListener.transform.localPosition = Vector3.zero;
            audioListener.transform.localRotation = Quaternion.identity;
        }
    } // class CameraFrameFreedom
}
