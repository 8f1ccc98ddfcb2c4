/*
 * Declares the view side of an entity. It exposes the entity's id and GameObject, settable cached
 * component references, and typed property storage keyed by EntityPropertyID. Events are raised
 * with TriggerEvent or PostEvent, votes answer through CheckVote with a bool, and extra handlers
 * can be registered per int id. Lifecycle steps come in Pre and main pairs for init, recycle,
 * reuse and shutdown.
 */
using System;
using System.Text;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Both handlers take IEventArgs; a vote handler returns a bool, while an event handler returns
    /// nothing.
    /// </summary>
    public delegate void UtilEventHandler(IEventArgs arg);
    public delegate bool UtilVoteHandler(IEventArgs arg);

    public interface IEntityViewComponent
    {
        long EntityID { get; set; }
        bool enabled { get; }
        bool IsMainPlayer { get; }
        GameObject gameObject { get; }
        Transform transform { get; }
        EntityViewProperty Property { get; }
        float createTime { get; }
        bool LiteMode { get; set; }
        bool skeletonAttached { get; set; }
        int ResID { get; set; }
        bool isActiveAndEnabled { get; }
        bool HighModel { get; set; }
        Vector3 DebugCreatePosition { get; set; }
        bool Recycled { get; set; }
        string name { get; }
        /// <summary>
        /// The Cached properties are all settable, so an implementation can store component
        /// references instead of looking them up on each use.
        /// </summary>
        EntityAvatarComponent CachedEntityAvatar { get; set; }
        EntityMoveComponent CachedEntityMover { get; set; }
        EntityDodgeComponent CachedEntityDodge { get; set; }
        AnimatorEventTrigger CachedAnimEventTrigger { get; set; }
        EntityEffectComponent CachedEntityEffect { get; set; }
        BoxCollider CachedBoxCollider { get; set; }
        CapsuleCollider CachedCapsuleCollider { get; set; }
        CharacterController CachedCharacterController { get; set; }
        bool CloakMode { get; set; }
        EntityView entityView { get; }

        void TriggerEvent(EntityEvent eventId, IEventArgs args);
        void PostEvent(EntityEvent eventId, IEventArgs args);
        bool CheckVote(EntityVote eventId, IEventArgs args);

        T GetComponent<T>();
        /// <summary>
        /// AddEntityComponent returns the component as its own type T, constrained to
        /// EntityComponent, and the non-generic GetEntityComponent takes a Type for callers that
        /// know it only at runtime.
        /// </summary>
        T AddEntityComponent<T>(T com) where T : EntityComponent;
        T GetEntityComponent<T>() where T : EntityComponent;
        EntityComponent GetEntityComponent(Type type);

        /// <summary>
        /// Setters come in a generic form and one per type, each keyed by EntityPropertyID, and the
        /// eight getters below mirror the eight setters one for one.
        /// </summary>
        void SetValue<T>(EntityPropertyID propid, T value);
        void SetInteger(EntityPropertyID pid, int val);
        void SetFloat(EntityPropertyID pid, float val);
        void SetDouble(EntityPropertyID pid, double val);
        void SetString(EntityPropertyID pid, string val);
        void SetBool(EntityPropertyID pid, bool val);
        void SetLong(EntityPropertyID pid, long val);
        void SetVector3(EntityPropertyID pid, Vector3 val);

        T GetValue<T>(EntityPropertyID propid);
        int GetInteger(EntityPropertyID pid);
        float GetFloat(EntityPropertyID pid);
        double GetDouble(EntityPropertyID pid);
        string GetString(EntityPropertyID pid);
        bool GetBool(EntityPropertyID pid);
        long GetLong(EntityPropertyID pid);
        Vector3 GetVector3(EntityPropertyID pid);

        SkillSyncEntity GetSkillSyncEntity(bool create);
        /// <summary>
        /// Writes into a StringBuilder supplied by the caller rather than returning a string.
        /// </summary>
        void DumpInfo(StringBuilder sb);

        /// <summary>
        /// Recycle, shutdown, reuse and init each have a Pre step and a main step; ReInitProperty
        /// takes the entity type as a plain int.
        /// </summary>
        void PreRecycleEntity();
        void PreShutDownEntity();
        void PreReuseEntity();
        void RecycleEntity();
        void PreInitEntity();
        void InitEntity();
        void ShutDownEntity();
        void ReuseEntity();
        void ReInitProperty(int entityType);

        /// <summary>
        /// Dynamic events and votes are keyed by int ids, unlike TriggerEvent and CheckVote, which
        /// take EntityEvent and EntityVote.
        /// </summary>
        void RegisterDynamicEvent(int eventid, UtilEventHandler handle);
        void UnregisterDynamicEvent(int eventid, UtilEventHandler handle);
        void UnregisterAllEvent();
        void RegisterDynamicVote(int voteid, UtilVoteHandler handle);
        void UnregisterDynamicVote(int voteid, UtilVoteHandler handle);
    }
}
