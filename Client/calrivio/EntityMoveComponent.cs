/*
 * Moves a scene entity each frame along a queue of MovePoint waypoints and keeps its height,
 * facing, swimming and falling state in step with that motion. Commands such as FollowPath,
 * FollowDirection, FollowPoint, SkillMove, BeatBack and KungFuJumping fill the shared m_Path list
 * and choose a follow mode through SetFollowMode. Update then hands the list to a per-mode
 * processor that spends speed times a clamped frame time. Every displacement goes through _Move,
 * which can smooth height with a capsule-cast lerp, moves by CharacterController or directly, and
 * then refreshes tile membership and area detection. A second state, EntityMoveType, adds gravity
 * falling, landing and swimming on top of this; bits in m_updateFlag ask later frames for swim
 * checks and ground snaps, and in lite mode commands go to a tiny entity object whose state is
 * copied across when lite mode toggles.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;

namespace calrivio
{
    /// <summary>
    /// The first five members are the states this component switches between; the later members
    /// reuse the numbers 0 to 7, so several names share a value (NullMode equals Normal, FollowMove
    /// equals GravityFalling, SkillMove equals DodgeMove) and a comparison or switch cannot tell
    /// them apart.
    /// </summary>
    public enum EntityMoveType : int
    {
        Normal = 0,
        GravityFalling = 1,
        GravityLand = 2,
        SwimmingMove = 3,
        DodgeMove = 4,
        NullMode = 0, FollowMove = 1, CutDirectionMove = 2, JumpImpactMove = 3, SkillMove = 4, CutPointMove = 5, OffsetMove = 6, BeatBackMove = 7,
    }

    public class EntityMoveComponent : EntityComponent
    {
        #region 实体属性

        /// <summary>
        /// Scratch buffers for AreaDetect: both are cleared before each check, filled by
        /// EnterAreaDetect.CheckEntity, and copied into the event only when either is non-empty.
        /// </summary>
        protected List<int> m_EnterAreaID = new List<int>();
        protected List<int> m_ExitAreaID = new List<int>();
        /// <summary>
        /// Waypoint queue that the per-mode processors consume from the front. Its meaning depends
        /// on m_followMode: a full route, timestamped direction samples, a growing list of points,
        /// or a single beat-back target. A point flagged end clears the whole list when reached.
        /// </summary>
        protected List<MovePoint> m_Path = new List<MovePoint>();
        /// <summary>
        /// Serves as a 0.2 second period for animation checks and direction extrapolation, and
        /// elsewhere as a 0.2 distance threshold, a crossfade time and a ray start offset.
        /// </summary>
        public const float MOVE_SYNC_INTERVAL = 0.2f;
        /// <summary>
        /// Caps the horizontal look-ahead, in world units, that CheckLerpMove probes ahead of the
        /// entity for a height change.
        /// </summary>
        protected const float LerpMoveFixedDist = 2f;
        /// <summary>
        /// Minimum run time between CheckTransAnimation passes; Reset makes it 0.1 for the main
        /// player and 0.2 for everyone else.
        /// </summary>
        protected float m_CheckAnimationInterval = MOVE_SYNC_INTERVAL;
        /// <summary>
        /// Current horizontal speed in units per second. It is reloaded from
        /// Owner.Property.MoveSpeed on every mode change and every speed change, changed by
        /// m_DeltaSpeed in ProcessCommonMove, and used as the divisor for the lerp duration.
        /// </summary>
        protected float m_EntitySpeed = 0.0f;
        /// <summary>
        /// Vertical speed, negative when moving down. It is integrated during gravity falls and
        /// taken from direction samples, and GravityFallEnd compares it with m_FallSpeedThreshold
        /// to choose the landing state.
        /// </summary>
        protected float m_FallSpeed = 0.0f;
        /// <summary>
        /// Per-second change applied to m_EntitySpeed in ProcessCommonMove; zero turns acceleration
        /// off, and both are zeroed once the speed would drop below 0.
        /// </summary>
        protected float m_DeltaSpeed = 0.0f;
        /// <summary>
        /// Set by a processor that consumed the final waypoint. SetFollowMode reads it and then
        /// clears it to decide between the arrived event and the interrupted event.
        /// </summary>
        protected bool m_lastMoveFinished = false;
        public EntityFollowMode m_followMode = EntityFollowMode.None;
        /// <summary>
        /// Signed yaw in degrees that ProcessRotate still has to turn. FaceToTarget keeps it within
        /// ±180, and it is zero when no turn is pending.
        /// </summary>
        public float m_RotateAngle = 0.0f;
        /// <summary>
        /// Absolute target yaw from LookRotation, used to snap the transform if stepped rotation
        /// drifts from it.
        /// </summary>
        public float m_RotateFinalAngle = 0.0f;
        public bool m_ShowPathGizmos = false;
        protected Transform cacheTransform = null;
        /// <summary>
        /// m_runElapsedTime when an animation was last checked or played; it sets the pace of
        /// CheckTransAnimation.
        /// </summary>
        protected float m_LastCheckAnimationTime = 0.0f;
        private EntityMoveType m_EntityMoveType = EntityMoveType.Normal;

        /// <summary>
        /// While true, the horizontal fall direction is re-read from the current forward each
        /// frame. OnGravityFallHit clears it on a steep slope so the fall slides along the slope
        /// instead.
        /// </summary>
        protected bool m_bUseForwardFall = true;
        protected Vector3 m_FallHorizonMoveDir = new Vector3(0.0f, 0.0f, 0.0f);
        protected float m_FallHorizonSpeed = 0.0f;
        /// <summary>
        /// Water surface height from the last swim probe; float.MinValue when there is none.
        /// Swimming pins the entity one unit below it.
        /// </summary>
        private float m_fWaterPlaneHeight = 0.0f;

        /// <summary>
        /// Seconds that the GravityLand state lasts before updateGravityFallMove returns the entity
        /// to Normal.
        /// </summary>
        private float m_GravityLandAnimTime = 1.0f;
        /// <summary>
        /// Set by CheckGravityFallMove when ground under the probe lies far enough below, and
        /// cleared by GravityFallBegin. While set it blocks height lerping and lets
        /// OnGravityFallHit cancel horizontal fall speed.
        /// </summary>
        private bool m_bIsCanGravityFall = false;
        private float m_GravityLandBeginTime = 0.0f;
        private float m_FallSpeedThreshold = -4.0f; // 落地动画播放最大速度阈值，落地下降速度大于该阈值播放落地动画
        /// <summary>
        /// While non-null the entity does not rotate or move itself and only plays stand or move
        /// animations; ground snapping is also skipped.
        /// </summary>
        protected IEntityViewComponent m_ProxyLeader = null;    // 代理leader
        /// <summary>
        /// Followers whose follow mode SetFollowMode mirrors. Shutdown and horse-part detach empty
        /// it.
        /// </summary>
        protected List<EntityMoveComponent> m_ProxyMoverList = new List<EntityMoveComponent>(); // 代理移动的entity列表
        /// <summary>
        /// Shared across all instances and written after each main-player move or server
        /// reposition.
        /// </summary>
        public static Vector3 MainPlayerPosition = Vector3.zero;
        /// <summary>
        /// Set in Reset from the owner's layer against TileManager.EntityLayerFilter; it gates the
        /// TileManager.MoveEntity calls.
        /// </summary>
        protected bool m_bNeedAddTile = false;  //是否需要添加tile
        protected bool m_bCanSwimming = false; // 是否能游泳
        /// <summary>
        /// Filled lazily by the first Reset and then shared; instances compare their layer bit
        /// against it to set m_bCanSwimming.
        /// </summary>
        public static int SwimmingEntityLayerFilter = 0; //允许游泳的Entity类型层
        /// <summary>
        /// Tile cell last registered with TileManager. It is passed by ref so TileManager can
        /// update or clear it on move and removal.
        /// </summary>
        protected Vector2Int m_TilePos = new Vector2Int(0, 0);
        /// <summary>
        /// Reset restores it to 8; nothing in this component reads it.
        /// </summary>
        protected int m_MaxTileCheckRadius = 8;
        /// <summary>
        /// Lerp state: start and end heights, a duration of look-ahead distance divided by speed,
        /// and elapsed ticks that getLerpHeight advances.
        /// </summary>
        protected bool m_LerpMoving = false;
        protected float m_LerpMoveStartHeight = 0f;
        protected float m_LerpMoveEndHeight = 0f;
        protected float m_LerpMoveTime = 0f;
        protected float m_LerpMoveTick = 0f;
        /// <summary>
        /// Bit flags. Bit 0 (value 1) marks a grounded or repositioned entity, bit 1 (value 2)
        /// marks a move while swimming or downward, and bit 2 (value 4) asks LateUpdate for a
        /// ground snap. Update clears bits 0 and 1 after a swim check, and a successful
        /// CheckEntityOnGround clears bit 2.
        /// </summary>
        protected int m_updateFlag = 0;
        /// <summary>
        /// Clock of clamped frame times that starts at zero on Reset. Waypoint timestamps and
        /// animation throttling use it instead of Unity time.
        /// </summary>
        protected float m_runElapsedTime = 0f;
        /// <summary>
        /// True only for entities on the EntityPlayer layer; it selects the stand-and-snap branch
        /// of OnRolePosChanged.
        /// </summary>
        protected bool m_bIsPerson = false;
        /// <summary>
        /// Cleared just before CharacterController.Move and set by OnGravityFallHit when that move
        /// lands a fall, so _Move can react within the same call.
        /// </summary>
        private bool m_CheckHitGroundAfterControllerMove = false;

        /// <summary>
        /// When false, finishing a FollowPath route leaves the move animation running instead of
        /// reverting to stand.
        /// </summary>
        protected bool m_bLastPathSegment = true;
        // 实体组件类型
        public override string EntityComponentType => "EntityMoveComponent";

        /// <summary>
        /// 注册Entity监听
        /// </summary>
        public static void Register()
        {
            // Binds property changes, one global event and two votes to the instance handlers
            // below. The delegates receive the component, so a single registration covers every
            // instance.
            EntityViewProperty.ConnectProperty<EntityMoveComponent>(EntityPropertyID.MoveSpeed, delegate (EntityMoveComponent mover) { mover.OnMoveSpeedChanged(); });
            EntityViewProperty.ConnectProperty<EntityMoveComponent>(EntityPropertyID.EntityAreaDetect, delegate (EntityMoveComponent mover) { mover.OnAreaDetectEnableChanged(); });
            EntityViewProperty.ConnectProperty<EntityMoveComponent>(EntityPropertyID.DontSampleHeight, delegate (EntityMoveComponent mover) { mover.OnSampleHeightChanged(); });
            EntityViewProperty.ConnectProperty<EntityMoveComponent>(EntityPropertyID.IsDead, delegate (EntityMoveComponent mover) { mover.OnEntityLifeStateChanged(); });

            EntityViewEvent.RegisterEvent<EntityMoveComponent>(EntityEvent.GlobalEnterGameState, delegate (EntityMoveComponent mover, IEventArgs args) { mover.OnGlobalEnterGameState(args); });

            // Both votes return false, vetoing the default animation change, while a skill move
            // animation is active or the entity is in the landing state.
            EntityViewVote.RegisterVote<EntityMoveComponent>(EntityVote.AtMovingAnimChangedCrossFade, delegate (EntityMoveComponent mover, IEventArgs args) { return mover.AtMovingAnimChangedCrossFade(args); });
            EntityViewVote.RegisterVote<EntityMoveComponent>(EntityVote.AtAutoPlayDefaultStandAnim, delegate (EntityMoveComponent mover, IEventArgs args) { return mover.AtAutoPlayDefaultStandAnim(args); });
        }

        public EntityMoveType EntityMoveType
        {
            get { return m_EntityMoveType; }
            set { m_EntityMoveType = value; }
        }

        public List<EntityMoveComponent> ProxyMoverList
        {
            get { return m_ProxyMoverList; }
            set { m_ProxyMoverList = value; }
        }

        public EntityFollowMode FollowMode => m_followMode;

        public bool LerpMoving
        {
            get { return m_LerpMoving; }
            set { m_LerpMoving = value; }
        }

        public int UpdateFlag
        {
            get { return m_updateFlag; }
            set { m_updateFlag = value; }
        }

        // 服务器寻路返回的路点列表
        public Vector3[] PathPointList
        {
            // Builds a new array of waypoint positions on each call, or returns null when the
            // queue is empty. It is used to hand the remaining route to the tiny entity.
            get
            {
                if (m_Path == null || m_Path.Count == 0)
                    return null;

                Vector3[] vecPath = new Vector3[m_Path.Count];
                for (int i = 0; i < m_Path.Count; ++i)
                {
                    vecPath[i] = m_Path[i].point;
                }
                return vecPath;
            }
        }

        // 服务器寻路返回的最终位置
        public Vector3 PathEndPoint
        {
            get
            {
                // An empty queue yields Vector3.zero, which callers cannot tell apart from a real
                // endpoint at the origin.
                if (m_Path == null || m_Path.Count == 0)
                    return Vector3.zero;
                return m_Path[m_Path.Count - 1].point;
            }
        }

        // 实体速度
        public float moveSpeed => m_EntitySpeed;

        /// <summary>
        /// True while another entity leads this one; UpdateMove, LateUpdate and CheckEntityOnGround
        /// then stop driving its own transform.
        /// </summary>
        public bool IsProxyMoving => (m_ProxyLeader != null);

        public IEntityViewComponent ProxyLeader => m_ProxyLeader;

        /// <summary>
        /// True while at least one follower is registered.
        /// </summary>
        public bool IsProxyLeader => (m_ProxyMoverList.Count > 0);

        /// <summary>
        /// Write-only; it decides whether the end of a FollowPath route plays the stand animation.
        /// </summary>
        public bool IsLastPathSegment { set { this.m_bLastPathSegment = value; } }

        #endregion

        #region 实体生命周期
        // 预初始化
        public override void OnPreInit()
        {
            Reset();
        }

        // 初始化
        void Reset()
        {
            // Restores every per-entity movement field to its starting value so a pooled object
            // begins from defaults, and re-derives the layer-based capabilities from the owner's
            // current layer.
            cacheTransform = Owner.transform;
            m_EnterAreaID.Clear();
            m_ExitAreaID.Clear();

            m_EntitySpeed = 0.0f;
            m_FallSpeed = 0.0f;
            m_DeltaSpeed = 0.0f;
            m_lastMoveFinished = false;
            m_followMode = EntityFollowMode.None;
            m_RotateAngle = 0.0f;
            m_RotateFinalAngle = 0.0f;
            m_Path.Clear();
            m_LastCheckAnimationTime = 0.0f;
            // The main player checks animations every 0.1 seconds and other entities every 0.2
            // seconds.
            m_CheckAnimationInterval = Owner.IsMainPlayer ? 0.1f : MOVE_SYNC_INTERVAL;
            m_EntityMoveType = EntityMoveType.Normal;

            m_bUseForwardFall = true;
            m_FallHorizonSpeed = 0.0f;
            m_fWaterPlaneHeight = 0.0f;
            m_bIsCanGravityFall = false;
            m_GravityLandBeginTime = 0.0f;
            m_GravityLandAnimTime = 1.0f;
            m_FallSpeedThreshold = -4.0f;
            m_ProxyMoverList.Clear();

            if (SwimmingEntityLayerFilter == 0)
            {
                SwimmingEntityLayerFilter = LayerMask.GetMask("EntityMainPlayer", "EntityPlayer");
            }
            // Each layer test shifts a bit to the owner's layer and masks it; for example, layer 9
            // gives 1 << 9 = 512, and a non-zero AND means that layer is in the mask.
            m_bNeedAddTile = ((1 << Owner.gameObject.layer) & TileManager.EntityLayerFilter) != 0;
            m_bCanSwimming = ((1 << Owner.gameObject.layer) & SwimmingEntityLayerFilter) != 0;
            m_bIsPerson = ((1 << Owner.gameObject.layer) & LayerMask.GetMask("EntityPlayer")) != 0;

            m_TilePos = Vector2Int.zero;
            m_MaxTileCheckRadius = 8;

            m_LerpMoving = false;
            m_LerpMoveStartHeight = 0f;
            m_LerpMoveEndHeight = 0f;
            m_LerpMoveTime = 0f;
            m_LerpMoveTick = 0f;
            m_ProxyLeader = null;

            m_runElapsedTime = 0f;
        }

        public override void OnInit()
        {
            // Anything queued between OnPreInit's reset and init starts following at once, with a
            // ground check.
            if (m_Path.Count > 0)
                SetFollowMode(EntityFollowMode.FollowPath, true);
        }

        // 预关闭
        public override void OnPreShutDown()
        {
            // Removes the entity from the tile grid, then undoes horse-part bindings in both
            // directions: as a rider of a leader, and as a leader of each follower. For each it
            // calls UseEntityBodyPart for HorsePart with an empty name.
            TileManager.Me.removeEntity(Owner.EntityID, ref m_TilePos);
            if (m_ProxyLeader != null)
            {
                if (Owner.entityView != null)
                    Owner.entityView.UseEntityBodyPart((int)EntityBodyPart.HorsePart, m_ProxyLeader.EntityID, "");
                m_ProxyLeader = null;
            }

            // Runs in reverse order over a list that is cleared in full afterwards.
            for (int i = m_ProxyMoverList.Count - 1; i >= 0; --i)
            {
                if (m_ProxyMoverList[i].Owner.entityView != null)
                    m_ProxyMoverList[i].Owner.entityView.UseEntityBodyPart((int)EntityBodyPart.HorsePart, Owner.EntityID, "");
            }
            m_ProxyMoverList.Clear();
        }

        // 关闭
        public override void OnShutDown()
        {
            // Drops path and follow state and empties the follow-path request code, so a later
            // SetFollowMode posts no arrived or interrupted event for the old request.
            m_fWaterPlaneHeight = 0.0f;
            cacheTransform = null;
            m_DeltaSpeed = 0.0f;
            m_followMode = EntityFollowMode.None;
            m_RotateAngle = 0.0f;
            m_RotateFinalAngle = 0.0f;
            m_Path.Clear();
            m_EnterAreaID.Clear();
            m_EnterAreaID.Clear();

            m_LerpMoving = false;
            UpdateFlag = 0;
            Owner.Property.EntityFollowPathRequestCode = "";
        }

        /// <summary>
        /// Re-initialises a pooled entity, re-applies the animation for its follow mode, and sets
        /// bit 0 so the next game-state Update runs a swim check.
        /// </summary>
        public override void OnReuse()
        {
            Reset();
            if (m_followMode == EntityFollowMode.None)
                PlayStandAnim(false, MOVE_SYNC_INTERVAL);
            else
                PlayMoveAnim(false);
            UpdateFlag |= 1;
        }

        // 对象回收前
        public override void OnPreRecycle()
        {
            // Takes the entity off the tile grid before it goes back to the pool; m_TilePos is
            // updated by reference.
            TileManager.Me.removeEntity(Owner.EntityID, ref m_TilePos);
        }

        public override void OnLiteModeChanged()
        {
            // Entering lite mode hands position, direction and any route to the tiny entity and
            // stops local movement. Leaving it pulls the tiny state back and snaps to the ground
            // from 4 units up.
            if (Owner.LiteMode)
            {
                SyncStateToTinyEntity();
            }
            else
            {
                SyncStateFromTinyEntity();
                CheckEntityOnGround(4f, 12f);
            }
        }
        #endregion

        #region 监测函数

        // 区域侦测
        public void AreaDetect(bool bCheckEnter = true)
        {
            // Does nothing while EntityAreaDetect is off. Otherwise it fires
            // OnEntityEnterOrExitArea only when the detector reports at least one entered or
            // exited area, with both ID lists copied to arrays.
            if (Owner.Property.EntityAreaDetect)
            {
                m_EnterAreaID.Clear();
                m_ExitAreaID.Clear();

                EnterAreaDetect.CheckEntity(Owner.EntityID, cacheTransform.position, m_EnterAreaID, m_ExitAreaID, bCheckEnter);

                if (m_EnterAreaID.Count != 0 || m_ExitAreaID.Count != 0)
                {
                    var evt = new EntityEnterOrExitAreaEvent();
                    evt.EnterAreaID = m_EnterAreaID.ToArray();
                    evt.ExitAreaID = m_ExitAreaID.ToArray();
                    Owner.TriggerEvent(EntityEvent.OnEntityEnterOrExitArea, evt);
                }
            }
        }

        private bool AtMovingAnimChangedCrossFade(IEventArgs args)
        {
            // 技能移动由技能释放管理
            if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                return false;

            // The landing state owns the animation until updateGravityFallMove returns the entity
            // to Normal.
            if (EntityMoveType == EntityMoveType.GravityLand)
                return false;
            return true;
        }

        private bool AtAutoPlayDefaultStandAnim(IEventArgs args)
        {
            // 技能移动由技能释放管理
            if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                return false;

            if (EntityMoveType == EntityMoveType.GravityLand)
                return false;
            return true;
        }

        // 原始服务器刷新位置
        public void OnRolePosChanged()
        {
            // Handles a server-set position. It drops the route and any lerp, sets a snap request,
            // swim-check bit and area check, moves the tile registration, and updates the tiny
            // entity in lite mode.
            m_Path.Clear();
            LerpMoving = false;
            if (m_bIsPerson)
            {
                // EntityPlayer-layer entities stand if in Normal movement, snap to ground from 6
                // up over 12, and end any running fall with a landing animation.
                if (m_EntityMoveType == EntityMoveType.Normal)
                    PlayStandAnim(false, MOVE_SYNC_INTERVAL);
                UpdateFlag |= 1 << 2;

                // 增加从地下高处坠落
                CheckEntityOnGround(6f, 12f);
                // Acts only if the entity is still GravityFalling.
                GravityFallEnd(true);
            }
            else if (Owner.IsMainPlayer)
            {
                calrivioLogUtil.SLog("MainPlayer OnRolePosChanged: pos = " + cacheTransform.position.ToString());
                UpdateFlag |= 1 << 2;
            }

            UpdateFlag |= 1;

            AreaDetect();

            // 重新计算所在tile
            if (m_bNeedAddTile)
            {
                TileManager.Me.MoveEntity(Owner.EntityID, ref m_TilePos, Owner.entityView.position);
            }

            // 小人采集信息
            if (Owner.IsMainPlayer)
            {
                MainPlayerPosition = cacheTransform.position;
            }

            if (Owner.LiteMode)
            {
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.CurrentPosition = cacheTransform.position;
                }
            }
        }

        // 高度采样刷新
        private void OnSampleHeightChanged()
        {
            // Re-snaps to ground when the DontSampleHeight property changes; CheckEntityOnGround
            // itself returns early while sampling is disabled.
            CheckEntityOnGround(4f, 12f);
        }

        // 方向变化
        public void OnDirectionChanged()
        {
            // Drops any pending stepped turn so ProcessRotate does not override a direction set
            // from outside, unless a proxy leader drives this entity.
            if (!IsProxyMoving)
                m_RotateAngle = 0;
        }

        // 移动速度变化
        private void OnMoveSpeedChanged()
        {
            // A speed below 0.01 falls back to 5, and any acceleration and lerp are cancelled.
            // SetFollowMode later reloads the raw property value without this floor.
            m_EntitySpeed = Owner.Property.MoveSpeed;
            if (m_EntitySpeed < 0.01f)
            {
                m_EntitySpeed = 5;
            }
            m_DeltaSpeed = 0;
            LerpMoving = false;
        }

        // 区域侦测
        private void OnAreaDetectEnableChanged()
        {
            AreaDetect();
        }

        // 全局流程进入战斗状态
        private void OnGlobalEnterGameState(IEventArgs args)
        {
            // Only game state 3 requests both a ground snap (bit 2) and a swim check (bit 0).
            if (EntityView.GameState == 3)
            {
                UpdateFlag |= 1 << 2;
                UpdateFlag |= 1;
            }
        }

        private void OnEntityLifeStateChanged()
        {
            // On revival it ends any fall or swim and sets bit 0 so swimming is checked again.
            if (!Owner.Property.IsDead)
            {
                ResetNormalMove();
                UpdateFlag |= 1;
            }
        }

        // 绑定模型
        public void OnEntityPartAttached(EntityPartAttachEvent evtData)
        {
            // The dead and dodging states keep their own animation; otherwise a new skeleton or
            // horse part gets the stand or move animation for the current mode.
            if (Owner.Property.IsDead || m_EntityMoveType == EntityMoveType.DodgeMove)
                return;

            EntityBodyPart bodyPart = evtData.bodyPart;
            if (bodyPart == EntityBodyPart.Skeleton || bodyPart == EntityBodyPart.HorsePart)
            {
                if (m_followMode == EntityFollowMode.None)
                    PlayStandAnim(false, MOVE_SYNC_INTERVAL);
                else
                    PlayMoveAnim(false);
                UpdateFlag |= 1;
            }
        }

        // 解绑模型
        public void OnEntityPartDeatched(EntityPartAttachEvent evtData)
        {
            // Losing the horse part also drops every follower from this entity's list.
            EntityBodyPart bodyPart = evtData.bodyPart;
            if (bodyPart == EntityBodyPart.HorsePart)
            {
                if (m_followMode == EntityFollowMode.None)
                    PlayStandAnim(false, MOVE_SYNC_INTERVAL);
                else
                    PlayMoveAnim(false);
                m_ProxyMoverList.Clear();
            }
        }

        // 实体表现隐藏
        public void OnEntityVisibilityChanged(bool visible)
        {
            if (visible)
            {
                // On becoming visible, a dodging entity restarts its dodge animation; any other
                // entity replays the stand or move animation.
                if (m_EntityMoveType == EntityMoveType.DodgeMove)
                {
                    if (Owner.CachedEntityDodge != null)
                        Owner.CachedEntityDodge.ResetDodgeAnim();
                }
                else
                {
                    if (m_followMode == EntityFollowMode.None)
                        PlayStandAnim(false, MOVE_SYNC_INTERVAL);
                    else
                        PlayMoveAnim(false);
                }
            }
        }

        #endregion

        #region 实体移动

        // 寻路行走接口
        public void FollowPath(Vector3[] path)
        {
            // A null or empty path is ignored. In lite mode the route goes to the tiny entity at
            // the current speed and local state is cleared. Otherwise SetFollowMode runs first, so
            // a previous route reports arrival or interruption before the list is rebuilt.
            if (path == null || path.Length == 0)
                return;

            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.FollowPath((int)EntityFollowMode.FollowPath, path);
                }
            }
            else
            {
                SetFollowMode(EntityFollowMode.FollowPath);

                m_Path.Clear();
                for (int i = 0; i < path.Length; ++i)
                {
                    MovePoint pathPoint = new MovePoint();
                    pathPoint.point = path[i];
                    // Only the last point is flagged end; a processor that reaches it clears the
                    // whole list and finishes.
                    pathPoint.end = (i == path.Length - 1);
                    m_Path.Add(pathPoint);
                }

                EntityType entityType = (EntityType)Owner.Property.EntityType;
                if (m_Path.Count > 1)
                {
                    // For monsters and JiaRen types with at least two points, a first point under
                    // 1 unit away is dropped, so the entity heads straight for the second point.
                    if (EntityType.tEntity_Class_Monster == entityType || EntityType.tEntity_Class_JiaRen == entityType)
                    {
                        if (Vector3.Distance(m_Path[0].point, cacheTransform.position) < 1.0f)
                        {
                            m_Path.RemoveAt(0);
                        }
                    }
                }

                // Starts a turn toward the first point only when it is more than 0.2 away, which
                // avoids spinning on a point the entity is already standing on.
                if (Vector3.Distance(m_Path[0].point, cacheTransform.position) > MOVE_SYNC_INTERVAL)
                {
                    FaceToTarget(m_Path[0].point);
                }
            }
        }

        /// <summary>
        /// 方向行走接口
        /// </summary>
        public void FollowDirection(Vector3 curPos, Vector3 dir, float fallSpeed)
        {
            // Each call queues one timestamped sample: position, direction and fall speed.
            // Switching from another mode starts a fresh queue, and repeated calls in
            // FollowDirection keep appending. Lite mode passes only the position to the tiny
            // entity.
            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.FollowPath((int)EntityFollowMode.FollowDirection, new Vector3[] { curPos });
                }
            }
            else
            {
                if (m_followMode != EntityFollowMode.FollowDirection)
                {
                    m_Path.Clear();
                }

                SetFollowMode(EntityFollowMode.FollowDirection);

                // for client use
                MovePoint movePoint = new MovePoint();
                movePoint.point = curPos;
                movePoint.fallSpeed = fallSpeed;
                movePoint.direction = dir;
                movePoint.time = m_runElapsedTime;
                m_Path.Add(movePoint);

                if (m_Path.Count == 1)
                {
                    // A point 1000 units along dir gives FaceToTarget a far target whose bearing
                    // equals the direction. Only the first sample sets the facing and fall speed;
                    // later ones do so when the processor reaches them.
                    FaceToTarget(curPos + dir * 1000.0f);
                    m_FallSpeed = fallSpeed;
                }
            }
        }

        /// <summary>
        /// 方向行走接口
        /// </summary>
        public void FollowPoint(Vector3 pos)
        {
            // Lite mode forwards the point with the FollowDirection mode value. Locally, points
            // accumulate while the mode stays FollowPoint and are walked in order by the same
            // carry-over logic as FollowPath.
            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.FollowPath((int)EntityFollowMode.FollowDirection, new Vector3[] { pos });
                }
            }
            else
            {
                if (m_followMode != EntityFollowMode.FollowPoint)
                {
                    m_Path.Clear();
                }
                SetFollowMode(EntityFollowMode.FollowPoint);

                // for client use
                MovePoint movePoint = new MovePoint();
                movePoint.point = pos;
                movePoint.end = false;
                m_Path.Add(movePoint);

                if (m_Path.Count == 1)
                {
                    FaceToTarget(pos);
                }
            }
        }

        /// <summary>
        /// Applies a one-off relative displacement and leaves the mode at FollowOffset with an
        /// empty queue. Only the main player, or a forced caller such as the gravity fall update,
        /// actually moves.
        /// </summary>
        public void FollowOffset(Vector3 offset, bool cc, bool faceToTarget, bool force = false)
        {
            m_Path.Clear();
            SetFollowMode(EntityFollowMode.FollowOffset);

            if (Owner.IsMainPlayer || force)
            {
                // The facing target is 100 units along the offset. A zero offset normalizes to
                // zero, so the target equals the current position and FaceToTarget returns without
                // turning.
                Vector3 target = cacheTransform.position + offset.normalized * 100.0f;
                if (faceToTarget)
                    FaceToTarget(target, true);
                _Move(offset, cc);
            }
        }

        /// <summary>
        /// A null or empty path is ignored. Skill moves face the first point at once, skipping the
        /// stepped turn, and later advance one waypoint per frame.
        /// </summary>
        public void SkillMove(Vector3[] path)
        {
            if (path == null || path.Length == 0)
                return;

            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.FollowPath((int)EntityFollowMode.SkillMove, path);
                }
            }
            else
            {
                m_Path.Clear();
                SetFollowMode(EntityFollowMode.SkillMove);
                for (int i = 0; i < path.Length; ++i)
                {
                    MovePoint pathPoint = new MovePoint();
                    pathPoint.point = path[i];
                    pathPoint.end = (i == path.Length - 1);
                    m_Path.Add(pathPoint);
                }

                FaceToTarget(m_Path[0].point, true);
            }
        }

        /// <summary>
        /// The tiny entity is placed at the target directly, facing from the current position
        /// toward it. Locally, the target becomes the only end point for _ProcessBeatBack.
        /// </summary>
        public void BeatBack(Vector3 target)
        {
            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.ClearPath();
                    entity.CurrentPosition = target;
                    entity.m_CurrentDirection = (target - cacheTransform.position).normalized;
                }
            }
            else
            {
                m_Path.Clear();
                SetFollowMode(EntityFollowMode.BeatBack);
                MovePoint pathPoint = new MovePoint();
                pathPoint.point = target;
                pathPoint.end = true;
                m_Path.Add(pathPoint);
            }
        }

        /// <summary>
        /// Ends any fall or swim first. The main player only switches mode and queues nothing, so
        /// ProcessCommonMove skips it; other entities queue timestamped samples as FollowDirection
        /// does.
        /// </summary>
        public void KungFuJumping(Vector3 curPos, Vector3 dir)
        {
            if (Owner.LiteMode)
            {
                m_Path.Clear();
                m_followMode = EntityFollowMode.None;
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.m_CurrentDirection = dir;
                    entity.FollowPath((int)EntityFollowMode.KungFuJumping, new Vector3[] { curPos });
                }
            }
            else
            {
                ResetNormalMove();
                if (m_followMode != EntityFollowMode.KungFuJumping)
                {
                    m_Path.Clear();
                }

                SetFollowMode(EntityFollowMode.KungFuJumping);

                // for client use
                if (!Owner.IsMainPlayer)
                {
                    MovePoint movePoint = new MovePoint();
                    movePoint.point = curPos;
                    movePoint.direction = dir;
                    movePoint.time = m_runElapsedTime;

                    m_Path.Add(movePoint);
                    if (m_Path.Count == 1)
                    {
                        // Faces along dir at once, with no stepped turn, for the first sample
                        // only.
                        FaceToTarget(curPos + dir * 1000.0f, true);
                    }
                }
            }
        }

        // 请求停止移动
        public void StopMove()
        {
            // Stops without a ground check. In lite mode the tiny entity's path is cleared and it
            // takes the current position and forward; otherwise the animation check timer
            // restarts.
            m_Path.Clear();
            SetFollowMode(EntityFollowMode.None, false);
            if (Owner.LiteMode)
            {
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.ClearPath();
                    entity.CurrentPosition = cacheTransform.position;
                    entity.m_CurrentDirection = cacheTransform.forward;
                }
            }
            else
            {
                m_LastCheckAnimationTime = m_runElapsedTime;
            }
        }

        // 请求停止移动
        public void StopMove(Vector3 finalPos, Vector3 dir)
        {
            // Lite mode stops locally with a ground check and places the tiny entity at finalPos
            // facing dir.
            if (Owner.LiteMode)
            {
                m_Path.Clear();
                SetFollowMode(EntityFollowMode.None, true);
                var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
                if (entity != null)
                {
                    entity.Speed = m_EntitySpeed;
                    entity.ClearPath();
                    entity.CurrentPosition = finalPos;
                    entity.m_CurrentDirection = dir;
                }
            }
            else
            {
                LerpMoving = false;

                // 为了实现方向行走、停止移动的连贯过度，不能马上进入etNone状态，先param方式终止方向行走
                if (Vector3.Distance(finalPos, Owner.transform.position) > 0.01f)
                {
                    SetFollowMode(EntityFollowMode.FollowDirection);

                    m_Path.Clear();
                    MovePoint movePoint = new MovePoint();
                    movePoint.point = finalPos;
                    movePoint.end = true;
                    movePoint.direction = dir;
                    movePoint.time = m_runElapsedTime;
                    m_Path.Add(movePoint);
                }
                else // 直接停止
                {
                    m_Path.Clear();
                    // Already at the stop point: the entity turns toward dir (stepped unless under
                    // 1 degree) and stops without a ground check.
                    FaceToTarget(finalPos + dir.normalized * 1000f);
                    SetFollowMode(EntityFollowMode.None, false);
                    m_LastCheckAnimationTime = m_runElapsedTime;
                }
            }
        }
        #endregion

        #region 旋转相关

        /// <summary>
        /// Flattens the target to the entity's height and measures the yaw from forward to the
        /// offset, mapped into ±180 by MathTools.AngleIn180. For example, facing +Z with a target
        /// on +X gives 90, which is stored for ProcessRotate, and the final angle is also 90. Turns
        /// under 1 degree, or ones asked for immediately, use LookAt instead.
        /// </summary>
        public void FaceToTarget(Vector3 target, bool immed = false)
        {
            // 技能移动，不做转身操作
            if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                return;

            target.y = cacheTransform.position.y;
            Vector3 offset = target - cacheTransform.position;
            // A target at the current horizontal position has no bearing, so nothing happens.
            if (offset == Vector3.zero)
                return;

            float angle;
            Quaternion rot = Quaternion.FromToRotation(cacheTransform.forward, offset);
            angle = rot.eulerAngles.y;
            angle = MathTools.AngleIn180(angle);

            m_RotateAngle = 0f;
            m_RotateFinalAngle = Quaternion.LookRotation(offset).eulerAngles.y;
            if (immed || Mathf.Abs(angle) < 1.0f)
                cacheTransform.LookAt(target);
            else
            {
                m_RotateAngle = angle;
                // A stepped turn is also reported to the dodge component.
                if (Owner.CachedEntityDodge != null)
                    Owner.CachedEntityDodge.OnRotateBegin(angle);
            }
        }
        #endregion

        /// <summary>
        /// Skips the whole frame while the background worker is paused.
        /// </summary>
        public override void Update()
        {
            if (BackgroundWorker.Me.IsPause)
                return;

            if (EntityView.GameState == 3)
            {
                // In game state 3, either bit 0 or bit 1 triggers one swim check, after which both
                // bits are cleared. Swimming also ends when the global swimming switch is off.
                if ((m_updateFlag & (1 << 1 | 1 << 0)) != 0) // check swimming state
                {
                    UpdateSwimmingMoveState();
                    UpdateFlag = UpdateFlag & ~(1 << 1 | 1 << 0);
                }

                if (EntityMoveType == EntityMoveType.SwimmingMove)
                {
                    if (!EntityView.enableSwimming)
                    {
                        SwimmingMoveEnd();
                    }
                }
            }

            // Caps the step at 0.2 seconds, so a 1-second hitch moves entities as if only 0.2
            // seconds had passed, and the same capped time drives m_runElapsedTime.
            float deltaTime = (Time.unscaledDeltaTime > 0.2f) ? 0.2f : Time.unscaledDeltaTime;
            m_runElapsedTime += deltaTime;
            UpdateMove(deltaTime);

            if (Owner.CachedEntityDodge != null)
                Owner.CachedEntityDodge.DoUpdate(deltaTime);
        }

        /// <summary>
        /// Entities led by a proxy do nothing here.
        /// </summary>
        public override void LateUpdate()
        {
            if (IsProxyMoving)
                return;

            CheckTransAnimation();

            // 寻路终点高度校正，插值时不校正
            if (!m_LerpMoving)
            {
                // Route-style modes snap to ground every late update, as does a pending bit-2
                // request, but never during a height lerp, where the snap would fight the
                // interpolated height.
                if (m_followMode == EntityFollowMode.FollowPath ||
                    m_followMode == EntityFollowMode.SkillMove ||
                    m_followMode == EntityFollowMode.BeatBack ||
                    m_followMode == EntityFollowMode.FollowDirection ||
                    m_followMode == EntityFollowMode.FollowPoint ||
                    (m_updateFlag & (1 << 2)) != 0)
                {
                    CheckEntityOnGround(6f, 12f);
                }
            }

            if (Owner.CachedEntityDodge != null)
                Owner.CachedEntityDodge.DoLateUpdate();
        }
        #region 摇杆移动api
        // 检测是否需要插值移动
        public bool CheckLerpMove(Vector3 offset, float deltaTime)
        {
            // Decides whether to start a height lerp for the stretch ahead, stores the result in
            // m_LerpMoving and returns it. A pending gravity fall, a game state other than 3,
            // modes None, SkillMove or BeatBack, and move types other than Normal or Swimming all
            // return false. A lerp already running is left alone.
            if (m_bIsCanGravityFall)
                return m_LerpMoving = false;

            if (EntityView.GameState != 3
                || m_followMode == EntityFollowMode.None
                || m_followMode == EntityFollowMode.SkillMove
                || m_followMode == EntityFollowMode.BeatBack
                || (m_EntityMoveType != EntityMoveType.Normal && m_EntityMoveType != EntityMoveType.SwimmingMove))
                return m_LerpMoving = false;

            if (!m_LerpMoving)
            {
                Vector3 dirVec = Vector3.zero;
                float distance = 0f;

                // With waypoints, the probe points at the first one, using horizontal distance
                // capped at 2.
                if (m_Path.Count > 0)
                {
                    dirVec = m_Path[0].point - cacheTransform.position;
                    dirVec.y = 0f;
                    distance = dirVec.magnitude;
                    if (distance > LerpMoveFixedDist)
                    {
                        distance = LerpMoveFixedDist;
                    }
                    else if (distance < 1f && m_Path.Count > 1) // 即将到达需要提前插值
                    {
                        float deltax = m_Path[1].point.x - m_Path[0].point.x;
                        float deltaz = m_Path[1].point.z - m_Path[0].point.z;
                        if (Mathf.Abs(deltax) < 0.1f || Mathf.Abs(dirVec.x) < 0.1f)
                        {
                            if (System.Math.Abs(m_Path[1].point.x - cacheTransform.position.x) < 0.1f)
                                distance = LerpMoveFixedDist;
                        }
                        else if (Mathf.Abs(deltaz / deltax - dirVec.z / dirVec.x) < 0.1f)
                        {
                            distance = LerpMoveFixedDist;
                        }
                    }
                }
                else
                {
                    // Without waypoints (FollowOffset), the probe runs a full 2 units along the
                    // offset direction.
                    distance = LerpMoveFixedDist;
                    dirVec = offset.normalized;
                }

                // Swimmers probe against the scene mask and others against the ground mask. The
                // height window starts at +2 and −4.
                int checkMask = m_bCanSwimming ? PhysicsUtility.SceneCheckMask : PhysicsUtility.GroundCheckMask;
                float maxLerpHeight = 2f;
                float minLerpHeight = -4f;

                // Out of water, a capsule of radius 0.3 is cast forward from 0.5 behind and 0.8
                // up. A hit whose normal has y above 0.42 counts as a walkable slope and raises
                // the climb limit from 1.2 to about 2.57. Any other hit is a wall: closer than
                // 0.64 means no lerp, otherwise the probe stops 0.5 short of it.
                if (m_EntityMoveType != EntityMoveType.SwimmingMove)
                {
                    maxLerpHeight = 1.2f;
                    Vector3 beginPos = cacheTransform.position - dirVec.normalized * 0.5f + Vector3.up * 0.8f;
                    RaycastHit hit;
                    if (Physics.CapsuleCast(beginPos, beginPos + Vector3.up, 0.3f, dirVec.normalized, out hit, distance, PhysicsUtility.GroundCheckMask))
                    {
                        if (Vector3.Dot(hit.normal.normalized, Vector3.down) < -0.42f)
                        {
                            maxLerpHeight *= 2.14f;
                        }
                        else
                        {
                            if (hit.distance < 0.64f)
                                return m_LerpMoving = false;
                            distance = hit.distance - 0.5f;
                        }
                    }
                }

                // Duration is look-ahead distance over speed; for example, 2 units at 5 per second
                // gives 0.4 seconds. A span shorter than one frame is not worth interpolating.
                m_LerpMoveTime = distance / m_EntitySpeed;
                if (m_LerpMoveTime < deltaTime)
                    return m_LerpMoving = false;

                // Without physics movement, the allowed drop shrinks from 4 to 0.6.
                if (!EntityView.physicsMoving)
                    minLerpHeight = -0.6f;

                // Casts down from 4 units above the look-ahead point over 20 units to find the
                // height there.
                Vector3 raycastStart = cacheTransform.position + dirVec.normalized * distance + Vector3.up * 4f;
                RaycastHit raycastHit;
                if (Physics.CapsuleCast(raycastStart, raycastStart + Vector3.up, 0.3f, Vector3.down, out raycastHit, 20f, checkMask))
                {
                    // On solid ground, the lerp starts only when the height change lies within the
                    // window. Changes under 0.12 keep the end height equal to the start, so the
                    // entity moves flat.
                    if (((1 << raycastHit.transform.gameObject.layer) & PhysicsUtility.WaterLayerMask) == 0)
                    {
                        float offsetHeight = raycastHit.point.y - cacheTransform.position.y;
                        if (offsetHeight <= maxLerpHeight && offsetHeight >= minLerpHeight)
                        {
                            m_LerpMoveTick = 0;
                            m_LerpMoveStartHeight = cacheTransform.position.y;

                            //小于一定高度不执行插值
                            if (Mathf.Abs(offsetHeight) < 0.12f)
                                m_LerpMoveEndHeight = m_LerpMoveStartHeight;
                            else
                                m_LerpMoveEndHeight = raycastHit.point.y;
                            LerpMoving = true;
                        }
                    }
                    else  // 像大岩浆陷阱水中插值场景，需要特殊处理
                    {
                        m_LerpMoveTick = 0;
                        m_LerpMoveStartHeight = cacheTransform.position.y;
                        if (m_bCanSwimming && m_EntityMoveType != EntityMoveType.SwimmingMove)
                        {
                            if (Physics.CapsuleCast(raycastStart, raycastStart + Vector3.up, 0.3f, Vector3.down, out raycastHit, 20f, PhysicsUtility.GroundCheckMask))
                            {
                                m_LerpMoveEndHeight = raycastHit.point.y;
                            }
                            else
                            {
                                m_LerpMoveEndHeight = m_LerpMoveStartHeight + minLerpHeight;
                            }
                        }
                        else
                        {
                            m_LerpMoveEndHeight = m_LerpMoveStartHeight;
                        }

                        LerpMoving = true;
                    }
                }
            }

            // Still false when the downward probe hits nothing.
            return m_LerpMoving;
        }

        /// <summary>
        /// Supplies this frame's vertical offset. While a lerp runs, it replaces the caller's y
        /// with the interpolated height minus the current y; for example, start 10, end 11,
        /// duration 0.4 and tick 0.1 give 10.25, so at y 10.2 it returns 0.05. When a step would
        /// pass the lerp's end, a new lerp is probed first, and without one the caller's own
        /// offset.y is kept.
        /// </summary>
        private float getLerpHeight(Vector3 offset, float deltaTime)
        {
            if (m_LerpMoving)
            {
                if ((m_LerpMoveTick + deltaTime) > m_LerpMoveTime)
                {
                    LerpMoving = false;
                    CheckLerpMove(offset, deltaTime);
                }

                if (m_LerpMoving)
                {
                    m_LerpMoveTick += deltaTime;

                    // A zero duration holds the start height instead of dividing by zero.
                    if (m_LerpMoveTime > 0)
                    {
                        return Mathf.Lerp(m_LerpMoveStartHeight, m_LerpMoveEndHeight, Mathf.Clamp(m_LerpMoveTick / m_LerpMoveTime, 0, 1)) - cacheTransform.position.y;
                    }
                    else
                    {
                        return m_LerpMoveStartHeight - cacheTransform.position.y;
                    }
                }
            }

            return offset.y;
        }

        // 游泳位置校正
        void swimCorrect()
        {
            // Only lifts: a swimmer below one unit under the surface is raised to that depth, and
            // one above it is left as is.
            if (m_EntityMoveType == EntityMoveType.SwimmingMove)
            {
                float offsety = m_fWaterPlaneHeight - 1f - cacheTransform.position.y;  // 高度校正
                if (offsety > 0.0f)
                {
                    cacheTransform.position += offsety * Vector3.up;
                }
            }
        }

        private void _Move(Vector3 offset, bool cc = false)
        {
            // Lite-mode entities, and non-main entities while CrowdedTogetherFlag is set, add the
            // offset straight to the transform when in Normal movement, with no lerp, no
            // controller and no swim flag.
            if (m_EntityMoveType == EntityMoveType.Normal && Owner.LiteMode)
            {
                cacheTransform.position = cacheTransform.position + offset;
            }
            else if (m_EntityMoveType == EntityMoveType.Normal && EntityView.CrowdedTogetherFlag != 0 && !Owner.IsMainPlayer)
            {
                cacheTransform.position = cacheTransform.position + offset;
            }
            else
            {
                float deltaTime = (Time.unscaledDeltaTime > 0.2f) ? 0.2f : Time.unscaledDeltaTime;

                // The lerp check runs before the height override so a new lerp can start on this
                // very step.
                CheckLerpMove(offset, deltaTime);

                offset.y = getLerpHeight(offset, deltaTime);

                if (cc && Owner.CachedCharacterController != null && Owner.CachedCharacterController.enabled)
                {
                    // Cleared before Move so that only a landing reported through OnGravityFallHit
                    // during this Move call can set it. The extra ground snap then runs only for
                    // the main player, and only when the collision flags are exactly Below.
                    m_CheckHitGroundAfterControllerMove = false;
                    CollisionFlags flag = Owner.CachedCharacterController.Move(offset);
                    if (Owner.IsMainPlayer && flag == CollisionFlags.Below && m_CheckHitGroundAfterControllerMove)
                        CheckEntityOnGround(4f, 12f);

                    // After a controller move, a swimmer that sank too deep is lifted back to one
                    // unit under the surface.
                    swimCorrect();
                }
                else
                {
                    cacheTransform.position += offset;
                }

                // Swimming, or any downward step, sets bit 1 so the next frame checks whether the
                // entity has entered or left water.
                if (m_EntityMoveType == EntityMoveType.SwimmingMove || (m_EntityMoveType != EntityMoveType.SwimmingMove && offset.y < 0))
                {
                    UpdateFlag |= 1 << 1;
                }
            }

            // Every path through _Move, including the fast paths, updates the tile, area detection
            // and the shared main-player position.
            if (m_bNeedAddTile) // for 玩家
            {
                TileManager.Me.MoveEntity(Owner.EntityID, ref m_TilePos, Owner.entityView.position);
            }

            AreaDetect();

            // 小人采集信息
            if (Owner.IsMainPlayer)
            {
                MainPlayerPosition = cacheTransform.position;
            }
        }

        private void UpdateMove(float deltaTime)
        {
            // A proxied entity only keeps its stand or move animation in step with its mode.
            // Rotation and movement run only for self-driven entities, while the gravity fall or
            // landing update runs in both cases.
            if (IsProxyMoving)
            {
                if (m_followMode == EntityFollowMode.None)
                    PlayStandAnim();
                else
                    PlayMoveAnim();
            }
            else
            {
                ProcessRotate(deltaTime);
                ProcessCommonMove(deltaTime);
            }

            updateGravityFallMove(deltaTime);
        }

        // 固定时间戳纠正高度
        public void CheckEntityOnGround(float height = 4f, float distance = 12f)
        {
            // Does nothing in lite mode, with sampling disabled, in game state 2, while proxied or
            // while dodging. A swimmer that is not lerping is pinned one unit below the water
            // surface.
            if (Owner.LiteMode || Owner.Property.DontSampleHeight || EntityView.GameState == 2 || m_ProxyLeader != null || m_EntityMoveType == EntityMoveType.DodgeMove)
                return;

            if (!m_LerpMoving && m_EntityMoveType == EntityMoveType.SwimmingMove)
            {
                cacheTransform.position = new Vector3(cacheTransform.position.x, m_fWaterPlaneHeight - 1f, cacheTransform.position.z);
                return;
            }

            // Casts down from height above the entity over distance, so the defaults reach from 4
            // above to 8 below. It snaps only to a hit within 6 of the current y; for example, a
            // floor 7 below is within reach but is ignored. A snap sets bit 0 and clears the bit-2
            // request.
            Ray gravityRay = new Ray(cacheTransform.position + Vector3.up * height, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(gravityRay, out hit, distance, EntityView.GroundCheckMask)
                && Mathf.Abs(cacheTransform.position.y - hit.point.y) < 6f)
            {
                cacheTransform.position = hit.point;
                UpdateFlag |= (1 << 0);

                UpdateFlag &= ~(1 << 2);
            }
        }

        /// <summary>
        /// Spends speed times delta time. If that exceeds the horizontal distance to the head
        /// point, the leftover carries through following points, each segment measured in 3D. For
        /// example, speed 5 with delta time 0.2 gives 1 unit; with the head 0.4 away, 0.6 is left,
        /// and a 2-unit next segment stops the loop, so the entity ends 0.6 along the segment past
        /// the head.
        /// </summary>
        private void _ProcessFollowPointMove(float deltaTime)
        {
            Vector3 dest = m_Path[0].point;
            Vector3 dir = dest - cacheTransform.position;
            Vector3 normDir = dir.normalized;

            float moveDistance = m_EntitySpeed * deltaTime;
            Vector3 tempDir = dir;
            tempDir.y = 0;
            float delta = moveDistance - tempDir.magnitude;	// 已经超过一个移动段
            if (delta >= 0)
            {
                // 进入后续路段
                while (delta >= 0 && m_Path.Count > 0)
                {
                    // An end point wipes the list, so anything queued after it is discarded.
                    if (m_Path[0].end)
                        m_Path.Clear();
                    else
                        m_Path.RemoveAt(0);

                    // 后续的路段
                    if (m_Path.Count > 0)
                    {
                        float e = delta - (m_Path[0].point - dest).magnitude;
                        if (e < 0)
                            break;

                        delta = e;
                        dest = m_Path[0].point;
                    }
                }

                if (m_Path.Count > 0)
                {
                    // Places the destination part-way along the segment toward the new head using
                    // the leftover budget.
                    Vector3 moveDir = m_Path[0].point - dest;
                    Vector3 normMoveDir = moveDir.normalized;
                    dest = dest + normMoveDir * delta;
                }

                //  最后检查方法
                _Move(dest - cacheTransform.position);

                // 寻路结束
                if (m_Path.Count <= 0)
                {
                    // Set before SetFollowMode so the mode change counts as an arrival, not an
                    // interruption.
                    m_lastMoveFinished = true;    // 设置完成标志
                    if (SetFollowMode(EntityFollowMode.None))
                    {
                        RevertToStandAnim();
                    }
                }
                else
                {
                    // Turns toward the new head; turns under 1 degree are instant and larger ones
                    // are stepped.
                    FaceToTarget(m_Path[0].point);
                }
            }
            else
            {
                // Under budget, the step follows the 3D direction, so on a slope part of the
                // budget goes into the vertical component.
                _Move(normDir * moveDistance);
            }
        }

        /// <summary>
        /// Uses the same carry-over walk as _ProcessFollowPointMove. On finishing, the stand
        /// animation plays only when the segment was marked as the last one and the mode actually
        /// changed.
        /// </summary>
        private void _ProcessFollowPathMove(float deltaTime)
        {
            Vector3 dest = m_Path[0].point;
            Vector3 dir = dest - cacheTransform.position;
            Vector3 normDir = dir.normalized;

            float moveDistance = m_EntitySpeed * deltaTime;
            Vector3 tempDir = dir;
            tempDir.y = 0;
            float delta = moveDistance - tempDir.magnitude;	// 已经超过一个移动段
            if (delta >= 0)
            {
                // 进入后续路段
                while (delta >= 0 && m_Path.Count > 0)
                {
                    if (m_Path[0].end)
                        m_Path.Clear();
                    else
                        m_Path.RemoveAt(0);

                    // 后续的路段
                    if (m_Path.Count > 0)
                    {
                        float e = delta - (m_Path[0].point - dest).magnitude;
                        if (e < 0)
                            break;

                        delta = e;
                        dest = m_Path[0].point;
                    }
                }

                if (m_Path.Count > 0)
                {
                    Vector3 moveDir = m_Path[0].point - dest;
                    Vector3 normMoveDir = moveDir.normalized;
                    dest = dest + normMoveDir * delta;
                }

                //  最后检查方法
                _Move(dest - cacheTransform.position);

                // 寻路结束
                if (m_Path.Count <= 0)
                {
                    m_Path.Clear();
                    m_lastMoveFinished = true;    // 设置完成标志

                    if (SetFollowMode(EntityFollowMode.None) && m_bLastPathSegment)
                    {
                        RevertToStandAnim();
                    }
                }
                else
                {
                    FaceToTarget(m_Path[0].point);
                }
            }
            else
            {
                _Move(normDir * moveDistance);
            }
        }

        /// <summary>
        /// Each non-end sample is extrapolated one sync interval ahead: position plus direction
        /// times speed times 0.2, plus a vertical fall of (v + 0.5·a·t)·t. For example, speed 5
        /// gives 1 unit ahead, and a fall speed of −2 with an acceleration of −10 adds (−2 − 1)·0.2
        /// = −0.6 in height. An end sample is used as is.
        /// </summary>
        private void _ProcessFollowDirectionMove(float deltaTime)
        {
            float curTime = m_runElapsedTime;
            MovePoint pathPoint = m_Path[0];

            Vector3 dest;
            if (pathPoint.end)
            {
                dest = pathPoint.point;
            }
            else
            {
                dest = pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL;
                if (0 != pathPoint.fallSpeed)
                {
                    dest.y = dest.y + (pathPoint.fallSpeed + 0.5f * EntityView.FallAccelSpeed * MOVE_SYNC_INTERVAL) * MOVE_SYNC_INTERVAL;
                }
                // Samples carry the m_runElapsedTime at which they arrived, so a queued second
                // sample is taken on the next processed frame, one sample per frame. It replaces
                // the current sample, fall speed and facing.
                if (m_Path.Count > 1 && curTime >= m_Path[1].time)
                {
                    m_Path.RemoveAt(0);
                    pathPoint = m_Path[0];
                    m_FallSpeed = pathPoint.fallSpeed;
                    if (pathPoint.end)
                    {
                        dest = pathPoint.point;
                        // An end sample faces half a sync step along its direction rather than
                        // toward its own point.
                        FaceToTarget(pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL * 0.5f);
                    }
                    else
                    {
                        dest = pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL;
                        if (0 != pathPoint.fallSpeed)
                        {
                            dest.y = dest.y + (pathPoint.fallSpeed + 0.5f * EntityView.FallAccelSpeed * MOVE_SYNC_INTERVAL) * MOVE_SYNC_INTERVAL;
                        }
                        FaceToTarget(dest);
                    }
                }
            }

            Vector3 dir = dest - cacheTransform.position;
            Vector3 normDir = dir.normalized;

            float moveDistance = m_EntitySpeed * deltaTime;
            Vector3 moveDY = dir;
            moveDY.y = 0;
            // Within reach, the entity lands exactly on the target. A non-end sample then holds
            // the entity at its extrapolated point until a newer sample is queued; an end sample
            // finishes the move.
            if (moveDY.magnitude <= moveDistance)
            {
                _Move(dest - cacheTransform.position);

                if (pathPoint.end)
                {
                    m_Path.Clear();
                    m_lastMoveFinished = true;    // 设置完成标志
                    if (SetFollowMode(EntityFollowMode.None))
                    {
                        RevertToStandAnim();
                    }
                }
            }
            else
            {
                Vector3 moveV = normDir * moveDistance;
                _Move(moveV);
            }
        }

        /// <summary>
        /// Empties the queue without changing the follow mode, so ProcessCommonMove skips the
        /// processor until new points arrive.
        /// </summary>
        public void ClearPath()
        {
            m_Path.Clear();
        }

        /// <summary>
        /// The main player never runs this. Samples are extrapolated as in FollowDirection, but the
        /// step is flattened, and a non-zero fall speed is integrated each frame and folded into
        /// the step length. For example, speed 5 and fall speed −12 give √(25+144) = 13 units per
        /// second. Moves go through the CharacterController.
        /// </summary>
        private void _ProcessKungFuJumping(float deltaTime)
        {
            if (Owner.IsMainPlayer)
                return;

            float curTime = m_runElapsedTime;
            MovePoint pathPoint = m_Path[0];

            Vector3 dest;
            if (pathPoint.end)
            {
                dest = pathPoint.point;
            }
            else
            {
                dest = pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL;
                if (0 != pathPoint.fallSpeed)
                {
                    dest.y = dest.y + (pathPoint.fallSpeed + 0.5f * EntityView.FallAccelSpeed * MOVE_SYNC_INTERVAL) * MOVE_SYNC_INTERVAL;
                }
                if (m_Path.Count > 1 && curTime >= m_Path[1].time)
                {
                    m_Path.RemoveAt(0);
                    pathPoint = m_Path[0];
                    m_FallSpeed = pathPoint.fallSpeed;
                    if (pathPoint.end)
                    {
                        dest = pathPoint.point;
                        FaceToTarget(pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL * 0.5f);
                    }
                    else
                    {
                        dest = pathPoint.point + pathPoint.direction.normalized * m_EntitySpeed * MOVE_SYNC_INTERVAL;
                        if (0 != pathPoint.fallSpeed)
                        {
                            dest.y = dest.y + (pathPoint.fallSpeed + 0.5f * EntityView.FallAccelSpeed * MOVE_SYNC_INTERVAL) * MOVE_SYNC_INTERVAL;
                        }
                        FaceToTarget(dest);
                    }
                }
            }

            Vector3 dir = dest - cacheTransform.position;

            Vector3 normDir = dir.normalized;
            normDir.y = 0;

            float moveDistance = m_EntitySpeed * deltaTime;
            if (0 != m_FallSpeed)
            {
                m_FallSpeed += (deltaTime * EntityView.FallAccelSpeed);
                moveDistance = Mathf.Sqrt(m_EntitySpeed * m_EntitySpeed + m_FallSpeed * m_FallSpeed) * deltaTime;
            }
            Vector3 moveDY = dir;
            moveDY.y = 0;
            if (moveDY.magnitude <= moveDistance)
            {
                // With no horizontal distance left, only an end sample finishes, with no final
                // move and no stand animation; otherwise the frame does nothing.
                if (moveDY.magnitude <= 0.00001f)
                {
                    if (pathPoint.end)
                    {
                        m_Path.Clear();
                        m_lastMoveFinished = true;    // 设置完成标志
                        SetFollowMode(EntityFollowMode.None);
                    }

                    return;
                }

                _Move(dest - cacheTransform.position, true);
                if (pathPoint.end)
                {
                    m_Path.Clear();
                    m_lastMoveFinished = true;    // 设置完成标志
                    SetFollowMode(EntityFollowMode.None);
                }
            }
            else
            {
                Vector3 moveV = normDir * moveDistance;
                if (0 != m_FallSpeed)
                {
                    // The vertical part of the step is the integrated fall speed, not the
                    // flattened direction.
                    moveV.y = m_FallSpeed * deltaTime;
                }
                _Move(moveV, true);
            }
        }

        /// <summary>
        /// Reaches at most one waypoint per frame, with no leftover carried over. It snaps onto a
        /// point once within budget, faces the next point at once, and finishes with the stand
        /// animation when the queue runs out.
        /// </summary>
        private void _ProcessSkillMove(float deltaTime)
        {
            Vector3 dest = m_Path[0].point;
            Vector3 dir = dest - cacheTransform.position;
            Vector3 normDir = dir.normalized;

            float moveDistance = m_EntitySpeed * deltaTime;
            Vector3 tempDir = dir;
            tempDir.y = 0;
            if (tempDir.magnitude <= moveDistance)
            {
                _Move(dest - cacheTransform.position);

                if (m_Path[0].end)
                {
                    m_Path.Clear();
                }
                else
                {
                    m_Path.RemoveAt(0);
                }

                if (m_Path.Count <= 0)
                {
                    m_Path.Clear();
                    m_lastMoveFinished = true;    // 设置完成标志
                    if (SetFollowMode(EntityFollowMode.None))
                    {
                        RevertToStandAnim();
                    }
                }
                else
                {
                    FaceToTarget(m_Path[0].point, true);
                }
            }
            else
            {
                _Move(normDir * moveDistance);
            }
        }

        /// <summary>
        /// Only the end point matters, so earlier points are discarded. It finishes immediately if
        /// none remains, or after stepping onto the end point at normal speed.
        /// </summary>
        private void _ProcessBeatBack(float deltaTime)
        {
            while (m_Path.Count > 0 && m_Path[0].end == false)
            {
                m_Path.RemoveAt(0);
            }

            if (m_Path.Count <= 0)
            {
                m_lastMoveFinished = true;    // 设置完成标志
                if (SetFollowMode(EntityFollowMode.None))
                {
                    RevertToStandAnim();
                }
                return;
            }

            Vector3 dest = m_Path[0].point;
            Vector3 dir = dest - cacheTransform.position;
            Vector3 normDir = dir.normalized;

            float moveDistance = m_EntitySpeed * deltaTime;
            Vector3 tempDir = dir;
            tempDir.y = 0;
            if (tempDir.magnitude <= moveDistance)
            {
                _Move(dest - cacheTransform.position);

                m_Path.Clear();
                m_lastMoveFinished = true;    // 设置完成标志
                if (SetFollowMode(EntityFollowMode.None))
                {
                    RevertToStandAnim();
                }
            }
            else
            {
                _Move(normDir * moveDistance);
            }
        }

        // 处理一般移动
        private void ProcessCommonMove(float deltaTime)
        {
            // Applies acceleration before dispatch. For example, speed 5 with −10 per second over
            // 0.2 seconds gives 3, and dropping below 0 clamps the speed and stops the
            // acceleration.
            if (0 != m_DeltaSpeed)
            {
                m_EntitySpeed += (deltaTime * m_DeltaSpeed);
                if (m_EntitySpeed < 0)
                {
                    m_EntitySpeed = 0;
                    m_DeltaSpeed = 0;
                }
            }

            // An empty queue means there is nothing to process, whatever the mode.
            if (m_Path.Count == 0)
                return;

            switch (m_followMode)
            {
                case EntityFollowMode.FollowPath:
                    _ProcessFollowPathMove(deltaTime);
                    break;
                case EntityFollowMode.FollowDirection:
                    _ProcessFollowDirectionMove(deltaTime);
                    break;
                case EntityFollowMode.FollowPoint:
                    _ProcessFollowPointMove(deltaTime);
                    break;
                case EntityFollowMode.SkillMove:
                    _ProcessSkillMove(deltaTime);
                    break;
                case EntityFollowMode.BeatBack:
                    _ProcessBeatBack(deltaTime);
                    break;
                case EntityFollowMode.KungFuJumping:
                    _ProcessKungFuJumping(deltaTime);
                    break;
                case EntityFollowMode.None:
                    break;
            }
        }

        /// <summary>
        /// Clears any pending turn and tells the dodge component the turn has ended.
        /// </summary>
        public void StopRotate()
        {
            m_RotateFinalAngle = 0;
            m_RotateAngle = 0;

            if (Owner.CachedEntityDodge != null)
                Owner.CachedEntityDodge.OnRotateEnd();
        }

        /// <summary>
        /// Lite mode applies the whole turn at once. Otherwise it turns RotateSpeed times delta
        /// time degrees per frame toward zero; for example, 90 degrees at 360 per second over 0.1
        /// seconds takes 36, 36 and then the final 18. The last step snaps to m_RotateFinalAngle if
        /// the resulting yaw is more than 2 degrees off.
        /// </summary>
        private void ProcessRotate(float deltaTime)
        {
            if (Mathf.Abs(m_RotateAngle) > 0.1)
            {
                if (Owner.LiteMode)
                {
                    cacheTransform.Rotate(0, m_RotateAngle, 0);
                    StopRotate();
                    return;
                }

                float step = Owner.Property.RotateSpeed * deltaTime;

                if (Mathf.Abs(m_RotateAngle) > step)
                {
                    float angle = m_RotateAngle > 0 ? step : -step;
                    m_RotateAngle -= angle;
                    cacheTransform.Rotate(0, angle, 0);
                }
                else
                {
                    cacheTransform.Rotate(0, m_RotateAngle, 0);

                    // 这里旋转过后容易出现和目标角度的误差，加一个校正
                    if (Mathf.Abs(cacheTransform.rotation.eulerAngles.y - m_RotateFinalAngle) > 2f)
                        cacheTransform.rotation = Quaternion.Euler(0, m_RotateFinalAngle, 0);
                    StopRotate();
                }
            }
        }
        #endregion

        // 设置实体移动状态
        private bool SetFollowMode(EntityFollowMode mode, bool bCheckGround = true)
        {
            // First settles the previous move. Leaving FollowPath, SkillMove or BeatBack posts
            // arrived or interrupted, depending on the finished flag, even when the new mode is
            // the same, so one route replacing another reports an interruption. The flag is
            // cleared before the early return, which reports an unchanged mode as false;
            // processors use that result to decide whether to play the stand animation.
            bool lastMoveFinished = m_lastMoveFinished;

            EntityFollowMode lastMode = m_followMode;
            m_lastMoveFinished = false;

            if (lastMode == EntityFollowMode.FollowPath ||
                lastMode == EntityFollowMode.SkillMove ||
                lastMode == EntityFollowMode.BeatBack)
            {
                if (lastMoveFinished)
                {
                    _FollowPathArrived(lastMode);
                }
                else
                {
                    _FollowPathInterrupt(lastMode);
                }
            }

            // 提前返回要放到这里，不然没办法执行到m_lastMoveFinished = false;这里
            if (mode == m_followMode)
                return false;

            // 基本所有被打断的移动都有这一段判断，我把这一段代码提起来
            if (mode == EntityFollowMode.None)
            {
                // Stopping cancels any height lerp and, unless told otherwise, snaps to ground
                // from 4 up.
                LerpMoving = false; // 此处不需要插值了
                if (bCheckGround)
                    CheckEntityOnGround(4f, 12f);
            }

            m_followMode = mode;
            // Publishes the mode to the entity property and reloads the speed from it, so any
            // acceleration progress and the low-speed floor from OnMoveSpeedChanged are lost.
            Owner.Property.EntityFollowMode = (int)m_followMode;
            m_EntitySpeed = Owner.Property.MoveSpeed;

            // Followers copy the mode recursively, without ground checks.
            foreach (var proxyMover in m_ProxyMoverList)
            {
                proxyMover.SetFollowMode(mode, false);
            }

            return true;
        }

        /// <summary>
        /// Plays the JumpGroundAnim on the skeleton through the effect component, flagged to return
        /// to stand afterwards. It acts only when idle, outside skill move animation, with an
        /// avatar and effect component present and a non-empty animation name.
        /// </summary>
        public void RevertToGroundAnim()
        {
            if (m_followMode != EntityFollowMode.None)
                return;

            if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                return;

            if (Owner.CachedEntityAvatar == null)
                return;

            if (string.IsNullOrEmpty(Owner.Property.JumpGroundAnim))
                return;

            if (Owner.CachedEntityEffect == null)
                return;

            EntitySkillEffectContext context = new EntitySkillEffectContext();
            context.AnimName = Owner.Property.JumpGroundAnim;
            context.BodyPart = (int)EntityBodyPart.Skeleton;
            context.RevertToStandAnim = true;

            Owner.CachedEntityEffect.PlayExhibit(context);
        }

        /// <summary>
        /// Plays the stand animation only when idle, outside skill move animation, with an avatar,
        /// outside lite mode, and when no listener vetoes AtMoveRevertToStandAnim.
        /// </summary>
        public void RevertToStandAnim()
        {
            if (m_followMode != EntityFollowMode.None)
                return;

            if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                return;

            if (Owner.CachedEntityAvatar == null)
                return;

            // 闪避过程中暂时不改变动作
            if (Owner.LiteMode || !Owner.CheckVote(EntityVote.AtMoveRevertToStandAnim, new EntityEventBase()))
                return;

            PlayStandAnim(false, MOVE_SYNC_INTERVAL);
        }

        /// <summary>
        /// A throttled animation correction. When idle in Normal movement, any visible part still
        /// in its move state crossfades to stand over 0.1 seconds. In walking modes, any part not
        /// in its move state switches to move at once. Only animator layer 0 is inspected, and
        /// parts lacking either animation name are skipped.
        /// </summary>
        protected void CheckTransAnimation()
        {
            if (Owner.CachedEntityAvatar == null)
                return;

            if ((m_runElapsedTime - m_LastCheckAnimationTime) < m_CheckAnimationInterval)
                return;

            if (m_followMode == EntityFollowMode.FollowOffset
                || m_followMode == EntityFollowMode.SkillMove
                || m_followMode == EntityFollowMode.BeatBack)
                return;

            // Restarted only after the mode filters, so skipped modes do not delay the next check.
            m_LastCheckAnimationTime = m_runElapsedTime;

            if (m_followMode == EntityFollowMode.None)
            {
                if (Owner.Property.UsingSkillMoveAnim
                    || Owner.Property.BeForcedSkillMoveAnim
                    || m_EntityMoveType != EntityMoveType.Normal)
                    return;

                for (EntityBodyPart partPart = EntityBodyPart.Skeleton; partPart < EntityBodyPart.Count; ++partPart)
                {
                    EntityBodyPartObject bodyPart = Owner.CachedEntityAvatar.GetBodyPart(partPart);
                    if (bodyPart != null)
                    {
                        if (null != bodyPart.animator && bodyPart.visiabled && !string.IsNullOrEmpty(bodyPart.StandAnim) && !string.IsNullOrEmpty(bodyPart.MoveAnim))
                        {
                            var animInfo = bodyPart.animator.GetCurrentAnimatorStateInfo(0);
                            if (!animInfo.IsName(bodyPart.StandAnim) && animInfo.IsName(bodyPart.MoveAnim))
                            {
                                bodyPart.CrossFadeLoopCheck(bodyPart.StandAnim, 0.1f, 0, 0, false);
                            }
                        }
                    }
                }
            }
            else if (EntityFollowMode.FollowPath == m_followMode || EntityFollowMode.FollowDirection == m_followMode || EntityFollowMode.FollowPoint == m_followMode)
            {
                if (Owner.Property.UsingSkillMoveAnim || Owner.Property.BeForcedSkillMoveAnim)
                    return;

                for (EntityBodyPart partPart = EntityBodyPart.Skeleton; partPart < EntityBodyPart.Count; ++partPart)
                {
                    EntityBodyPartObject bodyPart = Owner.CachedEntityAvatar.GetBodyPart(partPart);
                    if (bodyPart != null)
                    {
                        if (null != bodyPart.animator && bodyPart.visiabled && !string.IsNullOrEmpty(bodyPart.StandAnim) && !string.IsNullOrEmpty(bodyPart.MoveAnim))
                        {
                            var animInfo = bodyPart.animator.GetCurrentAnimatorStateInfo(0);
                            if (!animInfo.IsName(bodyPart.MoveAnim) && !animInfo.IsName(bodyPart.MoveAnim))
                            {
                                bodyPart.CrossFadeLoopCheck(bodyPart.MoveAnim, 0f, 0, 0, false);
                            }
                        }
                    }
                }
            }
        }

        // 寻路结束回调
        protected void _FollowPathArrived(EntityFollowMode lastFollowMode)
        {
            // Posts nothing unless a follow-path request code is set. The arrived and interrupted
            // callbacks share one event type, with beInterrupt telling them apart.
            if (string.IsNullOrEmpty(Owner.Property.EntityFollowPathRequestCode))
                return;

            var evt = new EntityMoveFollowPathArrivedEvent();
            evt.RequestCode = Owner.Property.EntityFollowPathRequestCode;
            evt.beInterrupt = false;
            evt.lastFollowMode = (int)lastFollowMode;
            Owner.PostEvent(EntityEvent.OnEntityMoveFollowPathArrived, evt);
        }

        // 寻路被打断结束回调
        protected void _FollowPathInterrupt(EntityFollowMode lastFollowMode)
        {
            if (string.IsNullOrEmpty(Owner.Property.EntityFollowPathRequestCode))
                return;

            var evt = new EntityMoveFollowPathArrivedEvent();
            evt.RequestCode = Owner.Property.EntityFollowPathRequestCode;
            evt.beInterrupt = true;
            evt.lastFollowMode = (int)lastFollowMode;
            Owner.PostEvent(EntityEvent.OnEntityMoveFollowPathArrived, evt);
        }

        // 进入场景非法区域后回调
        protected void EnterInvalidArea()
        {
            // 触发逻辑事件
            IEventArgs evt = new IEventArgs();
            // Fired from OnControllerColliderHit when the controller touches a collider on the
            // invalid layer.
            Owner.TriggerEvent(EntityEvent.OnEntityEnterInvalidArea, evt);
        }

        public void PlayMoveAnim(bool bGravityFall = false)
        {
            if (Owner.LiteMode)
                return;

            if (Owner.CachedEntityAvatar == null)
                return;

            // The crossfade lengthens with speed: 0.15 seconds at speed 5, 0.3 seconds at speed
            // 10. Playing also restarts the animation check timer.
            float trans = 0.15f * m_EntitySpeed / 5f;
            m_LastCheckAnimationTime = m_runElapsedTime;
            for (EntityBodyPart partPart = EntityBodyPart.Skeleton; partPart < EntityBodyPart.Count; ++partPart)
            {
                EntityBodyPartObject bodyPart = Owner.CachedEntityAvatar.GetBodyPart(partPart);
                if (bodyPart != null && bodyPart.animator != null && bodyPart.visiabled && !string.IsNullOrEmpty(bodyPart.MoveAnim))
                {
                    bodyPart.CrossFadeLoopCheck(bodyPart.MoveAnim, trans, 0, 0, true);
                }
            }
        }

        public void PlayStandAnim(bool bGravityFall = false, float trans = MOVE_SYNC_INTERVAL)
        {
            if (Owner.LiteMode)
                return;

            // During a fall the stand animation is blocked unless the fall code itself asks for
            // it.
            if (Owner.CachedEntityAvatar == null || (!bGravityFall && m_EntityMoveType == EntityMoveType.GravityFalling))
                return;

            m_LastCheckAnimationTime = m_runElapsedTime;
            for (EntityBodyPart partPart = EntityBodyPart.Skeleton; partPart < EntityBodyPart.Count; ++partPart)
            {
                EntityBodyPartObject bodyPart = Owner.CachedEntityAvatar.GetBodyPart(partPart);
                if (bodyPart != null && bodyPart.animator != null && bodyPart.visiabled && !string.IsNullOrEmpty(bodyPart.StandAnim))
                {
                    bodyPart.CrossFadeLoopCheck(bodyPart.StandAnim, trans, 0, 0, true);
                }
            }
        }

        public void ResetNormalMove()
        {
            // Ends a fall with a landing animation or ends swimming, then forgets the water height
            // and returns to Normal.
            if (m_EntityMoveType == EntityMoveType.GravityFalling)
            {
                GravityFallEnd(true);
            }
            else if (m_EntityMoveType == EntityMoveType.SwimmingMove)
            {
                SwimmingMoveEnd();
            }

            m_fWaterPlaneHeight = float.MinValue;
            m_EntityMoveType = EntityMoveType.Normal;
        }

        private void OnGravityFallHit(Vector3 hitNormal)
        {
            // 水平位移碰撞
            if (m_bIsCanGravityFall && Vector3.Dot(m_FallHorizonMoveDir, hitNormal) < -0.68f)
            {
                m_FallHorizonSpeed = 0.0f;
            }

            if (m_EntityMoveType == EntityMoveType.GravityFalling)
            {
                // An upward normal with y above 0.4 counts as ground and ends the fall.
                if (hitNormal.y > 0)
                {
                    if (Vector3.Dot(Vector3.down, hitNormal) < -0.4f)
                    {
                        GravityFallEnd(true);		// 落在地面
                        m_CheckHitGroundAfterControllerMove = true;
                    }
                    else
                    {
                        // A steeper surface pushes the fall sideways along the slope's horizontal
                        // normal at moveSpeed × normal.y × 4.8; for example, speed 5 on a normal
                        // with y 0.3 gives 7.2.
                        m_bUseForwardFall = false;
                        m_FallHorizonSpeed = moveSpeed * Mathf.Abs(Vector3.Dot(Vector3.down, hitNormal)) * 4.8f; // 是为了保证下落速度足够大，这样落地动作播放时间足够长，让玩家看的清楚，否则垂直方向的速度将会很慢

                        // 侦测路面在沿突出斜面方向向下移动
                        m_FallHorizonMoveDir = hitNormal;
                        m_FallHorizonMoveDir.y = 0;
                        m_FallHorizonMoveDir.Normalize();
                    }
                }
            }
        }

        /// <summary>
        /// Being attached to or released from a leader marks the current move finished, so a route
        /// in progress reports arrival. The queue and lerp are cleared and the mode is set to None;
        /// on release the entity snaps back to ground.
        /// </summary>
        public void OnProxyMoveChanged(IEntityViewComponent proxyLeader)
        {
            if (m_ProxyLeader == proxyLeader)
                return;

            m_ProxyLeader = proxyLeader;
            LerpMoving = false;
            m_lastMoveFinished = true;
            m_Path.Clear();
            SetFollowMode(EntityFollowMode.None);

            if (m_ProxyLeader == null)
            {
                CheckEntityOnGround(4f, 12f);
            }
        }

        /// <summary>
        /// Passes the hit to the dodge component, then to the fall handling, and fires the
        /// invalid-area event for colliders on the invalid layer.
        /// </summary>
        public void OnControllerColliderHit(ControllerColliderHit hit)
        {
            if (null != hit.collider)
            {
                if (Owner.CachedEntityDodge != null)
                {
                    Owner.CachedEntityDodge.OnDodgeHit(hit);
                }
                OnGravityFallHit(hit.normal);
                if (PhysicsUtility.IsLayer(hit.gameObject.layer, PhysicsUtility.InvalidLayerMask))
                    EnterInvalidArea();
            }
        }

        /// <summary>
        /// The main player's fall start is reported as an event carrying the move type it fell
        /// from.
        /// </summary>
        protected void entityFallRequset(int param)
        {
            IEventArgs evt = new IEventArgs();
            evt.SetInteger("BeginGravityFallParam", param);
            Owner.TriggerEvent(EntityEvent.OnEntityFallTrigger, evt);
        }

        protected void entityLandRequset()
        {
            IEventArgs evt = new IEventArgs();
            Owner.TriggerEvent(EntityEvent.OnEntityLandTrigger, evt);
        }

        protected void entityLandAniEndRequest()
        {
            IEventArgs evt = new IEventArgs();
            Owner.TriggerEvent(EntityEvent.OnEntityLandAniEndTrigger, evt);
        }

        // 小人下落移动
        public bool CheckGravityFallMove(Vector3 offset = default(Vector3), float maxGravityFallHeight = 1f)
        {
            // Works only in game state 3 with physics movement and Normal movement. It casts
            // straight down from 2 above the position shifted by the horizontal part of offset.
            // Ground at least maxGravityFallHeight below marks a pending fall; for example, at y
            // 10 with ground at 8.5 and the default 1, it returns true.
            if (EntityView.GameState != 3 || !EntityView.physicsMoving || m_EntityMoveType != EntityMoveType.Normal)
                return false;

            offset.y = 0;
            Ray targetRay = new Ray(Owner.transform.position + offset + Vector3.up * 2f, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(targetRay, out hit, float.MaxValue, EntityView.GravityFallCheckMask))
            {
                // 提高判断门槛，其他逻辑影响
                if (Owner.transform.position.y - hit.point.y < maxGravityFallHeight)
                {
                    return false;
                }

                m_bIsCanGravityFall = true;
                return true;
            }
            // 异常情况，避免残留碰撞数据导致飘浮，下落状态的碰撞结算垂直
            else
            {
                // With no ground beneath at all, the main player is relocated by a ray from 200.2
                // above; other entities are left where they are.
                PositionValidityCheck(false);
            }

            return false;
        }

        /// <summary>
        /// A controller is created only when enabling, sized from the entity's height and radius
        /// and centred at half height. Disabling never creates one.
        /// </summary>
        public void EnableCharacterController(bool enabled)
        {
            if (Owner.CachedCharacterController == null)
            {
                if (enabled)
                {
                    Owner.CachedCharacterController = Owner.gameObject.AddComponent<CharacterController>();
                    Owner.CachedCharacterController.center = new Vector3(0, Owner.Property.EntityHeight * 0.5f, 0);
                    Owner.CachedCharacterController.radius = Owner.Property.EntityRadius;
                    Owner.CachedCharacterController.height = Owner.Property.EntityHeight;
                    Owner.CachedCharacterController.enabled = enabled;
                }
            }
            else
            {
                Owner.CachedCharacterController.enabled = enabled;
            }
        }

        // 开始下落
        public void GravityFallBegin(Vector3 fallHorizonMoveDir, EntityMoveType fromMoveType = EntityMoveType.Normal)
        {
            // Has no effect if already falling. It ends swimming, then either notifies fall start
            // (main player) or enables a CharacterController (others). Horizontal drift starts at
            // the current speed, except after a dodge, where it starts at zero.
            if (m_EntityMoveType != EntityMoveType.GravityFalling)
            {
                if (m_EntityMoveType == EntityMoveType.SwimmingMove)
                {
                    SwimmingMoveEnd();
                }
                m_EntityMoveType = EntityMoveType.GravityFalling;
                if (Owner.IsMainPlayer)
                    entityFallRequset((int)fromMoveType);
                else
                    EnableCharacterController(true);
                LerpMoving = false; // 此处不需要插值了
                m_fWaterPlaneHeight = float.MinValue;

                m_bIsCanGravityFall = false;
                m_bUseForwardFall = true;
                m_FallHorizonMoveDir = fallHorizonMoveDir;
                if (fromMoveType == EntityMoveType.DodgeMove)
                {
                    m_FallHorizonSpeed = 0f;
                }
                else
                {
                    m_FallHorizonSpeed = moveSpeed;
                }

                PlayMoveAnim(true);
            }
        }

        /// <summary>
        /// Has no effect unless falling. A fall faster than the threshold, for example −6 against
        /// −4, enters GravityLand and optionally plays stand during it; −3 returns straight to
        /// Normal. Non-main entities drop their controller, and all fall velocities reset.
        /// </summary>
        void GravityFallEnd(bool playAnim, bool bCheckGround = true)
        {
            if (m_EntityMoveType == EntityMoveType.GravityFalling)
            {
                SetFollowMode(EntityFollowMode.None, bCheckGround);

                if (m_FallSpeed < m_FallSpeedThreshold)
                {
                    m_EntityMoveType = EntityMoveType.GravityLand;
                    m_GravityLandBeginTime = m_runElapsedTime;
                    if (playAnim)
                        PlayStandAnim(true);
                    if (Owner.IsMainPlayer)
                        entityLandRequset();
                }
                else
                {
                    m_EntityMoveType = EntityMoveType.Normal;
                    if (Owner.IsMainPlayer)
                        entityLandRequset();
                    PlayStandAnim();
                }

                if (!Owner.IsMainPlayer)
                    EnableCharacterController(false);

                m_FallSpeed = 0.0f;
                m_FallHorizonMoveDir = Vector3.zero;
                m_FallHorizonSpeed = 0f;
            }
        }

        private void updateGravityFallMove(float deltaTime)
        {  // 正在下落中
            if (m_EntityMoveType == EntityMoveType.GravityFalling)
            {
                // Mathf.Clamp bounds the fall speed between EntityView.MaxFallSpeed and 0, so it
                // only grows downward up to that limit.
                m_FallSpeed = Mathf.Clamp(m_FallSpeed + EntityView.FallAccelSpeed * deltaTime, EntityView.MaxFallSpeed, 0);

                Vector3 moveDir = Vector3.zero;
                if (m_bUseForwardFall)
                {
                    m_FallHorizonMoveDir = cacheTransform.forward;
                }
                moveDir = m_FallHorizonMoveDir * m_FallHorizonSpeed * deltaTime;
                moveDir.y = m_FallSpeed * deltaTime;
                // Each fall frame is a forced FollowOffset through the controller without facing,
                // which also clears the queue and puts the mode at FollowOffset.
                FollowOffset(moveDir, true, false, true);
            }
            else if (m_EntityMoveType == EntityMoveType.GravityLand)
            {
                // After m_GravityLandAnimTime seconds of landing, the entity returns to Normal and
                // snaps to ground.
                if ((m_runElapsedTime - m_GravityLandBeginTime) > m_GravityLandAnimTime)
                {
                    m_GravityLandBeginTime = 0.0f;
                    m_EntityMoveType = EntityMoveType.Normal;
                    CheckEntityOnGround(4f, 12f);
                }
            }
        }

        public void SwimmingMoveBegin()
        {
            // Has no effect if already swimming. It ends a fall without animation or ground check,
            // announces swimming, cancels any lerp, drops the entity to one unit below the stored
            // water height, and refreshes the stand or move animation.
            if (m_EntityMoveType != EntityMoveType.SwimmingMove)
            {
                if (m_EntityMoveType == EntityMoveType.GravityFalling)
                {
                    GravityFallEnd(false, false);
                }

                m_EntityMoveType = EntityMoveType.SwimmingMove;
                IEventArgs evt = new IEventArgs();
                Owner.TriggerEvent(EntityEvent.OnEntitySwimmingMoveBegin, evt);

                LerpMoving = false;     // 此处不需要插值了
                cacheTransform.position = new Vector3(cacheTransform.position.x, m_fWaterPlaneHeight - 1f, cacheTransform.position.z);
                if (m_followMode == EntityFollowMode.None)
                    PlayStandAnim();
                else
                    PlayMoveAnim();
            }
        }

        public void SwimmingMoveEnd()
        {
            // Only an active swim ends, returning the move type to Normal and firing the end
            // event.
            if (m_EntityMoveType == EntityMoveType.SwimmingMove)
            {
                IEventArgs evt = new IEventArgs();
                Owner.TriggerEvent(EntityEvent.OnEntitySwimmingMoveEnd, evt);
                m_EntityMoveType = EntityMoveType.Normal;
            }
        }

        public void UpdateSwimmingMoveState()
        {
            // Swimming is possible only with the global switch on, a swimmer layer, no proxy
            // leader, game state 3, and a mode other than BeatBack or SkillMove; otherwise any
            // active swim ends.
            if (!EntityView.enableSwimming || !m_bCanSwimming || IsProxyMoving || EntityView.GameState != 3 || m_followMode == EntityFollowMode.BeatBack || m_followMode == EntityFollowMode.SkillMove)
            {
                if (m_EntityMoveType == EntityMoveType.SwimmingMove)
                    SwimmingMoveEnd();
                return;
            }

            float checkHeight = 8f;
            RaycastHit hit;
            // 校正为1.0 和服务器同步
            float maxSwimY = m_EntityMoveType == EntityMoveType.SwimmingMove ? 0.9f : 1f;
            m_fWaterPlaneHeight = float.MinValue;

            Vector3 entityPosition = cacheTransform.position;

            // Casts down from 8 above over 20 units, finding water surfaces from 8 above to 12
            // below the entity.
            if (Physics.Raycast(entityPosition + (checkHeight) * Vector3.up, Vector3.down, out hit, 20f, PhysicsUtility.WaterLayerMask))
            {
                m_fWaterPlaneHeight = hit.point.y;
            }

            // 上移状态检查:上移状态不是游泳状态
            // NOTE: 玩家默认在地面，如果上移一次时水下，且保持先前NONE状态，下一次Update时没有地面也没有水面，则停止上浮
            bool beginSwim = false;
            if ((UpdateFlag & (1 << 1)) != 0)
            {
                // After a swimming or downward move (bit 1), swimming starts when the surface is
                // deeper above the entity than maxSwimY.
                if (m_fWaterPlaneHeight - entityPosition.y > maxSwimY)
                {
                    beginSwim = true;
                }
            }

            // 下移状态检查:持续性上浮
            if (!beginSwim && (UpdateFlag & (1 << 0)) != 0)
            {
                // After a grounded or reposition update (bit 0), any water surface above world
                // height 0 starts swimming unless the ground beneath is within maxSwimY of the
                // surface. For example, water at 5 over ground at 4.5 is 0.5 deep, so the entity
                // stays out.
                if (m_fWaterPlaneHeight > 0)
                {
                    beginSwim = true;

                    if (Physics.Raycast(entityPosition + 0.1f * Vector3.up, Vector3.down, out hit, 12f, PhysicsUtility.GroundCheckMask))
                    {
                        if (m_fWaterPlaneHeight - hit.point.y <= maxSwimY)// 在池塘台阶上面
                        {
                            beginSwim = false;
                        }
                    }
                }
            }

            if (beginSwim)
            {
                if (m_EntityMoveType == EntityMoveType.GravityFalling)
                {
                    GravityFallEnd(false, false);
                }

                // 给dodge传入keepDistance参数防止位置跳动，传入游泳结束原因为游泳打断
                if (Owner.CachedEntityDodge != null)
                {
                    // Any dodge in progress is finished with the Swimming reason before swimming
                    // begins.
                    Owner.CachedEntityDodge.finishDodge(false, false, true, DodgeFinishReason.Swimming);
                }
                SwimmingMoveBegin();
            }
            else
            {
                SwimmingMoveEnd();
            }
        }

        public bool PositionValidityCheck(bool bCheckBottom)
        {
            // Applies only to the main player and reports every other entity as valid. With
            // bCheckBottom, ground below a point 0.2 up means the position is fine. Otherwise, or
            // if nothing is below, the ray restarts 200 higher and the entity snaps to its first
            // hit; it returns false only if that also misses.
            if (!Owner.IsMainPlayer)
                return true;

            Ray targetRay = new Ray(cacheTransform.position + Vector3.up * MOVE_SYNC_INTERVAL, Vector3.down);
            RaycastHit hit;
            if (bCheckBottom && Physics.Raycast(targetRay, out hit, float.MaxValue, EntityView.GravityFallCheckMask))
            {
                // 位置没问题
                return true;
            }
            else
            {
                // 充值位置
                targetRay.origin += Vector3.up * 200f;
                if (Physics.Raycast(targetRay, out hit, float.MaxValue, EntityView.GravityFallCheckMask))
                {
                    cacheTransform.position = hit.point;
                    return true;
                }
            }

            return false;
        }

        #region debug
        public override void DumpInfo(StringBuilder sb)
        {
            sb.AppendLine("EntityMoveComponent : ");
            sb.AppendLine("  - EntitySpeed := " + m_DeltaSpeed);
            sb.AppendLine("  - FollowMode := " + m_followMode);
            sb.AppendLine("  - EntityMoveType := " + m_EntityMoveType);
        }
        #endregion

        //--------------------------------- Entity Tiny Object Begin ---------------------
        #region EntityTiny

        public void SyncStateToTinyEntity()
        {
            // Hands the local state to the tiny entity: position, forward, speed, and the
            // remaining waypoints for route-style modes, while a beat-back jumps straight to its
            // end point. It then clears the queue and goes idle, which posts the arrived or
            // interrupted event for routes.
            var entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
            if (entity == null)
                return;

            entity.CurrentPosition = cacheTransform.position;
            entity.m_CurrentDirection = cacheTransform.forward;
            entity.ClearPath();
            entity.Speed = m_EntitySpeed;

            if (m_followMode == EntityFollowMode.FollowPath || m_followMode == EntityFollowMode.SkillMove || m_followMode == EntityFollowMode.FollowPoint ||
                m_followMode == EntityFollowMode.FollowDirection || m_followMode == EntityFollowMode.KungFuJumping)
            {
                entity.FollowPath((int)m_followMode, PathPointList);
            }
            else if (m_followMode == EntityFollowMode.BeatBack)
            {
                entity.CurrentPosition = PathEndPoint;
            }

            m_Path.Clear();
            SetFollowMode(EntityFollowMode.None);
        }

        public void SyncStateFromTinyEntity()
        {
            // Takes back the tiny entity's position and replays its route as FollowPath, SkillMove
            // or KungFuJumping; every other mode stops. It is called after lite mode is switched
            // off, so those commands take the local path.
            TinyEntityObject entity = EntityManager.Me.GetTinyEntity(Owner.EntityID);
            if (entity == null)
                return;

            cacheTransform.position = entity.CurrentPosition;
            switch (entity.m_FollowMode)
            {
                case (int)EntityFollowMode.FollowPath:
                    FollowPath(entity.PathPoint.ToArray());
                    break;

                case (int)EntityFollowMode.SkillMove:
                    SkillMove(entity.PathPoint.ToArray());
                    break;

                case (int)EntityFollowMode.KungFuJumping:
                    KungFuJumping(entity.CurrentPosition, entity.m_CurrentDirection);
                    break;
                default:
                    StopMove();
                    break;
            }
        }
        #endregion
        //--------------------------------- Entity Tiny Object End ---------------------

        public void RemoveProxyMover(EntityMoveComponent mover)
        {
            // Lets a follower detach itself from this leader's mirrored mode changes.
            m_ProxyMoverList.Remove(mover);
        }
    }
}
