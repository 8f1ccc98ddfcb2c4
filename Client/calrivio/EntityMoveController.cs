/*
 * Moves the owner from the movement joystick each frame and keeps the shared ground-height cache
 * centred on the owner. Update runs only in game, with a CharacterController and a main camera. It
 * caps the frame time and passes joystick input to UpdateJoyStickMove, which turns the stick into
 * a camera-relative direction, faces the owner that way and moves it through EntityMoveComponent,
 * either by physics or by short path segments. Reasons added through the forbid event block
 * joystick movement while any remain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class EntityMoveController : EntityComponent
    {
        // 移动模式 (根据具体场景考虑抽离到统一地方)
        public const int JOTSTICK_MOVE_CONTROL = 1;
        // 节点缓存
        private Transform cacheTransform;
        private EntityMoveComponent m_EntityMove;
        private CharacterController m_CharacterController;

        // 移动禁用列表，摇杆拖拽移动时的禁用管理
        private List<string> m_JoyStickForbidList = new List<string>();

        // 事件处理句柄
        private static Action<EntityMoveController, IEventArgs> s_EventHandler;

        public override string EntityComponentType
        {
            get { return "EntityMoveController"; }
        }

        /// <summary>
        /// OnChangeMoveControlForbid is private and wired only here, so forbid events reach
        /// instances only after this call.
        /// </summary>
        public static void Register()
        {
            EntityViewEvent.RegisterEvent<EntityMoveController>(EntityEvent.OnChangeMoveControlForbid,
                (mover, args) =>
                {
                    mover.OnChangeMoveControlForbid(args);
                });
        }

        public List<string> joyStickForbidList
        {
            get { return m_JoyStickForbidList; }
        }

        public override void OnPreInit()
        {
            cacheTransform = Owner.transform;
            m_EntityMove = Owner.GetEntityComponent<EntityMoveComponent>();
            m_CharacterController = Owner.GetComponent<CharacterController>();

            if (null != m_CharacterController)
            {
                m_CharacterController.stepOffset = 0.5f;             // 台阶，影响寻路路径！
                m_CharacterController.slopeLimit = EntityView.MoveSlopeLimit;
            }

            m_JoyStickForbidList.Clear();
        }

        public override void OnInit()
        {
        }

        public override void OnShutDown()
        {
            cacheTransform = null;
            m_EntityMove = null;
            m_JoyStickForbidList.Clear();
        }

        /// <summary>
        /// Only the "joystick" mode is handled. Adding skips a reason already listed, so a single
        /// remove clears that reason.
        /// </summary>
        private void OnChangeMoveControlForbid(IEventArgs args)
        {
            ChangeMoveControllerForbidEvent evtData = args as ChangeMoveControllerForbidEvent;
            if(evtData == null) return;
            
            // 针对移动组件设置的禁止
            if (evtData.mode == "joystick")
            {
                if (evtData.remove)
                {
                    m_JoyStickForbidList.Remove(evtData.reason);
                    return;
                }

                if (!m_JoyStickForbidList.Contains(evtData.reason))
                {
                    m_JoyStickForbidList.Add(evtData.reason);
                }
            }
        }

        public override void Update()
        {
            if (null == m_CharacterController) return;
            if (EntityView.GameState != AGameState.InGame) return;
            if (null == ClientHelper.GetMainCamera()) return;

            float dt = Time.unscaledDeltaTime;
            // Example: a 0.5 s hitch moves the owner as if 0.2 s had passed.
            dt = dt > 0.2f ? 0.2f : dt;

            if (Owner.Property.JoyStickMoving)
            {
                UpdateJoyStickMove(dt);
            }
            else if (m_EntityMove.FollowMode == EntityFollowMode.KungFuJumping)
            {
                m_EntityMove.StopRotate();
            }

            // This runs whether or not the stick moved; SceneGround returns early when the x and z
            // position is unchanged.
            SceneGround.Me.Update(m_EntityMove.Owner.entityView.position);
        }

        /// <summary>
        /// Returns false when movement is blocked, the stick is not dragged, or no path segment
        /// succeeds; returns true after turning or moving.
        /// </summary>
        private bool UpdateJoyStickMove(float deltaTime)
        {
            // 是否有移动禁用的情况
            if (m_JoyStickForbidList.Count > 0) return false;
            if (!ClientHelper.IsJoyStickDraging(JOTSTICK_MOVE_CONTROL)) return false;

            if (m_EntityMove.EntityMoveType == EntityMoveType.GravityLand)
            {
                m_EntityMove.EntityMoveType = EntityMoveType.Normal;
            }

            var dirVec2 = ClientHelper.GetJoyStickDirection(JOTSTICK_MOVE_CONTROL);
            // The stick's x and y become world x and z, rotated by the camera's yaw, so pushing up
            // moves along the camera's forward direction flattened onto the ground.
            var dir = Quaternion.Euler(0, ClientHelper.GetMainCamera().transform.eulerAngles.y, 0) * new Vector3(dirVec2.x, 0, dirVec2.y);
            dir.Normalize();

            //摇杆控制转向有延迟问题，放到这里主动中断转向插值
            if (m_EntityMove.LerpMoving)
            {
                // 0.99 is the cosine of about 8.1 degrees; a larger turn stops the interpolated
                // move.
                bool is_same_dir = Vector3.Dot(dir, Owner.transform.forward) >= 0.99f;
                if (!is_same_dir)
                {
                    m_EntityMove.LerpMoving = false;
                }
            }
            
            // Dodge中的移动摇杆要变成转向
            if (m_EntityMove.EntityMoveType == EntityMoveType.DodgeMove)
            {
                m_EntityMove.FaceToTarget(Owner.transform.position + dir * 100, false);
                return true;
            }

            // The target lies 100 units ahead, so only the direction matters.
            m_EntityMove.FaceToTarget(Owner.transform.position + dir * 100, false);

            if (m_EntityMove.EntityMoveType == EntityMoveType.GravityFalling)
            {
                // While falling, the owner turns but no offset is applied.
                return true;
            }

            float spd = m_EntityMove.moveSpeed;
            Vector3 offset = dir * spd*deltaTime;
            if (EntityView.physicsMoving && null != m_CharacterController)
            {
                if (m_EntityMove.CheckGravityFallMove(Vector3.zero))
                {
                    m_EntityMove.GravityFallBegin(dir, EntityMoveType.Normal);
                }
                else
                {
                    m_EntityMove.FollowOffset(offset, true, true, false);
                }
            }
            else
            {
                // Example: speed 5 and dt 0.05 give 0.25 units, cast as segments of 0.1, 0.1 and
                // 0.05. len grows by 0.1 each pass, so the short last segment also ends the loop,
                // and a zero result stops stepping at the last point reached.
                float totalLen = deltaTime * spd;
                Vector3 curPos = cacheTransform.position;
                float len = 0;
                Vector3 newPos = curPos;
                Vector3 resultPos = Vector3.zero;
                while (len < totalLen)                                  // 分段计算
                {
                    float segLen = totalLen - len;
                    if (segLen > 0.1f)                                  // 分成0.1米为单位
                    {
                        segLen = 0.1f;
                    }
                    len += 0.1f;
                    Vector3 pos = EntityUtil.FindShortLineSegPath(newPos, dir, segLen);
                    if (Vector3.zero == pos)
                    {
                        break;
                    }
                    resultPos = pos;
                    newPos = pos;
                }

                if (Vector3.zero == resultPos)
                {
                    return false;
                }

                // The offset covers only the segments that succeeded.
                offset = resultPos - curPos;

                m_EntityMove.FollowOffset(offset, false, true, false);
            }

            // 播放移动动作
            if (!Owner.Property.UsingSkillMoveAnim)
            {
                Owner.Property.BeForcedSkillMoveAnim = false;
                m_EntityMove.PlayMoveAnim();
            }
            return true;
        }

    }
}
