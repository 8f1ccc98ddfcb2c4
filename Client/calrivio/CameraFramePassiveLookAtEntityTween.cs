/*
 * Script-driven entity camera for tweened shots. UpdateCamera pins the look-at point to the entity
 * plus FocusOffset every frame. The Tween methods animate FocusOffset, TargetFocusDistance,
 * TargetYawAngle or TargetPitchAngle through DOTween, and AlignTarget and UpdatePassiveCamera then
 * apply the changes.
 */
using DG.Tweening;
using System;
using UnityEngine;

namespace calrivio
{
    [Serializable]
    public class CameraFramePassiveLookAtEntityTween : CameraFramePassiveLookAtEntity
    {
        public bool AlignEntityOrientation = false;

        public override CameraMode Mode
        {
            get
            {
                return CameraMode.PassiveLookAtEntityTween;
            }
        }

        public override void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f)
        {
            EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            if (null == obj)
            {
                return;
            }

            float yrotate = obj.transform.eulerAngles.y;
            if (AlignEntityOrientation)
            {
                // With AlignEntityOrientation set, the offset turns with the entity's yaw only: at
                // yaw 90, an offset (0, 1, 2) becomes (2, 1, 0). The look-at point is set
                // directly, not eased.
                m_LookAtPosition = obj.transform.position + Quaternion.Euler(0, yrotate, 0) * FocusOffset;
            }
            else
            {
                m_LookAtPosition = obj.transform.position + FocusOffset;
            }
             
            // CAUTION:不能影响 TargetFocusDistance

            AlignTarget();

            UpdatePassiveCamera(cameraAgent, deltaTime);
        }

        public Tween TweenFocusOffset(Vector3 start, Vector3 end, float dura)
        {
            // Each Tween method writes the start value at once, then animates the field from it to
            // end over dura seconds through the getter and setter.
            FocusOffset = start;
            return DOTween.To(
                    () => FocusOffset,
                    val => FocusOffset = val,
                    end,
                    dura
                );
        }

        public Tween TweenFocusDistance(float start, float end, float dura)
        {
            TargetFocusDistance = start;
            return DOTween.To(
                    () => TargetFocusDistance,
                    val => TargetFocusDistance = val,
                    end,
                    dura
                );
        }

        public Tween TweenYawAngle(float start, float end, float dura)
        {
            TargetYawAngle = start;
            return DOTween.To(
                    () => TargetYawAngle,
                    val => TargetYawAngle = val,
                    end,
                    dura
                );
        }

        public Tween TweenPitchAngle(float start, float end, float dura)
        {
            TargetPitchAngle = start;
            return DOTween.To(
                    () => TargetPitchAngle,
                    val => TargetPitchAngle = val,
                    end,
                    dura
                );
        }
    }
}
