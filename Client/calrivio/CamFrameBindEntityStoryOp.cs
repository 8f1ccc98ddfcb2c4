/*
 * A story-mode variant of the touch-operated entity camera. It copies another frame's state, then
 * lets callers nudge zoom, yaw, pitch and focus height at fixed per-second rates instead of from
 * gesture deltas. Zoom and rotation nudges edit TargetFocusDistance or the "2" angles and then
 * call AlignTarget, so the base frame turns them into the targets its UpdateCamera eases toward.
 * CloneFromEntityOperate has to run first, so that limits, speeds and touch sources come from the
 * source frame.
 */
using UnityEngine;

namespace calrivio
{
    [System.Serializable]
    public class CamFrameBindEntityStoryOp : CameraFramePassiveLookAtEntityOperate
    {
        public CamFrameBindEntityStoryOp() : base() { }

        /// <summary>
        /// Scale for ET_On_Focus_UP_Add: with the default 20, the focus offset moves 0.06 × 20 =
        /// 1.2 units per second.
        /// </summary>
        public float FocusUpScaleSpeed = 20f;
        

        public override CameraMode Mode
        {
            get
            {
                return CameraMode.bindEntityStoryOperate;
            }
        }

        /// <summary>
        /// 参数赋值
        /// </summary>
        public void CloneFromEntityOperate(CameraFramePassiveLookAtEntityOperate frame)
        {
            TargetLookAtPosition = frame.TargetLookAtPosition;
            TargetFocusDistance = frame.TargetFocusDistance;
            TargetYawAngle = frame.TargetYawAngle;
            TargetPitchAngle = frame.TargetPitchAngle;
            Stiffness = frame.Stiffness;
            DriftResistance = frame.DriftResistance;
            AngularVelocity = frame.AngularVelocity;
            m_CameraPosition = frame.CameraCurrentPostion;
            CameraDriftMode = frame.CameraDriftMode;
            FocusEntityId = frame.FocusEntityId;
            FocusOffset = frame.FocusOffset;
            ScaleSpeed = frame.ScaleSpeed;
            PitchRotateSpeed = frame.PitchRotateSpeed;
            YawRotateSpeed = frame.YawRotateSpeed;
            MinFocusDistance = frame.MinFocusDistance;
            MaxFocusDistance = frame.MaxFocusDistance;
            MinPitchAngle = frame.MinPitchAngle;
            MaxPitchAngle = frame.MaxPitchAngle;
            // The view type is forced to 3D rather than copied, so pitch nudges work even if the
            // source was in 2.5D.
            CameraViewType = ViewType.view3D;
            TargetPitchAngle2 = frame.TargetPitchAngle2;
            TargetYawAngle2 = frame.TargetYawAngle2;
            curentOnPinch = frame.curentOnPinch;
            curentOnSwipe = frame.curentOnSwipe;

            // The source's curentOnPinch and curentOnSwipe must be non-null, because attaching
            // calls RemoveListener and AddListener on them; they are rebound to this frame's own
            // gesture handlers.
            AttachEasyTouchEvent(curentOnPinch, curentOnSwipe);
        }

        public void ET_On_Pinch_add(bool isPositive)
        {
            // The rate is 60 × ScaleSpeed / Screen.height per second, scaled by frame time: with
            // ScaleSpeed 5 on a 1080-pixel screen it is about 0.28 units per second. The upper
            // clamp is twice MaxFocusDistance, so this can zoom out further than touch pinching
            // allows.
            float distance = (60f * Time.deltaTime / Screen.height) * ScaleSpeed;
            if (isPositive)
            {
                TargetFocusDistance = Mathf.Clamp(TargetFocusDistance + distance, MinFocusDistance, 2f * MaxFocusDistance);
            }
            else
            {
                TargetFocusDistance = Mathf.Clamp(TargetFocusDistance - distance, MinFocusDistance, 2f * MaxFocusDistance);
            }
            // 从外部出发
            AlignTarget();
        }

        public void ET_On_Swipe_add(bool isPositive, bool yawOrPitch)
        {
            // 根据调用源 决定
            StopFollowing();

            if (yawOrPitch)
            {

                float rot = (60f * Time.deltaTime/ Screen.width) * YawRotateSpeed;
                // isPositive lowers yaw; each result is wrapped by AdjustYawAngle.
                if (isPositive)
                {
                    TargetYawAngle2 -= rot;
                    TargetYawAngle2 = CameraFramePassiveLookAt.AdjustYawAngle(TargetYawAngle2);
                }
                else
                {
                    TargetYawAngle2 += rot;
                    TargetYawAngle2 = CameraFramePassiveLookAt.AdjustYawAngle(TargetYawAngle2);
                }
            }
            else
            {
                if (CameraViewType == ViewType.view3D)
                {
                    // rot is negative here, so the isPositive branch raises pitch. In 2.5D pitch
                    // is not touched, because AlignTarget pins it to PitchAngleFor25D.
                    float rot = -(60f * Time.deltaTime / Screen.height) * PitchRotateSpeed;
                    if (isPositive)
                    {
                        TargetPitchAngle2 = Mathf.Clamp((TargetPitchAngle2 - rot), MinPitchAngle, MaxPitchAngle);

                    }
                    else
                    {
                        TargetPitchAngle2 = Mathf.Clamp((TargetPitchAngle2 + rot), MinPitchAngle, MaxPitchAngle);
                    }
                }
            }
            AlignTarget();
        }
        public void ET_On_Focus_UP_Add(bool isPositive)
        {
            EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            if (null == obj)
            {
               
                return;
            }
            
            // The offset moves along the entity's current up axis, and no AlignTarget call is
            // needed, because UpdateCamera reads FocusOffset on its next run.
            if (isPositive)
            {
                FocusOffset +=  (0.06f * FocusUpScaleSpeed * Time.deltaTime) * obj.transform.up;
            }
            else
            {
                FocusOffset -= (0.06f * FocusUpScaleSpeed * Time.deltaTime) * obj.transform.up;
            }
        }       
    }
}
