/*
 * Holds the active camera rig: a static reference to the live controller, the current CameraFrame
 * that positions the rig, and a fallback lookup for the main camera. SetCameraFrame picks the
 * frame; when AutoUpdate is on, LateUpdate lets that frame move this transform with unscaled time,
 * then layers shake onto the held camera. Awake and SetCameraFrame snap the rig to the frame at
 * once with a zero time step.
 */
using UnityEngine;

namespace calrivio {
    /// <summary>
    /// 管理main camera, 没有可用的camera则使用Camera.main
    /// </summary>
    public class CameraController : MonoBehaviour {
        /// <summary>
        /// Set by the latest Awake and cleared only by the same instance's OnDestroy, so a second
        /// controller replaces the first.
        /// </summary>
        public static CameraController Me = null;

        [SerializeField]
        private Camera m_Camera = null;

        [SerializeField]
        private AudioListener m_AudioListener = null;

        /// <summary>
        /// Shake values last applied, in order x, y, z offset then x, y, z rotation; only the
        /// change since the previous frame reaches the camera.
        /// </summary>
        private float[] LastCameraShakeData = new float[6];

        /// <summary>
        /// 可用的camera, 优先CameraController自身维护的Camera
        /// </summary>
        public Camera holdCamera {
            get {
                return m_Camera;
            }
        }

        void Awake() {
            Me = this;

            // A frame set before this controller existed is applied now, so the rig starts in
            // place rather than at its scene pose.
            if (null != CurrentFrame) {
                CurrentFrame.UpdateCamera(this.transform, 0.0f);
                if (null != this.m_AudioListener) {
                    CurrentFrame.UpdateAudioListener(this.m_AudioListener.transform);
                }
            }
        }

        void OnDestroy() {
            if (this == Me) {
                Me = null;
            }
        }

        void LateUpdate() {
            if (AutoUpdate && CurrentFrame != null) {
                // Unscaled time keeps the camera moving while Time.timeScale is 0 or slowed.
                CurrentFrame.UpdateCamera(this.transform, Time.unscaledDeltaTime);
                if (null != this.m_AudioListener) {
                    CurrentFrame.UpdateAudioListener(this.m_AudioListener.transform);
                }
            }

            // Runs after the frame has placed the rig, so shake is added on top of this frame's
            // pose; EntityUtil.MainCameraViewFrustum is then reset to null.
            UpdateCameraShake();

            //清理plane
            EntityUtil.MainCameraViewFrustum = null;
        }

        public static Camera mainCamera {
            get {
                if ((null == Me) || null == Me.holdCamera) {
                    return Camera.main;
                }

                Camera c = Me.holdCamera;
                // The held camera counts only while it is active in the hierarchy and enabled;
                // otherwise Camera.main, which may itself be null.
                if (null != c && c.gameObject.activeInHierarchy && c.enabled) {
                    return c;
                }
                return Camera.main;
            }
        }

        public static AudioListener mainAudioListener {
            get {
                if (null == Me) {
                    return null;
                }

                return Me.m_AudioListener;
            }
        }
        //-----------------Update Frame------------------

        /// <summary>
        /// 当前激活的CameraFrame
        /// </summary>
        public static CameraFrame CurrentFrame {
            get;
            private set;
        }

        /// <summary>
        /// 是否自动更新CameraFrame, 由CameraController内管理
        /// </summary>
        public static bool AutoUpdate {
            get;
            private set;
        }

        /// <summary>
        /// 设置当前的CameraFrame
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="autoUpdate"></param>
        public static void SetCameraFrame(CameraFrame frame, bool autoUpdate) {
            CurrentFrame = frame;
            AutoUpdate = autoUpdate;

            // A null frame is accepted; LateUpdate then skips frame updates until another is set.
            if (null != CameraController.Me && null != CurrentFrame) {
                CurrentFrame.UpdateCamera(CameraController.Me.transform, 0.0f);
            }
        }

        public static Vector3 FocusPosition {
            get {
                if (null != CurrentFrame) {
                    return CurrentFrame.FocusPosition;
                } else {
                    // Without a frame: the player entity's position, else 10 units ahead of the
                    // controller, else 10 units ahead of the main camera, else the origin.
                    Vector3 pos = Vector3.zero;

                    EntityViewComponent playerEntity = EntityManager.Me.GetEntityViewComponent(EntityManager.Me.GetPlayerId()) as EntityViewComponent;
                    if (null != playerEntity) {
                        pos = playerEntity.transform.position;
                    } else if (null != CameraController.Me) {
                        pos = CameraController.Me.transform.position + CameraController.Me.transform.forward * 10;
                    } else if (null != mainCamera) {
                        pos = mainCamera.transform.position + mainCamera.transform.forward * 10;
                    }
                    return pos;
                }
            }
        }

        /// <summary>
        /// 更新镜头里晃动的效果
        /// </summary>
        private void UpdateCameraShake() {
            if (null == m_Camera) {
                return;
            }

            Vector3 focusPos = Vector3.zero;
            if (null != CurrentFrame) {
                focusPos = CurrentFrame.FocusPosition;
            } else {
                focusPos = FocusPosition;
            }

            float[] res = NcxCameraShake.GetAllShakeResult(focusPos);

            Vector3 moveVec = Vector3.zero;
            Vector3 rotaVec = Vector3.zero;

            // Applying only deltas keeps the camera's total shake offset equal to the latest
            // result while nothing else moves it: if res[0] goes 0.2, 0.5, 0 over three frames,
            // the camera moves 0.2, 0.3, then -0.5 along local x.
            moveVec.x = res[0] - LastCameraShakeData[0];
            LastCameraShakeData[0] = res[0];

            moveVec.y = res[1] - LastCameraShakeData[1];
            LastCameraShakeData[1] = res[1];

            moveVec.z = res[2] - LastCameraShakeData[2];
            LastCameraShakeData[2] = res[2];

            rotaVec.x = res[3] - LastCameraShakeData[3];
            LastCameraShakeData[3] = res[3];

            rotaVec.y = res[4] - LastCameraShakeData[4];
            LastCameraShakeData[4] = res[4];

            rotaVec.z = res[5] - LastCameraShakeData[5];
            LastCameraShakeData[5] = res[5];

            m_Camera.transform.Translate(moveVec, Space.Self);
            m_Camera.transform.Rotate(rotaVec, Space.Self);
        }
    }
}
