/*
 * Holds one entity's id, property store, ordered component list, lazily made EntityView, optional
 * SkillSyncEntity and per-entity dynamic event and vote handlers. The lifecycle runs PreInitEntity
 * and InitEntity, then PreShutDownEntity and ShutDownEntity, with the recycle and reuse pairs
 * between them for pooled objects. Each step forwards to the components in list order, except
 * OnShutDown, which runs in reverse. TriggerEvent calls the static EntityViewEvent handlers first
 * and then the dynamic ones, while PostEvent defers an event to the next Update. Property setters
 * emit a change event only when the store reports that the value changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The MonoBehaviour behind every entity (on the shared entity view prefab or added by the
    /// story agent). It owns the EntityView handle object, the property block and the entity
    /// components, drives their Update/LateUpdate and routes events and votes to them.
    /// </summary>
    public class EntityViewComponent : SDEntityTargetEffect_, IEntityViewComponent
    {
        /// <summary>
        /// Zero means no id: IsMainPlayer is then false, and InitEntity and ReuseEntity skip
        /// registering with the EntityManager.
        /// </summary>
        private long m_EntityID = 0;
        /// <summary>
        /// Made on first access through entityView and kept across recycling; PreReuseEntity
        /// attaches the same object again.
        /// </summary>
        private EntityView m_EntityView = null;
        /// <summary>
        /// ReInitProperty swaps in a new store, so any caller that kept the old Property object no
        /// longer sees this entity's values.
        /// </summary>
        private EntityViewProperty m_Property = new EntityViewProperty();
        /// <summary>
        /// Order matters: init, update and recycle calls go front to back, shutdown back to front.
        /// AddEntityComponent keeps out a second component that matches the same T.
        /// </summary>
        private List<EntityComponent> m_Components = new List<EntityComponent>();
        /// <summary>
        /// Created only by GetSkillSyncEntity(true), ticked in Update, and destroyed on both
        /// shutdown and recycle.
        /// </summary>
        private SkillSyncEntity m_SkillSyncEntity = null;
        private bool m_LiteMode = false;
        /// <summary>
        /// True from the end of InitEntity until ShutDownEntity; it decides whether a late-added
        /// component is initialised at once and whether OnDestroy shuts the entity down.
        /// </summary>
        private bool m_Inited = false;
        /// <summary>
        /// Keyed by the raw int id, so handlers can be registered for values that have no
        /// EntityEvent name.
        /// </summary>
        private Dictionary<int, List<UtilEventHandler>> m_DynamicEvents = new Dictionary<int, List<UtilEventHandler>>();
        private Dictionary<int, List<UtilVoteHandler>> m_DynamicVotes = new Dictionary<int, List<UtilVoteHandler>>();
        /// <summary>
        /// Events queued by PostEvent, in posting order, until the next Update drains them.
        /// </summary>
        private List<KeyValuePair<EntityEvent, IEventArgs>> m_PostedEvents = new List<KeyValuePair<EntityEvent, IEventArgs>>();

        /// <summary>
        /// Set only when LiteMode actually changes value.
        /// </summary>
        [NonSerialized] public float lastLiteModeChangeTime = 0.0f;

        public long EntityID
        {
            get { return m_EntityID; }
            set { m_EntityID = value; }
        }

        public override long EntityId
        {
            get { return m_EntityID; }
        }

        public override void SendEventToEntity(int eventId, IEventArgs args)
        {
            // Casting an int to the enum accepts any value, including ones with no named member.
            TriggerEvent((EntityEvent)eventId, args);
        }

        /// <summary>
        /// The named virtual node of the body part when the avatar has it, else the entity's
        /// position raised by half its height.
        /// </summary>
        public override Vector3 TargetPosition(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
        {
            Transform t = FindTargetNode(bodyPart, node);
            if (null != t)
            {
                return t.position;
            }
            // Fallback example: with an EntityHeight of 2 the point is one unit above the
            // transform's position.
            return transform.position + Vector3.up * (m_Property.EntityHeight * 0.5f);
        }

        public override Quaternion TargetRotation(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
        {
            Transform t = FindTargetNode(bodyPart, node);
            return null != t ? t.rotation : transform.rotation;
        }

        /// <summary>
        /// Returns null when there is no avatar or the node is _null_, which makes both callers
        /// fall back to the entity's own transform. ORIGIN maps to the root transform. Other nodes
        /// are named by YWZ_GetVirtualNodeName first; when that gives nothing, the enum's int value
        /// indexes CommonVirtualNodeName, so _head_ (6) would take element 6. A value past the
        /// array's end gets no fallback and yields null.
        /// </summary>
        private Transform FindTargetNode(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
        {
            if (null == CachedEntityAvatar || node == EntityTargetVirtualNodeEnum._null_)
            {
                return null;
            }
            if (node == EntityTargetVirtualNodeEnum.ORIGIN)
            {
                return transform;
            }
            string nodeName = EntityBodyPartUtil.YWZ_GetVirtualNodeName(node);
            if (string.IsNullOrEmpty(nodeName) && (int)node < EntityUtil.CommonVirtualNodeName.Length)
            {
                nodeName = EntityUtil.CommonVirtualNodeName[(int)node];
            }
            return string.IsNullOrEmpty(nodeName) ? null : CachedEntityAvatar.GetVirtualNode(bodyPart, nodeName);
        }

        /// <summary>
        /// Same effect as the EntityID setter; the entity is not registered again with the manager
        /// under the new id.
        /// </summary>
        public void set_entityid(long id)
        {
            m_EntityID = id;
        }

        public bool IsMainPlayer
        {
            // A zero id never counts as the main player, even if the manager's player id is also
            // zero.
            get { return m_EntityID != 0 && m_EntityID == TSingleton<EntityManager>.Me.GetPlayerId(); }
        }

        public EntityViewProperty Property
        {
            get { return m_Property; }
        }

        /// <summary>
        /// Set in Awake and reset in PreReuseEntity, so for a reused entity it tells when the
        /// current use began.
        /// </summary>
        public float createTime { get; private set; }

        /// <summary>
        /// Lite entities skip their heavy work; components are told on every change.
        /// </summary>
        public bool LiteMode
        {
            get { return m_LiteMode; }
            set
            {
                // Assigning the current value returns here, without touching the timestamp or
                // notifying components.
                if (m_LiteMode == value)
                {
                    return;
                }
                m_LiteMode = value;
                lastLiteModeChangeTime = Time.realtimeSinceStartup;
                for (int i = 0; i < m_Components.Count; i++)
                {
                    m_Components[i].OnLiteModeChanged();
                }
            }
        }

        public bool skeletonAttached { get; set; }
        public int ResID { get; set; }
        public bool HighModel { get; set; }
        public Vector3 DebugCreatePosition { get; set; }
        public bool Recycled { get; set; }
        public bool CloakMode { get; set; }

        public EntityAvatarComponent CachedEntityAvatar { get; set; }
        public EntityMoveComponent CachedEntityMover { get; set; }
        public EntityDodgeComponent CachedEntityDodge { get; set; }
        public AnimatorEventTrigger CachedAnimEventTrigger { get; set; }
        public EntityEffectComponent CachedEntityEffect { get; set; }
        public BoxCollider CachedBoxCollider { get; set; }
        public CapsuleCollider CachedCapsuleCollider { get; set; }
        public CharacterController CachedCharacterController { get; set; }

        /// <summary>
        /// The first access creates the view and attaches it, so PreInitEntity can rely on it being
        /// there when it makes the handle.
        /// </summary>
        public EntityView entityView
        {
            get
            {
                if (null == m_EntityView)
                {
                    m_EntityView = new EntityView();
                    m_EntityView.Attach(this);
                }
                return m_EntityView;
            }
        }

        #region unity

        protected virtual void Awake()
        {
            createTime = Time.realtimeSinceStartup;
        }

        protected virtual void Update()
        {
            // The queue is copied and cleared before dispatch, so events posted by these handlers
            // land in the fresh list and run on the next Update, not in this loop.
            if (m_PostedEvents.Count > 0)
            {
                var posted = m_PostedEvents.ToArray();
                m_PostedEvents.Clear();
                for (int i = 0; i < posted.Length; i++)
                {
                    TriggerEvent(posted[i].Key, posted[i].Value);
                }
            }

            // Components whose enabled flag is off are skipped; OnEnable and OnDisable set that
            // flag on all of them.
            for (int i = 0; i < m_Components.Count; i++)
            {
                if (m_Components[i].enabled)
                {
                    m_Components[i].Update();
                }
            }

            if (null != m_SkillSyncEntity)
            {
                // The skill entity ticks after every component has had its Update.
                m_SkillSyncEntity.Tick(CoreUtility.NowTickCount);
            }
        }

        protected virtual void LateUpdate()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                if (m_Components[i].enabled)
                {
                    m_Components[i].LateUpdate();
                }
            }
        }

        protected virtual void OnEnable()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                // Any enabled state a component set for itself is overwritten here, and again in
                // OnDisable.
                m_Components[i].enabled = true;
            }
        }

        protected virtual void OnDisable()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].enabled = false;
            }
        }

        protected virtual void OnDestroy()
        {
            // Shutdown runs only if InitEntity completed; the view and the recycle notice below
            // are handled either way.
            if (m_Inited)
            {
                PreShutDownEntity();
                ShutDownEntity();
            }
            if (null != m_EntityView)
            {
                m_EntityView.OnEntityDestroy();
            }
            if (Recycled)
            {
                TSingleton<EntityManager>.Me.OnReleaseRecycleEntity(this);
            }
        }

        #endregion

        #region events

        public void TriggerEvent(EntityEvent eventId, IEventArgs args)
        {
            // Static handlers always run first, so a dynamic handler sees any state they changed.
            EntityViewEvent.TriggerEvent(this, (int)eventId, args);

            List<UtilEventHandler> list;
            if (m_DynamicEvents.TryGetValue((int)eventId, out list) && list.Count > 0)
            {
                // Dispatching from a copy lets handlers register or unregister during the call;
                // such changes apply from the next trigger on.
                var handlers = list.ToArray();
                for (int i = 0; i < handlers.Length; i++)
                {
                    handlers[i](args);
                }
            }
        }

        public void TriggerEvent(int eventId, IEventArgs args)
        {
            TriggerEvent((EntityEvent)eventId, args);
        }

        /// <summary>
        /// Queued and triggered on the next Update of this entity.
        /// </summary>
        public void PostEvent(EntityEvent eventId, IEventArgs args)
        {
            // args is held until the next Update; RecycleEntity and UnregisterAllEvent drop queued
            // events that have not run.
            m_PostedEvents.Add(new KeyValuePair<EntityEvent, IEventArgs>(eventId, args));
        }

        public bool CheckVote(EntityVote eventId, IEventArgs args)
        {
            // The first handler that says no ends the vote; later handlers are not asked. With no
            // handlers at all the vote passes.
            if (!EntityViewVote.CheckVote(this, (int)eventId, args))
            {
                return false;
            }

            List<UtilVoteHandler> list;
            if (m_DynamicVotes.TryGetValue((int)eventId, out list))
            {
                var handlers = list.ToArray();
                for (int i = 0; i < handlers.Length; i++)
                {
                    if (!handlers[i](args))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A null handle is ignored. Registering the same handle twice adds it twice, so it is then
        /// called twice per event.
        /// </summary>
        public void RegisterDynamicEvent(int eventid, UtilEventHandler handle)
        {
            if (null == handle)
            {
                return;
            }
            List<UtilEventHandler> list;
            if (!m_DynamicEvents.TryGetValue(eventid, out list))
            {
                list = new List<UtilEventHandler>();
                m_DynamicEvents[eventid] = list;
            }
            list.Add(handle);
        }

        public void UnregisterDynamicEvent(int eventid, UtilEventHandler handle)
        {
            List<UtilEventHandler> list;
            if (m_DynamicEvents.TryGetValue(eventid, out list))
            {
                // List.Remove takes out only the first matching entry; an emptied list stays in
                // the dictionary.
                list.Remove(handle);
            }
        }

        public void UnregisterAllEvent()
        {
            m_DynamicEvents.Clear();
            m_DynamicVotes.Clear();
            m_PostedEvents.Clear();
        }

        public void RegisterDynamicVote(int voteid, UtilVoteHandler handle)
        {
            if (null == handle)
            {
                return;
            }
            List<UtilVoteHandler> list;
            if (!m_DynamicVotes.TryGetValue(voteid, out list))
            {
                list = new List<UtilVoteHandler>();
                m_DynamicVotes[voteid] = list;
            }
            list.Add(handle);
        }

        public void UnregisterDynamicVote(int voteid, UtilVoteHandler handle)
        {
            List<UtilVoteHandler> list;
            if (m_DynamicVotes.TryGetValue(voteid, out list))
            {
                list.Remove(handle);
            }
        }

        #endregion

        #region components

        /// <summary>
        /// When a component that matches T already exists, that one is returned and com is neither
        /// added nor given an owner; matching uses the compile-time T, so calling with T as
        /// EntityComponent returns any existing component. If the entity is already initialised,
        /// the new component gets OnPreInit and OnInit at once; otherwise it waits for
        /// PreInitEntity and InitEntity.
        /// </summary>
        public T AddEntityComponent<T>(T com) where T : EntityComponent
        {
            if (null == com)
            {
                return null;
            }
            T exists = GetEntityComponent<T>();
            if (null != exists)
            {
                return exists;
            }
            com.Owner = this;
            m_Components.Add(com);
            if (m_Inited)
            {
                com.OnPreInit();
                com.OnInit();
            }
            return com;
        }

        public T GetEntityComponent<T>() where T : EntityComponent
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                // Returns the first match in insertion order, and a subclass instance matches its
                // base type.
                T com = m_Components[i] as T;
                if (null != com)
                {
                    return com;
                }
            }
            return null;
        }

        public EntityComponent GetEntityComponent(Type type)
        {
            if (null == type)
            {
                return null;
            }
            for (int i = 0; i < m_Components.Count; i++)
            {
                if (type.IsInstanceOfType(m_Components[i]))
                {
                    return m_Components[i];
                }
            }
            return null;
        }

        #endregion

        #region properties

        public void SetValue<T>(EntityPropertyID propid, T value)
        {
            // The changed event is emitted only when the store's setter returns true; the typed
            // setters below keep the same rule.
            if (EntityViewProperty.SetValue<T>(m_Property, propid, value))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, propid);
            }
        }

        public void SetInteger(EntityPropertyID pid, int val)
        {
            if (EntityViewProperty.SetInteger(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetFloat(EntityPropertyID pid, float val)
        {
            if (EntityViewProperty.SetFloat(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetDouble(EntityPropertyID pid, double val)
        {
            if (EntityViewProperty.SetDouble(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetString(EntityPropertyID pid, string val)
        {
            if (EntityViewProperty.SetString(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetBool(EntityPropertyID pid, bool val)
        {
            if (EntityViewProperty.SetBool(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetLong(EntityPropertyID pid, long val)
        {
            if (EntityViewProperty.SetLong(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public void SetVector3(EntityPropertyID pid, Vector3 val)
        {
            if (EntityViewProperty.SetVector3(m_Property, pid, val))
            {
                EntityViewProperty.EmitPropertyValueChanged(this, pid);
            }
        }

        public T GetValue<T>(EntityPropertyID propid)
        {
            return EntityViewProperty.GetValue<T>(m_Property, propid);
        }

        public int GetInteger(EntityPropertyID pid)
        {
            return EntityViewProperty.GetInteger(m_Property, pid);
        }

        public float GetFloat(EntityPropertyID pid)
        {
            return EntityViewProperty.GetFloat(m_Property, pid);
        }

        public double GetDouble(EntityPropertyID pid)
        {
            return EntityViewProperty.GetDouble(m_Property, pid);
        }

        public string GetString(EntityPropertyID pid)
        {
            return EntityViewProperty.GetString(m_Property, pid);
        }

        public bool GetBool(EntityPropertyID pid)
        {
            return EntityViewProperty.GetBool(m_Property, pid);
        }

        public long GetLong(EntityPropertyID pid)
        {
            return EntityViewProperty.GetLong(m_Property, pid);
        }

        public Vector3 GetVector3(EntityPropertyID pid)
        {
            return EntityViewProperty.GetVector3(m_Property, pid);
        }

        /// <summary>
        /// The new store starts empty apart from EntityType, and no change events are emitted for
        /// values dropped with the old one.
        /// </summary>
        public void ReInitProperty(int entityType)
        {
            m_Property = new EntityViewProperty();
            m_Property.EntityType = entityType;
        }

        #endregion

        /// <summary>
        /// With create false this returns the existing entity or null. uidEntity is copied only at
        /// creation, so a later change to EntityID does not reach an existing skill entity.
        /// </summary>
        public SkillSyncEntity GetSkillSyncEntity(bool create)
        {
            if (null == m_SkillSyncEntity && create)
            {
                m_SkillSyncEntity = new SkillSyncEntity();
                m_SkillSyncEntity.uidEntity = m_EntityID;
                m_SkillSyncEntity.entityView = entityView;
            }
            return m_SkillSyncEntity;
        }

        public void DumpInfo(StringBuilder sb)
        {
            sb.AppendLine("EntityViewComponent : " + name + " EntityID=" + m_EntityID + " ResID=" + ResID
                + " LiteMode=" + m_LiteMode + " Recycled=" + Recycled);
            m_Property.DumpInfo(sb);
            for (int i = 0; i < m_Components.Count; i++)
            {
                sb.AppendLine("- " + m_Components[i].EntityComponentType);
                m_Components[i].DumpInfo(sb);
            }
        }

        #region lifecycle

        /// <summary>
        /// Opens the Lua handle of the view; the components get OnPreInit in the order added.
        /// </summary>
        public void PreInitEntity()
        {
            // A handle of 0 means none yet, so calling PreInitEntity twice does not make a second
            // handle.
            if (0 == entityView.handle)
            {
                entityView.handle = XEntityView.CreateHandle(entityView);
            }
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnPreInit();
            }
        }

        /// <summary>
        /// Inits the components and registers the entity with the manager under its id.
        /// </summary>
        public void InitEntity()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnInit();
            }
            // Set only after every component's OnInit has returned.
            m_Inited = true;
            if (0 != m_EntityID)
            {
                TSingleton<EntityManager>.Me.AddEntity(gameObject, m_EntityID);
            }
        }

        /// <summary>
        /// Unlike ShutDownEntity this does not check m_Inited; OnDestroy calls it only for an
        /// initialised entity.
        /// </summary>
        public void PreShutDownEntity()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnPreShutDown();
            }
        }

        public void ShutDownEntity()
        {
            if (!m_Inited)
            {
                return;
            }
            m_Inited = false;
            // Back to front, so components added later are shut down before the ones they were
            // added after; the list is then cleared, so the entity must be given components again
            // before a new init.
            for (int i = m_Components.Count - 1; i >= 0; i--)
            {
                m_Components[i].OnShutDown();
                m_Components[i].Owner = null;
            }
            m_Components.Clear();
            if (null != m_SkillSyncEntity)
            {
                m_SkillSyncEntity.Destroy();
                m_SkillSyncEntity = null;
            }
            UnregisterAllEvent();
            // The manager entry is removed only if it still points at this GameObject, so another
            // object now registered under the same id is left in place.
            if (0 != m_EntityID && TSingleton<EntityManager>.Me.GetEntity(m_EntityID) == gameObject)
            {
                TSingleton<EntityManager>.Me.RemoveEntity(m_EntityID);
            }
            if (null != m_EntityView)
            {
                m_EntityView.OnEntityShutDown();
            }
        }

        public void PreRecycleEntity()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnPreRecycle();
            }
        }

        public void RecycleEntity()
        {
            // Recycling keeps the components and the dynamic event and vote handlers; only the
            // skill entity and queued events are discarded.
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnRecycle();
            }
            if (null != m_SkillSyncEntity)
            {
                m_SkillSyncEntity.Destroy();
                m_SkillSyncEntity = null;
            }
            m_PostedEvents.Clear();
        }

        public void PreReuseEntity()
        {
            Recycled = false;
            createTime = Time.realtimeSinceStartup;
            entityView.Attach(this);
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnPreReuse();
            }
        }

        /// <summary>
        /// A reused view gets a fresh handle and is registered again under its new id.
        /// </summary>
        public void ReuseEntity()
        {
            // Unlike PreInitEntity, a new handle is created here whatever the current value is.
            entityView.handle = XEntityView.CreateHandle(entityView);
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnReuse();
            }
            if (0 != m_EntityID)
            {
                TSingleton<EntityManager>.Me.AddEntity(gameObject, m_EntityID);
            }
        }

        #endregion
    }
}
