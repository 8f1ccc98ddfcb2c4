/*
 * A CameraFrame that puts the camera rig exactly on this object's position and rotation each
 * update, ignoring deltaTime, with the focus point 10 units along its forward axis.
 */
using UnityEngine;

namespace calrivio {
    /**
     * 简单的跟随某个物体位置的CameraFrame
     */
    public class CameraFrameFollowTransform : MonoBehaviour, CameraFrame {
        public virtual CameraMode Mode {
            get {
                return CameraMode.FOLLOW_TRANSFORM;
            }
        }

        public virtual Vector3 FocusPosition {
            get {
                return this.transform.position + this.transform.forward * 10;
            }
        }

        public virtual void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f) {
            cameraAgent.position = this.transform.position;
            cameraAgent.rotation = this.transform.rotation;
        }

        /// <summary>
        /// 调节音频听取位置, 并重置旋转
        /// </summary>
        /// <param name="audioListener">音频听取对象</param>
        public virtual void UpdateAudioListener(Transform audioListener) {
            // Resets the listener's local pose, placing it at its parent's origin with the
            // parent's rotation.
            audioListener.transform.localPosition = Vector3.zero;
            audioListener.transform.localRotation = Quaternion.identity;
        }
    }
}
