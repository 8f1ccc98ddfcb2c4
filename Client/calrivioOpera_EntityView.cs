/*
 * Builds and dresses a preview character for cutscene playback. An agent component on an actor
 * creates one child GameObject with an EntityViewComponent, gives it an id from a rotating range,
 * and fills its avatar in one of two ways: from configured asset paths in CustomEntity mode, or by
 * copying the avatar of the local player or a locked target. Start and the track group's
 * Initialize both call CheckEntity before RefreshEntity, because refreshing does nothing until the
 * child exists. RefreshAvatar records the skeleton's animation-event path, and
 * ChangeAnimatorController falls back to that path later. The track decides once in Initialize, by
 * comparing job types, whether it plays at all.
 */
using System.Collections.Generic;


using UnityEngine;
using calrivio;
using CinemaDirector;

/// <summary>
/// 表演对象状态枚举（对应表演列表ViewMode字段）
/// </summary>
public enum calrivioOperaEntityViewMode
{
    /// <summary>
    /// The explicit -1 keeps the remaining members numbered 0 to 3 in declared order.
    /// </summary>
    ErrorDefine = -1,    ///无效定义
    MainPlayer,     ///镜头所面向的主角
    CopyPlayer,     ///总是复制主角的数据
    TargetEntity,   ///镜头锁定的对象
    CustomEntity    ///自定义
}

/// <summary>
/// Owns at most one preview child at a time (m_Entity) and registers it with EntityManager under
/// m_EntityId. The avatar component exists only in play mode, so most dressing and animator work is
/// skipped in the editor.
/// </summary>
public class calrivioOperaEntityViewAgent : MonoBehaviour
{
    /// <summary>
    /// Shared by every agent, and used in two ways: as the index into each Debug_MainPlayer_*
    /// array, and as the job type returned when no live entity is found. The debug arrays hold four
    /// entries, so values outside 0 to 3 throw in the RefreshAvatar fallback.
    /// </summary>
    public static int DebugHeroJobIndex = 0;
    /// <summary>
    /// Used only in RefreshAvatar's fallback, when the source entity has no avatar and no
    /// CameraController exists; entry i pairs with entry i of the other debug arrays.
    /// </summary>
    public static string[] Debug_MainPlayer_SkeletonPath = new string[]
    {
        "Assets/AssetFolder/CharacterAsset/Player/char_zw_skeleton/char_zw_skeleton_full/char_zw_skeleton.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_skeleton_full/char_lx_skeleton.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_ty_skeleton/char_ty_skeleton_full/char_ty_skeleton.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_xz_skeleton/char_xz_skeleton_full/char_xz_skeleton.prefab",
    };

    public static string[] Debug_MainPlayer_AnimationEventPath = new string[]
    {
        "Assets/AssetFolder/AnimationEvents/char_zw_skeleton.bytes",
        "Assets/AssetFolder/AnimationEvents/char_lx_skeleton.bytes",
        "Assets/AssetFolder/AnimationEvents/char_ty_skeleton.bytes",
        "Assets/AssetFolder/AnimationEvents/char_xz_skeleton.bytes",
    };

    /// <summary>
    /// Index 0 has no body, face or hair mesh path, so the fallback passes string.Empty to
    /// ChangeBodyPart for those parts.
    /// </summary>
    public static string[] Debug_MainPlayer_BodyMeshPath = new string[]
    {
        string.Empty,
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_body_001.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_body_002.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_body_003.prefab",
    };

    public static string[] Debug_MainPlayer_FaceMeshPath = new string[]
    {
        string.Empty,
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_face_001.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_face_001.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_face_001.prefab",
    };

    public static string[] Debug_MainPlayer_HairMeshPath = new string[]
    {
        string.Empty,
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_hair_001.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_hair_002.prefab",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_mesh_hair_003.prefab",
    };

    /// <summary>
    /// Only index 1 has a left weapon. The right-weapon array below is its complement, with an
    /// empty entry at index 1 only.
    /// </summary>
    public static string[] Debug_MainPlayer_LeftWeaponPath = new string[]
    {
        string.Empty,
        "Assets/AssetFolder/CharacterAsset/Prefabs/Weapon/char_wq_lx_001.prefab",
        string.Empty,
        string.Empty,
    };

    public static string[] Debug_MainPlayer_RightWeaponPath = new string[]
    {
        "Assets/AssetFolder/CharacterAsset/Prefabs/Weapon/char_wq_lx_001.prefab",
        string.Empty,
        "Assets/AssetFolder/CharacterAsset/Prefabs/Weapon/char_wq_lx_001.prefab",
        "Assets/AssetFolder/CharacterAsset/Prefabs/Weapon/char_wq_lx_001.prefab",
    };

    /// <summary>
    /// 根据entityJobType获取该职业对应的原始AnimatorControllGPath
    /// </summary>
    public static string[] Player_OriginAnimatorControllerPath = new string[]
    {
        "Assets/AssetFolder/CharacterAsset/Player/char_zw_skeleton/char_zw_skeleton_full/char_zw_skeleton_animator.controller",
        "Assets/AssetFolder/CharacterAsset/Player/char_lx_skeleton/char_lx_skeleton_full/char_lx_skeleton_animator.controller",
        "Assets/AssetFolder/CharacterAsset/Player/char_ty_skeleton/char_ty_skeleton_full/char_ty_skeleton_animator.controller",
        "Assets/AssetFolder/CharacterAsset/Player/char_xz_skeleton/char_xz_skeleton_full/char_xz_skeleton_animator.controller",
		"Assets/AssetFolder/CharacterAsset/Player/char_qs_skeleton/char_qs_skeleton_full/char_qs_skeleton_animator.controller",
    };

    /// <summary>
    /// 表演对象状态
    /// </summary>
    public calrivioOperaEntityViewMode ViewMode;

    /// <summary>
    /// 该表演对象预览实体
    /// </summary>
    protected GameObject m_Entity;

    /// <summary>
    /// 该表演对象预览实体id
    /// </summary>
    protected long m_EntityId;

    /// <summary>
    /// 表演对象是否锁定了镜头目标对象实体（ViewMode为EEVM_TargetEntity时有意义）
    /// </summary>
    protected long m_TargetEntityId;

    /// <summary>
    /// The path fields below are read only in CustomEntity mode, by Preload and RefreshAvatar. A
    /// HighModel variant is chosen when the quality level is above 1 and that variant is non-empty.
    /// </summary>
    public string SkeletonPath = string.Empty;

    public string SkeletonPathHighModel = string.Empty;

    /// <summary>
    /// Applied to the Body part in CustomEntity mode and in the debug fallback, but not when
    /// copying a live avatar.
    /// </summary>
    public float SkeletonScale = 1;

    public string AnimationEventPath = string.Empty;

    public string BodyMeshPath = string.Empty;

    public string BodyMeshPathHighModel = string.Empty;

    public string FaceMeshPath = string.Empty;

    public string FaceMeshPathHighModel = string.Empty;

    public string HairMeshPath = string.Empty;

    public string HairMeshPathHighModel = string.Empty;

    public string LeftWeaponPath = string.Empty;

    public string LeftWeaponPathHighModel = string.Empty;

    /// <summary>
    /// Like RightWeaponScale, applied only in the CustomEntity and debug-fallback branches; a
    /// copied avatar keeps the source's weapon scale.
    /// </summary>
    public float LeftWeaponScale = 1;

    public string RightWeaponPath = string.Empty;

    public string RightWeaponPathHighModel = string.Empty;

    public float RightWeaponScale = 1;

    //结束的时候回复的默认动作
    public string StandAnimName = "stand";

    /// <summary>
    /// 该表演对象的骨骼对应的动画控制器进行过更改，AnimationEvent以下记录原始AnimationEvent
    /// 当再次更改动画控制器但是没有指定AnimationEvent时，需要使用更改动画控制器前的AnimationEvent
    /// </summary>
    protected string m_Origin_Skeletion_AnimationEventPath = string.Empty;

    /// <summary>
    /// 是否排除武器
    /// </summary>
    public bool m_bExcludeWeapon;
    /// <summary>
    /// 是否排除坐骑
    /// </summary>
    public bool m_bExcludeHorse;
    /// <summary>
    /// 是否排除仙灵
    /// </summary>
    public bool m_bExcludeElf;
    /// <summary>
    /// 是否排除翅膀
    /// </summary>
    public bool m_bExcludeWing;

    /// <summary>
    /// EntityId生成器
    /// 要避开Asset/Resources/Data/DataRuntime_AssetDoc/AgentViewEntityIdDoc.txt
    /// 的文档定义
    /// </summary>
    protected static long ms_AgentViewIDGen = 300;
    /// <summary>
    /// Ids cycle through 301 to 500. The first call turns 300 into 301, and the call after 500 is
    /// returned resets to 300 and returns 301 again, so ids repeat after 200 calls. The counter is
    /// static and shared by all agents.
    /// </summary>
    protected static long NewAgentViewId() 
    { 
        if(ms_AgentViewIDGen >= 500) 
        {
            ms_AgentViewIDGen = 300;
        }
        ++ms_AgentViewIDGen; 
        return ms_AgentViewIDGen; 
    }

    public GameObject Entity { get { return m_Entity; } }

    public long EntityId { get { return m_EntityId; } }

    /// <summary>
    /// 镜头锁定目标对象id（当开启锁定对象时该ID有意义）
    /// </summary>
    public long TargetEntityId { get { return m_TargetEntityId; } set { m_TargetEntityId = value; } }

    /// <summary>
    /// 表演对象职业
    /// </summary>
    public EntityJobType entityJobType 
    { 
        // In edit mode no live entity is consulted, so every non-custom mode reports
        // DebugHeroJobIndex. CustomEntity reports ErrorDefine in both modes, which also disables
        // any track that names a specific job.
        get 
        {
            // Play模式
            if (Application.isPlaying)
            {
                // 预览实体已经自定义为某个特定模型，这种状态下，职业无效
                if (ViewMode == calrivioOperaEntityViewMode.CustomEntity)
                {
                    return (EntityJobType)EntityJobType_Enum.ErrorDefine;
                }
                else 
                {
                    // MainPlayer and CopyPlayer read the local player's class. Any other non-custom
                    // mode reads the locked target, using m_TargetEntityId.
                    long entityId = (ViewMode == calrivioOperaEntityViewMode.MainPlayer || ViewMode == calrivioOperaEntityViewMode.CopyPlayer) ? EntityManager.Me.GetPlayerId() : m_TargetEntityId;
                    // The manager returns a plain object. The "as" cast yields null both when
                    // nothing is registered and when the object is another type, and either case
                    // falls back to the debug index.
                    System.Object objComp = EntityManager.Me.GetEntityViewComponent(entityId);
                    EntityViewComponent entityViewComponent = objComp as EntityViewComponent;
                    if (null != entityViewComponent)
                    {
                        return (EntityJobType)entityViewComponent.Property.EntityJobType;
                    }
                    else 
                    {
                        return (EntityJobType)calrivioOperaEntityViewAgent.DebugHeroJobIndex;
                    }
                }
            }
            else 
            {
                if (ViewMode == calrivioOperaEntityViewMode.CustomEntity)
                {
                    return (EntityJobType)EntityJobType_Enum.ErrorDefine;
                }
                else 
                {
                    return (EntityJobType)calrivioOperaEntityViewAgent.DebugHeroJobIndex;
                }
            }
        } 
    }

    void Awake()
    {
    }

    /// <summary>
    /// The order matters: RefreshEntity returns early while m_Entity is null, so CheckEntity must
    /// create the child first.
    /// </summary>
    void Start()
    {
        CheckEntity();
        RefreshEntity();
    }

    void OnDestroy()
    {
        // Only the manager registration is released here by id. The child GameObject is a child of
        // this transform, so Unity destroys it together with the agent.
        calrivio.EntityManager.Me.DestroyEntity(m_EntityId);
    }

    /// <summary>
    /// 预加载
    /// </summary>
    public void Preload()
    {
        // These modes copy their look from a live entity in RefreshAvatar, so there are no
        // configured paths to load. TargetEntity also falls through without loading anything,
        // because only CustomEntity is handled below.
        if(ViewMode == calrivioOperaEntityViewMode.MainPlayer || ViewMode == calrivioOperaEntityViewMode.CopyPlayer)
        {
            return;
        }

        if (ViewMode == calrivioOperaEntityViewMode.CustomEntity)
        {
            // Unlike RefreshAvatar, which uses one variant per part, preloading requests both the
            // high-model and the normal path whenever the quality level is above 1.
            bool bHighModel = (int)QualityInfluenceable.GetCurrentQualityLevel() > 1;
            if (bHighModel && !string.IsNullOrEmpty(SkeletonPathHighModel))
            {
                GResources.LoadAsync(SkeletonPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(SkeletonPath))
            {
                GResources.LoadAsync(SkeletonPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }

            // Animation events are loaded as a TextAsset and have no high-model variant.
            if (!string.IsNullOrEmpty(AnimationEventPath))
            {
                GResources.LoadAsync(AnimationEventPath, typeof(TextAsset), null, null, AssetLoadPriority.OperaNormal);
            }

            if (bHighModel && !string.IsNullOrEmpty(BodyMeshPathHighModel))
            {
                GResources.LoadAsync(BodyMeshPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(BodyMeshPath))
            {
                GResources.LoadAsync(BodyMeshPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }

            if (bHighModel && !string.IsNullOrEmpty(FaceMeshPathHighModel))
            {
                GResources.LoadAsync(FaceMeshPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(FaceMeshPath))
            {
                GResources.LoadAsync(FaceMeshPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            
            if (bHighModel && !string.IsNullOrEmpty(HairMeshPathHighModel))
            {
                GResources.LoadAsync(HairMeshPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(HairMeshPath))
            {
                GResources.LoadAsync(HairMeshPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }

            if (bHighModel && !string.IsNullOrEmpty(LeftWeaponPathHighModel))
            {
                GResources.LoadAsync(LeftWeaponPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(LeftWeaponPath))
            {
                GResources.LoadAsync(LeftWeaponPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }

            if (bHighModel && !string.IsNullOrEmpty(RightWeaponPathHighModel))
            {
                GResources.LoadAsync(RightWeaponPathHighModel, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
            if (!string.IsNullOrEmpty(RightWeaponPath))
            {
                GResources.LoadAsync(RightWeaponPath, typeof(GameObject), null, null, AssetLoadPriority.OperaNormal);
            }
        }
    }

    /// <summary>
    /// 检查预览实体完整性，如果预览实体不存在就创建
    /// </summary>
    public void CheckEntity()
    {
        // Rebuilds only when there is no child. A child removed by DestroyImmediate also compares
        // equal to null under Unity's overloaded ==, so it is rebuilt here too.
        if (null == m_Entity)
        {
            // Passing true includes inactive children, so leftover preview entities, including
            // hidden ones, are detached and destroyed before the new one is made.
            EntityViewComponent[] comps = GetComponentsInChildren<EntityViewComponent>(true);
            foreach (EntityViewComponent comp in comps)
            {
                comp.transform.SetParent(null, false);
                GameObject.DestroyImmediate(comp.gameObject);
            }
            // Each rebuild takes a fresh id from the rotating range and never reuses the previous
            // m_EntityId.
            m_EntityId = NewAgentViewId();
            m_Entity = new GameObject("EntityViewAgent");
            CoreUtility.setGameObject_layer(m_Entity.transform, LayerMask.NameToLayer("EntityOpera"));
            // worldPositionStays is false and the local transform is then reset, so the preview
            // sits exactly on the agent's pivot with the agent's scale.
            m_Entity.transform.SetParent(transform, false);
            m_Entity.transform.localPosition = Vector3.zero;
            m_Entity.transform.localRotation = Quaternion.identity;
            m_Entity.transform.localScale = Vector3.one;
            
            EntityViewComponent entityViewComp = m_Entity.AddComponent<EntityViewComponent>();
            // The id is set before any entity component is added or initialised.
            entityViewComp.set_entityid(m_EntityId);
            
            // The avatar component is added only while playing. In edit mode CachedEntityAvatar is
            // not set here, so the stand-animation call below is skipped when it is null.
            if (UnityEngine.Application.isPlaying) // PlayGround模式才添加
            {
                entityViewComp.CachedEntityAvatar = entityViewComp.AddEntityComponent<EntityAvatarComponent>(new EntityAvatarComponent());
            }

            // The event trigger and effect components are added in edit mode as well.
            // RefreshAvatar later depends on this trigger when it copies event settings.
            entityViewComp.CachedAnimEventTrigger = entityViewComp.AddEntityComponent<AnimatorEventTrigger>(new AnimatorEventTrigger());
            entityViewComp.CachedEntityEffect = entityViewComp.AddEntityComponent<EntityEffectComponent>(new EntityEffectComponent());

            // PreInitEntity must run before InitEntity, after all the components above are
            // attached.
            entityViewComp.PreInitEntity();
            entityViewComp.InitEntity();
			// DontSave keeps the generated child out of the saved scene, so a reopened scene
			// starts without it and CheckEntity builds a new one.
			m_Entity.hideFlags = HideFlags.DontSave;

            if (null != entityViewComp.CachedEntityAvatar)
            {
                // In edit mode CachedEntityAvatar is unset, so the stand animation is only
                // configured while playing.
                entityViewComp.CachedEntityAvatar.SetBodyPartStandAnim(EntityBodyPart.Body, StandAnimName);
            }
        }
    }

    /// <summary>
    /// 刷新预览实体的显示，装配模组，以运行时实体数据时为数据基础
    /// </summary>
    public void RefreshEntity()
    {
        if (null == m_Entity)
        {
            return;
        }
        EntityViewComponent entityViewComp = m_Entity.GetComponent<EntityViewComponent>();
        if (null == entityViewComp)
        {
            return;
        }
        // Dressing happens only in play mode, where CheckEntity has added the avatar component
        // that RefreshAvatar uses.
        if (UnityEngine.Application.isPlaying)
        {
            EntityAvatarComponent avatar = entityViewComp.GetEntityComponent<EntityAvatarComponent>();
            RefreshAvatar(avatar);
        }
    }

    /// <summary>
    /// 刷新表演实体装配模组
    /// </summary>
    protected void RefreshAvatar(EntityAvatarComponent avatar)
    {
        // CustomEntity dresses each part from the fields. For example, at quality level 2 with
        // SkeletonPathHighModel empty, the Body part gets SkeletonPath. At level 1 the normal path
        // is always used, even when it is empty.
        if (ViewMode == calrivioOperaEntityViewMode.CustomEntity)
        {
            bool bHighModel = (int)QualityInfluenceable.GetCurrentQualityLevel() > 1;
            // Events and scale are set before the skeleton is swapped.
            avatar.ChangeAnimationEventList(EntityBodyPart.Body, this.AnimationEventPath);
            avatar.ChangeBodyPartScale(EntityBodyPart.Body, this.SkeletonScale);
            if (bHighModel && !string.IsNullOrEmpty(SkeletonPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.Body, this.SkeletonPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.Body, this.SkeletonPath);
            }
            

            if (bHighModel && !string.IsNullOrEmpty(BodyMeshPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.BodyMesh, this.BodyMeshPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.BodyMesh, this.BodyMeshPath);
            }

            if (bHighModel && !string.IsNullOrEmpty(FaceMeshPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.FaceMesh, this.FaceMeshPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.FaceMesh, this.FaceMeshPath);
            }

            if (bHighModel && !string.IsNullOrEmpty(HairMeshPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.HairMesh, this.HairMeshPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.HairMesh, this.HairMeshPath);
            }

            if (bHighModel && !string.IsNullOrEmpty(LeftWeaponPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.LeftWeapon, this.LeftWeaponPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.LeftWeapon, this.LeftWeaponPath);
            }
            avatar.ChangeBodyPartScale(EntityBodyPart.LeftWeapon, this.LeftWeaponScale);

            if (bHighModel && !string.IsNullOrEmpty(RightWeaponPathHighModel))
            {
                avatar.ChangeBodyPart(EntityBodyPart.RightWeapon, this.RightWeaponPathHighModel);
            }
            else 
            {
                avatar.ChangeBodyPart(EntityBodyPart.RightWeapon, this.RightWeaponPath);
            }
            avatar.ChangeBodyPartScale(EntityBodyPart.RightWeapon, this.RightWeaponScale);

            // Recorded so that ChangeAnimatorController can restore these Body events when it is
            // given no event path.
            m_Origin_Skeletion_AnimationEventPath = this.AnimationEventPath;
        }
        else
        {
            // TargetEntity, and any other non-player mode, reads the id stored through
            // TargetEntityId.
            long entityId = (ViewMode == calrivioOperaEntityViewMode.MainPlayer || ViewMode == calrivioOperaEntityViewMode.CopyPlayer) ? EntityManager.Me.GetPlayerId() : m_TargetEntityId;
            EntityAvatarComponent entityAvatar = EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(entityId);   
            // When the source has no avatar and a CameraController exists, the preview is left
            // unchanged and the recorded event path keeps its previous value.
            if (null == entityAvatar)
            {
                if (null == CameraController.Me)
                {
                    // Every part and scale below is taken from the same DebugHeroJobIndex entry,
                    // so the debug arrays must stay the same length and in the same order.
                    avatar.ChangeBodyPart(EntityBodyPart.Body, Debug_MainPlayer_SkeletonPath[DebugHeroJobIndex]);
                    avatar.ChangeAnimationEventList(EntityBodyPart.Body, Debug_MainPlayer_AnimationEventPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPartScale(EntityBodyPart.Body, this.SkeletonScale);
                    avatar.ChangeBodyPart(EntityBodyPart.BodyMesh, Debug_MainPlayer_BodyMeshPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPart(EntityBodyPart.FaceMesh, Debug_MainPlayer_FaceMeshPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPart(EntityBodyPart.HairMesh, Debug_MainPlayer_HairMeshPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPart(EntityBodyPart.LeftWeapon, Debug_MainPlayer_LeftWeaponPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPartScale(EntityBodyPart.LeftWeapon, this.LeftWeaponScale);
                    avatar.ChangeBodyPart(EntityBodyPart.RightWeapon, Debug_MainPlayer_RightWeaponPath[DebugHeroJobIndex]);
                    avatar.ChangeBodyPartScale(EntityBodyPart.RightWeapon, this.RightWeaponScale);

                    m_Origin_Skeletion_AnimationEventPath = Debug_MainPlayer_AnimationEventPath[DebugHeroJobIndex];
                }
            }
            else
            {
                // The list names the parts DoCopyFrom should leave out. With m_bExcludeWeapon and
                // m_bExcludeWing set, it holds LeftWeapon, RightWeapon and Wing.
                List<EntityBodyPart> parts = new List<EntityBodyPart>();
                if (m_bExcludeWeapon)//开启排除武器
                {
                    parts.Add(EntityBodyPart.LeftWeapon);
                    parts.Add(EntityBodyPart.RightWeapon);
                }
                if (m_bExcludeHorse)//开启排除坐骑
                {
                    parts.Add(EntityBodyPart.Horse);
                }
                if (m_bExcludeElf)//开启排除仙灵
                {
                    parts.Add(EntityBodyPart.Elf);
                }
                if (m_bExcludeWing)//开启排除翅膀
                {
                    parts.Add(EntityBodyPart.Wing);
                }
                avatar.DoCopyFrom(entityAvatar, parts);
                //复制动画事件配置
                AnimatorEventTrigger srcCtrl = entityAvatar.Owner.GetEntityComponent<AnimatorEventTrigger>();
                if (null != srcCtrl)
                {
                    // Relies on the trigger that CheckEntity always adds to the preview.
                    avatar.Owner.GetEntityComponent<AnimatorEventTrigger>().CopyFrom(srcCtrl);
                    // The source's Body event path becomes the fallback used by later
                    // ChangeAnimatorController calls.
                    m_Origin_Skeletion_AnimationEventPath = srcCtrl.GetAnimationEventAssetPath(EntityBodyPart.Body);
                }
            }
        }
    }

    /// <summary>
    /// 释放预览实体
    /// </summary>
    public void DestroyEntity()
    {
        // Even without a child, the id is removed from the manager so that no registration
        // outlives the preview.
        if (null == m_Entity)
        {
            calrivio.EntityManager.Me.DestroyEntity(m_EntityId);
            return;
        }
        EntityViewComponent entityViewComp = m_Entity.GetComponent<EntityViewComponent>();
        // Shutdown runs in two phases before the GameObject is destroyed. Afterwards m_Entity
        // compares equal to null, so CheckEntity will build a fresh entity.
        entityViewComp.PreShutDownEntity();
        entityViewComp.ShutDownEntity();
        GameObject.DestroyImmediate(m_Entity);
    }

    /// <summary>
    /// Returns null at the first missing link: no child, no view component, or no avatar. The
    /// avatar is missing in edit mode, so this always returns null there.
    /// </summary>
    public UnityEngine.Animator GetEntityPartAnimator(EntityBodyPart part)
    {
        if (null == m_Entity)
        {
            return null;
        }
        EntityViewComponent entityViewComp = m_Entity.GetComponent<EntityViewComponent>();
        if (null == entityViewComp)
        {
            return null;
        }
        EntityAvatarComponent avatar = entityViewComp.GetEntityComponent<EntityAvatarComponent>();
        if (null == avatar)
        {
            return null;
        }
        return avatar.GetAnimator(part);
    }

    public void RevertToStandAnim(EntityBodyPart part)
    {
        if (null == m_Entity)
        {
            return;
        }
        EntityViewComponent entityViewComp = m_Entity.GetComponent<EntityViewComponent>();
        if (null == entityViewComp)
        {
            return;
        }
        EntityAvatarComponent avatar = entityViewComp.GetEntityComponent<EntityAvatarComponent>();
        if (null == avatar)
        {
            return;
        }
        EntityBodyPartObject bodyPart = avatar.GetBodyPart(part, false);
        // The cross-fade happens only when the part has a stand animation name, so a part without
        // one keeps its current state.
        if (!string.IsNullOrEmpty(bodyPart.StandAnim))
        {
            bodyPart.CrossFadeLoopCheck(bodyPart.StandAnim, 0.2f, 0.0f, 0, true);
        }
    }

    public void ChangeAnimatorController(EntityBodyPart part, string animatorCtrlPath, string animationEventPath)
    {
        // Parts at or beyond MaxCount are ignored rather than passed on.
        if (null == m_Entity || part >= EntityBodyPart.MaxCount)
        {
            return;
        }
        EntityViewComponent entityViewComp = m_Entity.GetComponent<EntityViewComponent>();
        if (null == entityViewComp)
        {
            return;
        }
        if (UnityEngine.Application.isPlaying)
        {
            EntityAvatarComponent avatar = entityViewComp.GetEntityComponent<EntityAvatarComponent>();
            // CopyPlayer ignores the requested controller and uses the job's original one. For
            // example, job value 2 selects the third entry, and the array's five entries cover job
            // values 0 to 4.
            if (ViewMode == calrivioOperaEntityViewMode.CopyPlayer && entityJobType != (EntityJobType)EntityJobType_Enum.ErrorDefine)
            {
                animatorCtrlPath = Player_OriginAnimatorControllerPath[(int)entityJobType];
            }
            avatar.ChangeAnimatorController(part, animatorCtrlPath);
            // Without an event path, Body returns to the events recorded by RefreshAvatar and
            // every other part is cleared to string.Empty.
            if (string.IsNullOrEmpty(animationEventPath))
            {
                if (part == EntityBodyPart.Body)
                {
                    avatar.ChangeAnimationEventList(part, m_Origin_Skeletion_AnimationEventPath);
                }
                else 
                {
                    avatar.ChangeAnimationEventList(part, string.Empty);
                }
            }
            else 
            {
                avatar.ChangeAnimationEventList(part, animationEventPath);
            }
        }
    }
}

/// <summary>
/// Entity View Track. Handles Script Events
/// </summary>
[TimelineTrackAttribute("Entity View Track", new TimelineTrackGenre[] { TimelineTrackGenre.EntityViewTrack }, CutsceneItemGenre.ActorItem)]
public class calrivioOperaEntityViewTrack : ActorItemTrack 
{
    /// <summary>
    /// 如果不是-1，那么指定只针对该职业的表演对象数据有效
    /// 其他职业的预览实体，不进行该Track的表演操作
    /// </summary>
    //职业
    public EntityJobType EntityViewJobType = (EntityJobType)EntityJobType_Enum.ErrorDefine;

    // Computed once in Initialize. Each other override returns early while it is false, so a
    // mismatched track does nothing for the whole cutscene.
    private bool m_JobValid = true;

    // The filter applies only when a job is set and the Actor has an agent. For example, a track
    // set to job 1 on an agent reporting job 3 becomes invalid, while an actor without an agent
    // keeps the track valid.
    public override void Initialize()
    {
        m_JobValid = true;
        calrivioOperaEntityViewAgent agent = null != Actor ? Actor.GetComponent<calrivioOperaEntityViewAgent>() : null;
        if (EntityViewJobType != (EntityJobType)EntityJobType_Enum.ErrorDefine && null != Actor && null != agent && agent.entityJobType != EntityViewJobType)
        {
            m_JobValid = false;
        }
        if (!m_JobValid)
        {
            return;
        }

        base.Initialize();
    }

    // Like UpdateTrack, Pause, Resume and Stop below, this forwards to the base track only when
    // the job check in Initialize passed.
    public override void SetTime (float time)
    {
        if (!m_JobValid)
        {
            return;
        }

        base.SetTime(time);
    }

    public override void UpdateTrack (float time, float deltaTime)
    {
    	if (!m_JobValid)
        {
            return;
        }
        base.UpdateTrack(time, deltaTime);
    }

    public override void Pause ()
    {
        if (!m_JobValid)
        {
            return;
        }

        base.Pause();
    }

    public override void Resume ()
    {
        if (!m_JobValid)
        {
            return;
        }

        base.Resume();
    }

    // A track disabled by the job check also skips the base Stop, so the base track has nothing to
    // stop.
    public override void Stop ()
    {
        if (!m_JobValid)
        {
            return;
        }

        base.Stop();
    }
}

/// <summary>
/// Entity View Track Group. Manages entity view tracks.
/// </summary>
[TrackGroup("Entity View Track Group", TimelineTrackGenre.EntityViewTrack)]
public class calrivioOperaEntityViewTrackGroup : ActorTrackGroup 
{
    /// <summary>
    /// With no Actor there is no agent to prepare, so only base initialisation runs.
    /// </summary>
    public override void Initialize ()
    {
        if (null == Actor)
        {
            base.Initialize();
            return;
        }
        calrivioOperaEntityViewAgent agent = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null != agent)
        {
            // The preview is created and dressed before base.Initialize runs, in the same order
            // Start uses.
            agent.CheckEntity();
            agent.RefreshEntity();
        }

        base.Initialize();
    }

    /// <summary>
    /// Stop only forwards to the base group. The preview entity stays until DestroyEntity or the
    /// agent's OnDestroy releases it.
    /// </summary>
    public override void Stop()
    {
        base.Stop();
    }

    /// <summary>
    /// Scrubbing changes only the base group's time and does not re-dress the preview.
    /// </summary>
    public override void SetRunningTime(float time)
    {
        base.SetRunningTime(time);
    }

}
