/*
 * Gives scripts one handle per rendered entity. An EntityView holds a link to an
 * IEntityViewComponent and a script table. Almost every instance member checks that link, then
 * forwards to the component or to its avatar, mover, effect or animator event trigger. When the
 * link is missing, getters return 0, false, null, an empty string or Vector3.zero. A view is
 * linked by Attach and SetLogicEntity and released by OnEntityShutDown, OnEntityDestroy or
 * Destroy. Static members hold shared tuning and state, create and find views and tiny entities
 * through the EntityManager singleton, wrap script functions as event and vote handlers, and
 * sample ground height by raycast.
 */
using UnityEngine;
using LuaInterface;
using UnityEngine.Events;

namespace calrivio
{
    /// <summary>
    /// A new instance has no component and reports destroyed. Scripts can hold it safely before
    /// Attach and after release. Script integers for properties, events, body parts and stages are
    /// cast to their enums with no range check, so unknown values reach the component unchanged.
    /// </summary>
    public class EntityView
    {

        /// <summary>
        /// The four GameState_ values are the states the static GameState field is compared
        /// against. UpdateActorForm checks GameState_Login to decide whether a cloaked entity may
        /// change its form. NoToLuaAttribute keeps these members out of the generated Lua bindings,
        /// so scripts cannot read these constants directly.
        /// </summary>
        [NoToLuaAttribute]
        public const int GameState_None = 0;

        [NoToLuaAttribute]
        public const int GameState_Login = 1;

        [NoToLuaAttribute]
        public const int GameState_Loading = 2;

        [NoToLuaAttribute]
        public const int GameState_Running = 3;

        /// <summary>
        /// This is the single link every instance member goes through. Null means not yet attached,
        /// or released by shutdown or destroy. For that reason each member tests it before touching
        /// the component, and returns early or gives a default value.
        /// </summary>
        private IEntityViewComponent m_Entity = null;

        /// <summary>
        /// This is the handle number that the owner assigns through the handle property. The value
        /// 0 means no handle is held. OnEntityDestroy closes a non-zero handle through XEntityView
        /// before it drops the component link.
        /// </summary>
        private uint m_Handle = 0;

        /// <summary>
        /// This is the script-side table for the entity, stored by SetLogicEntity and handed to
        /// script callbacks as the logic entity. Each of the three release methods disposes it and
        /// sets the field to null. A table passed in must not be used by its owner after the view
        /// is released.
        /// </summary>
        private LuaTable m_LogicEntity = null;

        /// <summary>
        /// NewEntityViewGameObject loads this prefab on first use. It is static, so every view
        /// shares one loaded copy, and the copy stays for the rest of the run because it is marked
        /// DontDestroyOnLoad.
        /// </summary>
        private static GameObject m_SharedEntityViewPrefab;

        [NoToLuaAttribute]
        public uint handle
        {
            get { return m_Handle; }
            set { m_Handle = value; }
        }

        [NoToLuaAttribute]
        public LuaTable logicEntity
        {
            get { return m_LogicEntity; }
        }

        /// <summary>
        /// These are global movement tuning values shared by all entities and changeable at run
        /// time because they are static fields. The two fall values are negative because they act
        /// along world -y in Unity's y-up space.
        /// </summary>
        [NoToLuaAttribute]
        public static float FallAccelSpeed = -9.8f;

        [NoToLuaAttribute]
        public static float MaxFallSpeed = -50.0f;

        [NoToLuaAttribute]
        public static float MoveSlopeLimit = 65.0f;

        public static int MaxTileEntityNum = 10;

        public static string ShadowQuadPrefabPath = "Assets/AssetFolder/CharacterAsset/ShadowQuad/CharShadowQuadPrefab.prefab";

        /// <summary>
        /// This mask is built from layer names once, when the class is first initialised.
        /// SamplePosition casts its ground ray against it. It lists the same layers as
        /// GravityFallCheckMask except Water.
        /// </summary>
        public static int GroundCheckMask = LayerMask.GetMask("SceneBackground",
                                                              "SceneGround",
                                                              "SceneBuilding",
                                                              "SceneDetail",
                                                              "SceneGeneral",
                                                              "SceneAirWall",
                                                              "SceneSmallDetail",
                                                              "Default");

        /// <summary>
        /// It has the same layer list as GroundCheckMask with Water added, so a query using this
        /// mask also hits colliders on the Water layer.
        /// </summary>
        [NoToLuaAttribute]
        public static int GravityFallCheckMask = LayerMask.GetMask("SceneBackground",
                                                                   "SceneGround",
                                                                   "SceneBuilding",
                                                                   "SceneDetail",
                                                                   "SceneGeneral",
                                                                   "SceneAirWall",
                                                                   "SceneSmallDetail",
                                                                   "Water",
                                                                   "Default");

        [NoToLuaAttribute]
        public static int InvalidCheckMask = LayerMask.GetMask("SceneInvalidArea");

        /// <summary>
        /// This is a process-wide state shared by every view. It starts at GameState_None. Only
        /// UpdateActorForm reads it in this class, and ChangeGameState below forwards to
        /// ClientHelper rather than writing this field.
        /// </summary>
        [NoToLuaAttribute]
        public static int GameState = GameState_None;

        /// <summary>
        /// A view with no component reports id 0.
        /// </summary>
        public long EntityId
        {
            get
            {
                if (null != m_Entity)
                {
                    return m_Entity.EntityID;
                }

                return 0;
            }
        }

        public static float lodMinDistance = 20.0f;
        public static float lodMaxDistance = 30.0f;


        [NoToLuaAttribute]
        public bool isHero
        {
            get
            {
                if (null == m_Entity)
                {
                    return false;
                }

                return m_Entity.IsMainPlayer;
            }
        }

        [NoToLuaAttribute]
        public IEntityViewComponent Owner
        {
            get { return m_Entity; }
        }

        [NoToLuaAttribute]
        public EntityViewProperty Property
        {
            get
            {
                if (null != m_Entity)
                {
                    return m_Entity.Property;
                }
                return null;
            }
        }

        /// <summary>
        /// The create flag is passed through to the component unchanged. While the view is
        /// unattached the result is null whatever create is, so nothing can be created through a
        /// released view.
        /// </summary>
        [NoToLuaAttribute]
        public SkillSyncEntity GetSkillSyncEntity(bool create = false)
        {
            if (null == m_Entity)
            {
                return null;
            }

            return m_Entity.GetSkillSyncEntity(create);
        }

        public bool destroyed
        {
            get
            {
                // This is true once the component link is cleared by shutdown or destroy, and also
                // before Attach.
                return null == m_Entity;
            }
        }

        /// <summary>
        /// This only stores the reference. A previously attached component is not detached or
        /// notified, and the script table is left as it is. Passing null makes the view report
        /// destroyed and turns every forwarding member into a no-op.
        /// </summary>
        [NoToLuaAttribute]
        public void Attach(IEntityViewComponent entity)
        {
            m_Entity = entity;
        }

        [NoToLuaAttribute]
        public EntityView()
        {
        }

        /// <summary>
        /// Reads and writes go straight to the component, and a write while unattached is dropped.
        /// The position getter reads this flag to decide whether the tiny-entity record or the
        /// transform holds the current position.
        /// </summary>
        public bool LiteMode {
            get {
                if (null == m_Entity) {
                    return false;
                }

                return m_Entity.LiteMode;
            }
            set {
                if (null == m_Entity) {
                    return;
                }
                m_Entity.LiteMode = value;
            }
        }

        public bool CloakMode {
            get {
                if (null == m_Entity) {
                    return false;
                }
                return m_Entity.CloakMode;
            }
            set {
                if (null == m_Entity) {
                    return;
                }
                // The avatar flag is raised only on a real change, so setting the same cloak value
                // does not trigger an appearance refresh.
                if (value != m_Entity.CloakMode) {
                    m_Entity.CachedEntityAvatar.CloakModeChanged = true;
                }
                m_Entity.CloakMode = value;
            }
        }

        // Deprecated: please use position
        public Transform transform
        {
            get
            {
                if (null == m_Entity)
                {
                    return null;
                }

                return m_Entity.transform;
            }
        }

        public Vector3 position
        {
            get
            {
                if (null == m_Entity)
                {
                    return Vector3.zero;
                }
                // A parented entity, such as one bound to a master, reports the root's position
                // rather than its own local transform.
                if (null == transform.parent)
                {
                    // In lite mode the tiny-entity record holds the current position. The
                    // transform is used only when no tiny entity exists for this id.
                    if (m_Entity.LiteMode)
                    {
                        TinyEntityObject entity = TSingleton<EntityManager>.Me.GetTinyEntity(EntityId);
                        if (entity != null)
                        {
                            return entity.CurrentPosition;
                        }
                    }
                    return m_Entity.transform.position;
                }
                else
                {
                    // This uses the topmost transform, not the immediate parent. With nested
                    // parents, such as a part bound to a mount bound to a rider, the world
                    // position of the outermost object is returned.
                    return transform.root.position;
                }
            }

            set
            {
                if (null == m_Entity)
                {
                    return;
                }
                // Position writes are ignored while parented, because the parent's transform
                // drives this object.
                if (null != transform.parent)
                {
                    return;
                }

                // The mover is told only when the value really changed and the entity has a
                // non-zero id. Repeated writes of the same position therefore do not trigger a
                // move update.
                bool positionChanged = m_Entity.transform.position != value;
                // The transform is written before the mover is told. OnRolePosChanged therefore
                // already sees the new position when it runs.
                m_Entity.transform.position = value;

                if (positionChanged &&
                    m_Entity.CachedEntityMover != null &&
                    m_Entity.EntityID != 0)
                {
                    // ProfBegin and ProfEnd bracket only the mover callback, so its cost is
                    // measured under that label. They must stay paired, or the profiler sample
                    // stack goes out of balance.
                    CoreUtility.ProfBegin("OnRolePosChanged");
                    m_Entity.CachedEntityMover.OnRolePosChanged();
                    CoreUtility.ProfEnd(null);
                }

                // The position is still applied when invalid; the invalid case is only logged.
                if (!EntityUtil.IsPositionValid(value, EntityId))
                {
                    calrivioLogUtil.SLog("EntityView set position Invalid : pos = " + value.ToString());
                }
            }
        }

        public Vector3 forward
        {
            get
            {
                if (null == m_Entity)
                {
                    return Vector3.zero;
                }
                // Same rule as the position getter: an unparented entity reports its own
                // transform's facing.
                if (null == transform.parent)
                {
                    return m_Entity.transform.forward;
                }
                else
                {
                    // A parented entity reports the root's facing, which matches how the position
                    // getter treats parented entities.
                    return transform.root.forward;
                }
            }

            set
            {
                // A direction with no horizontal part is ignored, because the y component is
                // dropped below and a zero vector cannot be used as a facing.
                if (null == m_Entity || (0 == value.x && 0 == value.z))
                {
                    return;
                }
                // Y is flattened so that entities only yaw and never pitch toward the target.
                Vector3 dir = new Vector3(value.x, 0, value.z);
                // Unlike the position setter, this writes the entity's own transform even when it
                // has a parent. Assigning Transform.forward uses only the direction, so (3,0,4)
                // and (0.6,0,0.8) give the same facing.
                m_Entity.transform.forward = dir;
                float yAngle = Quaternion.LookRotation(dir, Vector3.up).eulerAngles.y;

                // The mover is told on every accepted write, including one that leaves the facing
                // as it was. This differs from the position setter, which notifies only on a real
                // change.
                if (m_Entity.CachedEntityMover != null)
                {
                    m_Entity.CachedEntityMover.OnDirectionChanged();
                }
            }
        }

        /// <summary>
        /// angle is a yaw in degrees around world up, and pitch and roll are forced to 0. For
        /// example, 90 turns the default forward (0,0,1) to face +x, and 180 faces -z.
        /// </summary>
        public void setDirection(float angle)
        {
            if (m_Entity != null)
            {
                if (m_Entity.CachedEntityMover != null)
                {
                    // 如果是协议同步移动模式下则忽略设置方向, 客户端的方向设置丢弃
                    if (m_Entity.CachedEntityMover.IsProxyMoving == true)
                    {
                        return;
                    }
                } else
                {
                    // 没有移动
                    m_Entity.transform.rotation = Quaternion.Euler(0, angle, 0);
                    return;
                }

                // The mover's OnDirectionChanged is called only on this path, where a mover exists
                // and is not proxy moving. The branch without a mover sets the rotation alone.
                m_Entity.transform.rotation = Quaternion.Euler(0, angle, 0);
                m_Entity.CachedEntityMover.OnDirectionChanged();
            }
        }

        /// <summary>
        /// This is write-only for scripts. The value is stored as a bool entity property under
        /// DontSampleHeight. While unattached the write is dropped.
        /// </summary>
        public bool dontSampleHeight
        {
            set
            {
                if(null != m_Entity)
                {
                    m_Entity.SetValue<bool>(EntityPropertyID.DontSampleHeight, value);
                }
            }
        }

        /// <summary>
        /// This reflects the mover's current move type, so it is false whenever there is no mover.
        /// UpdateSwimmingState makes the same SwimmingMove comparison to decide whether to play the
        /// stand animation.
        /// </summary>
        public bool IsSwimming
        {
            get
            {
                if (null == m_Entity)
                {
                    return false;
                }
                if (null == m_Entity.CachedEntityMover)
                {
                    return false;
                }

                return m_Entity.CachedEntityMover.EntityMoveType == EntityMoveType.SwimmingMove;
            }
        }

        //测试所有的玩家
        public bool IsPerson
        {
            get
            {
                if (null == m_Entity || null == m_Entity.gameObject)
                {
                    return false;
                }
                // 1 << layer turns the layer index into its mask bit. For example, layer 8 gives
                // 256, and that is ANDed with each named layer's mask. LayerMask.GetMask is
                // evaluated on every read of this property.
                int layer = m_Entity.gameObject.layer;
                // True for both the main player's layer and other players' layers. Monsters, NPCs
                // and other entities give false.
                if (((1 << layer) & LayerMask.GetMask("EntityMainPlayer")) != 0 ||
                    ((1 << layer) & LayerMask.GetMask("EntityPlayer")) != 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Unlike OnEntityDestroy, this keeps the handle open. Only the component link and the
        /// script table are released.
        /// </summary>
        [NoToLuaAttribute]
        public void OnEntityShutDown()
        {
            // The component link is dropped first, so any member called from here on already sees
            // the view as destroyed.
            m_Entity = null;
            // Dispose is skipped when no table was set. The field is cleared either way, so a
            // later shutdown, destroy or Destroy call finds null and does not dispose the same
            // table again.
            if (null != m_LogicEntity)
            {
                m_LogicEntity.Dispose();
            }
            m_LogicEntity = null;
        }

        /// <summary>
        /// This closes the view's handle and then releases the component link and script table, in
        /// the same way as OnEntityShutDown. The component and its GameObject are not destroyed by
        /// this method.
        /// </summary>
        [NoToLuaAttribute]
        public void OnEntityDestroy()
        {
            // A handle of 0 means no handle was ever opened, so there is nothing to close.
            if (0 != m_Handle)
            {
                // CloseHandle is called with the stored handle and false. m_Handle keeps its value
                // after this call.
                XEntityView.CloseHandle(m_Handle, false);
            }
            m_Entity = null;
            if (null != m_LogicEntity)
            {
                m_LogicEntity.Dispose();
            }
            m_LogicEntity = null;
        }



        /// <summary>
        /// The script table is released before the manager destroys the view. This holds even when
        /// the component is already gone.
        /// </summary>
        public void Destroy()
        {
            // The table is disposed before the component check below. A view whose component is
            // already gone still releases its script table.
            if (null != m_LogicEntity)
            {
                m_LogicEntity.Dispose();
            }
            m_LogicEntity = null;

            if (null == m_Entity)
            {
                return;
            }

            // The manager removes the view by entity id. This method does not clear m_Entity
            // itself.
            long entityId = m_Entity.EntityID;
            TSingleton<EntityManager>.Me.DestroyEntityView(entityId);
        }

        /// <summary>
        /// The Set and Get families let scripts address entity properties by integer id, cast to
        /// EntityPropertyID. The cast does no range check, so the component decides what an unknown
        /// id means. While unattached, every setter silently drops the write.
        /// </summary>
        public void SetString(int name, string value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetString((EntityPropertyID)name, value);
        }

        public void SetInteger(int name, int value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetInteger((EntityPropertyID)name, value);
        }

        public void SetFloat(int name, float value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetFloat((EntityPropertyID)name, value);
        }

        public void SetDouble(int name, double value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetDouble((EntityPropertyID)name, value);
        }

        /// <summary>
        /// The script-facing name says LongInteger; the component call it forwards to is SetLong.
        /// </summary>
        public void SetLongInteger(int name, long value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetLong((EntityPropertyID)name, value);
        }


        public void SetBoolean(int name, bool value)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetBool((EntityPropertyID)name, value);
        }

        /// <summary>
        /// Vectors are stored through the generic SetValue, while GetVector3 below reads them
        /// through the component's typed getter.
        /// </summary>
        public void SetVector3(int name, Vector3 vec)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.SetValue((EntityPropertyID)name, vec);
        }

        /// <summary>
        /// While unattached, each getter returns its type's neutral value: an empty string, 0, 0.0,
        /// false or Vector3.zero. Scripts therefore cannot tell an unattached view from a property
        /// that really holds that value.
        /// </summary>
        public string GetString(int name)
        {
            if (null == m_Entity)
            {
                return "";
            }
            return m_Entity.GetString((EntityPropertyID)name);
        }

        public int GetInteger(int name)
        {
            if (null == m_Entity)
            {
                return 0;
            }
            return m_Entity.GetInteger((EntityPropertyID)name);
        }

        public float GetFloat(int name)
        {
            if (null == m_Entity)
            {
                return 0.0f;
            }
            return m_Entity.GetFloat((EntityPropertyID)name);
        }

        public double GetDouble(int name)
        {
            if (null == m_Entity)
            {
                return 0.0;
            }
            return m_Entity.GetDouble((EntityPropertyID)name);
        }

        public long GetLongInteger(int name)
        {
            if (null == m_Entity)
            {
                return 0;
            }
            return m_Entity.GetLong((EntityPropertyID)name);
        }

        public bool GetBoolean(int name)
        {
            if (null == m_Entity)
            {
                return false;
            }
            return m_Entity.GetBool((EntityPropertyID)name);
        }

        public Vector3 GetVector3(int name)
        {
            if (null == m_Entity)
            {
                return Vector3.zero;
            }
            return m_Entity.GetVector3((EntityPropertyID)name);
        }

        /// <summary>
        /// This replaces the stored table without disposing the previous one. Only the three
        /// release methods dispose. The table is what static event and vote handlers receive as the
        /// logic entity.
        /// </summary>
        public void SetLogicEntity(LuaTable entity)
        {
            m_LogicEntity = entity;
        }

        /// <summary>
        /// The int is cast to EntityEvent before it is raised on the component. Nothing is raised
        /// while unattached, so script handlers for this entity do not run.
        /// </summary>
        public void TriggerEvent(int entityEvent, IEventArgs args)
        {
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.TriggerEvent((EntityEvent)entityEvent, args);
        }

        /// <summary>
        /// A null handler is ignored rather than stored. Here the event id stays an int and is
        /// passed to RegisterDynamicEvent without a cast, unlike TriggerEvent, which casts to
        /// EntityEvent.
        /// </summary>
        public void RegisterEvent(int entityEvent, UtilEventHandler handler)
        {
            if(null == m_Entity || null == handler)
            {
                return;
            }

            m_Entity.RegisterDynamicEvent(entityEvent, handler);
        }
        /// <summary>
        /// This takes the same null checks as RegisterEvent. The handler passed must be the one
        /// that was registered for the component to find it.
        /// </summary>
        public void UnregisterEvent(int entityEvent, UtilEventHandler handler)
        {
            if (null == m_Entity || null == handler)
            {
                return;
            }

            m_Entity.UnregisterDynamicEvent(entityEvent, handler);
        }
        /// <summary>
        /// This clears every dynamic event registration on the component, not only those made
        /// through this view.
        /// </summary>
        public void UnregisterAllEvent()
        {            
            if (null == m_Entity)
            {
                return;
            }
            m_Entity.UnregisterAllEvent();
        }

        /// <summary>
        /// Votes follow the same pattern as events: a null handler or an unattached view is
        /// ignored, and the vote id is passed uncast.
        /// </summary>
        public void RegisterVote(int entityVote, UtilVoteHandler handler)
        {
            if(null == m_Entity || null == handler)
            {
                return;
            }

            m_Entity.RegisterDynamicVote(entityVote, handler);
        }
        public void UnregisterVote(int entityVote, UtilVoteHandler handler)
        {
            if (null == m_Entity || null == handler)
            {
                return;
            }

            m_Entity.UnregisterDynamicVote(entityVote, handler);
        }

        /// <summary>
        /// Both the component and its cached avatar must exist. Otherwise null is returned, and
        /// callers must check for it before using the node.
        /// </summary>
        public Transform GetVirtualNode(int bodyPart, string node_name)
        {
            if (null == m_Entity)
            {
                return null;
            }

            if(null == m_Entity.CachedEntityAvatar)
            {
                return null;
            }
            return m_Entity.CachedEntityAvatar.GetVirtualNode((EntityBodyPart)bodyPart, node_name);
        }

        /// <summary>
        /// The character controller is updated whenever it is present. Then exactly one of the box
        /// or capsule collider is enabled and shaped, depending on bSetbox. The other collider's
        /// enabled state is left unchanged.
        /// </summary>
        public void SetCollider(Vector3 center, Vector3 size, bool bSetbox = false)
        {
            if (null == m_Entity)
            {
                return;
            }

            // Unity objects convert to bool according to whether they are alive. This test skips a
            // destroyed controller as well as a missing one, and the same applies to the box and
            // capsule tests below.
            if (m_Entity.CachedCharacterController)
            {
                m_Entity.CachedCharacterController.center = center;
                // For the controller and capsule, size.x is the radius and size.y the height. The
                // box uses the full vector.
                m_Entity.CachedCharacterController.radius = size.x;
                m_Entity.CachedCharacterController.height = size.y;
            }

            if (bSetbox)
            {
                if (m_Entity.CachedBoxCollider)
                {
                    m_Entity.CachedBoxCollider.enabled = true;
                    m_Entity.CachedBoxCollider.center = center;
                    m_Entity.CachedBoxCollider.size = size;
                }
            }
            else
            {
                if (m_Entity.CachedCapsuleCollider)
                {
                    m_Entity.CachedCapsuleCollider.enabled = true;
                    m_Entity.CachedCapsuleCollider.center = center;
                    m_Entity.CachedCapsuleCollider.radius = size.x;
                    m_Entity.CachedCapsuleCollider.height = size.y;
                }
            }
        }

        /// <summary>
        /// 设置动态阻挡
        /// </summary>
        /// <param name="center">Center Offset for Rect or Cylinder</param>
        /// <param name="size">
        /// Vector3.x Rect Width or Radius 
        /// Vector3.y Rect Height or Cylinder Height
        /// Vector3.z Rect Deep</param>
        /// <param name="box">True Rect; False Radius-Cylinder </param>
        public void SetObstacle(Vector3 center, Vector3 size, bool box)
        {
            // The component must exist before an obstacle is added, because the obstacle lives on
            // the component's GameObject.
            if (null == m_Entity)
            {
                return;
            }

            // One obstacle per object is kept. Calling this again reconfigures the same obstacle.
            UnityEngine.AI.NavMeshObstacle obstacle = CoreUtility.AttachUniqueComponent<UnityEngine.AI.NavMeshObstacle>(m_Entity.gameObject);

            obstacle.enabled = true;

            // With a move threshold and stationary time of 0, the carve updates as soon as the
            // obstacle changes.
            obstacle.carving = true;
            obstacle.carvingMoveThreshold = 0.0f;
            obstacle.carvingTimeToStationary = 0.0f;

            // center is applied for both shapes. The full size vector is used only by the box.
            obstacle.center = center;
            if (box)
            {
                obstacle.shape = UnityEngine.AI.NavMeshObstacleShape.Box;
                obstacle.size = size;
            }
            else
            {
                // For the capsule, size.x is the radius and size.y the height, matching
                // SetCollider; size.z is ignored.
                obstacle.shape = UnityEngine.AI.NavMeshObstacleShape.Capsule;
                obstacle.radius = size.x;
                obstacle.height = size.y;
            }
        }

        /// <summary>
        /// The obstacle component is kept and only disabled. A later SetObstacle sets enabled back
        /// to true and reshapes it.
        /// </summary>
        public void DisableObstacle()
        {
            if (null == m_Entity)
            {
                return;
            }

            UnityEngine.AI.NavMeshObstacle obstacle = m_Entity.GetComponent<UnityEngine.AI.NavMeshObstacle>();
            if (null != obstacle)
            {
                obstacle.enabled = false;
            }
        }

        /// <summary>
        /// The avatar is fetched with GetEntityComponent rather than the cached avatar field.
        /// ClearBodyParts relies on this same ChangeBodyPart call with an empty path to unload a
        /// part.
        /// </summary>
        public void ChangeBodyPart(int bodyPart, string assetPath)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.ChangeBodyPart((EntityBodyPart)bodyPart, assetPath);
        }

        /// <summary>
        /// This binds one of this entity's body parts to a master entity or unbinds it. With
        /// masterId 0 it unbinds from the master found above the parent. With an empty bindName it
        /// unbinds from the given master. Otherwise the part is bound and this entity's mover
        /// follows the master.
        /// </summary>
        public void UseEntityBodyPart(int bodyPart, long masterId, string bindName)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                // A masterId of 0 means detach from whatever master currently owns the parent
                // transform. The parent chain is searched for that master's component.
                return;
            }

            //重置附灵
            IEntityViewComponent masterEntity;
            // No id is given in this case, so the current master is searched upward from the
            // parent transform rather than looked up through the manager.
            if (0 == masterId)
            {
                if(null != m_Entity.transform.parent)
                {
                    masterEntity = m_Entity.transform.parent.GetComponentInParent<IEntityViewComponent>();
                    if(null != masterEntity)
                    {
                        if (null != masterEntity.CachedEntityAvatar)
                        {
                            // Both the bind record and the proxy mover link are cleared, so the
                            // former master no longer carries or drives this part.
                            masterEntity.CachedEntityAvatar.RemoveBindRecord(avatarComp);
                        }
                        if (null != masterEntity.CachedEntityMover)
                        {
                            masterEntity.CachedEntityMover.RemoveProxyMover(m_Entity.CachedEntityMover);
                        }
                    }
                }
                // Every unbind path ends by passing a null target avatar to UseEntityBodyPart,
                // together with the caller's bindName.
                avatarComp.UseEntityBodyPart((EntityBodyPart)bodyPart, null, bindName);
                return;
            }

            // From here masterId is non-zero, so the master is looked up by id through the
            // manager.
            masterEntity = TSingleton<EntityManager>.Me.GetEntityViewComponent(masterId);
            // An unknown non-zero master aborts the call without changing the current binding.
            if(null == masterEntity && 0 != masterId)
            {
                return;
            }

            EntityMoveComponent moveComp = m_Entity.GetEntityComponent<EntityMoveComponent>();

            // 同步移动服从于主角时, 传入空 bindName 表示解除附灵关系
            if (string.IsNullOrEmpty(bindName))
            {
                if (null != masterEntity)
                {
                    // This undoes the two proxy steps of binding: the mover is told it has no
                    // proxy master, then it is removed from the master's list.
                    if (null != moveComp)
                    {
                        moveComp.OnProxyMoveChanged(null);
                        masterEntity.CachedEntityMover.ProxyMoverList.Remove(moveComp);
                    }
                    masterEntity.CachedEntityAvatar.RemoveBindRecord(avatarComp);
                }

                avatarComp.UseEntityBodyPart((EntityBodyPart)bodyPart, null, bindName);
                return;
            }

            EntityAvatarComponent targetAvatar;
            // The target avatar is looked up by id through the manager, and the avatar's bind
            // result below decides whether the movement link is made.
            targetAvatar = TSingleton<EntityManager>.Me.GetEntityComponent<EntityAvatarComponent>(masterId);

            // The mover follows the master only when the avatar bind succeeded. A failed bind
            // leaves the movement independent.
            if(avatarComp.UseEntityBodyPart((EntityBodyPart)bodyPart, targetAvatar, bindName)
                && null != masterEntity && null != moveComp)
            {
                moveComp.OnProxyMoveChanged(masterEntity);
                // The list is not checked for an existing entry, so binding the same entity twice
                // would add the mover twice.
                masterEntity.CachedEntityMover.ProxyMoverList.Add(moveComp);
            }
        }

        /// <summary>
        /// This returns the part's instantiated object. The result is null while unattached,
        /// without an avatar component, with no record for the part, or when the record holds no
        /// object yet.
        /// </summary>
        public GameObject GetBodyPart(int bodyPart)
        {
            if (null == m_Entity)
            {
                return null;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return null;
            }

            EntityBodyPartObject bodyPartObj = avatarComp.GetBodyPart((EntityBodyPart)bodyPart);
            if (null != bodyPartObj)
            {
                return bodyPartObj.obj;
            }

            return null;
        }

        public void SetShadowQuadVisiable(bool visiable)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }
            // 如果影子被其它原因隐藏了, 不受控制
            // hiden状态被remove之后，Application会按照上一次的状态显示or隐藏
            m_Entity.CachedEntityAvatar.SetShadowQuadVisiable(visiable, EntityHideState.ShadowHideByLogic);
        }

        /// <summary>
        /// This is the effect counterpart of SetShadowQuadVisiable. It uses the EffectHideByLogic
        /// reason, so visibility changes made for other reasons are kept apart from this one.
        /// </summary>
        public void SetEffectsVisiable(bool visiable)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar) {
                return;
            }
            m_Entity.CachedEntityAvatar.SetEffectsVisible(visiable, EntityHideState.EffectHideByLogic);
        }

        /// <summary>
        /// Only the horse, skeleton, magic weapon and elf parts and the floatage sub parts are
        /// toggled. Weapons and the body, face and hair meshes are not touched here. All changes
        /// use the HideByLogic reason.
        /// </summary>
        public void SetVisiable(bool visiable, bool bCheckTitle = false)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.HorsePart, visiable, BodyPartHideType.HideByLogic);
            m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.Skeleton, visiable, BodyPartHideType.HideByLogic);
            m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.MagicWeapon, visiable, BodyPartHideType.HideByLogic);
            m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.ElfPart, visiable, BodyPartHideType.HideByLogic);
            // 探矿锤部件
            for (EntityBodyPart i = EntityBodyPart.SubPart_Ext_1; i <= EntityBodyPart.SubPart_Ext_14; ++i)
            {
                // The loop visits every enum value from SubPart_Ext_1 to SubPart_Ext_14 inclusive.
                // Only the values that isFloatageSubPart accepts are changed.
                if (EntityBodyPartObject.isFloatageSubPart(i))
                {
                    m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable(i, visiable, BodyPartHideType.HideByLogic);
                }
            }

            // Titles are changed only when asked for, so a logic hide can leave the name shown.
            if (bCheckTitle)
            {
                ClientHelper.SetTitleVisible(m_Entity.CachedEntityAvatar, visiable, EntityHideState.TitleHideByLogic);
            }
        }

        /// <summary>
        /// This uses the same HideByLogic reason as SetVisiable, applied to a single part chosen by
        /// the caller.
        /// </summary>
        public void SetBodyPartVisiable(int bodyPart, bool visiable)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            m_Entity.CachedEntityAvatar.ChangeBodyPartVisiable((EntityBodyPart)bodyPart, visiable, BodyPartHideType.HideByLogic);
        }

        /// <summary>
        /// Like the other avatar forwarders that follow, the int part is cast to EntityBodyPart
        /// without a check. The call does nothing when the entity or its avatar component is
        /// missing.
        /// </summary>
        public void ChangeAnimatorController(int bodyPart, string assetPath)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.ChangeAnimatorController((EntityBodyPart)bodyPart, assetPath);
        }

        /// <summary>
        /// Example: a script passing -1 gets 1, and 0.5 is passed through unchanged to halve the
        /// part.
        /// </summary>
        public void ChangeBodyPartScale(int bodyPart, float scale)
        {
            if(null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            float scaleValue = scale;
            // A negative scale falls back to 1. A scale of 0 is passed through.
            if(scaleValue < 0.0f)
            {
                scaleValue = 1.0f;
            }

            avatarComp.ChangeBodyPartScale((EntityBodyPart)bodyPart, scaleValue);
        }

        public void ChangeAnimationEventList(int bodyPart, string assetPath)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.ChangeAnimationEventList((EntityBodyPart)bodyPart, assetPath);
        }

        /// <summary>
        /// Both outputs come from the animator event trigger component, not from the avatar.
        /// assetPath is assigned on every path, as an out parameter must be, and is empty on the
        /// early exits.
        /// </summary>
        public bool IsAnimationEventListLoaded(int bodyPart, out string assetPath)
        {
            if (null == m_Entity)
            {
                assetPath = "";
                return false;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                assetPath = "";
                return false;
            }

            // The asset path is reported even when the list is not loaded yet. The return value
            // tells only whether the list is present.
            assetPath = animEventTrigger.GetAnimationEventAssetPath((EntityBodyPart)bodyPart);

            return (null != animEventTrigger.GetAnimationEventList((EntityBodyPart)bodyPart));
        }

        /// <summary>
        /// The int part is cast to EntityBodyPart, and the scale applies to that part's animator
        /// through the event trigger component.
        /// </summary>
        public void ChangeAnimatorSpeedScale(int bodyPart, float speedScale)
        {
            if (null == m_Entity)
            {
                return;
            }

            // Negative speed scales are ignored, and the current speed is kept. A value of 0 is
            // allowed.
            if(speedScale < 0.0f)
            {
                return;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                return;
            }

            animEventTrigger.SetAnimatorSpeedScale((EntityBodyPart)bodyPart, speedScale);
        }

        /// <summary>
        /// This has the same negative guard as ChangeAnimatorSpeedScale but targets one named
        /// animator state of a part. A speedScale of 0 is accepted.
        /// </summary>
        public void ChangeAnimatorStateSpeedScale(int part, string animStateName, float speedScale)
        {
            if (null == m_Entity)
            {
                return;
            }

            if (speedScale < 0.0f)
            {
                return;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                return;
            }

            animEventTrigger.SetAnimatorStateSpeedScale((EntityBodyPart)part, animStateName, speedScale);
        }

        /// <summary>
        /// virtual_node is cast to EntityTargetVirtualNodeEnum with no range check and applied to
        /// the given part.
        /// </summary>
        public void ChangeBodyPartAttachNode(int part, int virtual_node)
        {
            if(null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if(null == avatarComp)
            {
                return;
            }

            avatarComp.ChangeBodyPartAttachNode((EntityBodyPart)part, (EntityTargetVirtualNodeEnum)virtual_node);
        }

        /// <summary>
        /// An empty string is returned when the entity or its avatar component is missing;
        /// otherwise whatever the avatar holds for the part.
        /// </summary>
        public string GetBodyPartStandAnim(int part)
        {
            if (null == m_Entity)
            {
                return "";
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return "";
            }

            return avatarComp.GetBodyPartStandAnim((EntityBodyPart)part);
        }

        public void SetBodyPartStandAnim(int part, string anim)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.SetBodyPartStandAnim((EntityBodyPart)part, anim);
        }

        public string GetBodyPartMoveAnim(int part)
        {
            if (null == m_Entity)
            {
                return "";
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return "";
            }

            return avatarComp.GetBodyPartMoveAnim((EntityBodyPart)part);
        }

        public void SetBodyPartMoveAnim(int part, string anim)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.SetBodyPartMoveAnim((EntityBodyPart)part, anim);
        }

        public void EnableAnimationBlend(int part, bool enableAnimBlend)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.EnableAnimationBlend((EntityBodyPart)part, enableAnimBlend);
        }

        /// <summary>
        /// layer defaults to 0. time and layer pass unchanged to PlayAnimation, and this class adds
        /// no clamping.
        /// </summary>
        public void Play(int bodyPart, string anim, float time, int layer = 0)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.PlayAnimation((EntityBodyPart)bodyPart, anim, time, layer);
        }
        
        /// <summary>
        /// trans and time pass straight to CrossFadeAnimation, and this class applies no clamping.
        /// </summary>
        public void CrossFade(int bodyPart, string anim, float trans, float time, int layer = 0)
        {
            if(null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if(null == avatarComp)
            {
                return;
            }

            avatarComp.CrossFadeAnimation((EntityBodyPart)bodyPart, anim, trans, time, layer);
        }

        public float GetAnimationClipLength(int bodyPart, string anim)
        {
            if(null == m_Entity)
            {
                return 0.0f;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if(null == avatarComp)
            {
                return 0.0f;
            }
            EntityBodyPartObject bodyPartComp = avatarComp.GetBodyPart((EntityBodyPart)bodyPart);
            if(null == bodyPartComp || null == bodyPartComp.animator)
            {
                return 0.0f;
            }

            // The first clip whose name matches exactly gives the length. An unknown name, or a
            // missing part or animator, gives 0.
            AnimationClip[] clips = bodyPartComp.animator.runtimeAnimatorController.animationClips;
            for(int i = 0; i < clips.Length; i++)
            {
                // String == is an ordinal comparison, so case must match: looking up "Run" does
                // not find a clip named "run".
                if(clips[i].name == anim)
                {
                    return clips[i].length;
                }
            }

            return 0.0f;
        }

        /// <summary>
        /// This runs one move command, chosen by comparing mode with EntityMoveType values. A mode
        /// matching no branch only resets the forced skill anim flag. FollowMove and SkillMove take
        /// the whole path. CutDirectionMove and JumpImpactMove read path[0] and path[1].
        /// CutPointMove, OffsetMove and BeatBackMove read path[0]. NullMode accepts null or any
        /// length.
        /// </summary>
        public void Move(int mode, Vector3[] path, bool anim)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityMoveComponent moveComp = m_Entity.GetEntityComponent<EntityMoveComponent>();
            if (null == moveComp)
            {
                return;
            }

            // Mode 4 is the only one that keeps the forced skill move animation. Every other mode
            // clears it before moving.
            if(4 != mode)
            {
                m_Entity.Property.BeForcedSkillMoveAnim = false;
            }
            // FollowMove hands the whole path to FollowPath. With anim set, the move animation
            // starts after the path is in place.
            if ((int)EntityMoveType.FollowMove == mode)
            {
                moveComp.FollowPath(path);
                if (anim)
                {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.CutDirectionMove == mode)
            {
                float lowBoundHeight = 0.0f;
                // For a cut-direction move, path holds the start, direction point and an optional
                // third entry. Only the y of that third entry is used, as a lower height bound; it
                // defaults to 0.
                if (path.Length > 2)
                {
                    lowBoundHeight = path[2].y;
                }
                moveComp.FollowDirection(path[0], path[1], lowBoundHeight);
                if (anim)
                {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.JumpImpactMove == mode)
            {
                // The two points go to KungFuJumping as given. This mode, SkillMove and
                // BeatBackMove never request an animation, even when anim is true.
                moveComp.KungFuJumping(path[0], path[1]);
            }
            else if ((int)EntityMoveType.CutPointMove == mode)
            {
                moveComp.FollowPoint(path[0]);
                if (anim)
                {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.OffsetMove == mode)
            {
                moveComp.FollowOffset(path[0], false, false);
                if (anim)
                {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.SkillMove == mode)
            {
                moveComp.SkillMove(path);
            }
            else if ((int)EntityMoveType.BeatBackMove == mode)
            {
                moveComp.BeatBack(path[0]);
            }
            else if ((int)EntityMoveType.NullMode == mode)
            {
                // NullMode stops movement. An empty path stops in place, one point stops there
                // keeping the current facing, and two points stop at the first point facing the
                // second.
                if (null == path || 0 == path.Length)
                {
                    // An empty or null path stops in place with no target point.
                    moveComp.StopMove();
                }
                else if (1 == path.Length)
                {
                    moveComp.StopMove(path[0], moveComp.Owner.transform.forward);
                }
                else
                {
                    moveComp.StopMove(path[0], path[1]);
                }

                if (anim)
                {
                    // NullMode plays the stand animation rather than the move animation when anim
                    // is set.
                    moveComp.PlayStandAnim(false);
                }
            }
        }

        /// <summary>
        /// 如果传入的agent参数跟path相关，可直接使用EntityView.Move
        /// 如果传入的agent的DestPosition、DesXXX等跟path无关的数据，走这个函数，
        ///     例如：技能向前位移，BossAI向前位移后释放技能，此时由于AI是用CommandCast的TargetPositon进行异步移动
        ///     此时虽然传入的mode是NullMode，但是agent.GetCurrentPathList()是有Path的, 当作FollowPath来处理
        /// </summary>
        public void MoveCSharp(int mode, CommandMoveBase_CSharp agent, bool anim)
        {
            // The path comes from the agent rather than a caller array, so a NullMode agent can
            // still carry a path to follow.
            Vector3[] path = agent.GetCurrentPathList();

            // This is the same unattached guard as in Move. The path has already been read from
            // the agent above.
            if (null == m_Entity)
            {
                return;
            }

            EntityMoveComponent moveComp = m_Entity.GetEntityComponent<EntityMoveComponent>();
            if (null == moveComp)
            {
                return;
            }

            // The mode handling below matches Move branch for branch, using the agent's path. The
            // only difference is the FollowMove last-segment flag. For example,
            // LastPathSegmentType equal to Highlander sets it true, and any other value sets it
            // false, so a stale true does not survive a new FollowMove.
            if (4 != mode)
            {
                m_Entity.Property.BeForcedSkillMoveAnim = false;
            }
            if ((int)EntityMoveType.FollowMove == mode)
            {
                moveComp.FollowPath(path);
                // The last-segment flag is set only for FollowMove, after FollowPath, so the new
                // path does not clear it.
                moveComp.IsLastPathSegment = agent.LastPathSegmentType == (byte)LastPathSegmentEnum.Highlander;
                if (anim)
                {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.CutDirectionMove == mode)
            {
                float lowBoundHeight = 0.0f;
                if (path.Length > 2) {
                    lowBoundHeight = path[2].y;
                }
                moveComp.FollowDirection(path[0], path[1], lowBoundHeight);
                if (anim) {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.JumpImpactMove == mode)
            {
                moveComp.KungFuJumping(path[0], path[1]);
            }
            else if ((int)EntityMoveType.CutPointMove == mode)
            {
                moveComp.FollowPoint(path[0]);
                if (anim) {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.OffsetMove == mode)
            {
                moveComp.FollowOffset(path[0], false, false);
                if (anim) {
                    moveComp.PlayMoveAnim(false);
                }
            }
            else if ((int)EntityMoveType.SkillMove == mode)
            {
                moveComp.SkillMove(path);
            }
            else if ((int)EntityMoveType.BeatBackMove == mode)
            {
                moveComp.BeatBack(path[0]);
            }
            else if ((int)EntityMoveType.NullMode == mode)
            {
                if (null == path || 0 == path.Length)
                {
                    moveComp.StopMove();
                }
                else if (1 == path.Length)
                {
                    moveComp.StopMove(path[0], moveComp.Owner.transform.forward);
                }
                else
                {
                    moveComp.StopMove(path[0], path[1]);
                }

                if (anim)
                {
                    moveComp.PlayStandAnim(false);
                }
            }
        }

        /// <summary>
        /// The exhibit is played by the effect component. The view first checks the avatar's hide
        /// state so that hidden models skip it unless told otherwise.
        /// </summary>
        public void PlayExhibit(EntitySkillEffectContext context)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            // Model is invisible, anim event won't be dispatched from an animator.
            if ((avatarComp.HideState & EntityHideState.ActorAllMask) != 0
                && context.DontCullExhibit == false && Property.DontCullExhibit == false)
            {
                return;
            }

            // This is reached only when the model has no actor hide bits set, or when the context
            // or the entity property asks to keep the exhibit.
            EntityEffectComponent effectComp = m_Entity.GetEntityComponent<EntityEffectComponent>();
            if (null == effectComp)
            {
                return;
            }

            effectComp.PlayExhibit(context);
        }

        /// <summary>
        /// There are three overloads. They stop exhibits by part and animation name, by context id,
        /// or by a predicate over contexts. All forward to the effect component and do nothing when
        /// it is missing.
        /// </summary>
        public void StopExhibit(int part, string animName)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityEffectComponent effectComp = m_Entity.GetEntityComponent<EntityEffectComponent>();
            if (null == effectComp)
            {
                return;
            }

            effectComp.StopExhibit((EntityBodyPart)part, animName);
        }

        public void StopExhibit(string contextId) {
            if (null == m_Entity) {
                return;
            }

            EntityEffectComponent effectComp = m_Entity.GetEntityComponent<EntityEffectComponent>();
            if (null == effectComp) {
                return;
            }

            effectComp.StopExhibit(contextId);
        }

        public void StopExhibit(System.Func<EntitySkillEffectContext, bool> matcher) {
            if (null == m_Entity) {
                return;
            }

            EntityEffectComponent effectComp = m_Entity.GetEntityComponent<EntityEffectComponent>();
            if (null == effectComp) {
                return;
            }

            effectComp.StopExhibit(matcher);
        }

        /// <summary>
        /// part stays an int here. The second argument is a context id or an animation name, and
        /// the effect component decides which.
        /// </summary>
        public bool IsExhibitPlaying(int part, string contextIdorAnimName)
        {
            if (null == m_Entity)
            {
                return false;
            }

            EntityEffectComponent effectComp = m_Entity.GetEntityComponent<EntityEffectComponent>();
            if (null == effectComp)
            {
                return false;
            }

            return effectComp.IsExhibitPlaying(part, contextIdorAnimName);
        }

        //动态添加动画帧事件
        public void AddDynamicFrame(AnimationEventStruct evt)
        {
            // Dynamic frames go to the animator event trigger. RemoveDynamicFrame below removes
            // them either by event id, animation name and part, or by the same struct.
            if (null == m_Entity)
            {
                return;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                return;
            }

            animEventTrigger.AddDynamicFrame(evt);
        }

        //动态移除动画帧事件
        public void RemoveDynamicFrame(int evtId, string animName, int bodyPart)
        {
            if (null == m_Entity)
            {
                return;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                return;
            }

            animEventTrigger.RemoveDynamicFrame(evtId, animName, bodyPart);
        }

        //动态移除动画帧事件
        public void RemoveDynamicFrame(AnimationEventStruct evt)
        {

            if (null == m_Entity)
            {
                return;
            }

            AnimatorEventTrigger animEventTrigger = m_Entity.GetEntityComponent<AnimatorEventTrigger>();
            if (null == animEventTrigger)
            {
                return;
            }

            animEventTrigger.RemoveDynamicFrame(evt);
        }

        public void PreloadDodgeMotionCurve(int curveId, string curvePath)
        {
            if (null == m_Entity)
            {
                return;
            }

            // The curve id is stored on the entity before the asset is preloaded.
            m_Entity.Property.DodgeMotionCurveID = curveId;
            // The preload is requested through the shared manager by curve id and path after the
            // id is stored on the entity property.
            TSingleton<DodgeMotionCurveManager>.Me.PreLoadMotionCurve(curveId, curvePath);
        }

        public void PreloadAnimOverrideInfo(int assetId, string assetInfo)
        {
            if (null == m_Entity)
            {
                return;
            }

            // The override record id is stored first, then the asset is requested, and then the
            // skeleton's controller is re-initialised. Only the Skeleton part's controller is
            // refreshed.
            m_Entity.Property.AnimOverrideRecordID = assetId;
            TSingleton<AnimOverrideAssetManager>.Me.PreLoadOverrideAsset(assetId, assetInfo);
            // 刷新动画控制器
            if (null != m_Entity.CachedEntityAvatar)
            {
                EntityBodyPartObject bodyPart = m_Entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton);
                if (null != bodyPart)
                {
                    bodyPart.InitAnimationController();
                }
            }
        }

        public void PreloadAnimState(string stateName, int layermask)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            EntityBodyPartObject bodyPart = m_Entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton);
            if (null != bodyPart)
            {
                // Only the Skeleton part is asked to preload the state, and only when the avatar
                // has a record for it.
                bodyPart.PreloadAnimState(stateName);
            }
        }

        public void switchToDodgeMode()
        {

        }

        public void BackToGroundMode()
        {
            if (null == m_Entity || null == m_Entity.CachedEntityMover)
            {
                return;
            }

            // The mover is turned back on before the dodge ends with true, so ground movement
            // resumes from the dodge's end state.
            m_Entity.CachedEntityMover.enabled = true;
            if (null != m_Entity.CachedEntityDodge)
            {
                // dodgeEnd runs only if dodgeBegin has created a dodge component at some point.
                m_Entity.CachedEntityDodge.dodgeEnd(true, false);
            }
        }

        public void dodgeBegin(Vector3 moveDir, int dodgeStage = (int)EntityDodgeStages.Jump, float elapsedTime = 0.0f, float showyInitSpeedH = 0.0f, float showyInitSpeedV = 0.0f)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityMover)
            {
                return;
            }

            // The character controller is turned on before the dodge starts, so the dodge
            // component can move the entity with physics.
            m_Entity.CachedEntityMover.EnableCharacterController(true);
            // The dodge component is created on first use. OnPreInit then OnInit run once, in that
            // order, before the first dodgeBegin.
            if (null == m_Entity.CachedEntityDodge)
            {
                m_Entity.CachedEntityDodge = m_Entity.AddEntityComponent<EntityDodgeComponent>(new EntityDodgeComponent());
                m_Entity.CachedEntityDodge.OnPreInit();
                m_Entity.CachedEntityDodge.OnInit();
            }

            // dodgeStage is cast to EntityDodgeStages; its default is the Jump stage. The elapsed
            // time and both initial speeds pass through unchanged and default to 0.
            m_Entity.CachedEntityDodge.dodgeBegin(moveDir, (EntityDodgeStages)dodgeStage, elapsedTime, showyInitSpeedH, showyInitSpeedV);
        }

        // 跳动表演, 由逻辑驱动重力下落
        public void gravityFallBegin(Vector3 fallMoveDir, float fallMoveSpeed)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityMoveComponent moveComp = m_Entity.GetEntityComponent<EntityMoveComponent>();
            if (null == moveComp)
            {
                return;
            }

            // The fall direction is passed with EntityMoveType.Normal as the move type.
            moveComp.GravityFallBegin(fallMoveDir, EntityMoveType.Normal);
        }

        public void revertNormalMove(bool bResetState)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityMoveComponent moveComp = m_Entity.GetEntityComponent<EntityMoveComponent>();
            if (null == moveComp)
            {
                return;
            }

            if (bResetState)
            {
                // With bResetState the mover's normal move is reset first. The stand animation
                // plays in both cases.
                moveComp.ResetNormalMove();
            }
            moveComp.PlayStandAnim(false);
        }

        // 添加集合式结点
        public void AddChildAnimaPart(int part, int child)
        {
            // SetSkeleton adds children to the Skeleton part in the same way, through the cached
            // avatar.
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.AddChildAnimaPart((EntityBodyPart)part, (EntityBodyPart)child);
        }

        // 移除子部件结点
        public void RemoveChildAnimaPart(int part, int child)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            avatarComp.RemoveChildAnimaPart((EntityBodyPart)part, (EntityBodyPart)child);
        }

        /// <summary>
        /// 清空所有gameObject
        /// </summary>
        [NoToLuaAttribute]
        public void ClearBodyParts()
        {
            // This reads CachedEntityAvatar without checks, so it needs an attached component
            // whose avatar exists. SetSkeleton checks both before calling it.
            EntityAvatarComponent avatarComp = m_Entity.CachedEntityAvatar;
            // When there are no part objects, nothing is unloaded.
            if(0 == avatarComp.BodyPartObjecsCount)
            {
                return;
            }

            // An empty asset path unloads a part. Attachments and sub parts go first, and the base
            // meshes go last.
            avatarComp.ChangeBodyPart(EntityBodyPart.LWeaponPart, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.RWeaponPart, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.WingPart, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.MagicWeapon, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.ElfPart, "");
            // Every enum value from SubPart_Ext_1 to SubPart_Ext_14 is unloaded, with no floatage
            // filter. Skeleton and HorsePart are not in the list and stay loaded.
            for (EntityBodyPart part = EntityBodyPart.SubPart_Ext_1; part <= EntityBodyPart.SubPart_Ext_14; ++part)
            {
                avatarComp.ChangeBodyPart(part, "");
            }
            avatarComp.ChangeBodyPart(EntityBodyPart.BodyMesh, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.FaceMesh, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.HairMesh, "");
            avatarComp.ChangeBodyPart(EntityBodyPart.FaceAdorn, "");
        }

        /// <summary>
        /// 换睡美人id
        /// </summary>
        public void SetSkeleton(int nResId, bool isHighModel)
        {
            // The whole model is rebuilt from the resource table row nResId: collider, shadow
            // level and size properties first, then visibility, parts, skeleton, scale, events,
            // weapons and meshes. A missing row or an empty model name leaves the entity
            // untouched.
            if (null == m_Entity)
            {
                return;
            }

            csvConfigResources tbResource = csvConfigResources.Find(nResId);
            if (null == tbResource || string.IsNullOrEmpty(tbResource.szModel))
            {
                return;
            }

            //注意：c#里的都把高低模加载进去了，尽量能在逻辑脚本里完成，不要放这里来
            // 设置碰撞盒
            SetCollider(new Vector3(0, tbResource.fModelHeight * 0.5f, 0),
                        new Vector3(tbResource.fModelRadius, tbResource.fModelHeight, tbResource.fModelRadius));

            // Buildings keep their own shadow level. Property 1 is set only for other entity
            // types.
            if (m_Entity.Property.EntityType != (int)EntityType.tEntity_Class_Builing)
            {
                SetInteger(1, tbResource.ShadowLevel);
            }


            // These sizes match the collider set above. For example, height 2 and radius 0.5 give
            // a center of (0,1,0), so the shape spans y 0 to 2 above the entity's origin. They are
            // written before the avatar check, so an entity without an avatar still gets them.
            m_Entity.Property.EntityRadius = tbResource.fModelRadius;
            m_Entity.Property.EntityHeight = tbResource.fModelHeight;
            m_Entity.Property.NameHeight = tbResource.fNameHeight;

            // ResID is what ReuseSkeleton later reads back to reapply the same row.
            m_Entity.ResID = nResId;
            m_Entity.HighModel = isHighModel;

            // This is cleared before the skeleton is reloaded, so the reload marks it attached
            // again.
            m_Entity.skeletonAttached = false;
            
            if (null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            // Visibility is initialised before the old parts are cleared and the new ones loaded.
            ClientHelper.InitEntityVisibility(m_Entity);

            // Old parts are cleared before the child parts and the new skeleton are added, so
            // nothing from the previous model stays attached.
            ClearBodyParts();

            // 加载集合式部件
            if (tbResource.AnimaChildParts != 0) 
            {
                // Each bit of AnimaChildParts whose index equals a body part value adds that part
                // as a child of the skeleton.
                for (EntityBodyPart part = EntityBodyPart.Skeleton; part < EntityBodyPart.BodyPartMaxNum; ++part)
                {
                    // For example, a value of 6 has bits 1 and 2 set, so the parts whose enum
                    // values are 1 and 2 are added, provided they lie between Skeleton and
                    // BodyPartMaxNum.
                    if (MathTools.has_bit((uint)tbResource.AnimaChildParts, (int)part))
                    {
                        m_Entity.CachedEntityAvatar.AddChildAnimaPart(EntityBodyPart.Skeleton, part);
                    }
                }
            }

            // The high model is used only when it is asked for and the table has one. Otherwise
            // the normal model is loaded.
            if (isHighModel && !string.IsNullOrEmpty(tbResource.szHighModel))
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(EntityBodyPart.Skeleton, tbResource.szHighModel);
            }
            else
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(EntityBodyPart.Skeleton, tbResource.szModel);
            }

            // The row's scale and event list are applied to the skeleton whichever model variant
            // was chosen above.
            m_Entity.CachedEntityAvatar.ChangeBodyPartScale(EntityBodyPart.Skeleton, tbResource.fModelScale);

            m_Entity.CachedEntityAvatar.ChangeAnimationEventList(EntityBodyPart.Skeleton, tbResource.szEventFile);

            // A resource id of 0 means the model has no such weapon or mesh.
            if (0 != tbResource.LeftWeaponResID)
            {
                // SetWeapon first applies the weapon row's own scale. The next line then overrides
                // it with this row's LeftWeaponScale, and the right hand below works the same way.
                SetWeapon(tbResource.LeftWeaponResID, false, isHighModel);
                m_Entity.CachedEntityAvatar.ChangeBodyPartScale(EntityBodyPart.LWeaponPart, tbResource.LeftWeaponScale);
            }
            if (0 != tbResource.RightWeaponResID)
            {
                SetWeapon(tbResource.RightWeaponResID, true, isHighModel);
                m_Entity.CachedEntityAvatar.ChangeBodyPartScale(EntityBodyPart.RWeaponPart, tbResource.RightWeaponScale);
            }
            if (0 != tbResource.BodyMeshResID)
            {
                SetPartMesh(EntityBodyPart.BodyMesh, tbResource.BodyMeshResID, isHighModel);
            }
            if (0 != tbResource.FaceMeshResID)
            {
                SetPartMesh(EntityBodyPart.FaceMesh, tbResource.FaceMeshResID, isHighModel);
            }
            if (0 != tbResource.HairMeshResID)
            {
                SetPartMesh(EntityBodyPart.HairMesh, tbResource.HairMeshResID, isHighModel);
            }
        }

        /// <summary>
        /// 重用Entity时的换睡美人id 和SetSkeleton的不同是 
        /// 1.不设置部件
        /// 2.不操作staticBatching
        /// 3.不检测Tile的加入
        /// </summary>
        [NoToLuaAttribute]
        public void ReuseSkeleton()
        {
            if (null == m_Entity) {
                return;
            }
            // This reuses the ResID already stored on the entity. It reapplies only the collider,
            // shadow level, size properties and visibility; parts are not reloaded.
            csvConfigResources tbResource = csvConfigResources.Find(m_Entity.ResID);
            if (null == tbResource || string.IsNullOrEmpty(tbResource.szModel)) {
                return;
            }

            calrivioLogUtil.DDebug("Reuse Skeleton: ResID=" + m_Entity.ResID + "," + this.EntityId);

            //注意：c#里的都把高低模加载进去了，尽量能在逻辑脚本里完成，不要放这里来
            // 设置碰撞盒
            SetCollider(new Vector3(0, tbResource.fModelHeight * 0.5f, 0),
                        new Vector3(tbResource.fModelRadius, tbResource.fModelHeight, tbResource.fModelRadius));

            if (m_Entity.Property.EntityType != (int)EntityType.tEntity_Class_Builing) {
                SetInteger(1, tbResource.ShadowLevel);
            }

            m_Entity.Property.EntityRadius = tbResource.fModelRadius;
            m_Entity.Property.EntityHeight = tbResource.fModelHeight;
            m_Entity.Property.NameHeight = tbResource.fNameHeight;

            // As in SetSkeleton, the size properties above are written before this avatar check,
            // and only visibility depends on the avatar.
            if (null == m_Entity.CachedEntityAvatar) {
                return;
            }

            ClientHelper.InitEntityVisibility(m_Entity);
        }

        /// <summary>
        /// isRightHand picks RWeaponPart, otherwise LWeaponPart. The row's high model is used only
        /// if asked for and present, and the row's model scale is always applied.
        /// </summary>
        public void SetWeapon(int nWeaponResId, bool isRightHand, bool isHighModel)
        {
            if (null == m_Entity)
            {
                return;
            }

            csvConfigResources tbResource = csvConfigResources.Find(nWeaponResId);
            if (null == tbResource || string.IsNullOrEmpty(tbResource.szModel))
            {
                return;
            }

            if (null == m_Entity.CachedEntityAvatar)
            {
                return;
            }
            EntityBodyPart part = EntityBodyPart.LWeaponPart;
            if (isRightHand)
            {
                part = EntityBodyPart.RWeaponPart;
            }
            if (isHighModel && !string.IsNullOrEmpty(tbResource.szHighModel))
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(part, tbResource.szHighModel);
            }
            else
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(part, tbResource.szModel);
            }
            m_Entity.CachedEntityAvatar.ChangeBodyPartScale(part, tbResource.fModelScale);
        }

        /// <summary>
        /// This uses the same row lookup and high-model choice as SetWeapon. Any body part may be
        /// targeted, and no scale is applied.
        /// </summary>
        public void SetPartMesh(EntityBodyPart bodyPart, int meshResId, bool isHighModel)
        {
            if (null == m_Entity)
            {
                return;
            }

            csvConfigResources tbResource = csvConfigResources.Find(meshResId);
            if (null == tbResource || string.IsNullOrEmpty(tbResource.szModel))
            {
                return;
            }

            if (null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            if (isHighModel && !string.IsNullOrEmpty(tbResource.szHighModel))
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(bodyPart, tbResource.szHighModel);
            }
            else
            {
                m_Entity.CachedEntityAvatar.ChangeBodyPart(bodyPart, tbResource.szModel);
            }
        }

        /// <summary>
        /// 换大的部分形象
        /// </summary>
        public void UpdateActorForm(int nClothID, int nWeaponID,
                                    int nHairID, int nFaceID, bool isHighModel)
        {
            //内含能否高模判断
            if (null == m_Entity
                || (m_Entity.CloakMode && (calrivio.EntityView.GameState != calrivio.EntityView.GameState_Login)))
            {
                // A cloaked entity keeps its form in every state except login. During login it
                // changes like any other entity.
                return;
            }

            EntityAvatarComponent avatarConponent = m_Entity.CachedEntityAvatar;
            if (null == avatarConponent)
            {
                //错误
                return;
            }

            // Each id is looked up on its own in the appearance table. An id with no row leaves
            // that part unchanged, so callers can change one part and pass unknown ids for the
            // rest.
            csvAppearance tbItem = null;
            tbItem = csvAppearance.Find(nClothID);
            if (null != tbItem)
            {
                SetPartMesh(EntityBodyPart.BodyMesh, tbItem.nResID, isHighModel);
            }

            // Weapons differ from the other parts. A found row with a left or right weapon id of 0
            // or less unloads that hand, so a row with only a right weapon leaves the left hand
            // empty.
            tbItem = csvAppearance.Find(nWeaponID);
            if (null != tbItem)
            {
                // 左手武器
                if (tbItem.nLeftWeapResID > 0) {
                    SetWeapon(tbItem.nLeftWeapResID, false, isHighModel);
                } else {
                    // 卸下左手武器
                    avatarConponent.ChangeBodyPart(EntityBodyPart.LWeaponPart, "");
                }

                // 右手武器
                if (tbItem.nRightWeapResID > 0) {
                    SetWeapon(tbItem.nRightWeapResID, true, isHighModel);
                } else {
                    // 卸下右手武器
                    avatarConponent.ChangeBodyPart(EntityBodyPart.RWeaponPart, "");
                }
            }

            tbItem = csvAppearance.Find(nHairID);
            if (null != tbItem)
            {
                SetPartMesh(EntityBodyPart.HairMesh, tbItem.nResID, isHighModel);
            }

            tbItem = csvAppearance.Find(nFaceID);
            if (null != tbItem)
            {
                SetPartMesh(EntityBodyPart.FaceMesh, tbItem.nResID, isHighModel);
            }
        }

        public void SetSubBodyPart(EntityBodyPart bodyPart, int nResId, bool isHighModel)
        {
            if (null == m_Entity)
            {
                return;
            }

            csvConfigResources tbResource = csvConfigResources.Find(nResId);
            if (null == tbResource || string.IsNullOrEmpty(tbResource.szModel))
            {
                return;
            }

            // Unlike SetPartMesh, this fetches the avatar through GetEntityComponent. It also
            // applies the row's event file and scale, after the model is chosen.
            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            if (isHighModel && !string.IsNullOrEmpty(tbResource.szHighModel))
            {
                avatarComp.ChangeBodyPart(bodyPart, tbResource.szHighModel);
            }
            else
            {
                avatarComp.ChangeBodyPart(bodyPart, tbResource.szModel);
            }

            avatarComp.ChangeAnimationEventList(bodyPart, tbResource.szEventFile);
            avatarComp.ChangeBodyPartScale(bodyPart, tbResource.fModelScale);

        }

        //坐骑加速，外观层先用的skill speed来驱动的
        // 这个实现是先变化外观层的移动速度，方便动画曲线更好的协调。逻辑事实速度还以服务器确认的数据为准
        public void AddSkillSpeed(int val)
        {
            // Negative values subtract. For example, a total of 0 becomes 30 after
            // AddSkillSpeed(30) and returns to 0 after AddSkillSpeed(-30).
            if (m_Entity == null)
            {
                return;
            }

            // Values add up until ClrSkillSpeed resets them to 0. Callers must pair each addition
            // with its removal or a clear.
            m_Entity.Property._SkillAdditionalSpeed += val;
        }

        public void ClrSkillSpeed()
        {
            if (m_Entity == null)
            {
                return;
            }

            // This resets the total to 0 whatever additions are still outstanding.
            m_Entity.Property._SkillAdditionalSpeed = 0;
        }

        public void UpdateFollowers(long[] followers)
        {
            if (m_Entity == null)
            {
                return;
            }

            // The whole follower list is replaced, and null is stored as given.
            m_Entity.Property._Followers = followers;
        }

        public void UpdateSwimmingState()
        {
            if(null == m_Entity)
            {
                return;
            }

            if(null != m_Entity.CachedEntityMover)
            {
                // When the entity is already swimming, only the stand animation is refreshed. No
                // ground check runs and the update flag is left alone.
                if(m_Entity.CachedEntityMover.EntityMoveType == EntityMoveType.SwimmingMove)
                {
                    // 自动游泳状态则播放游泳动作
                    m_Entity.CachedEntityMover.PlayStandAnim(false);
                    return;
                }

                // The ground check here also checks swimming state. The flag set after it keeps
                // the next update from sinking the entity, because gravity checking is locked
                // during this call and ordering matters.
                m_Entity.CachedEntityMover.CheckEntityOnGround();

                //注意强制检查后 更新mask 以便产生actorchanged
                //因为checkEntityOnGround中会强制检查游泳的状态, 这里再检查地面和重力
                //并且本身锁定了checkGravity, 需要注意时序
                m_Entity.CachedEntityMover.UpdateFlag |= (byte)Entity_Mover_Updateflag.CHECK_SINK_FORBIDDEN;
            }
        }

        // 参见skill_editor.lua里创建EventSource部分。
        // 过于耦合实现，如果一天要重构，一定要把蒙皮动画附未蒙皮的关联挪除Application。
        [NoToLuaAttribute]
        public int GetEventSourceType() {
            if (null == m_Entity) {
                return -1;
            }

            // The numbers are event source type codes shared with scripts. Entity types not
            // listed, and a missing entity, give -1.
            EntityType entityType = (EntityType)m_Entity.Property.EntityType;
            switch (entityType) {
            case EntityType.tEntity_Class_Person:
                return 1;                       // engine.CS.EventSource.TYPE_PLAYER：玩家
            case EntityType.tEntity_Class_Monster:
                return 2;                       // engine.CS.EventSource.TYPE_MONSTER：怪物
            case EntityType.tEntity_Class_JiaRen:
                return 30;                      // engine.CS.EventSource.TYPE_NPC：抉择界面里的假人NPC
            case EntityType.tEntity_Class_Pet:
                return 21;                      // engine.CS.EventSource.TYPE_PET：宠物
            case EntityType.tEntity_Class_Tank:
                return 29;                      // engine.CS.EventSource.TYPE_DUMMY_TARGET
            case EntityType.tEntity_Class_Mast:
                return 5;                       // engine.CS.EventSource.TYPE_MAST：搬运工
            }

            return -1;
        }

        /// <summary>
        /// 绑定指定part的被实例化事件,如果已经加载则立刻触发调用
        /// </summary>
        public void SubEntityPartAttachedEvent(int part, UnityAction<LuaInterface.LuaTable> callback)
        {
            // Nothing is subscribed while unattached or without an avatar component, and the
            // callback is not called.
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            // Passing true to GetBodyPart is relied on to return a part record even before the
            // part exists. The result is used without a null check.
            EntityBodyPartObject bodyPart = avatarComp.GetBodyPart((EntityBodyPart)part, true);
            // A part that is already loaded gets the callback at once. The callback is also kept
            // for later reloads of the part.
            if (null != bodyPart.obj && bodyPart.isLoading == false)
            {
                callback(this.logicEntity);
            }

            if (null == bodyPart.PartLoadedCallbackList)
            {
                // The list is created on first subscribe with room for 5 callbacks; that number is
                // only an initial capacity.
                bodyPart.PartLoadedCallbackList = new System.Collections.Generic.List<UnityAction<LuaTable>>(5);
            }
            // Adding the same callback twice has no effect, so it runs once per load.
            if (!bodyPart.PartLoadedCallbackList.Contains(callback))
            {
                bodyPart.PartLoadedCallbackList.Add(callback);
            }
        }

        //解绑指定part的被实例化事件
        public void UnsubEntityPartAttachedEvent(int part, UnityAction<LuaInterface.LuaTable> callback)
        {
            if (null == m_Entity)
            {
                return;
            }

            EntityAvatarComponent avatarComp = m_Entity.GetEntityComponent<EntityAvatarComponent>();
            if (null == avatarComp)
            {
                return;
            }

            // GetBodyPart is called without true here, so no record is created just to
            // unsubscribe. A missing record or list makes this a no-op.
            EntityBodyPartObject bodyPart = avatarComp.GetBodyPart((EntityBodyPart)part);
            if (null == bodyPart || null == bodyPart.PartLoadedCallbackList)
            {
                return;
            }

            bodyPart.PartLoadedCallbackList.Remove(callback);
        }

        // 获取动画oride打断条件的flag。
        public int GetAnimAbortCondition()
        {
            // The raw bit mask is returned. The value 0 from a missing entity or property reads
            // the same as a mask with no bits set.
            if (null == m_Entity)
            {
                return 0;
            }

            EntityViewProperty prop = m_Entity.Property;
            if (null == prop)
            {
                return 0;
            }

            return prop._AnimAbortCondMask;
        }

        // 设置动画oride打断条件的flag。
        public int SetAnimAbortCondition(int cond)
        {
            if (null == m_Entity)
            {
                return 0;
            }

            EntityViewProperty prop = m_Entity.Property;
            if (null == prop)
            {
                return 0;
            }

            // cond is a bit index. Setting index 2 on a mask of 0 gives 4, and the updated mask is
            // returned.
            prop._AnimAbortCondMask = (int)MathTools.set_bit((uint)prop._AnimAbortCondMask, cond);
            return prop._AnimAbortCondMask;
        }

        // 清除动画oride打断条件的flag。
        public int ClrAnimAbortCondition(int cond)
        {
            if (null == m_Entity)
            {
                return 0;
            }

            EntityViewProperty prop = m_Entity.Property;
            if (null == prop)
            {
                return 0;
            }

            // Clearing a bit that is not set leaves the mask unchanged.
            prop._AnimAbortCondMask = (int)MathTools.clr_bit((uint)prop._AnimAbortCondMask, cond);
            // For example, clearing index 2 on mask 6 gives 2, and clearing it again still gives
            // 2.
            return prop._AnimAbortCondMask;
        }

        // 绑定动画离开回调。
        public void SubAnimStateLeave(int part, string anim, UnityAction<LuaInterface.LuaTable, bool> callback)
        {
            // This uses the cached trigger field, while the other animator event trigger calls in
            // this class use GetEntityComponent.
            if (null == m_Entity || null == m_Entity.CachedAnimEventTrigger)
            {
                return;
            }

            m_Entity.CachedAnimEventTrigger.SubAnimStateLeave((EntityBodyPart)part, anim, callback);
        }

        // 解绑动画离开回调。
        public void UnsubAnimStateLeave(int part, string anim, UnityAction<LuaInterface.LuaTable, bool> callback)
        {
            if (null == m_Entity || null == m_Entity.CachedAnimEventTrigger)
            {
                return;
            }

            m_Entity.CachedAnimEventTrigger.UnsubAnimStateLeave((EntityBodyPart)part, anim, callback);
        }

        /// <summary>
        /// Unlike most members, the four footprint methods log an error when the entity or its
        /// effect component is missing before returning.
        /// </summary>
        public void SetFootPrint(string footSoleRes, string footPrintRes,
                                int maxShowNum, float showInterval)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityEffect)
            {
                Debug.LogError("EntitView.SetFootPrint: Invalid Entity!");
                return;
            }

            m_Entity.CachedEntityEffect.SetFootPrint(footSoleRes, footPrintRes, maxShowNum, showInterval);
        }

        public void EnableFootEffect(bool bSoleEnabled, bool bPrintEnabled)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityEffect)
            {
                Debug.LogError("EntitView.EnableFootSole: Invalid Entity!");
                return;
            }

            m_Entity.CachedEntityEffect.EnableFootEffect(bSoleEnabled, bPrintEnabled);
        }

        public void SetMaxShowPrintNum(int showNum)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityEffect)
            {
                Debug.LogError("EntitView.SetMaxShowPrintNum: Invalid Entity!");
                return;
            }

            m_Entity.CachedEntityEffect.SetMaxShowPrintNum(showNum);
        }

        public void SetPrintShowInterval(float showInterval)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityEffect)
            {
                Debug.LogError("EntitView.SetPrintShowInterval: Invalid Entity!");
                return;
            }

            m_Entity.CachedEntityEffect.SetPrintShowInterval(showInterval);
        }

        // 设置坐骑缩放因子
        public void SetMountScaleInv(float scale)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }
            // The value is stored on the avatar as given; no inversion is done here.
            m_Entity.CachedEntityAvatar.MountScaleInv = scale;
        }

        // 设置挂件头顶的高度偏移值。
        public void SetFloatageHeightOffset(int part, float offset)
        {
            if (null == m_Entity || null == m_Entity.CachedEntityAvatar)
            {
                return;
            }

            // This also relies on the part record being created on demand. The offset is stored
            // first and then applied by the refresh call.
            EntityBodyPartObject partInfo = m_Entity.CachedEntityAvatar.GetBodyPart((EntityBodyPart)part, true);
            partInfo.floatageHeightOffset = offset;
            // 刷新显示
            m_Entity.CachedEntityAvatar.RefreshFloatagePartHeightOffset((EntityBodyPart)part);
        }

        // 共享的新对象初始化接口，不提供Delete，若后续SharedEntityViewPrefab含有了
        // 额外会引起问题的组件，请改为在这里手动调用跟卸载接口。
        [NoToLuaAttribute]
        public static GameObject NewEntityViewGameObject()
        {
            // The shared prefab is loaded once, kept across scene loads and reused for every later
            // instance. A failed load returns null and is retried on the next call.
            if (null == m_SharedEntityViewPrefab)
            {
                // Resources.Load looks the name up under a Resources folder and returns null when
                // nothing matches, which the check below handles.
                m_SharedEntityViewPrefab = Resources.Load<GameObject>("SharedEntityViewPrefab");
                if (null == m_SharedEntityViewPrefab)
                {
                    return null;
                }
                MonoBehaviour.DontDestroyOnLoad(m_SharedEntityViewPrefab);
            }

            // Instantiate makes a new copy of the shared prefab. CreateEntityView then names this
            // copy, sets its layer and builds it.
            GameObject entityView = MonoBehaviour.Instantiate(m_SharedEntityViewPrefab);
            // Every instance also survives scene loads, so instances must be destroyed explicitly
            // through the entity manager.
            MonoBehaviour.DontDestroyOnLoad(entityView);
            return entityView;
        }

        public static float SamplePosition(float x, float y, float z, float addin = 4.0f, float len = 12.0f, int mask = 0)
        {
            // The ray starts addin above the given height so that ground slightly above y is still
            // hit from above.
            Vector3 top = new Vector3(x, y + addin, z);
            RaycastHit hitInfo;
            // The ray starts addin metres above y and reaches len metres down. With the defaults
            // (4 and 12) it covers y+4 down to y-8. Only the layers in GroundCheckMask are hit, so
            // water is not counted as ground here.
            if (Physics.Raycast(top, Vector3.down, out hitInfo, len, GroundCheckMask))
            {
                // 追加限值，保证有超过12m海拔的区块，同时区块也不会浮空在12m位置要采样
                if (Mathf.Abs(y - hitInfo.point.y) < len / 2)
                {
                    // The half-length filter narrows what counts. With the defaults, y = 10
                    // accepts hits from just above 4 up to 14, while the ray itself reaches down
                    // to 2.
                    return hitInfo.point.y;
                }
            }
            // The warning carries the three input coordinates so that failed samples can be
            // traced.
            calrivioLogUtil.GWarning("SamplePosition Invalid: pos = {0},{1},{2}", x, y, z);
            // If nothing suitable is hit, the input height comes back unchanged. Callers cannot
            // tell a failed sample from flat ground at exactly y.
            return y;
        }

        /// <summary>
        /// physicsMoving and enableSwimming are read-only mirrors of ClientHelper flags, so scripts
        /// can read them.
        /// </summary>
        public static bool physicsMoving
        {
            get
            {
                return ClientHelper.physicsMoving;
            }
        }

        public static bool enableSwimming
        {
            get
            {
                return ClientHelper.enableSwimming;
            }
        }

        public static EntityView GetEntityView(long entityId)
        {
            // The result is null when the manager has no component for the id. Otherwise it is
            // whatever view that component holds.
            IEntityViewComponent entity = TSingleton<EntityManager>.Me.GetEntityViewComponent(entityId);
            if (null == entity)
            {
                return null;
            }

            return entity.entityView;
        }

        public static EntityView GetEntityViewFromGameObject(GameObject go)
        {
            if (null == go)
            {
                return null;
            }

            // Only the given object is searched, not its parents or children.
            IEntityViewComponent entity = go.GetComponent<IEntityViewComponent>();
            if (null == entity)
            {
                return null;
            }

            return entity.entityView;
        }

        /// <summary>
        /// rce里不需要pos等内置属性，因为eid是duid，copyentity时，修改lua里的copy数据自动同步到rce对应的数据上
        /// 我们两边数据结构不一样，所以还需要把逻辑端的数据摘到c#里
        /// </summary>
        public static EntityView CreateEntityView(long entityId, string[] parts, Vector3 pos, string layer)
        {
            // Each entity id can have only one view. A second create with the same id logs an
            // error and returns null.
            if (null != GetEntityView(entityId))
            {
                // The existing view is left untouched when a duplicate create is refused.
                Debug.LogErrorFormat("CreateEntityView faild! entityId = {0} existed", entityId);
                return null;
            }

            GameObject entityView = NewEntityViewGameObject();
            // The name joins layer and id. For example, layer "EntityPlayer" and id 42 give
            // "EntityPlayer_42".
            entityView.name = layer + "_" + entityId;
            //用于shadow过滤layer
            CoreUtility.setGameObject_layer(entityView.transform, LayerMask.NameToLayer(layer));

            // The component comes from the shared prefab instance. BuildEntity fills it for this
            // id using the part names given.
            IEntityViewComponent entityViewComponent = entityView.GetComponent<IEntityViewComponent>();
            BuildEntity(entityViewComponent, entityId, parts);

            // BuildEntity may fail to attach a view. In that case the error is logged, and the
            // null view is still returned after the create time is recorded.
            if (null != entityViewComponent.entityView)
            {
                // When a tiny entity with this id exists, its position and movement state take
                // priority over pos, so the view starts where the tiny entity is.
                TinyEntityObject tinyEntity = TSingleton<EntityManager>.Me.GetTinyEntity(entityId);
                // The tiny entity, when there is one, is found by the same id that the view is
                // created for.
                if (null != tinyEntity)
                {
                    //小型实体表演体需要于小型实体数据保持同步
                    entityViewComponent.entityView.position = tinyEntity.CurrentPosition;
                    // The position was written through the position setter above, so the mover is
                    // told when the value changed. DebugCreatePosition records where the view
                    // started.
                    entityViewComponent.DebugCreatePosition = tinyEntity.CurrentPosition;
                    //初始化小型实体运动数据
                    if (null != entityViewComponent.CachedEntityMover)
                    {
                        entityViewComponent.CachedEntityMover.SyncStateFromTinyEntity();
                    }
                    // The tiny entity's ignoreHideState flag is carried over so the view keeps the
                    // same hide behaviour.
                    entityViewComponent.Property.IgnoreHideState = tinyEntity.ignoreHideState;
                }
                else
                {
                    //表演体的位置由创建者控制
                    entityViewComponent.entityView.position = pos;
                    // The view starts at the caller's pos, written through the same position
                    // setter.
                    entityViewComponent.DebugCreatePosition = pos;
                }
            }
            else
            {
                Debug.LogErrorFormat("CreateEntityView faild! entityName = {0}, entityId = {1}", entityView.name, entityId);
            }

            // The time is recorded even when the build failed.
            LastCreateEntityViewTime = Time.realtimeSinceStartup;

            // The caller receives the component's view, or null when the build attached none.
            return entityViewComponent.entityView;
        }

        /// <summary>
        /// 拷贝一个entity的属性到另一个entity上去
        /// </summary>
        public static void CopyEntityView(long entityId, long targetId,
                                          int[] propertyies, string[] parts)
        {
            // Both ids must resolve to live views, or nothing is copied.
            IEntityViewComponent entityViewComponent = TSingleton<EntityManager>.Me.GetEntityViewComponent(entityId);
            if (null == entityViewComponent)
            {
                return;
            }
            // Copy direction is from entityId to targetId. The target is looked up second and must
            // also exist.
            IEntityViewComponent targetViewComponent = TSingleton<EntityManager>.Me.GetEntityViewComponent(targetId);
            if (null == targetViewComponent)
            {
                return;
            }
            // Properties are copied first, then the components named in parts. Part names that map
            // to no type, or components missing on either entity, are skipped silently.
            EntityViewProperty.CopyProperties(propertyies, entityViewComponent, targetViewComponent);

            // parts must not be null. An empty array copies properties only.
            foreach (string part in parts)
            {
                System.Type partType = EntityPartNameToType(part);
                if (null != partType)
                {
                    EntityComponent partcom = entityViewComponent.GetEntityComponent(partType);
                    if (null != partcom)
                    {
                        EntityComponent targetpartcom = targetViewComponent.GetEntityComponent(partType);
                        if (null != targetpartcom)
                        {
                            // CopyFrom is called on the target's component with the source
                            // component of the same type.
                            targetpartcom.CopyFrom(partcom);
                        }
                    }
                }
            }
        }

        public static void DestroyEntityView(long entityId)
        {
            TSingleton<EntityManager>.Me.DestroyEntityView(entityId);
        }

        // 全局只有一个英雄
        public static void SetMainPlayer(long entityId)
        {
            TSingleton<EntityManager>.Me.SetMainPlayer(entityId);
        }

        public static void ChangeGameState(int state)
        {
            // This forwards to ClientHelper. The static GameState field is not written here.
            ClientHelper.ChangeGameState(state);
        }

        public static void PreloadExhibit(string animEventPath, string animName, int eventLayerMask, int releaseWaitTime)
        {
            ClientHelper.PreloadExhibit(animEventPath, animName, eventLayerMask, releaseWaitTime);
        }

        [NoToLuaAttribute]
        public static void CreateEffect(string assetPath, GameObjectFetchCallback callback, string userData, bool replayable)
        {
            // This is the C#-only overload, kept out of the Lua bindings. The script overload
            // below funnels into it.
            ClientHelper.CreateEffect(assetPath, callback, userData, replayable);
        }

        public static void CreateEffect(string assetPath, LuaFunction callback, string userData, bool replayable)
        {
            // The script function is wrapped in a delegate so the overload above can take it. The
            // delegate captures callback and keeps it reachable for as long as the delegate is
            // held.
            CreateEffect(
                assetPath,
                delegate (string path, GameObject obj, System.Object ud)
                    {
                        // The script callback receives the path, the object and the user data in
                        // that order.
                        callback.Call(path, obj, ud);
                    },
                userData,
                replayable);
        }

        public static void OnChangeScene(int sceneWidth, int sceneHeight)
        {
            // This builds the tile grid for the new scene size. OnDestroyScene closes it, so the
            // two calls belong together for each scene.
            TSingleton<TileManager>.Me.Create(sceneWidth, sceneHeight);
        }

        public static void OnDestroyScene()
        {
            TSingleton<TileManager>.Me.Close();
        }

        public static void RegisterStaticEvent(int eventId, LuaFunction handler, string debugDesc = "")
        {
            // A null handler registers nothing.
            if (null == handler)
            {
                return;
            }

            // Registration is keyed by event id alone, not tied to one entity. The wrapper passes
            // id, table and args on to the script function.
            EntityViewEvent.RegisterEvent(eventId,
                                         delegate (IEntityViewComponent entityview, IEventArgs args)
                {
                    // Handlers always receive the entity id. The script table is passed as nil
                    // when the view or its logic table is gone, so handlers must accept nil.
                    if (null != entityview.entityView
                        && null != entityview.entityView.logicEntity)
                    {
                        handler.Call(entityview.EntityID, entityview.entityView.logicEntity, args);
                    }
                    else
                    {
                        handler.Call(entityview.EntityID, (LuaTable)null, args);
                    }
                });
        }

        public static void RegisterStaticVote(int voteId, LuaFunction handler)
        {
            if (null == handler)
            {
                return;
            }

            EntityViewVote.RegisterVote(voteId,
                                       delegate (IEntityViewComponent entityview, IEventArgs args)
                {
                    if (null != entityview.entityView
                        && null != entityview.entityView.logicEntity)
                    {
                        // The handler's boolean result is the vote this entity casts.
                        return handler.Invoke<long, LuaTable, IEventArgs, bool>(entityview.EntityID, entityview.entityView.logicEntity, args);
                    }

                    // When the logic table is missing, the handler is still asked, with nil, so
                    // its answer counts either way.
                    return handler.Invoke<long, LuaTable, IEventArgs, bool>(entityview.EntityID, null, args);
                });
        }

        /// <summary>
        /// 小型实体
        /// </summary>
        public static TinyEntityObject CreateTinyEntity(long entityId, Vector3 pos, string layer,
                                                        int entityType, int entitySubType)
        {
            TinyEntityObject tinyEntity = TSingleton<EntityManager>.Me.GetTinyEntity(entityId);
            // Creating a tiny entity for an existing id does not duplicate it. Only the position
            // is updated, which starts the existing entity's rebuild.
            if (null == tinyEntity)
            {
                // 创建小型实体
                tinyEntity = new TinyEntityObject();
                tinyEntity.EntityID = entityId;
                // NameToLayer returns -1 for an unknown name. In C# 1 << -1 uses a shift count of
                // 31, so the filter test below then checks bit 31.
                tinyEntity.layer = LayerMask.NameToLayer(layer);
                // The tiny entity takes part in tiles only when its layer is in TileManager's
                // entity layer filter. For example, layer 9 tests bit 1<<9 = 512 of the filter.
                tinyEntity.m_bNeedAddTile = ((0 != ((1 << tinyEntity.layer) & TileManager.EntityLayerFilter)));
                tinyEntity.CurrentPosition = pos;
                tinyEntity.EntityType = entityType;
                tinyEntity.EntitySubType = entitySubType;
                // The new tiny entity is registered with the manager under its id, and
                // CreateEntityView later finds it there to start a view in sync with it.
                TSingleton<EntityManager>.Me.AddTinyEntity(entityId, tinyEntity);
            }
            else
            {
                // 触发已有小型实体的重建流程
                tinyEntity.CurrentPosition = pos;
            }

            return tinyEntity;
        }

        [NoToLuaAttribute]
        public static System.Type EntityPartNameToType(string part)
        {
            return ClientHelper.EntityPartNameToType(part);
        }

        [NoToLuaAttribute]
        public static string EntityPartTypeToName(System.Type part)
        {
            return ClientHelper.EntityPartTypeToName(part);
        }

        /// <summary>
        /// The return value is ClientHelper's result. CreateEntityView does not use it and reads
        /// entityView from the component instead.
        /// </summary>
        private static IEntityViewComponent BuildEntity(IEntityViewComponent entity, long entityId, string[] parts)
        {
            return ClientHelper.BuildEntity(entity, entityId, parts);
        }

        /// <summary>
        /// This is shared static path data for the hero with begin and end indexes. The indexes
        /// start at -1 and the path at null.
        /// </summary>
        public static Vector4[] HeroLongPath = null;

        public static int HeroLongPathBeginIndex = -1;

        public static int HeroLongPathEndIndex = -1;

        public static bool ZoneForceLowModel = false;

        public static int CrowdedTogetherFlag = 0;

        /// <summary>
        /// CreateEntityView writes this value from realtimeSinceStartup, which counts seconds since
        /// startup and is not affected by time scale.
        /// </summary>
        [NoToLuaAttribute]
        public static float LastCreateEntityViewTime = 0.0f;
    }
}
