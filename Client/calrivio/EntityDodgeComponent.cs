/*
 * Moves an entity through a staged dodge. In the Rise stage it follows a motion curve sampled by
 * elapsed time, in Showy it glides forward while falling with acceleration, and in Land it rolls
 * along the ground before returning to Normal. dodgeBegin picks the stage and switches the mover
 * to DodgeMove, and DoUpdate then advances the position through updateMove each frame.
 * Character-controller collisions reach OnDodgeHit, which either lands the entity or ends the
 * dodge. dodgeEnd sets the stage to Normal, and DoFinishDodge, run immediately or from
 * DoLateUpdate, restores normal movement. m_bValid gates all per-frame and collision work, and
 * owner events announce each stage change.
 */
using UnityEngine;
using System;

namespace calrivio
{
    public class EntityDodgeComponent : EntityComponent
    {
        protected float m_DriveVelocity = 3f;
        protected float m_rotationAngleSpeed = 3f;
        /// <summary>
        /// Start and target of the ground roll, both set by onLand; the target keeps the start
        /// height, so the roll is horizontal.
        /// </summary>
        protected Vector3 rollGroundBeginPos = new Vector3(0f, 0f, 0f);
        protected Vector3 rollGroundEndPos = new Vector3(0f, 0f, 0f);
        protected float rollGroundTime = 2.0f;
        /// <summary>
        /// Constant roll velocity derived in onLand and applied each frame of the Land stage.
        /// </summary>
        private Vector3 m_rollGroundSpeed = new Vector3(0f, 0f, 0f); // 翻滚移动速度
        /// <summary>
        /// Local-space velocity of the last curve step during Rise; on the switch to Showy its z
        /// becomes the forward speed and its absolute y the descent speed.
        /// </summary>
        private Vector3 m_dodgeShowyInitSpeed = new Vector3(0f, 0f, 0f); // 闪身的初速度
        /// <summary>
        /// Previous curve sample in world and local space; each frame moves by the difference from
        /// these, so both must be zeroed when a rise starts.
        /// </summary>
        private Vector3 m_oldDashCurvePosW = new Vector3(0f, 0f, 0f);
        private Vector3 m_oldDashCurvePosL = new Vector3(0f, 0f, 0f);

        /// <summary>
        /// Key used to look up the dash curve in DodgeMotionCurveManager, derived from the dash
        /// animation name by getDodgeDashName.
        /// </summary>
        private string m_dodgeDashWyName = "";

        private float m_rollGroundElapsedTime;

        protected EntityDodgeStages m_curDodgeStage;
        /// <summary>
        /// True during Rise and Showy; finishDodge acts only while it is set, and DoLateUpdate
        /// passes its inverse to AreaDetect.
        /// </summary>
        private bool m_bIsFlying;
        /// <summary>
        /// Written by the curve lookup through ref each Rise frame; it chooses between the ceiling
        /// check and the landing check in OnDodgeHit.
        /// </summary>
        private bool m_bIsRising;
        /// <summary>
        /// Collisions end or land the dodge only while this is set; onLand clears it so the roll is
        /// not interrupted.
        /// </summary>
        private bool m_bNeedCheckCollision;
        /// <summary>
        /// Downward speed in Showy, growing by ShowyGravityFactor each second.
        /// </summary>
        private float m_dodgeDescendSpeed;
        /// <summary>
        /// Forward speed in Showy, growing by ShowyAccelSpeed until it reaches DashShowySpeed.
        /// </summary>
        private float m_curShowySpeed;
        /// <summary>
        /// Dash animation length, used to turn elapsed time into normalized animation progress.
        /// </summary>
        private float m_dashAnimLength;
        private float m_dodgeElapsedTime;
        /// <summary>
        /// Set by dodgeBegin and cleared by DoFinishDodge; while false, update, late update and hit
        /// handling do nothing.
        /// </summary>
        protected bool m_bValid;
        /// <summary>
        /// Chosen by dodgeEnd and read by DoFinishDodge to decide whether to test for a fall once
        /// the dodge is over.
        /// </summary>
        protected bool m_bNeedCheckGravity;

        /// <summary>
        /// Strips everything from the last "_yd" onward, so "abc_yd2" gives "abc". A missing suffix
        /// gives -1 and a suffix at index 0 gives 0, and both return an empty string.
        /// </summary>
        private string getDodgeDashName()
        {
            int i = Owner.Property.DashName.LastIndexOf("_yd");
            if (i > 0)
            {
                return Owner.Property.DashName.Substring(0, i);
            }
            return "";
        }

        public override string EntityComponentType
        {
            get { return "EntityDodgeComponent"; }
        }

        public static void Register()
        {
        }

        protected UnityEngine.Transform cacheTransform;

        public EntityDodgeStages DodgeStage {
            get {
                return m_curDodgeStage;
            }
        }

        /// <summary>
        /// Caches the transform, tunes the character controller's step offset and slope limit, and
        /// resets every dodge field so the entity starts in Normal.
        /// </summary>
        public override void OnPreInit()
        {
            cacheTransform = Owner.transform;
            if (null != Owner.CachedCharacterController)
            {
                Owner.CachedCharacterController.stepOffset = 0.5f;
                Owner.CachedCharacterController.slopeLimit = EntityView.MoveSlopeLimit;
            }

            m_DriveVelocity = 3f;
            m_rotationAngleSpeed = 3f;
            m_rollGroundElapsedTime = 0f;
            rollGroundBeginPos = Vector3.zero;
            rollGroundEndPos = Vector3.zero;
            rollGroundTime = 2.0f;

            m_curDodgeStage = EntityDodgeStages.DodgeStage_Normal;
            m_bIsFlying = false;
            m_bIsRising = false;
            m_bNeedCheckCollision = false;
            m_dodgeElapsedTime = 0f;
            m_rollGroundSpeed = Vector3.zero;
            m_dodgeDescendSpeed = 0f;
            m_oldDashCurvePosW = Vector3.zero;
            m_oldDashCurvePosL = Vector3.zero;
            m_dodgeShowyInitSpeed = Vector3.zero;
            m_curShowySpeed = 0f;
            m_dodgeDashWyName = "";
            m_dashAnimLength = 0f;
        }

        public override void OnInit()
        {
            m_bValid = false;
        }

        /// <summary>
        /// When a new skeleton is attached mid-dodge, this replays the current stage's animation on
        /// it; outside a dodge nothing is done.
        /// </summary>
        public void OnEntityPartAttached(EntityPartAttachEvent evtData)
        {
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Normal)
                return;
            EntityBodyPart bodyPart = evtData.bodyPart;
            if (bodyPart == EntityBodyPart.Skeleton) {
                ResetDodgeAnim();
            }
        }

        public override void OnShutDown()
        {
            cacheTransform = null;
        }

        /// <summary>
        /// Passes the level angle to listeners through an owner event instead of rotating anything
        /// here.
        /// </summary>
        protected void dodgeRoleLookAtAngle(float levelAngle)
        {
            IEventArgs e = new IEventArgs();
            e.SetFloat("DodgeLevelAngleRequestCode", levelAngle);
            Owner.TriggerEvent(EntityEvent.OnDodgeLevelAngleStatus, e);
        }


        /// <summary>
        /// The mover is set back to Normal before the gravity test, and the stand animation is
        /// restored only if the move type is still Normal afterwards. The fall check runs only for
        /// the main player and only when dodgeEnd asked for it.
        /// </summary>
        private void DoFinishDodge()
        {
            Owner.CachedEntityMover.EntityMoveType = EntityMoveType.Normal;
            OnRotateEnd();
            dodgeFromFlyToGroundRequset();

            if (Owner.IsMainPlayer && m_bNeedCheckGravity)
            {
                if (Owner.CachedEntityMover.CheckGravityFallMove(Vector3.zero, 0.6f))
                {
                    Owner.CachedEntityMover.GravityFallBegin(Vector3.zero, EntityMoveType.DodgeMove);
                }
            }
            if (Owner.CachedEntityMover.EntityMoveType == EntityMoveType.Normal)
            {
                Owner.CachedEntityMover.RevertToStandAnim();
            }

            Owner.CachedEntityMover.UpdateFlag |= 1;

            m_bNeedCheckCollision = false;
            m_bIsRising = false;
            m_bValid = false;
        }

        public void DoUpdate(float deltaTime)
        {
            // Both conditions are needed: a valid dodge whose stage was already set to Normal by
            // dodgeEnd is left for DoLateUpdate to finish rather than moved.
            if (m_bValid && m_curDodgeStage != EntityDodgeStages.DodgeStage_Normal)
            {
                updateMove(deltaTime);
            }
        }

        public void DoLateUpdate()
        {
            if (!m_bValid)
            {
                return;
            }
            // A deferred dodgeEnd lands here, so the finish happens in the late update of the same
            // or the next frame.
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Normal)
            {
                DoFinishDodge();
                return;
            }
            if (!m_bIsRising)
            {
                Owner.CachedEntityMover.UpdateFlag |= 2;
            }
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Normal && Owner.CachedEntityMover.EntityMoveType == EntityMoveType.Normal)
            {
                Owner.CachedEntityMover.CheckEntityOnGround(4f, 12f);
            }

            if (Owner.CachedEntityMover != null)
            {
                // Area detection receives false while airborne in Rise or Showy and true
                // otherwise.
                if (m_bIsFlying)
                {
                    Owner.CachedEntityMover.AreaDetect(false);
                }
                else
                {
                    Owner.CachedEntityMover.AreaDetect(true);
                }
            }
        }

        /// <summary>
        /// Restarts the animation that matches the current stage. The Rise animation resumes at its
        /// normalized progress, so 0.3 s into a 0.6 s dash starts it at 0.5, while a zero length
        /// starts it at 0.
        /// </summary>
        public void ResetDodgeAnim()
        {
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Rise)
            {
                float elapsedTime = 0f;
                if (m_dashAnimLength > 0f)
                {
                    elapsedTime = Mathf.Clamp01(m_dodgeElapsedTime / m_dashAnimLength);
                }

                PlayDodgeAnim(Owner.Property.DashName, 0f, elapsedTime);
            }
            else if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Showy)
            {
                PlayDodgeAnim(Owner.Property.ShowyingName, 0f);
            }
            else if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Land)
            {
                PlayDodgeAnim(Owner.Property.RollGroundName, 0f);
            }
        }

        public void OnRotateBegin(float angle)
        {
        }

        public void OnRotateEnd()
        {
        }

        /// <summary>
        /// Plays the roll animation through the effect component with a revert to the stand
        /// animation; without that component nothing plays.
        /// </summary>
        public void RevertToGroundAnim()
        {
            EntityEffectComponent effectCom = Owner.GetEntityComponent<EntityEffectComponent>();
            if (effectCom == null)
                return;

            var context = new calrivio.EntitySkillEffectContext();
            context.AnimName = Owner.Property.RollGroundName;
            context.BodyPart = (int)EntityBodyPart.Skeleton;
            context.RevertToStandAnim = true;
            effectCom.PlayExhibit(context);
        }

        /// <summary>
        /// Does nothing when the entity has no avatar or the name is null or empty.
        /// </summary>
        public void PlayDodgeAnim(string animName, float transTime, float elapsedTime = 0f)
        {
            if (Owner.CachedEntityAvatar != null)
            {
                if (string.IsNullOrEmpty(animName))
                    return;
                Owner.CachedEntityAvatar.CrossFadeAnimation(EntityBodyPart.Skeleton, animName, transTime, elapsedTime);
            }
        }

        /// <summary>
        /// Acts only in Rise. It turns the last curve velocity into Showy speeds, so a velocity of
        /// (0, -2, 5) gives forward 5 and descent 2, then announces both speeds in an event.
        /// </summary>
        public void dodgeRiseEnd(int arg)
        {
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Rise)
            {
                m_curDodgeStage = EntityDodgeStages.DodgeStage_Showy;
                m_curShowySpeed = m_dodgeShowyInitSpeed.z;
                m_dodgeDescendSpeed = Math.Abs(m_dodgeShowyInitSpeed.y);
                dodgeFromDashToShowyRequset();
                m_bIsRising = false;
                PlayDodgeAnim(Owner.Property.ShowyingName, 0.2f);
            }
        }

        /// <summary>
        /// Only stages from Rise through Land are accepted. Rise and Showy get their own setup
        /// below, while Land receives only the common setup and no animation.
        /// </summary>
        public void dodgeBegin(Vector3 moveDir, EntityDodgeStages dodgeStage, float elapsedTime, float showyInitSpeedH, float showyInitSpeedV)
        {
            if (dodgeStage < EntityDodgeStages.DodgeStage_Rise || dodgeStage > EntityDodgeStages.DodgeStage_Land)
            {
                return;
            }

            Debug.Log("dodgeBegin: entity = " + Owner.name + " , " + Owner.transform.position.ToString("F3"));

            if (Owner.CachedEntityMover.EntityMoveType != EntityMoveType.DodgeMove)
            {
                Owner.CachedEntityMover.PositionValidityCheck(true); // 否则高处进入闪身, 第一帧会落下来
            }
            // The pending normal move is cleared, the stage is stored and the entity turns to face
            // a point 100 units along the normalized direction.
            Owner.CachedEntityMover.ResetNormalMove();
            m_curDodgeStage = dodgeStage;

            moveDir.Normalize();
            Owner.CachedEntityMover.EntityMoveType = EntityMoveType.DodgeMove;
            Owner.CachedEntityMover.FaceToTarget(Owner.transform.position + moveDir * 100f, true);

            m_bNeedCheckCollision = true;
            m_dodgeDashWyName = getDodgeDashName();
            m_dodgeElapsedTime = 0f;

            // A positive elapsedTime resumes a rise already in progress. With a 0.6 s dash, 0.3
            // starts the animation at 0.5, and 0.9 clamps it to 1 and marks the rise as over.
            if (dodgeStage == EntityDodgeStages.DodgeStage_Rise)
            {
                m_bIsRising = true;
                m_dashAnimLength = DodgeMotionCurveManager.Me.getAnimationLength(Owner.Property.DodgeMotionCurveID, m_dodgeDashWyName);
                float elapsedTimeNormalized = 0f;
                if (elapsedTime > 0f)
                {
                    m_dodgeElapsedTime = elapsedTime;
                    if (elapsedTime >= m_dashAnimLength)
                    {
                        elapsedTimeNormalized = 1f;
                        m_bIsRising = false;
                        Debug.Log("dodgeBegin: elapsedTime >= m_dashAnimLength");
                    }
                    else
                    {
                        elapsedTimeNormalized = elapsedTime / m_dashAnimLength;
                    }
                }

                m_bIsFlying = true;
                m_oldDashCurvePosL = Vector3.zero;
                m_oldDashCurvePosW = Vector3.zero;

                OnRotateEnd();

                PlayDodgeAnim(Owner.Property.DashName, 0f, elapsedTimeNormalized);
            }
            else if (dodgeStage == EntityDodgeStages.DodgeStage_Showy)
            {
                m_bIsFlying = true;
                m_bIsRising = false;
                m_curShowySpeed = showyInitSpeedH;
                m_dodgeDescendSpeed = showyInitSpeedV;

                PlayDodgeAnim(Owner.Property.ShowyingName, 0f);
            }

            m_bValid = true;

            // The character controller is switched on because all dodge movement and collision
            // callbacks go through it.
            Owner.CachedCharacterController.enabled = true;
        }

        // bCheckGravityFall: 动作结束后, 是否需要检查引力, 即空中掉落
        public void dodgeEnd(bool bImmEnd, bool bCheckGravityFall)
        {
            if (m_curDodgeStage < EntityDodgeStages.DodgeStage_Rise || m_curDodgeStage > EntityDodgeStages.DodgeStage_Land)
            {
                return;
            }

            Debug.Log("dodgeEnd: entity = " + Owner.name + " , " + Owner.transform.position.ToString("F3"));

            m_curDodgeStage = EntityDodgeStages.DodgeStage_Normal;
            m_bNeedCheckGravity = bCheckGravityFall;
            if (bImmEnd)
                DoFinishDodge();
        }

        // bPlayLandAnim：是否播放落地翻滚动画
        private void onLand(bool bPlayLandAnim, DodgeFinishReason reason = DodgeFinishReason.HitGround)
        {
            dodgeHitGroundRequset(reason);

            Owner.CachedEntityMover.ClearPath();

            if (bPlayLandAnim)
            {
                m_rollGroundElapsedTime = 0f;

                rollGroundBeginPos = cacheTransform.position;
                rollGroundEndPos = rollGroundBeginPos + cacheTransform.forward * Owner.Property.RollGroundDistance;
                rollGroundEndPos.y = rollGroundBeginPos.y;

                if (Owner.Property.RollGroundSpeed <= 0.2f)
                {
                    rollGroundTime = 1.0f;
                }
                else
                {
                    rollGroundTime = Owner.Property.RollGroundDistance / Owner.Property.RollGroundSpeed;
                }

                rollGroundTime = Mathf.Min(rollGroundTime, 2.0f);
                m_rollGroundSpeed = (rollGroundEndPos - rollGroundBeginPos) / rollGroundTime;

                RevertToGroundAnim();
            }

            m_bNeedCheckCollision = false;
            m_bIsFlying = false;
            m_curDodgeStage = EntityDodgeStages.DodgeStage_Land;
        }

        /// <summary>
        /// Only a flying dodge is affected. Because dodgeEnd runs right after onLand, the stage
        /// leaves Land at once and the roll movement in updateMove never runs.
        /// </summary>
        public void finishDodge(bool bPlayLandAnim, bool bCheckGravityFall, bool immEnd, DodgeFinishReason reason = DodgeFinishReason.HitGround)
        {
            if (m_bIsFlying)
            {
                onLand(bPlayLandAnim, reason);
                dodgeEnd(immEnd, bCheckGravityFall);
            }
        }

        protected void dodgeHitGroundRequset(DodgeFinishReason reason)
        {
            EntityDodgeHitGroundEvent e = new EntityDodgeHitGroundEvent();
            e.dodgeFinishReason = reason;
            Owner.TriggerEvent(EntityEvent.OnDodgeHitGroundStatus, e);
        }

        protected void dodgeFromDashToShowyRequset()
        {
            EntityDodgeDashToShowyEvent e = new EntityDodgeDashToShowyEvent();
            e.ShowyInitSpeedH = m_curShowySpeed;
            e.ShowyInitSpeedV = m_dodgeDescendSpeed;
            Owner.TriggerEvent(EntityEvent.OnDodgeFromRiseToShowyStatus, e);
        }

        protected void dodgeFromFlyToGroundRequset()
        {
            IEventArgs e = new IEventArgs();
            Owner.TriggerEvent(EntityEvent.OnDodgeFromFlyToGroundStatus, e);
        }

        /// <summary>
        /// In Rise, a true return from the curve lookup ends the rise. Because that block does not
        /// return, the Showy block below runs in the same frame.
        /// </summary>
        private void updateMove(float deltaTime)
        {
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Rise)
            {
                m_dodgeElapsedTime += deltaTime;
                // 通过动作获取curve上时间对应的坐标
                Vector3 pos = new Vector3(0f, 0f, 0f);
                if (DodgeMotionCurveManager.Me.getAnimationCurvePoint(Owner.Property.DodgeMotionCurveID, m_dodgeDashWyName, m_dodgeElapsedTime, ref pos, ref m_bIsRising))
                {
                    dodgeRiseEnd(0);
                }
                else
                {
                    // Velocity is the local curve step divided by the frame time, so 0.1 along z
                    // in 0.02 s gives 5.
                    m_dodgeShowyInitSpeed = (pos - m_oldDashCurvePosL) / deltaTime;
                    m_oldDashCurvePosL = pos;

                    // TransformVector applies rotation and scale but not position, so the
                    // difference between two transformed samples is this frame's world
                    // displacement.
                    pos = cacheTransform.TransformVector(pos);
                    Vector3 detal = pos - m_oldDashCurvePosW;
                    detal = CorrectMoveOffset(detal);    // 修正pos方向, 向碰撞截面钢体位置凹进一定数值
                    Owner.CachedCharacterController.Move(detal);
                    m_oldDashCurvePosW = pos;
                }
            }

            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Showy)
            {
                float showyScopeInc = 0f;
                if (m_curShowySpeed < Owner.Property.DashShowySpeed)
                {
                    // Distance is v·t + ½·a·t², so v 4, a 10 and t 0.1 give 0.45 and raise v to 5.
                    // The cap is checked before adding, so speed can exceed DashShowySpeed by one
                    // step.
                    showyScopeInc = m_curShowySpeed * deltaTime + 0.5f * Owner.Property.ShowyAccelSpeed * deltaTime * deltaTime;
                    m_curShowySpeed += Owner.Property.ShowyAccelSpeed * deltaTime;
                }
                else
                {
                    showyScopeInc = m_curShowySpeed * deltaTime;
                }

                Vector3 moveDelta = cacheTransform.forward.normalized * showyScopeInc;
                // The vertical drop uses the same formula with ShowyGravityFactor and is negated
                // because the entity falls.
                moveDelta.y = -(m_dodgeDescendSpeed * deltaTime + 0.5f * Owner.Property.ShowyGravityFactor * deltaTime * deltaTime);
                m_dodgeDescendSpeed += Owner.Property.ShowyGravityFactor * deltaTime;
                Owner.CachedCharacterController.Move(moveDelta);
                return;
            }
            if (m_curDodgeStage == EntityDodgeStages.DodgeStage_Land)
            {
                // Stays true when no ground step was taken, meaning the roll time is used up or no
                // usable ground was found, and that ends the dodge.
                bool doRollGroundMove = true;
                m_rollGroundElapsedTime += deltaTime;
                if (m_rollGroundElapsedTime <= rollGroundTime)
                {
                    Vector3 deltaPos = m_rollGroundSpeed * deltaTime;

                    const float rayLen = 8.0f;
                    deltaPos.y = rayLen / 2.0f;//地形层级跳变的话，直接距离地面很近高度突变，这样move就没意义了
                    // The ray starts 4 units above the next position and reaches 4 units below it.
                    // A step is taken only onto ground within 2 units of the current height, so
                    // ground 0.5 below gives a drop of -0.5.
                    Ray ray = new Ray(cacheTransform.position + deltaPos, Vector3.down);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit, rayLen, EntityView.GroundCheckMask))
                    {
                        deltaPos.y = hit.point.y - cacheTransform.position.y;
                        if (Mathf.Abs(deltaPos.y) < 2.0f)
                        {
                            doRollGroundMove = false;
                            Owner.CachedCharacterController.Move(deltaPos);
                        }
                    }
                }

                // The total time is multiplied by 0.001, so 800 allows 0.8 s. Ending with no
                // immediate finish and no gravity check leaves completion to DoLateUpdate.
                if (doRollGroundMove ||
                    m_rollGroundElapsedTime >= Owner.Property.RollGroundTotalTime * 0.001f)
                {
                    dodgeEnd(false, false);
                }
            }
        }

        // 检查前方是否有碰撞体, 距离过近时去掉x, z方向的位移
        private Vector3 CorrectMoveOffset(Vector3 offset)
        {
            // The ray has no length limit, but only a hit closer than 1 unit keeps the vertical
            // part of the offset alone.
            RaycastHit hit;
            Ray ray = new Ray(cacheTransform.position, cacheTransform.forward);
            if (Physics.Raycast(ray, out hit, float.MaxValue) && hit.collider)
            {
                if (hit.distance < 1f)
                {
                    offset.x = offset.z = 0;
                }
            }

            return offset;
        }


        /// <summary>
        /// Handles collisions reported by the character controller while moving. The collider's
        /// layer picks the reason, air wall or ground, that goes into the finish event.
        /// </summary>
        public void OnDodgeHit(ControllerColliderHit hit)
        {
            if (!m_bValid)
            {
                return;
            }
            if (m_bNeedCheckCollision)
            {
                DodgeFinishReason reason = DodgeFinishReason.HitGround;
                if (PhysicsUtility.IsLayer(hit.gameObject.layer, PhysicsUtility.AirWallLayerMask))
                {
                    reason = DodgeFinishReason.HitAirWall;
                }
                // A dot product below -0.8 means the surface faces the direction of travel within
                // about 37 degrees. Outside Rise, such a hit ends the dodge without a roll but
                // with a fall check.
                if (m_curDodgeStage != EntityDodgeStages.DodgeStage_Rise && Vector3.Dot(cacheTransform.forward, hit.normal) < -0.8f)//向前冲的时候，边缘撞击立即结束
                {
                    finishDodge(false, true, false, reason);

                    return;
                }
                if (m_bIsRising)//冲刺上升的时候
                {
                    // A value below -0.4 means the surface normal points downward, so the entity
                    // has hit something overhead.
                    if (Vector3.Dot(cacheTransform.up, hit.normal) < -0.4f)//头顶碰到较大的碰撞体
                    {
                        Debug.Log("finishDodge! (up collision) entity = " + Owner.name + " , " + Owner.transform.position.ToString("F3"));
                        finishDodge(false, true, false, reason);
                    }
                }
                else//冲刺下降
                {
                    // A value below -0.68 means the normal points up within about 47 degrees of
                    // vertical, which counts as landing and starts the roll. Any steeper contact
                    // while descending ends the dodge instead.
                    if (Vector3.Dot(Vector3.down, hit.normal) < -0.68f)//从上面来的平滑小角度的碰撞
                    {
                        Debug.Log("dodge onLand! entity = " + Owner.name + " , " + Owner.transform.position.ToString("F3"));
                        onLand(true);
                        return;
                    }

                    Debug.Log("finishDodge! (down collision) entity = " + Owner.name + " , " + Owner.transform.position.ToString("F3"));
                    finishDodge(false, true, false, reason);
                }
            }
        }

    }
}
