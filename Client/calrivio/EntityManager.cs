/*
 * Keeps live entity GameObjects by id, a static map of lightweight tiny entities, and a pool of
 * deactivated monster views that can be reused. DestroyEntityView either tears a view down
 * completely or deactivates it and appends it to the pool. RecreateEntityView later takes a pool
 * entry that matches on resource id, model quality and layer, and brings it back to life.
 * UpdateEntityViewCache is called repeatedly and frees pooled views that have waited long enough;
 * the wait is shorter when the pool is fuller. The number of live views plus tiny entities still
 * waiting for a view drives bit 0 of EntityView.CrowdedTogetherFlag.
 */
using System;
using System.Collections;
using calrivio;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class EntityManager : TSingleton<EntityManager>
    {
        /// <summary>
        /// Live entity objects keyed by entity id; the lookup and teardown methods expect each one
        /// to carry an IEntityViewComponent.
        /// </summary>
        private Dictionary<long, GameObject> m_Entities = new Dictionary<long, GameObject>();

        /// <summary>
        /// Pooled views in the order they were recycled, since entries are appended and only
        /// removed in place, so index 0 is always the oldest; UpdateEntityViewCache relies on this
        /// order.
        /// </summary>
        private List<EntityViewRecycleInfo> m_RecycledView = new List<EntityViewRecycleInfo> ();

        /// <summary>
        /// Zero means no main player; RemoveEntity and DestroyAllEntity reset it to zero when the
        /// player goes away.
        /// </summary>
        private long m_PlayerId = 0;

        /// <summary>
        /// On low-memory devices, views are destroyed instead of pooled once more than this many
        /// are live; it is also the default pool size that MaxRecycleCount uses.
        /// </summary>
        private const int kEntityViewCacheLowLimit = 15;
        /// <summary>
        /// Above this many live views, Android and iPhone devices with little system memory destroy
        /// views instead of pooling them.
        /// </summary>
        private const int kEntityViewCacheHighLimit = 30;
        /// <summary>
        /// Start time of the last pool sweep, used for the one-second throttle and the 5 ms work
        /// budget.
        /// </summary>
        private float mUpdateCacheTime = 0;
        /// <summary>
        /// Pool size at which every pooled view gets only the minimum five-second wait.
        /// </summary>
        int MaxRecycleCount = kEntityViewCacheLowLimit;
        /// <summary>
        /// Longest wait in seconds a pooled view can get; it applies in full only when the pool is
        /// nearly empty.
        /// </summary>
        int MaxCacheTime = 300;
        /// <summary>
        /// Set through EnableEntityViewCache; while true, views are neither pooled nor reused.
        /// </summary>
        bool mCacheClosed = false;

        //# tiny entity
        static public Dictionary<long, TinyEntityObject> TinyEntityMap = new Dictionary<long, TinyEntityObject>(64);

        // 加载中的Tiny Entity。
        private int mUncreatedTinyEntityCount = 0;

        #region 
        /// <summary>
        /// Views plus tiny entities still waiting for a view; for example, 40 views and 12 waiting
        /// tiny entities give 52, which sets the crowded bit.
        /// </summary>
        public int AllEntityCount {
            get
            {
                return m_Entities.Count + mUncreatedTinyEntityCount;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// A null object is ignored, and a duplicate id logs an error and keeps the object already
        /// registered.
        /// </summary>
        public void AddEntity(GameObject entity, long entityId)
        {
            if(null == entity)
            {
                return;
            }

            if(m_Entities.ContainsKey(entityId))
            {
                Debug.LogError("EntityManager.AddEntity( " + entityId + " ) exists");
                return;
            }

            m_Entities.Add(entityId, entity);
            CheckCrowdedTogetherFlag();
        }

        public void SetMainPlayer(long id)
        {
            m_PlayerId = id;
        }

        public int EntityViewCount {
            get
            {
                return m_Entities.Count;
            }
        }

        /// <summary>
        /// Only unregisters the id and never destroys the object, which lets the recycling path
        /// reuse it.
        /// </summary>
        public void RemoveEntity(long entityId)
        {
            m_Entities.Remove(entityId);
            if(entityId == m_PlayerId)
            {
                m_PlayerId = 0;
            }
            CheckCrowdedTogetherFlag();
        }

        /// <summary>
        /// Hysteresis: a count above 50 sets bit 0, a count below 30 clears it, and counts from 30
        /// to 50 leave it unchanged, so a count hovering near one threshold does not make it
        /// flicker.
        /// </summary>
        private void CheckCrowdedTogetherFlag() {
            int iEntityCount = AllEntityCount;
            if(iEntityCount > 50) {
                EntityView.CrowdedTogetherFlag = (int)MathTools.set_bit((uint)EntityView.CrowdedTogetherFlag, 0);
            } else if(iEntityCount < 30) {
                EntityView.CrowdedTogetherFlag = (int)MathTools.clr_bit((uint)EntityView.CrowdedTogetherFlag, 0);
            }
        }

        /*
		 * 销毁实体，无条件
		 */
        public void DestroyEntity(long entityId)
        {
            // Removing the tiny entity first lowers the waiting count before RemoveEntity rechecks
            // the crowded flag.
            RemoveTinyEntity( entityId );

            GameObject entity = null;
            // The object must be fetched before RemoveEntity unregisters the id, or this lookup
            // would find nothing.
            m_Entities.TryGetValue(entityId, out entity);

            RemoveEntity(entityId);

            if(null == entity)
            {
                return;
            }

            // Full teardown closes the skeleton handle with true, while reuse in
            // RecreateEntityView passes false.
            IEntityViewComponent entityView = entity.GetComponent<IEntityViewComponent>();

            // 关闭骨骼句柄。
            XEntityView.CloseHandle(entityView.entityView.handle, true);

            //# destroy entity component
            entityView.PreShutDownEntity();
            entityView.ShutDownEntity();

            //#destroy enity gameobject
            GameObject.Destroy(entity);
        }

        /// <summary>
        /// For example, an Android device reporting 3000 memory with 31 live views returns true,
        /// and with 30 views it returns false unless it is a low-memory device.
        /// </summary>
        public bool isDestoryForMemory() {
            if(CoreUtility.IsLowMemoryDevice() 
                && EntityViewCount > kEntityViewCacheLowLimit) {
                return true;
            }
            if(EntityViewCount > kEntityViewCacheHighLimit) {
                if(Application.platform == RuntimePlatform.Android 
                    && CoreUtility.systemMemorySize < 3800) {
                    return true;
                } else if(Application.platform == RuntimePlatform.IPhonePlayer 
                    && CoreUtility.systemMemorySize < 5000) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An unknown id returns after dropping any tiny entity with that id.
        /// </summary>
        public void DestroyEntityView(long entityid)
        {
            RemoveTinyEntity( entityid );

            GameObject gameEntity;
            if(!m_Entities.TryGetValue(entityid, out gameEntity)) {
                return;
            }

            IEntityViewComponent entityView = gameEntity.GetComponent<IEntityViewComponent>();
            EntityType entityType = (EntityType)entityView.Property.EntityType;
            bool is_destory_for_memorry = isDestoryForMemory();
            calrivioLogUtil.DLog("EntityID="+entityView.EntityID+", ResID="+entityView.ResID
                +", skeleton attached="+entityView.skeletonAttached);
            // A view is pooled only when it is a monster with a nonzero ResID and an attached
            // skeleton, the cache is open and there is no memory pressure.
            if(!IsRecycle(entityType)
                || entityView.ResID == 0
                || !entityView.skeletonAttached 
                || mCacheClosed
                || is_destory_for_memorry) {
                DestroyEntity(entityid);
                return;
            }

            // Detaching keeps a pooled view out of its former parent's hierarchy.
            if(null != entityView.transform.parent) {
                entityView.transform.SetParent(null, false);
            }

            // recycle
            RemoveEntity(entityView.EntityID);

            entityView.PreRecycleEntity();
            entityView.RecycleEntity();
            // The id is cleared only after RemoveEntity has used it; pooled views carry no id
            // until RecreateEntityView assigns one.
            entityView.EntityID = 0;
            entityView.gameObject.SetActive(false);

            RecycleEntityView(entityView.ResID, entityView.HighModel, entityView);
        }

        /// <summary>
        /// Stamps the real time so UpdateEntityViewCache can age the entry, and marks the view as
        /// Recycled.
        /// </summary>
        void RecycleEntityView(int resid, bool highModel, IEntityViewComponent view) {
            EntityViewRecycleInfo ri = new EntityViewRecycleInfo();
            ri.destroyTime = Time.realtimeSinceStartup;
            ri.ResID = resid;
            ri.HighModel = highModel;
            ri.view = view;
            view.Recycled = true;
            m_RecycledView.Add(ri);
        }

        /// <summary>
        /// Returns null when the cache is closed, the type is not recyclable or no pooled view
        /// matches, so the caller must then build a fresh view.
        /// </summary>
        public IEntityViewComponent RecreateEntityView(int entityType, int nResID, long uid, Vector3 pos, string[] parts, string layer, bool highModel)
        {
            if(mCacheClosed || !IsRecycle((EntityType)entityType)) {
                return null;
            }
            int layerIndex = LayerMask.NameToLayer(layer);
            IEntityViewComponent view = ReuseEntityView(nResID, highModel, layerIndex);
            if(view == null) {
                return null;
            }

            view.ReInitProperty(entityType);
            // Names are built as the layer name, an underscore and the uid, so the first segment
            // holds the layer name the view was last given, and the layer is reapplied only when
            // that name differs.
            string [] strInfos = view.gameObject.name.Split('_');
            view.gameObject.name = layer + "_" + uid.ToString();
            if(strInfos[0] != layer) {
                CoreUtility.setGameObject_layer( view.gameObject.transform, layerIndex);
            }

            view.EntityID = uid;
            view.PreReuseEntity();

            //#update position
            view.entityView.position = pos;
            view.DebugCreatePosition = pos;

            // The skeleton handle is closed with false here, unlike the true used in full
            // teardown, before the view is reactivated and its skeleton reused.
            XEntityView.CloseHandle(view.entityView.handle, false);
            if(!view.gameObject.activeSelf) {
                view.gameObject.SetActive(true);
            }
            view.ReuseEntity();
            view.entityView.ReuseSkeleton();
            
            EntityView.LastCreateEntityViewTime = Time.realtimeSinceStartup;
            return view;
        }

        /// <summary>
        /// Linear scan from the front, so the oldest matching view is taken out of the pool; the
        /// layer must match exactly.
        /// </summary>
        IEntityViewComponent ReuseEntityView(int resid, bool highModel, int layer) {
            for(int i = 0; i < m_RecycledView.Count; ++i) {
                EntityViewRecycleInfo ri = m_RecycledView[i];
                if(ri.ResID == resid 
                    && ri.HighModel == highModel 
                    && ri.view.gameObject.layer == layer) {
                    m_RecycledView.RemoveAt(i);
                    return ri.view;
                }
            }
            return null;
        }

        /// <summary>
        /// Destroys the view but leaves the list untouched; every caller removes the entry itself.
        /// </summary>
        void ReleaseRecycledEntityView(EntityViewRecycleInfo ri) {
            XEntityView.CloseHandle(ri.view.entityView.handle, true);
            ri.view.Recycled = false;
            GameObject entity = ri.view.gameObject;
            ri.view.PreShutDownEntity();
            ri.view.ShutDownEntity();
            GameObject.Destroy(entity);
        }

        /// <summary>
        /// Empties the pool from the front, destroying each view.
        /// </summary>
        void ClearRecycleEntityView() {
            while(m_RecycledView.Count > 0) {
                EntityViewRecycleInfo ri = m_RecycledView[0];
                ReleaseRecycledEntityView(ri);
                m_RecycledView.RemoveAt(0);
            };
        }

        bool IsRecycle(EntityType entityType) {
            if(entityType == EntityType.tEntity_Class_Monster) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disabling empties the pool at once; enabling only allows pooling again.
        /// </summary>
        public void EnableEntityViewCache(bool enable) {
            mCacheClosed = !enable;
            if(mCacheClosed) {
                ClearRecycleEntityView();
            }
        }

        /// <summary>
        /// With MaxRecycleCount at 15 and MaxCacheTime at 300, 10 pooled views wait 300*(15-10)/15
        /// = 100 seconds and 14 wait 20, while 15 or more wait the minimum of 5. The sweep stops at
        /// the first entry that is still too young, because every entry behind it is younger.
        /// </summary>
        public void UpdateEntityViewCache() {
            if(Time.realtimeSinceStartup - mUpdateCacheTime < 1) {
                return;
            }
            mUpdateCacheTime = Time.realtimeSinceStartup;
            float limitTime = 0;
            while(m_RecycledView.Count > 0) {
                EntityViewRecycleInfo ri = m_RecycledView[0];
                if(m_RecycledView.Count > MaxRecycleCount) {
                    limitTime = 5;
                } else {
                    // The wait is recomputed as entries are freed, so the remaining views wait
                    // longer as the pool shrinks.
                    limitTime = 1.0f * MaxCacheTime * (MaxRecycleCount - m_RecycledView.Count) / MaxRecycleCount;
                    if(limitTime < 5) {
                        limitTime = 5;
                    }
                }
                if(mUpdateCacheTime - ri.destroyTime < limitTime) {
                    return;
                }
                ReleaseRecycledEntityView(ri);
                m_RecycledView.RemoveAt(0);
                // Stops once this sweep has used more than 5 ms, leaving the rest for a later
                // call.
                if(Time.realtimeSinceStartup - mUpdateCacheTime > 5e-3) {
                    return;
                }
            }
        }

        /// <summary>
        /// Takes a view out of the pool without destroying it; a view that is not pooled is
        /// ignored.
        /// </summary>
        public void OnReleaseRecycleEntity(IEntityViewComponent view) {
            for(int i = 0; i < m_RecycledView.Count; ++i) {
                if(m_RecycledView[i].view == view) {
                    view.Recycled = false;
                    m_RecycledView.RemoveAt(i);
                    return;
                }
            }
        }

        public GameObject GetEntity(long entityId)
        {
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);
            return entity;
        }

        /// <summary>
        /// Returns null for an unknown id or for a destroyed object, since Unity objects test false
        /// after destruction.
        /// </summary>
        public IEntityViewComponent GetEntityViewComponent(long entityId)
        {
            IEntityViewComponent cmpt = null;
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);
            if(entity)
            {
                cmpt = entity.GetComponent<IEntityViewComponent>();
            }
            return cmpt;
        }

        public TCOMP GetEntityComponent<TCOMP>(long entityId) where TCOMP : EntityComponent
        {
            TCOMP first_cmpt = default(TCOMP);
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);
            if(entity)
            {
                first_cmpt = entity.GetComponent<IEntityViewComponent>().GetEntityComponent<TCOMP>();
            }
            return first_cmpt;
        }

        public long GetPlayerId()
        {
            return m_PlayerId;
        }

        /// <summary>
        /// Returns the dictionary's live key view, so adding or removing entities while enumerating
        /// it throws.
        /// </summary>
        public ICollection<long> GetAllEntityIds()
        {
            return m_Entities.Keys;
        }
        public ICollection<GameObject> GetAllEntities()
        {
            return m_Entities.Values;
        }

        public ICollection<TinyEntityObject> GetAllTinyEntities()
        {
            return TinyEntityMap.Values;
        }

        /// <summary>
        /// Keys are copied first, so the callback may add or remove entities; ids removed meanwhile
        /// are skipped, and a false return from exec stops the walk.
        /// </summary>
        public void ForeachEntities(ForeachEntityExec exec)
        {
            List<long> keys = new List<long>(m_Entities.Keys);
            for(int i = 0; i < keys.Count; ++i)
            {
                long id = keys[i];
                GameObject entity = null;
                m_Entities.TryGetValue(id, out entity);
                if(entity != null)
                {
                    if (!exec(entity.GetComponent<IEntityViewComponent>()))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// When inc_main_player is false, the main player's object is put back into the map and
        /// kept alive; otherwise the player id resets to zero.
        /// </summary>
        public void DestroyAllEntity(bool inc_main_player)
        {
            // The snapshot allows the map to be cleared and then refilled with the main player
            // during the loop.
            List<GameObject> list = new List<GameObject>(m_Entities.Values);
            m_Entities.Clear();

            foreach(GameObject entity in list)
            {
                IEntityViewComponent entityView  = entity.GetComponent<IEntityViewComponent>();
                if(entityView != null)
                {
                    if(entityView.EntityID == m_PlayerId)
                    {
                        if (!inc_main_player)
                        {
                            m_Entities.Add(entityView.EntityID, entity);
                            continue;
                        }
                        else
                        {
                            m_PlayerId = 0;
                        }
                    }
                    XEntityView.CloseHandle(entityView.entityView.handle, true);
                    entityView.PreShutDownEntity();
                    entityView.ShutDownEntity();
                    GameObject.Destroy(entity);
                }
            }            
        }

        #region tiny entity
        public TinyEntityObject GetTinyEntity( long uid )
        {
            TinyEntityObject retEntity;
            TinyEntityMap.TryGetValue( uid, out retEntity );
            return retEntity;
        }

        /// <summary>
        /// Overwrites any entry with the same uid and counts the entity as waiting if its view is
        /// not yet created.
        /// </summary>
        public void AddTinyEntity( long uid, TinyEntityObject tinyEntity )
        {
            TinyEntityMap[uid] = tinyEntity;
            if(!tinyEntity.entityViewCreated) {
                ++mUncreatedTinyEntityCount;
            }
        }

        /// <summary>
        /// The waiting count drops only if the removed entity had no view; an unknown uid changes
        /// nothing.
        /// </summary>
        public void RemoveTinyEntity( long uid )
        {
            TinyEntityObject tinyEntity = GetTinyEntity( uid );
            TinyEntityMap.Remove( uid );
            if(tinyEntity != null && !tinyEntity.entityViewCreated ) {
                --mUncreatedTinyEntityCount;
            }
        }

        /// <summary>
        /// 完整缓存一个tinyentity对象。
        /// </summary>
        /// <param name="entityView">Entity view.</param>
        public TinyEntityObject UpdateTinyEntity( IEntityViewComponent entityView)
        {
            // Builds and registers a snapshot on first use, then syncs it from the view on every
            // call.
            TinyEntityObject tinyEntity = GetTinyEntity( entityView.EntityID );
            if ( tinyEntity == null ) {
                tinyEntity = new TinyEntityObject();
                tinyEntity.EntityID = entityView.EntityID;
                tinyEntity.layer = entityView.gameObject.layer;
                // Tests the layer's bit against the tile filter; for example, layer 9 tests mask
                // 512.
                tinyEntity.m_bNeedAddTile = ( ( ( 1 << tinyEntity.layer ) & TileManager.EntityLayerFilter ) != 0 );

                tinyEntity.CurrentPosition = entityView.transform.position;
                tinyEntity.EntityType = entityView.Property.EntityType;
                tinyEntity.EntitySubType = entityView.Property.EntitySubType;

                EntityManager.Me.AddTinyEntity( tinyEntity.EntityID, tinyEntity );
            }

            tinyEntity.SyncFromEntityView( entityView );

            return tinyEntity;
        }

        /// <summary>
        /// Recounts waiting entities every tick because Update may create their views, and rechecks
        /// the crowded flag only when that count changed.
        /// </summary>
        public void TickAllTinyEntity()
        {
            if ( TinyEntityMap.Count == 0 )
            {
                return;
            }

            //# logic time
            float unscaleDeltaTime = Time.unscaledDeltaTime;
            // Clamping to 0.2 seconds keeps one long frame from advancing every tiny entity by a
            // huge step.
            if(unscaleDeltaTime > 0.2f) {
                unscaleDeltaTime = 0.2f;
            }
            int oldUncreatedCount = mUncreatedTinyEntityCount;
            mUncreatedTinyEntityCount = 0;
            foreach( KeyValuePair<long, TinyEntityObject> item in TinyEntityMap )
            {
                TinyEntityObject tinyEntity = item.Value;
                tinyEntity.AddElapsedTime(unscaleDeltaTime);
                tinyEntity.Update();
                tinyEntity.ClearElapsedTime();
                if(!tinyEntity.entityViewCreated) {
                    ++mUncreatedTinyEntityCount;
                }

            }
            if(oldUncreatedCount != mUncreatedTinyEntityCount) {
                CheckCrowdedTogetherFlag();
            }
        }
        #endregion
        #endregion
    }


}
