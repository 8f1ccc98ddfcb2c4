using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Values run 0 to 11 with tEntity_Class_Max pinned at 15, so new classes fit between Block and
    /// Max without moving the bound.
    /// </summary>
    public enum EntityType
    {
        tEntity_Class_None = 0,
        tEntity_Class_Person,
        tEntity_Class_Monster,
        tEntity_Class_Equipment,
        tEntity_Class_Leechdom,
        tEntity_Class_Mast,
        tEntity_Class_Pet,
        tEntity_Class_GoodsMoney,
        tEntity_Class_Tank,
        tEntity_Class_GoodsPet,
        tEntity_Class_JiaRen,
        tEntity_Class_Block,
        tEntity_Class_Builing,
        tEntity_Class_Max = 15,
    }

    /// <summary>
    /// INVALID is -1 so zero stays a real job; the JOB_TYPE_n slots keep room for later jobs.
    /// </summary>
    public enum EntityJobType
    {
        INVALID = -1,
        ZHENWU = 0,
        LINGXIN,
        TIANYU,
        XUANZONG,
        QINSHI,
        JOB_TYPE_5,
        JOB_TYPE_6,
        JOB_TYPE_7,
        JOB_TYPE_8,
        JOB_TYPE_9,
        JOB_TYPE_10,
    }

    /// <summary>
    /// MONSTER_SELECTTYPE_MAX is the count, 11, so it can size arrays indexed by this enum.
    /// </summary>
    public enum MonsterSelectType
    {
        MONSTER_SELECTTYPE_GENERAL = 0,
        MONSTER_SELECTTYPE_POLISH,
        MONSTER_SELECTTYPE_BOSS,
        MONSTER_SELECTTYPE_NPCSAFE,
        MONSTER_SELECTTYPE_NPCATTACK,
        MONSTER_SELECTTYPE_SUMMON,
        MONSTER_SELECTTYPE_GUARD,
        MONSTER_SELECTTYPE_PAWN,
        MONSTER_SELECTTYPE_RARE,
        MONSTER_SELECTTYPE_RENSAFE,
        MONSTER_SELECTTYPE_RENATTACK,
        MONSTER_SELECTTYPE_MAX,
    }

    /// <summary>
    /// Three ranges: animator parts 0 to 13 with AnimatorPartMax = 14 as their count, meshes from
    /// 51, textures from 100.
    /// </summary>
    public enum EntityBodyPart
    {
        Skeleton = 0,
        RWeaponPart,
        LWeaponPart,
        WingPart,
        HorsePart,
        VirtualSkeleton,
        MagicWeapon,
        ElfPart,
        SubPart_Ext_1,
        SubPart_Ext_2,
        SubPart_Ext_3,
        SubPart_Ext_4,
        SubPart_Ext_5,
        SubPart_Ext_6,
        AnimatorPartMax,
        SubPart_Ext_14 = SubPart_Ext_6, Count = AnimatorPartMax, BodyPartMaxNum = AnimatorPartMax, MaxCount = AnimatorPartMax,
        NIL = Skeleton, Body = Skeleton, HEAD = Skeleton, FULL = HorsePart, Horse = HorsePart, VEHICLE = WingPart, Wing = WingPart, WING = WingPart,
        WEAPON = RWeaponPart, RightWeapon = RWeaponPart, LeftWeapon = LWeaponPart, TREASURE = MagicWeapon, Elf = ElfPart,

        /// <summary>
        /// Starts at 51 so mesh parts never overlap animator part indices.
        /// </summary>
        BodyMesh = 51,
        FaceMesh,
        HairMesh,
        FaceAdorn,

        FaceTexture = 100,
    }

    public enum BodyPartHideType
    {
        Skip = 0,
        HideByDist,
        HideByLogic,
        HideByEvent,
    }

    /// <summary>
    /// Each visual part owns a 4-bit nibble (Skip, Dist, Logic, Event); test a part by masking with
    /// its AllMask.
    /// </summary>
    public enum EntityHideState : long
    {
        None = 0,

        SkeletonAllMask = 0xFL,
        SkeletonSkip = 1L << 0,
        SkeletonHideByDist = 1L << 1,
        SkeletonHideByLogic = 1L << 2,
        SkeletonHideByEvent = 1L << 3,

        RWeaponPartAllMask = 0xF0L,
        RWeaponPartSkip = 1L << 4,
        RWeaponPartByDist = 1L << 5,
        RWeaponPartByLogic = 1L << 6,
        RWeaponPartByEvent = 1L << 7,

        LWeaponPartAllMask = 0xF00L,
        LWeaponPartSkip = 1L << 8,
        LWeaponPartByDist = 1L << 9,
        LWeaponPartByLogic = 1L << 10,
        LWeaponPartByEvent = 1L << 11,

        WingAllMask = 0xF000L,
        WingSkip = 1L << 12,
        WingHideByDist = 1L << 13,
        WingHideByLogic = 1L << 14,
        WingHideByEvent = 1L << 15,

        HorseAllMask = 0xF0000L,
        HorseSkip = 1L << 16,
        HorseHideByDist = 1L << 17,
        HorseHideByLogic = 1L << 18,
        HorseHideByEvent = 1L << 19,

        TitleAllMask = 0xF00000L,
        TitleSkip = 1L << 20,
        TitleHideByDist = 1L << 21,
        TitleHideByLogic = 1L << 22,
        TitleHideByEvent = 1L << 23,

        ShadowAllMask = 0xF000000L,
        ShadowSkip = 1L << 24,
        ShadowHideByDist = 1L << 25,
        ShadowHideByLogic = 1L << 26,
        ShadowHideByEvent = 1L << 27,

        /// <summary>
        /// In this nibble, bit 29 and bit 31 are left without a name.
        /// </summary>
        EffectAllMask = 0xF0000000L,
        EffectSkip = 1L << 28,
        EffectHideByLogic = 1L << 30,

        /// <summary>
        /// Above bit 31, so the enum must stay long; an int would drop these bits.
        /// </summary>
        MagicWeaponAllMask = 0xF00000000L,
        MagicWeaponSkip = 1L << 32,
        MagicWeaponHideByDist = 1L << 33,
        MagicWeaponHideByLogic = 1L << 34,

        ElfPartAllMask = 0xF000000000L,
        ElfPartSkip = 1L << 36,
        ElfPartHideByDist = 1L << 37,
        ElfPartHideByLogic = 1L << 38,

        /// <summary>
        /// Combined masks: Actor covers both skeleton and horse, for example ActorAllMask = 0xF |
        /// 0xF0000 = 0xF000F.
        /// </summary>
        ActorAllMask = SkeletonAllMask | HorseAllMask,
        ActorSkip = SkeletonSkip | HorseSkip,
        ActorHideByDist = SkeletonHideByDist | HorseHideByDist,
        ActorHideByLogic = SkeletonHideByLogic | HorseHideByLogic,

        HideActorHeadAll = SkeletonAllMask, HideSkipActorHead = SkeletonSkip, HideDistActorHead = SkeletonHideByDist, HideActorHead = SkeletonHideByLogic,
        HideActorAll = HorseAllMask, HideSkipActorFull = HorseSkip, HideDistActorFull = HorseHideByDist, HideActorFull = HorseHideByLogic,
        HideWingAll = WingAllMask, HideSkipWing = WingSkip, HideDistWing = WingHideByDist, HideWing = WingHideByLogic,
        HideTreasureAll = MagicWeaponAllMask, HideSkipTreasure = MagicWeaponSkip, HideDistTreasure = MagicWeaponHideByDist, HideTreasure = MagicWeaponHideByLogic,
        HideTitleAll = TitleAllMask, HideSkipTitle = TitleSkip, HideDistTitle = TitleHideByDist, Title = TitleHideByLogic, HidePetTitle = TitleHideByEvent,
        HideAllShadowQuad = ShadowAllMask, HideSkipShadowQuad = ShadowSkip, HideDistShadowQuad = ShadowHideByDist, HidePetShadowQuad = ShadowHideByEvent,
    }

    public enum EntityShadowLevel
    {
        None = 0,
        Quad,
        Project,
        ShadowMap,
    }

    public enum EntityFollowMode
    {
        None = 0,
        FollowDirection,
        FollowPath,
        SkillMove,
        BeatBack,
        FollowPoint,
        KungFuJumping,
        /// <summary>
        /// Jumps to 10, leaving 7 to 9 unnamed; do not assume the values run without gaps.
        /// </summary>
        FollowOffset = 10,
        Hero,
    }

#if false // duplicate of EntityMoveComponent.cs:EntityMoveType (other numbering); that copy is built
    public enum EntityMoveType
    {
        Normal = 0,
        DodgeMove,
        SwimmingMove,
        GravityFalling,
        GravityLand,
        /// <summary>
        /// MoveTypeMax is the count of move types and is not itself a move type.
        /// </summary>
        MoveTypeMax,
    }
#endif

    public enum EntityDodgeStages
    {
        DodgeStage_Normal = 0,
        DodgeStage_Rise,
        DodgeStage_Showy,
        DodgeStage_Land,
        DodgeStage_Max,
        Jump = DodgeStage_Rise,
    }

    public enum DodgeFinishReason
    {
        HitGround = 0,
        HitAirWall,
        Swimming,
        Others,
    }

    /// <summary>
    /// Bit flags; Mask_SwimState is 1 | 2 = 3 and covers both the static and the moving swim state.
    /// </summary>
    public enum MoveUpdateFlag
    {
        Mask_StaticSwimState = 1,
        Mask_MoveSwimState = 1 << 1,
        Mask_UpdateGroundHeightState = 1 << 2,
        Mask_SwimState = Mask_StaticSwimState | Mask_MoveSwimState,
    }

    /// <summary>
    /// One sampled step of a move; end marks the last point of the path.
    /// </summary>
    public struct MovePoint
    {
        public Vector3 point;
        public Vector3 direction;
        public float fallSpeed;
        public float time;
        public bool end;
    }

    /// <summary>
    /// Bit flags that combine; FollowPath | SpeedUp is 1 | 8 = 9.
    /// </summary>
    internal enum EM3DMoveFlag
    {
        EM3DMoveFlag_FollowPath = 1,
        EM3DMoveFlag_FlyMode = 1 << 1,
        EM3DMoveFlag_FlyOptimizeMode = 1 << 2,
        EM3DMoveFlag_SpeedUp = 1 << 3,
        EM3DMoveFlag_Up = 1 << 4,
        EM3DMoveFlag_Down = 1 << 5,
        EM3DMoveFlag_ServerSpeedUp = 1 << 6,
    }

    internal enum EM3DMoveWay
    {
        EM3DMoveWay_Path = 0,
        EM3DMoveWay_Joystick,
    }

    internal enum EMJoystickCmd
    {
        Joystick_Cmd_NONE = 0,
        Joystick_Cmd_START_MOVE,
        Joystick_Cmd_MOVE,
        Joystick_Cmd_STOP_MOVE,
    }

    internal enum EMJoystickFollowMode
    {
        JOYSTICK_FOLLOW_MODE_NONE = 0,
        JOYSTICK_FOLLOW_MODE_POINT,
    }

    public enum FootEffectStatus
    {
        unknown = 0,
        off,
        on,
        onLiteMode,
    }

    /// <summary>
    /// MaxShapeModifyType is the count, 13, covering None as well, and is not a valid slider.
    /// </summary>
    public enum ShapeModifyType
    {
        None = 0,
        CheekSize,
        ChinHSize,
        ChinVSize,
        NoseSize,
        NoseHPos,
        NoseVpos,
        MouthSize,
        MouthVPos,
        EarSize,
        EyeSize,
        EyeHPos,
        EyeVPos,
        MaxShapeModifyType,
    }

    public enum SkillEffectPrefabType
    {
        Unknown = 0,
        SelfEffect,
        TargetEffect,
        HitedEffect,
        GlobalEffect,
    }
}
