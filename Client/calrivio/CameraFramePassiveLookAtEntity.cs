/*
 * Each update re-aims the base passive camera at a live entity: looks it up by FocusEntityId, sets
 * TargetLookAtPosition to its position plus FocusOffset, then eases as the base class does.
 */
using UnityEngine;

namespace calrivio {
    /// <summary>
    /// 跟随Actor移动的被动相机
    /// </summary>
    [System.Serializable]
    public class CameraFramePassiveLookAtEntity : CameraFramePassiveLookAt {
        public long FocusEntityId;
        public Vector3 FocusOffset;

        public override CameraMode Mode {
            get {
                return CameraMode.LOOK_AT_ENTITY;
            }
        }

        public override void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f) {
            //必须有聚焦的实体
            EntityViewComponent entity = EntityManager.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            // A missing entity leaves the rig untouched this frame.
            if (null == entity) {
                return;
            }

            TargetLookAtPosition = entity.transform.position + FocusOffset;

            // An unset look-at point, still at the origin, snaps to the entity instead of easing
            // in from the world origin.
            if (this.m_LookAtPosition == Vector3.zero) {
                this.m_LookAtPosition = TargetLookAtPosition;
            }

            Interpolate(deltaTime);
            UpdatePassiveCamera(cameraAgent, deltaTime);
        }
    }
}
