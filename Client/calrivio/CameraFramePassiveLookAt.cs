using UnityEngine;
using LuaInterface;

namespace calrivio {
    /// <summary>
    /// Computes a camera pose orbiting a look-at point from pitch, yaw and focus distance, easing
    /// the live pose toward the Target values each frame. UpdateCamera runs Interpolate, which
    /// moves m_CameraPosition and m_LookAtPosition in one of two drift modes, then
    /// UpdatePassiveCamera, which places the rig, reads its actual yaw and pitch back into
    /// m_YawAngle and m_PitchAngle, and lets PassThroughTerrain pull the camera in front of scene
    /// geometry. The read-back angles feed the next focusOnTarget step, so the two calls must stay
    /// in this order. Reset and AlignTarget snap the pose without easing.
    /// </summary>
    [System.Serializable]
    public class CameraFramePassiveLookAt : CameraFrame {
        /// <summary>
        /// 镜头运动模式, 
        /// <para> (0: 一直聚焦Target点, 同时调节镜头角度)</para>
        /// <para> (1: 锁死镜头角度运动, 直到到达目标位置)</para>
        /// </summary>
        public enum DriftMode {
            focusOnTarget = 0,
            fixedDir = 1,
        }

        /// <summary>
        /// 当前相机位置
        /// </summary>
        protected Vector3 m_CameraPosition;

        /// <summary>
        /// Current move speed; fixedDir accelerates it toward m_IdealCameraSpeed, focusOnTarget
        /// overwrites it with the distance actually moved per second.
        /// </summary>
        protected float m_CameraSpeed;
        /// <summary>
        /// Speed cap for fixedDir, at least StableCameraSpeed once two target samples exist; it
        /// starts at 0, so the first fixedDir step after construction cannot move the camera.
        /// </summary>
        protected float m_IdealCameraSpeed;
        protected float m_YawAngle;
        protected float m_PitchAngle;
        protected float m_LookAtPositionSpeed;
        /// <summary>
        /// Velocity of the terrain pull-in spring in PassThroughTerrain, reset to 0 whenever the
        /// spring settles or would move away.
        /// </summary>
        protected float m_PassThroughSpeed;
        /// <summary>
        /// Smoothed look-at-to-camera distance after terrain adjustment; 0 means not yet
        /// initialised.
        /// </summary>
        protected float m_RealFocusDistance;

        /// <summary>
        /// 镜头运动模式, (总是聚焦Target点, 或锁死镜头角度运动, 参考DriftMode说明)
        /// </summary>
        [LuaInterface.NoToLua]
        public DriftMode CameraDriftMode = DriftMode.fixedDir;

        /// <summary>
        /// 参考相机参数, 相机目标位置
        /// </summary>
        public Vector3 TargetLookAtPosition;

        /// <summary>
        /// 参考相机参数, 相机目标镜头长度
        /// </summary>
        public float TargetFocusDistance;

        /// <summary>
        /// 参考相机参数, 镜头左右角度
        /// </summary>
        public float TargetYawAngle;

        /// <summary>
        /// 参考相机参数, 镜头上下角度
        /// </summary>
        public float TargetPitchAngle;

        /// <summary>
        /// 相机刚度系数, 数字越大, 走的越快
        /// </summary>
        public float Stiffness = 20;

        /// <summary>
        /// 拖拽系数, 数字越大, 速度衰减越快
        /// </summary>
        public float DriftResistance = 0.693f;

        /// <summary>
        /// 相机理想速度的下限
        /// </summary>
        public float StableCameraSpeed = 5f;

        /// <summary>
        /// 镜头转动角速度, 单位度/秒
        /// </summary>
        public float AngularVelocity = 30.0f;

        /// <summary>
        /// 地形穿透调节刚度系数									
        /// </summary>
        public float PassThroughStiffness = 500;

        /// <summary>
        /// 可变属性封装(总是聚焦Target点模式), 作用是指定CameraDriftMode为DriftMode.focusOnTarget异或fixedDir
        /// </summary>
        public bool AlwaysFocusOnTarget {
            get {
                if (CameraDriftMode == DriftMode.focusOnTarget) {
                    return true;
                } else {
                    return false;
                }
            }
            set {
                if (value) {
                    CameraDriftMode = DriftMode.focusOnTarget;
                } else {
                    CameraDriftMode = DriftMode.fixedDir;
                }
            }
        }

        /// <summary>
        /// 实际相机位置
        /// </summary>
        public Vector3 CameraCurrentPostion {
            get {
                return m_CameraPosition;
            }
        }

        /// <summary>
        /// 枚举, 被动相机模式
        /// </summary>
        public virtual CameraMode Mode {
            get {
                return CameraMode.LOOK_AT;
            }
        }

        /// <summary>
        /// 镜头聚焦的位置
        /// </summary>
        public virtual Vector3 FocusPosition {
            get {
                return m_LookAtPosition;
            }
        }

        /// <summary>
        /// 焦距(镜头到焦点的距离)
        /// </summary>
        public float FocusDistance {
            get {
                return Vector3.Distance(m_CameraPosition, m_LookAtPosition);
            }
        }

        /// <summary>
        /// 实际相机左右转动角度
        /// </summary>
        public float YawAngle {
            get {
                return m_YawAngle;
            }
        }

        /// <summary>
        /// 实际相机上下转动角度
        /// </summary>
        public float PitchAngle {
            get {
                return m_PitchAngle;
            }
        }

        /// <summary>
        /// 实际相机移动速度
        /// </summary>
        public float CameraSpeed {
            get {
                return m_CameraSpeed;
            }
        }

        //---------Update Impl-----------
        /// <summary>
        /// 整理相机位置参数, 并设置当前实际参数
        /// <param name="focusPosition">相机焦点</param>
        /// <param name="focusDistance">镜头到焦点的距离</param>
        /// <param name="pitchAngle">镜头上下转动角度</param>
        /// <param name="yawAngle">镜头左右转动角度</param>
        /// </summary>
        public virtual void Reset(Vector3 focusPosition, float focusDistance, float pitchAngle, float yawAngle) {
            // Positions and angles are set, but every speed keeps its previous value.
            m_LookAtPosition = focusPosition;
            m_YawAngle = yawAngle;
            m_PitchAngle = pitchAngle;

            AlignTarget(pitchAngle, yawAngle, focusDistance);
            // Clearing the last target makes fixedDir skip its speed estimate for one frame, since
            // zero means no previous sample.
            m_LastTargetPosition = Vector3.zero;
        }

        /// <summary>
        /// 更新Camera位置和旋转
        /// </summary>
        public virtual void UpdateCamera(Transform cameraAgent, float deltaTime = 0.0f) {
            Interpolate(deltaTime);
            UpdatePassiveCamera(cameraAgent, deltaTime);
        }

        /// <summary>
        /// 调节音频听取位置, 并重置旋转
        /// </summary>
        /// <param name="audioListener">音频听取对象</param>
        public virtual void UpdateAudioListener(Transform audioListener) {
            audioListener.transform.position = TargetLookAtPosition;
            audioListener.transform.localRotation = Quaternion.identity;
        }

        /// <summary>
        /// 根据Target参数计算相机位置
        /// </summary>
        public virtual void AlignTarget() {
            AlignTarget(TargetPitchAngle, TargetYawAngle, TargetFocusDistance);
        }

        /// <summary>
        /// 根据pitch, yaw, focusDistance, 来计算相机的位置
        /// </summary>
        private void AlignTarget(float pitchAngle, float yawAngle, float focusDistance) {
            m_CameraPosition = m_LookAtPosition;
            // Worked example: pitch 30, yaw 0, distance 10 gives a horizontal 8.66, so the camera
            // sits 8.66 back on z and 5 above the look-at point; yaw 90 moves it to -x instead.
            float distance = focusDistance * Mathf.Cos(pitchAngle * Mathf.Deg2Rad);
            m_CameraPosition.z -= Mathf.Cos(yawAngle * Mathf.Deg2Rad) * distance;
            m_CameraPosition.x -= Mathf.Sin(yawAngle * Mathf.Deg2Rad) * distance;
            m_CameraPosition.y += focusDistance * Mathf.Sin(pitchAngle * Mathf.Deg2Rad);
        }
        //---------Update Impl 内部实现-----------
        protected void Interpolate(float deltaTime) {
            // A zero step is a snap request: nothing eases, so SetCameraFrame and Awake only
            // re-place the rig.
            if (deltaTime == 0) {
                return;
            }

            if (CameraDriftMode == DriftMode.fixedDir) {
                //做运动前计算的参数---------------------
                Vector3 idealPosition = TargetLookAtPosition;
                // The same formula as AlignTarget, applied to the Target values, gives where the
                // camera should end up.
                float planeDistance = TargetFocusDistance * Mathf.Cos(TargetPitchAngle * Mathf.Deg2Rad);
                idealPosition.z -= Mathf.Cos(TargetYawAngle * Mathf.Deg2Rad) * planeDistance;
                idealPosition.x -= Mathf.Sin(TargetYawAngle * Mathf.Deg2Rad) * planeDistance;
                idealPosition.y += TargetFocusDistance * Mathf.Sin(TargetPitchAngle * Mathf.Deg2Rad);

                //相机移动方向
                Vector3 direction = idealPosition - m_CameraPosition;
                float distance = direction.magnitude;

                //Threshold, 当距离小于阀值, 直接设置为越近状态, 完成运动
                if (distance < 0.010f) {
                    // Within 1 cm the camera snaps to the ideal pose and every speed drops to 0.
                    FinishMoving_FixedDirMode(idealPosition, 0);
                    return;
                }

                direction /= distance;

                //理想值(理论计算出的相机移动速度)
                float idealSpeed = 0.0f;
                // Zero marks no previous sample, so the speed estimate starts on the second frame
                // after Reset; an ideal position exactly at the origin is treated the same way.
                if (Vector3.zero != m_LastTargetPosition) {
                    idealSpeed = Vector3.Distance(idealPosition, m_LastTargetPosition) / deltaTime;
                    // The cap is the largest of the target's own speed, the previous cap decayed
                    // by e^(-DriftResistance*dt), and StableCameraSpeed; with the default 0.693
                    // the decay halves the cap each second.
                    m_IdealCameraSpeed = Mathf.Max(idealSpeed, m_IdealCameraSpeed * Mathf.Pow(NATURAL_BASE, -DriftResistance * deltaTime),
                        StableCameraSpeed);
                }

                m_LastTargetPosition = idealPosition;

                //做运动的参数---------------------
                float maxDeltaSpeed = Stiffness * 50.0f * distance;
                // Acceleration grows with remaining distance: Stiffness 20 at 2 units away gives
                // 2000 units/s², so at dt 0.02 speed rises by 40, limited by the cap.
                m_CameraSpeed = m_LookAtPositionSpeed = Mathf.Min(m_CameraSpeed + maxDeltaSpeed * deltaTime, m_IdealCameraSpeed);

                // Assume that while frame, the camera is driven at initial speed, 计算位移差
                Vector3 offset = m_CameraSpeed * direction * deltaTime;

                //越过目标点, 直接完成运动
                if (offset.magnitude > distance) {
                    // Overshooting snaps to the ideal pose and carries idealSpeed into every speed
                    // field.
                    FinishMoving_FixedDirMode(idealPosition, idealSpeed);
                    return;
                }

                m_CameraPosition += offset;
                // Keeps the look-at point at the same offset from the camera as the target rig, so
                // the view direction stays fixed while moving.
                m_LookAtPosition = m_CameraPosition + (TargetLookAtPosition - idealPosition);
            } else {
                // The local named yawAngle holds the current pitch and pitchAngle the current yaw;
                // they go into AlignTarget's pitch and yaw slots in that same order below.
                float yawAngle = PitchAngle;
                float pitchAngle = YawAngle;
                float focusDistance = FocusDistance;

                //角度归一化
                float deltaPitch = (TargetPitchAngle - yawAngle) % 360;
                // Brings the difference into -180..180 so the camera turns the short way: target
                // 350 from 10 gives 340, then -20.
                if (deltaPitch < -180) {
                    deltaPitch += 360;
                } else if (deltaPitch > 180) {
                    deltaPitch -= 360;
                }

                float deltaYaw = (TargetYawAngle - pitchAngle) % 360;
                if (deltaYaw < -180) {
                    deltaYaw += 360;
                } else if (deltaYaw > 180) {
                    deltaYaw -= 360;
                }

                float absDeltaPitch = Mathf.Abs(deltaPitch);
                float absDeltaYaw = Mathf.Abs(deltaYaw);

                if (absDeltaPitch > 0.001f || absDeltaYaw > 0.001f) {
                    float angularDistance = Mathf.Max(absDeltaPitch, absDeltaYaw);
                    // Both angle steps share one scale so they finish together: 20 degrees left at
                    // AngularVelocity 30 and dt 0.1 gives sigma 3/20 = 0.15.
                    float sigma = Mathf.Min(angularDistance, AngularVelocity * deltaTime) / angularDistance;

                    deltaPitch *= sigma;
                    deltaYaw *= sigma;

                    yawAngle += deltaPitch;
                    pitchAngle += deltaYaw;

                    //time; to finish the angular camera movement
                    float durationForAngularMove = angularDistance / AngularVelocity;
                    // The distance change is spread over the remaining turn time, 20/30 ≈ 0.67 s
                    // in that example; Max with deltaTime lets a sub-frame turn finish the
                    // distance this step.
                    float deltaFocusDistance = (TargetFocusDistance - focusDistance) / Mathf.Max(durationForAngularMove, deltaTime);
                    focusDistance += deltaFocusDistance * deltaTime;
                } else {
                    float deltaFocusDistance = TargetFocusDistance - focusDistance;
                    // Once the angles have settled, distance moves at a fixed 5 units per second
                    // in the needed direction; the ratio below is never negative, and a remainder
                    // shorter than one frame snaps to the target.
                    float velocityOnDepthMoving = deltaFocusDistance >= 0 ? 5.0f : -5.0f;
                    if (deltaFocusDistance / velocityOnDepthMoving > deltaTime) {
                        focusDistance += velocityOnDepthMoving * deltaTime;
                    } else {
                        focusDistance = TargetFocusDistance;
                    }
                }

                Vector3 positionDiff = TargetLookAtPosition - m_LookAtPosition;
                float lookAtDistance = positionDiff.magnitude;
                if (lookAtDistance > 0.001f) {
                    Vector3 direction = positionDiff / lookAtDistance;

                    // The look-at speed grows each frame by Stiffness·50·distance per second,
                    // pulling harder the farther the point lags.
                    float accelerationMagnitude = Stiffness * 50.0f * lookAtDistance;
                    m_LookAtPositionSpeed += accelerationMagnitude * deltaTime;
                    Vector3 lookAtMovement = m_LookAtPositionSpeed * direction * deltaTime;

                    //grasp the target lookAtPosition
                    if (lookAtMovement.magnitude > lookAtDistance) {
                        m_LookAtPosition = TargetLookAtPosition;
                    } else {
                        m_LookAtPosition += lookAtMovement;
                    }
                }

                Vector3 lastCameraPosition = m_CameraPosition;
                AlignTarget(yawAngle, pitchAngle, focusDistance);
                m_IdealCameraSpeed = Vector3.Distance(m_CameraPosition, lastCameraPosition) / deltaTime;
                m_CameraSpeed = m_IdealCameraSpeed;
            }
        }

        /// <summary>
        /// 更新Camera的位置, 并查询透过地形的程度
        /// </summary>
        protected void UpdatePassiveCamera(Transform cameraAgent, float deltaTime) {
            cameraAgent.position = m_CameraPosition;
            // LookAt fixes the rotation; the Euler angles it produces are read back as the live
            // yaw and pitch.
            cameraAgent.LookAt(m_LookAtPosition);

            m_YawAngle = AdjustYawAngle(cameraAgent.eulerAngles.y);
            m_PitchAngle = AdjustPitchAngle(cameraAgent.eulerAngles.x);

            // Runs last, so the rig may end closer to the look-at point than m_CameraPosition,
            // which itself is not changed here.
            PassThroughTerrain(cameraAgent, FocusDistance, deltaTime);
        }

        private void FinishMoving_FixedDirMode(Vector3 targetCameraPos, float targetCameraSpeed) {
            m_LookAtPosition = TargetLookAtPosition;
            m_CameraPosition = targetCameraPos;
            m_CameraSpeed = m_IdealCameraSpeed = m_LookAtPositionSpeed = targetCameraSpeed;
        }

        /// <summary>
        /// 实际焦距调节, 返回剩余焦距
        /// </summary>
        protected virtual float PassThroughTerrain(Transform cameraAgent, float focusDistance,
            float deltaTime) {
            //---------------相机裁剪算法RayCasts---------------
            Camera cam = null;
            // Pulls the camera in front of scene geometry between it and the look-at point. It
            // needs the held Camera of a CameraController on the rig for the near-plane size;
            // without one it returns float.MaxValue and leaves the rig as placed. Five probe
            // points, the look-at point and four corners offset by the near-plane half size, are
            // cast toward the camera, and the nearest hit shortens the wanted distance, which a
            // spring then eases toward.
            CameraController ctrler = cameraAgent.GetComponent<CameraController>();
            if (null != ctrler) {
                cam = ctrler.holdCamera;
            }
            if (null == cam) {
                return float.MaxValue;
            }

            if (s_TerrainLayerMask == 0) {
                // Built once and cached in the static; if none of these layers exist the mask
                // stays 0 and is rebuilt on every call.
                s_TerrainLayerMask = LayerMask.GetMask(new string[] { "SceneGround", "SceneBuilding", "SceneGeneral", "Water" });
            }

            // Near-plane half size: near 0.3 and field of view 60 give 0.3·tan 30° ≈ 0.173 high,
            // and ≈ 0.308 wide at aspect 16:9.
            float nearPlaneHalfHeight = cam.nearClipPlane * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float nearPlaneHalfWidth = nearPlaneHalfHeight * cam.aspect;
            Vector3 heightDirection = cameraAgent.forward;
            Vector3 defaultDirection = -heightDirection;
            Vector3 verticalOffset = cameraAgent.up * nearPlaneHalfHeight;
            Vector3 horizontalOffset = cameraAgent.right * nearPlaneHalfWidth;
            Vector3 lookAtPosition = m_LookAtPosition;
            Vector3[] originals = new Vector3[] {
                lookAtPosition, 
                
                lookAtPosition + horizontalOffset + verticalOffset,         
                lookAtPosition + horizontalOffset - verticalOffset,         
                lookAtPosition - horizontalOffset + verticalOffset,     
                lookAtPosition - horizontalOffset - verticalOffset
            };

            //以nearPlane为中心, 朝向相机后方做裁剪检测: 把originals列表内的点划过来, 如果出发点在其内侧, 则反推出平面内侧点
            Vector3[] reverseOriginals = new Vector3[originals.Length];
            // The probe length is the full near-plane width, about 0.616 in that example.
            float reversedRayLength = nearPlaneHalfWidth * 2.0f;
            for (int i = 0; i < originals.Length; ++i) {
                reverseOriginals[i] = originals[i] + heightDirection * reversedRayLength;
            }

            //首次检测不需要focusDistance, 只考察远离相机的部分
            for (int i = 1; i < originals.Length; ++i) {
                //如果外侧被覆盖, 再反向检测, 反向反问被覆盖上了直接停下 
                RaycastHit hitHeight;
                // The centre point, index 0, is not probed here; each corner casts forward, and
                // the shift is cancelled only when geometry is hit both forward and back again
                // from the pushed copy.
                if (Physics.Raycast(originals[i], heightDirection, out hitHeight, reversedRayLength, s_TerrainLayerMask)) {
                    if (Physics.Raycast(reverseOriginals[i], defaultDirection, reversedRayLength - hitHeight.distance,
                        s_TerrainLayerMask)) {
                        reversedRayLength = 0.0f;
                        break;
                    }
                }
            }

            //检测到需要Reverse的话(注意这里可能最终没有reverse过去, 判断递归大于最近摄影距离), 把射线后移, 把focus后移, 重新整理orignals
            if (reversedRayLength > 0.001f) {
                // In the usual case the shift stays: all probes start farther ahead and
                // focusDistance grows by the same length, so the camera's resting spot is
                // unchanged.
                lookAtPosition = reverseOriginals[0];
                originals = reverseOriginals;
                focusDistance += reversedRayLength;
            }

            // Rays stop one near-plane distance short of the camera.
            float contractedLength = focusDistance - cam.nearClipPlane;
            if (contractedLength > 0.0f) {
                float[] testDistances = new float[5];
                for (int i = 0; i < originals.Length; ++i) {
                    RaycastHit hitHeight;
                    if (Physics.Raycast(originals[i], defaultDirection, out hitHeight, contractedLength, s_TerrainLayerMask)) {
                        testDistances[i] = hitHeight.distance;
                    }
                }

                //获取角射线中, 最近的命中距离, 调节(超过这个距离的射线都会被滤掉)
                float minContractedDistance = -1.0f;
                // Picks the smallest positive hit: {0, 3.2, 0, 1.5, 0} gives 1.5; unhit slots stay
                // 0 and are ignored.
                for (int i = 0; i < testDistances.Length; ++i) {
                    float curContractLen = testDistances[i];

                    //非数过滤成0
                    if (float.IsNaN(curContractLen) || float.IsInfinity(curContractLen)) {
                        curContractLen = 0.0f;
                    }

                    if (curContractLen > 0.001f) {
                        //第一个非零值目标, 或者被减小了
                        if (minContractedDistance > 0.0f) {
                            if (curContractLen < minContractedDistance) {
                                minContractedDistance = curContractLen;
                            }
                        }
                        //初始化相机最小值距离
                        else {
                            minContractedDistance = curContractLen;
                        }
                    }
                }

                //有值调节镜头后移, 无值恢复最近值
                if (minContractedDistance > 0.0f) {
                    // The wanted distance becomes hit plus near plane, e.g. 1.5 + 0.3 = 1.8,
                    // keeping the near plane in front of the geometry.
                    focusDistance = minContractedDistance + cam.nearClipPlane;
                } else {
                    // With no hit, a smoothed distance larger than the free distance is cut to it
                    // at once, while a smaller one is eased outward by the spring below.
                    m_RealFocusDistance = Mathf.Min(focusDistance, m_RealFocusDistance);
                }
            }

            // On first use the spring starts at the wanted distance instead of easing from zero.
            if (m_RealFocusDistance == 0) {
                m_RealFocusDistance = focusDistance;
            }

            //调节实际的focusDistance
            if (deltaTime > 0.001f) {
                float delta = focusDistance - m_RealFocusDistance;
                float absDelta = Mathf.Abs(delta);

                if (absDelta > 0.001f) {
                    // Spring step: stiffness 500, delta -2 and dt 0.02 add -20 to a resting speed,
                    // moving the camera 0.4 closer this frame.
                    float acceleration = PassThroughStiffness * delta;
                    m_PassThroughSpeed += acceleration * deltaTime;
                    float distance = m_PassThroughSpeed * deltaTime;

                    // Moving toward the target either advances or lands exactly and stops; a
                    // velocity pointing away is dropped and the camera holds still this frame.
                    if (delta * distance > 0) {
                        if (Mathf.Abs(distance) < absDelta) {
                            m_RealFocusDistance += distance;
                        } else {
                            m_RealFocusDistance = focusDistance;
                            m_PassThroughSpeed = 0.0f;
                        }
                    } else {
                        m_PassThroughSpeed = 0.0f;
                    }
                } else {
                    m_RealFocusDistance = focusDistance;
                    m_PassThroughSpeed = 0.0f;
                }
            } else {
                // A zero or tiny step snaps straight to the wanted distance.
                m_RealFocusDistance = focusDistance;
                m_PassThroughSpeed = 0.0f;
            }

            // The final placement uses the possibly shifted look-at point, which is why the return
            // value subtracts the shift and the near plane.
            cameraAgent.position = lookAtPosition + defaultDirection * m_RealFocusDistance;
            cameraAgent.LookAt(lookAtPosition);

            return m_RealFocusDistance - reversedRayLength - cam.nearClipPlane;
        }

        protected static int s_TerrainLayerMask = 0;
        protected const float NATURAL_BASE = 2.71828f;    //e
        protected Vector3 m_LookAtPosition = Vector3.zero;
        protected Vector3 m_LastTargetPosition = Vector3.zero;

        public static float AdjustYawAngle(float angle) {
            // Maps any angle into (-180, 180]: 190 becomes -170, and -540 becomes 180.
            angle %= 360;
            if (angle <= -180) {
                angle += 360;
            } else if (angle > 180) {
                angle -= 360;
            }
            return angle;
        }

        public static float AdjustPitchAngle(float angle) {
            // Same mapping as AdjustYawAngle; an eulerAngles.x of 330 becomes -30.
            angle %= 360;
            if (angle <= -180) {
                angle += 360;
            } else if (angle > 180) {
                angle -= 360;
            }
            return angle;
        }
    }
}
