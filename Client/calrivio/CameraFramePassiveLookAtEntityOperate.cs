/*
 * Touch-driven camera that orbits an entity. Pinch gestures change TargetFocusDistance, swipes
 * change the user angles TargetYawAngle2 and TargetPitchAngle2, and AlignTarget turns those into
 * the base frame's TargetYawAngle and TargetPitchAngle, either as world angles or relative to the
 * entity's rotation, as RotationSpace selects. UpdateCamera then places the look-at point on the
 * entity or its proxy leader, blends the focus offset by zoom, applies the optional
 * QingGongCameraHelper and eases the camera. In 2.5D view pitch is pinned to PitchAngleFor25D.
 * FollowEntity and StopFollowing switch to entity-relative following for a time and then restore
 * the saved mode.
 */
using DG.Tweening;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using System;
using System.Collections;
using UnityEngine;

namespace calrivio
{
    [Serializable]
    public class CameraFramePassiveLookAtEntityOperate : CameraFramePassiveLookAtEntity
    {
       
        public enum ViewType
        {
            view3D,
            view25D,
        }
        /// <summary>
        /// Touch sources currently bound to this frame's handlers; AttachEasyTouchEvent sets them
        /// and DetachEasyTouchEvent clears them.
        /// </summary>
        public EasyTouchEvent curentOnPinch;
        public EasyTouchEvent curentOnSwipe;


        [NoToLua]
        public ViewType CameraViewType;
        [NoToLua]
        public Space RotationSpace;

      
        
        /// <summary>
        /// A gesture across the full screen height or width turns into ScaleSpeed units of
        /// distance, PitchRotateSpeed degrees of pitch or YawRotateSpeed degrees of yaw.
        /// </summary>
        public float ScaleSpeed = 5f;
        public float PitchRotateSpeed = 180f;
        public float YawRotateSpeed = 360f;
        public float MinFocusDistance = 1.8f;
        public float MaxFocusDistance = 20.8f;
        public float MinPitchAngle = -34.5f;
        public float MaxPitchAngle = 48.5f;
        public bool TouchEventEnabled = true;
        /// <summary>
        ///  固定视角
        /// </summary>
        public Vector3 FocusOffsetNear;
        /// <summary>
        /// User-chosen angles: in World space they become the targets directly; in Self space they
        /// are taken relative to the entity's rotation.
        /// </summary>
        public float TargetPitchAngle2 = 38f;
        public float TargetYawAngle2 = -135f;
        public float PitchAngleFor25D = 38f; // 2.5D视角下固定的俯仰角 

        /// <summary>
        /// Entity rotation at the last Self-space recompute; identity means none has been stored
        /// yet.
        /// </summary>
        Quaternion m_OldEntityRotation = Quaternion.identity;

        /// <summary>
        /// Whether PassThroughTerrain last left the entity shown; it keeps the dissolve value from
        /// being rewritten every frame.
        /// </summary>
        bool m_EntityVisible = true;

        public enum FollowingState
        {
            stopped,
            following,
        }
        FollowingState m_FollowingState;
        /// <summary>
        /// Drift mode, rotation space and stiffness saved by FollowEntity and put back by
        /// StopFollowing.
        /// </summary>
        DriftMode m_OldDriftMode = DriftMode.fixedDir;
        Space m_OldRotationSpace;
        float m_OldStiffness;

        /// <summary>
        /// 2.5 D 和 3D视角切换转换
        /// </summary>
        public bool IsView3D
        {
            get =>  CameraViewType == ViewType.view3D ? true: false;
            set 
            {
                if (value)
                {   
                    CameraViewType = ViewType.view3D;
                }
                else
                {
                    CameraViewType = ViewType.view25D;
                }
            }
        }

        public bool IsFollowingEntity
        {
            get
            {
                return m_FollowingState == FollowingState.following;
            }
        }

        public override CameraMode Mode
        {
            get
            {
                return CameraMode.PassiveLookAtEntityOperate;
            }
        }
      
        public override void Reset(Vector3 focusPosition, float focusDistance, float pitchAngle, float yawAngle)
        {
            // Reset always returns to World rotation space, and in 2.5D the given pitch is
            // replaced.
            RotationSpace = Space.World;

            if (CameraViewType == ViewType.view25D)
            {
                pitchAngle = PitchAngleFor25D;
            }
            base.Reset(focusPosition, focusDistance, pitchAngle, yawAngle);
        }

        public override void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f)
        {
            EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            if (null == obj)
            {
                return;
            }

            // Zoom example: with limits 1.8 and 20.8 and TargetFocusDistance 11.3, (11.3 − 1.8) /
            // 19 = 0.5, so the look-at offset lies halfway between FocusOffsetNear and
            // FocusOffset. The factor is clamped to 0–1 at either end.
            float normalizedDistance = (TargetFocusDistance - MinFocusDistance) / (MaxFocusDistance - MinFocusDistance);
            normalizedDistance = Mathf.Clamp01(normalizedDistance);
            Vector3 focusOffset = Vector3.Lerp(FocusOffsetNear, FocusOffset, normalizedDistance);

            // When the mover has a proxy leader with a view, the camera looks at the leader
            // instead of the entity.
            if (obj.CachedEntityMover.ProxyLeader != null && obj.CachedEntityMover.ProxyLeader.entityView != null)
            {
                TargetLookAtPosition = obj.CachedEntityMover.ProxyLeader.entityView.position + focusOffset;
            }
            else
            {
                TargetLookAtPosition = obj.entityView.position + focusOffset;
            }

            // A zero current look-at point is set straight to the target, so the first frame does
            // not sweep in from the world origin.
            if (m_LookAtPosition == Vector3.zero)
            {
                m_LookAtPosition = TargetLookAtPosition;
            }

            if (RotationSpace == Space.World)
            {
                TargetYawAngle = TargetYawAngle2;
                TargetPitchAngle = TargetPitchAngle2;
            }
            else
            {
                Quaternion currentRot = obj.transform.rotation;
                float dot = 0;
                if (m_OldEntityRotation == Quaternion.identity)
                {
                    m_OldEntityRotation = currentRot;
                }
                else
                {
                    // The absolute dot treats q and −q as the same rotation. |dot| is the cosine
                    // of half the angle between the two rotations, so 0.97 lets the entity turn
                    // about 28 degrees before the targets follow. While the stored rotation is
                    // identity, dot stays 0 and the targets are recomputed every frame.
                    dot = Mathf.Abs(Quaternion.Dot(currentRot, m_OldEntityRotation));
                }

                // Quaternion 用于判断角色是否旋转
                if (dot < 0.97f)
                {
                    Quaternion cameraRotation = Quaternion.identity;
                    cameraRotation.eulerAngles = new Vector3(TargetPitchAngle2, TargetYawAngle2);

                    // The user angles are applied after the entity's rotation, so pitch and yaw of
                    // 0 reproduce the entity's own rotation.
                    Quaternion targetRotation = currentRot * cameraRotation;
                    Vector3 euler = targetRotation.eulerAngles;

                    TargetYawAngle = euler.y;
                    TargetPitchAngle = euler.x;
                    m_OldEntityRotation = currentRot;
                }
            }

            if (CameraViewType == ViewType.view25D)
            {
                TargetPitchAngle = PitchAngleFor25D;
            }

            if (m_QingGongCameraHelper != null)
            {
                // The helper receives the current stiffness and drift resistance, and its outputs
                // replace them, so they persist into later frames.
                m_QingGongCameraHelper.Update(deltaTime, Stiffness, DriftResistance, out float ss, out float qq);
                Stiffness = ss;
                DriftResistance = qq;
            }

            Interpolate(deltaTime);
            UpdatePassiveCamera(cameraAgent, deltaTime);
        }

        public override void AlignTarget()
        {
            // This is the same conversion UpdateCamera does, but done at once without the turn
            // threshold, so a gesture shows even when the entity has not turned.
            if (RotationSpace == Space.World)
            {
                TargetYawAngle = TargetYawAngle2;
                TargetPitchAngle = TargetPitchAngle2;
            }
            else
            {
                EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;

                if (obj != null)
                {
                    Quaternion currentRot = obj.transform.rotation;
                    Quaternion cameraRotation = Quaternion.identity;
                    cameraRotation.eulerAngles = new Vector3(TargetPitchAngle2, TargetYawAngle2);

                    Quaternion targetRotation = currentRot * cameraRotation;
                    Vector3 euler = targetRotation.eulerAngles;

                    TargetYawAngle = euler.y;
                    TargetPitchAngle = euler.x;
                }
            }
            if (CameraViewType == ViewType.view25D)
            {
                TargetPitchAngle = PitchAngleFor25D;
            }
            // The base call runs last so that it sees the final targets, including the 2.5D pitch.
            base.AlignTarget();
        }
        
        public void AttachEasyTouchEvent(EasyTouchEvent onPinch, EasyTouchEvent onSwipe)
        {
            // Removing first keeps a single listener per event when this is called again with the
            // same sources. Both arguments must be non-null.
            DetachEasyTouchEvent(onPinch, onSwipe);

            onPinch.AddListener(ET_On_Pinch);
            onSwipe.AddListener(ET_On_Swipe);
            curentOnPinch = onPinch;
            curentOnSwipe = onSwipe;
        }

        public void DetachEasyTouchEvent(EasyTouchEvent onPinch, EasyTouchEvent onSwipe)
        {
            onPinch.RemoveListener(ET_On_Pinch);
            onSwipe.RemoveListener(ET_On_Swipe);
            // The stored sources are cleared even when they differ from the arguments.
            curentOnPinch = null;
            curentOnSwipe = null;
        }

        private void ET_On_Pinch(Gesture gesture)
        {
            if (!TouchEventEnabled)
            {
                return;
            }
          

            // A pinch is ignored while any of joysticks 0 to 9 is being dragged.
            for (int i = 0; i < 10; ++i)
            {
                UIJoyStick joyStick = UIJoyStick.GetJoyStick(i);
                if (null != joyStick && joyStick.isDraging)
                {
                    return;
                }
            }

            // Example: a deltaPinch of 108 on a 1080-pixel-high screen with ScaleSpeed 5 gives
            // −0.5, cutting the distance by half a unit within the Min/Max limits.
            float distance = (-gesture.deltaPinch / Screen.height) * ScaleSpeed;
            TargetFocusDistance = Mathf.Clamp(TargetFocusDistance + distance, MinFocusDistance, MaxFocusDistance);

            // 从外部触发
            AlignTarget();
        }

        private void ET_On_Swipe(Gesture gesture)
        {
            if (!TouchEventEnabled)
            {
                return;
            }

            StopFollowing(); 

            // 如果当前相机处于向目标位置移动的阶段，此时玩家滑动屏幕变更角度，则相机设置为固定方向移动
            if (CameraDriftMode == DriftMode.focusOnTarget)
            {
                // The camera's actual angles and distance become the new targets, so it carries on
                // from where it is instead of jumping.
                TargetYawAngle2 = m_YawAngle;
                TargetPitchAngle2 = m_PitchAngle;
                TargetFocusDistance = FocusDistance;
                CameraDriftMode = DriftMode.fixedDir;
            }

            bool flip = false;

            float rot;
            float previousPitch;
            if (CameraViewType == ViewType.view3D)
            {
                // A positive swipe y lowers pitch. If the wrapped pitch passes ±90 it is mirrored
                // back (100 becomes 80, −100 becomes −80) and yaw gains an extra 180 degrees,
                // since going over the top faces the other way. The pitch is then clamped to the
                // Min/Max limits.
                rot = -(gesture.swipeVector.y / Screen.height) * PitchRotateSpeed;
                previousPitch = AdjustPitchAngle(TargetPitchAngle2 + rot);
                if (previousPitch > 90)
                {
                    previousPitch = 180 - previousPitch;
                    flip = true;
                }
                else if (previousPitch < -90)
                {
                    previousPitch = -180 - previousPitch;
                    flip = true;
                }
                TargetPitchAngle2 = Mathf.Clamp(previousPitch, MinPitchAngle, MaxPitchAngle);
            }


            // Yaw applies in both views; in 2.5D flip stays false.
            rot = (gesture.swipeVector.x / Screen.width) * YawRotateSpeed;
            if (!flip)
            {
                TargetYawAngle2 = AdjustYawAngle(TargetYawAngle2 + rot);
            }
            else
            {
                TargetYawAngle2 = AdjustYawAngle(TargetYawAngle2 + rot + 180);
            }
            AlignTarget();
        }

        public void ET_On_Swipe_Yaw(float yawValue)
        {
            // Sets the user yaw directly, in degrees, without wrapping.
            TargetYawAngle2 = yawValue;
            AlignTarget();
        }

        /// <summary>
        /// 通过和地形的交点计算相机位置
        /// </summary>
        protected override float PassThroughTerrain(Transform cameraAgent, float focusDistance, float deltaTime)
        {
            if (CameraViewType == ViewType.view3D)
            {
                // In 3D, pitch caps the distance: normalizedPitch is 0 at −34.5 degrees and 1 at
                // −2.35 degrees, and the cap follows an ease-in-quart curve from 1.421 to 10.4
                // times FocusOffset.y, so the camera is kept closer at the lowest pitch.
                float normalizedPitch = (m_PitchAngle + 34.5f) / 32.15f;

                float mindist = Flux.FEasing.EaseInQuart(1.421f * FocusOffset.y, 10.4f * FocusOffset.y, normalizedPitch);
                focusDistance = Mathf.Min(mindist, focusDistance);
            }

            float cameraElevation = base.PassThroughTerrain(cameraAgent, focusDistance, deltaTime);
            // Below an elevation of 0.18 the entity is dissolved out, but only if it is fully
            // shown (dissolve above 0.999). Once the camera rises again, dissolve is set back to
            // 1. m_EntityVisible makes each change happen once per crossing.
            if (cameraElevation < 0.18f)
            {
                if (m_EntityVisible)
                {
                    EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
                    if (null != obj && obj.GetValue<float>(EntityPropertyID.dissolve) > 0.999f)
                    {
                        obj.SetValue<float>(EntityPropertyID.dissolve, 0.0f);
                        m_EntityVisible = false;
                    }
                }
            }
            else if (!m_EntityVisible)
            {
                EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
                if (null != obj)
                {
                    obj.SetValue<float>(EntityPropertyID.dissolve, 1.0f);
                    m_EntityVisible = true;
                }
            }

            return cameraElevation;
        }

        public void FollowEntity(float delaySeconds = 1.2f)
        {
            // only work for CameraViewType == ViewType.view3D
            if (m_FollowingState != FollowingState.following && CameraViewType == ViewType.view3D)
            {
                m_FollowingState = FollowingState.following;
                m_OldRotationSpace = RotationSpace;
                m_OldDriftMode = CameraDriftMode;
                m_OldStiffness = Stiffness;
                CameraController.Me.StartCoroutine(_FollowEntity(delaySeconds));
            }
        }

        IEnumerator _FollowEntity(float delaySeconds)
        {
            yield return new WaitForSeconds(delaySeconds);

            // After the delay, following takes effect only if it was not stopped in the meantime
            // and m_CameraSpeed is above 0.001. Otherwise the state stays following with nothing
            // changed until StopFollowing.
            if (m_FollowingState == FollowingState.following &&
                m_CameraSpeed > 0.001f)
            {
                // In Self space, yaw 0 lines up with the entity's rotation. Pitch is raised to at
                // least 10 degrees, with stiffness 1 and focusOnTarget drift.
                TargetYawAngle2 = 0f;
                if (TargetPitchAngle2 < 10.0f)
                {
                    TargetPitchAngle2 = 10.0f;
                }
                RotationSpace = Space.Self;
                CameraDriftMode = DriftMode.focusOnTarget;
                Stiffness = 1.0f;
            }
        }

        public void StopFollowing()
        {
            if (m_FollowingState == FollowingState.following)
            {
                m_FollowingState = FollowingState.stopped;
                RotationSpace = m_OldRotationSpace;
                // Back in World space, the camera's current angles become the user angles, so it
                // stays where it is instead of returning to the old ones.
                if (RotationSpace == Space.World)
                {
                    TargetYawAngle2 = m_YawAngle;
                    TargetPitchAngle2 = m_PitchAngle;
                }
                CameraDriftMode = m_OldDriftMode;
                Stiffness = m_OldStiffness;
            }
        }

        /// <summary>
        /// Optional helper applied in UpdateCamera; null turns it off.
        /// </summary>
        QingGongCameraHelper m_QingGongCameraHelper = null;
        public void SetQingGongCameraHelper(QingGongCameraHelper qgch)
        {
            m_QingGongCameraHelper = qgch;
        }
    
    }
}
