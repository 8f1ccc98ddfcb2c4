/// <summary>
/// Entity event ids for IEntityViewComponent.TriggerEvent/PostEvent and EntityViewEvent. Lua and
/// RegisterDynamicEvent use the raw numbers (1 part attached, 19 animator controller changed);
/// negative ids are global game-state events sent to every entity.
/// </summary>
public enum EntityEvent
{
    GlobalLeaveGameState = -111,
    GlobalEnterGameState = -112,

    OnEntityPartAttached = 1,
    OnEntityPartDeatched = 2,
    OnEntityBodyPartVisiableChanged = 3,
    OnAnimatorStateEnter = 4,
    OnAnimatorStateLeave = 5,
    OnAnimatorStateOverTime = 6,
    OnEntityEffectHitTarget = 7,
    OnEntityMoveFollowPathArrived = 8,
    OnEntityEnterOrExitArea = 9,
    OnEntityEnterInvalidArea = 10,
    OnEntityFallTrigger = 11,
    OnEntityLandTrigger = 12,
    OnEntityLandAniEndTrigger = 13,
    OnEntitySwimmingMoveBegin = 14,
    OnEntitySwimmingMoveEnd = 15,
    OnChangeMoveControlForbid = 16,
    OnDodgeLevelAngleStatus = 17,
    OnDodgeHitGroundStatus = 18,
    OnEntityPartAnimatorControllerChanged = 19,
    OnDodgeFromRiseToShowyStatus = 20,
    OnDodgeFromFlyToGroundStatus = 21,
    RequestVirtualKeyDown = 22,
    FlyEffectArrived_EndPoint = 23,
    FlyEffectArrived_Impede = 24,
    FlyEffect_StrikeEntity = 25,
    SDChangeEntityMaterial = 26,
    SDChangeEntityTransform = 27,
    SDGetEntityMeshes = 28,
    RequestMeshes = 29,
}

/// <summary>
/// Vote ids for IEntityViewComponent.CheckVote and EntityViewVote; a vote passes unless a handler
/// says no.
/// </summary>
public enum EntityVote
{
    AtAutoPlayDefaultStandAnim = 1,
    AtMoveRevertToStandAnim,
    AtExhibitRevertToStandAnim,
    AtMovingAnimChangedCrossFade,
    AtPlayHurtAnimation,
}

namespace calrivio
{
    /// <summary>
    /// Entity commands sent to the main player as events when the application pauses or resumes.
    /// </summary>
    public enum EntityMessage
    {
        EntityCommand_LeavePause = -121,
        EntityCommand_LeaveResume = -122,
    }

    /// <summary>
    /// Attach points on an entity. The first values follow EntityUtil.CommonVirtualNodeName; the
    /// text-head nodes form one contiguous range from TEXT_HEAD to TEXT_HEAD_RUN.
    /// </summary>
    public enum EntityTargetVirtualNodeEnum
    {
        _null_ = 0,
        ORIGIN,
        _right_hand_,
        _left_hand_,
        _right_foot_,
        _left_foot_,
        _head_,
        _effece_,
        _back_,
        _right_hand_1_,
        _left_hand_1_,
        _back_weapon_,

        _entity_right_hand_ = 21,
        _entity_left_hand_,
        _entity_head_ = 26,
        _entity_effece_,
        _entity_back_,

        _horse_back_ = 40,

        TEXT_HEAD = 50,
        TEXT_HEAD_RUN,

        _broken_world_stay = 100,
    }

    /// <summary>
    /// Job values outside EntityJobType, kept as ints for casting.
    /// </summary>
    public static class EntityJobType_Enum
    {
        /// <summary>
        /// Marks an entity without a job class; equal to EntityJobType.INVALID.
        /// </summary>
        public const int ErrorDefine = (int)EntityJobType.INVALID;
    }
}
