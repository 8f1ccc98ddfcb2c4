/*
 * A camera frame that leaves the camera untouched, so other logic positions it. Its focus comes
 * from the client, and the audio listener is reset to its parent's origin.
 */
using UnityEngine;
using calrivio;

namespace calrivio
{
    // 摄像机不进行更新，由外部程序控制
    public class CameraFrameNone : CameraFrame
    {
        public CameraMode Mode { get { return CameraMode.None; } }

        /// <summary>
        /// Delegates to ClientHelper, which requires a client Instance.
        /// </summary>
        public Vector3 FocusPosition { get { return ClientHelper.GetCameraFocusPosition(); } }

        // 摄像机的工作：由其它逻辑系统进行控制
        public void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f)
        {

        }

        public void UpdateAudioListener(Transform audioListener)
        {
            // free audioListener
            audioListener.transform.localPosition = Vector3.zero;
            audioListener.transform.localRotation = Quaternion.identity;
        }
    } // class CameraFrameNone
}
