/*
 * Camera frame that follows an entity and takes its distance, yaw, pitch and field of view from
 * the CameraArea markers around it. Both update methods put the look-at point at the entity plus
 * FocusOffset, ask CameraAreaManager for the markers containing the entity, and blend their
 * settings with weights that fall linearly from 1 at a marker's centre to 0 at its edge.
 * UpdateCamera eases toward the blend through Interpolate and a SmoothDamp on the field of view.
 * UpdateCameraWithoutSmooth applies the blend at once, for moments when easing would show a jump.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    [Serializable]
    public class CameraFrameAreaLookAtEntity : CameraFramePassiveLookAtEntity
    {
        public override CameraMode Mode
        {
            get 
            {
                return CameraMode.AreaLookAtEntity;
            }
        }

        /// <summary>
        /// SmoothDamp velocity for the field of view, carried from one UpdateCamera call to the
        /// next.
        /// </summary>
        float m_FovVelocity;
        public void UpdateCameraWithoutSmooth(Transform cameraAgent)
        {
            Vector3 focusPosition = Vector3.zero;

            EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            if (null == obj)
            {
                return;
            }
            focusPosition = obj.transform.position;
            TargetLookAtPosition = focusPosition + FocusOffset;

            // With no manager, or no marker holding the entity, the current targets are kept and
            // the camera is updated with zero delta time.
            if (null == CameraAreaManager.Me)
            {
                AlignTarget();
                UpdatePassiveCamera(cameraAgent, 0.0f);
                return;
            }

            List<CameraArea> areas = CameraAreaManager.Me.FindArea(focusPosition);
            if (0 == areas.Count)
            {
                AlignTarget();
                UpdatePassiveCamera(cameraAgent, 0.0f);
                return;
            }

            // Weight example: two markers with AffectDistance 10 at distances 2 and 6 give raw
            // weights 0.8 and 0.4; dividing by their sum 1.2 gives 0.667 and 0.333. Every raw
            // weight is above zero, because FindArea keeps only markers closer than
            // AffectDistance, so the sum is never zero.
            float[] factors = new float[areas.Count];
            float totalFactor = 0f;
            for (int i = 0; i < areas.Count; ++i)
            {
                float distance = Vector3.Distance(focusPosition, areas[i].transform.position);
                factors[i] = (areas[i].AffectDistance - distance) / areas[i].AffectDistance;
                totalFactor += factors[i];
            }
            for (int i = 0; i < areas.Count; ++i)
            {
                factors[i] /= totalFactor;
            }

            // Targets are rebuilt from zero as weighted sums: with the weights above, focus
            // distances 12 and 6 blend to 10.
            TargetFocusDistance = 0;
            TargetYawAngle = 0;
            TargetPitchAngle = 0;
            float fov = 0;
            for (int i = 0; i < areas.Count; ++i)
            {
                TargetFocusDistance += areas[i].FocusDistance * factors[i];
                TargetYawAngle += areas[i].YawAngle * factors[i];
                TargetPitchAngle += areas[i].PitchAngle * factors[i];
                fov += areas[i].fieldOfView * factors[i];
            }
            // Yaw is averaged as plain numbers, then passed through MathTools.AngleIn180.
            TargetYawAngle = MathTools.AngleIn180(TargetYawAngle);

            // CAUTION:进入行走的时候会嘣一下画面，因为行走的焦距默认变换。已经使用UpdateCameraWithoutSmooth 解决。
            AlignTarget();
            UpdatePassiveCamera(cameraAgent, 0.0f);
            
            // The field of view goes to the CameraController's holdCamera when the agent has one,
            // and otherwise to Camera.main; it is written only when it differs.
            Camera currentCamera = null;
            CameraController cc = cameraAgent.GetComponent<CameraController>();
            if (null != cc)
            {
                currentCamera = cc.holdCamera;
            }
            else
            {
                currentCamera = Camera.main;
            }
            if (null != currentCamera)
            {
                if (fov != currentCamera.fieldOfView)
                    currentCamera.fieldOfView = fov;
            }
        }

        public override void UpdateCamera(Transform cameraAgent, float deltaTime)
        {
            Vector3 focusPosition = Vector3.zero;

            EntityViewComponent obj = (object)TSingleton<EntityManager>.Me.GetEntityViewComponent(FocusEntityId) as EntityViewComponent;
            if (null == obj)
            {
                return;
            }
            focusPosition = obj.transform.position;
            TargetLookAtPosition = focusPosition + FocusOffset;
            if (null == CameraAreaManager.Me)
            {
                AlignTarget();
                UpdatePassiveCamera(cameraAgent, deltaTime);
                return;
            }

            List<CameraArea> areas = CameraAreaManager.Me.FindArea(focusPosition);
            if (0 == areas.Count)
            {
                // Unlike UpdateCameraWithoutSmooth, this path eases toward the kept targets
                // through Interpolate.
                Interpolate(deltaTime);
                UpdatePassiveCamera(cameraAgent, deltaTime);
                return;
            }

            float[] factors = new float[areas.Count];
            float totalFactor = 0f;
            for (int i = 0; i < areas.Count; ++i)
            {
                float distance = Vector3.Distance(focusPosition, areas[i].transform.position);
                factors[i] = (areas[i].AffectDistance - distance) / areas[i].AffectDistance;
                totalFactor += factors[i];
            }
            for (int i = 0; i < areas.Count; ++i)
            {
                factors[i] /= totalFactor;
            }

            TargetFocusDistance = 0;
            TargetYawAngle = 0;
            TargetPitchAngle = 0;
            float fov = 0;
            for (int i = 0; i < areas.Count; ++i)
            {
                TargetFocusDistance += areas[i].FocusDistance * factors[i];
                TargetYawAngle += areas[i].YawAngle * factors[i];
                TargetPitchAngle += areas[i].PitchAngle * factors[i];
                fov += areas[i].fieldOfView * factors[i];
            }
            TargetYawAngle = MathTools.AngleIn180(TargetYawAngle);

            Interpolate(deltaTime);
            UpdatePassiveCamera(cameraAgent, deltaTime);

            Camera currentCamera = null;
            CameraController cc = cameraAgent.GetComponent<CameraController>();
            if (null != cc)
            {
                currentCamera = cc.holdCamera;
            }
            else
            {
                currentCamera = Camera.main;
            }

            if (null != currentCamera)
            {
                float curFov = currentCamera.fieldOfView;
                // The smoothing time is Time.smoothDeltaTime rather than the deltaTime argument.
                fov = Mathf.SmoothDamp(curFov, fov, ref m_FovVelocity, Time.smoothDeltaTime);
                if (fov != curFov)
                    currentCamera.fieldOfView = fov;
            }
        }
    }
}
