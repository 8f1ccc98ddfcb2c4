/*
 * Decides which non-player entities near the main player are drawn in full, which drop to a lite
 * state, and which name titles show, weighing distance, a capped count, tile crowding and averaged
 * frame rate. Update runs only in the main city state. It first retunes the actor cap and effect
 * LOD from FPS, then handles any queued immediate checks. On timers it then either rebuilds a
 * sorted priority list and shows its best-ranked entries up to the cap (skip pass), or applies
 * per-entity distance and pet rules (hide pass). Title requests collect in two id lists and are
 * flushed in batches; entities or titles without a view yet are queued and created one per tick
 * through Lua, while LateUpdate recounts visible effects after a hide pass so IsCanAddEffect can
 * limit new ones.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;
using LuaInterface;
using UnityEngine.PostProcessing;
using System.Collections;

namespace calrivio
{
    /// <summary>
    /// Unity drives this component through Awake, Update, LateUpdate and OnDestroy; apart from Me
    /// and the static layer masks, all state is per instance.
    /// </summary>
    public class EntityVisibilityManager : MonoBehaviour
    {

        /// <summary>
        /// Points at the most recently awakened instance; OnDestroy clears it only if it still
        /// points at the instance being destroyed, so an older instance going away never clears a
        /// newer one.
        /// </summary>
        public static EntityVisibilityManager Me;

        /// <summary>
        /// Bit set choosing which checks run; Update does nothing when none of the AllCheckMask
        /// bits are set. The default enables every skip and hide check.
        /// </summary>
        [NoToLuaAttribute]
        [EnumFlags]
        public VisibilityCheckType visibilityCheckType = AllCheckMask;

        /// <summary>
        /// Seconds between full skip passes, which clear, rebuild and re-sort the whole priority
        /// list.
        /// </summary>
        public float refreshSkipInterval = 8f;
        /// <summary>
        /// Seconds between hide passes; once set, the hide flag stays set until LateUpdate consumes
        /// it, so at most one hide pass runs per interval.
        /// </summary>
        public float refreshHideInterval = 1f;

        /// <summary>
        /// Minimum seconds between FPS-driven changes to maxShowActorNum in fpsDetector.
        /// </summary>
        public float refreshMaxShowActorNumInterval = 10;
        public float ignoreRefreshMaxShowActorNumInterval = 60;

        /// <summary>
        /// Minimum seconds between FPS-driven changes to m_curEffectLODLevel in fpsDetector.
        /// </summary>
        public float refreshEffectLODInterval = 10;
        public float ignoreEffectLODInterval = 60;

        /// <summary>
        /// Cap on entities shown by doSkipHide, and the index limit used by
        /// InitEntityCreateVisiable; fpsDetector may drop it to 1 or 6 and later restore
        /// m_oldMaxShowActorNum.
        /// </summary>
        [NoToLuaAttribute]
        public int maxShowActorNum = 15;
        public int maxShowWingNum = 15;
        public int maxShowTreasureNum = 15;
        /// <summary>
        /// IsCanAddEffect returns false once m_numEffect reaches this value; with the default of
        /// 15, the fifteenth counted effect blocks further ones.
        /// </summary>
        public int maxShowEffectNum = 15;
        /// <summary>
        /// Cap on titles shown by doSkipHide, counted separately from the actor cap.
        /// </summary>
        public int maxShowTitleNum = 50;

        /// <summary>
        /// Base show radius for bodies: type 2 entities with PET or MOUNT subtype get three times
        /// it and other type 2 entities one and a half times, so 36 gives 108 and 54; it also
        /// bounds the forced-show and priority-bonus ranges.
        /// </summary>
        public float maxShowActorDist = 36;
        public float maxShowWingDist = 30;
        public float maxShowTreasureDist = 30;

        /// <summary>
        /// Together with hideTitleDist this forms a band: titles beyond 50 are hidden, titles
        /// nearer than 30 are shown, and between the two the state is left unchanged unless the
        /// entity has no title cell yet.
        /// </summary>
        public float showTitleDist = 30;
        public float hideTitleDist = 50;

        /// <summary>
        /// While true, the skip paths pass on only show requests for titles and drop hide requests;
        /// SkipHideCheck and SyncMasterHideState hide titles only while it is false.
        /// </summary>
        public bool showSkipTitle = true;     //激活此屏蔽功能后是否额外开启名字屏蔽功能（不影响血条）
        /// <summary>
        /// While true, doChangeBodyVisiable shows the skip shadow quad but drops requests to hide
        /// it.
        /// </summary>
        public bool showSkipShadowQuad = true;   //激活此屏蔽功能后是否额外开启阴影屏蔽功能（映射增强关闭时无效）

        /// <summary>
        /// Value restored when FPS recovers; only the MaxShowActorNum setter writes it, so writing
        /// maxShowActorNum directly is not remembered.
        /// </summary>
        protected int m_oldMaxShowActorNum = 15;

        /// <summary>
        /// Fetched lazily by Update and InitEntityCreateVisiable; while it is null, Update returns
        /// before any check runs.
        /// </summary>
        protected EntityViewComponent m_mainPlayer;

        /// <summary>
        /// Cleared by clear() at the start of each skip or immediate pass, then filled and sorted
        /// ascending so index 0 is the entity most wanted on screen; InitEntityCreateVisiable also
        /// appends to it between passes.
        /// </summary>
        protected List<EntityVisibilityInfo> m_EntityVisiablePriorityList = new List<EntityVisibilityInfo>(200);

        /// <summary>
        /// Wing and treasure-plus-vehicle part counts summed in InitSkipPriority over full
        /// entities, reset to zero by clear().
        /// </summary>
        protected int m_numWing;
        protected int m_numTreasure;
        /// <summary>
        /// Effects on entities with head and body not hidden, recounted by CheckEntityEffectCount
        /// during LateUpdate.
        /// </summary>
        protected int m_numEffect;
        /// <summary>
        /// Entities shown by the last doSkipHide, forced entries included; SkipHideCheck compares
        /// it with the cap.
        /// </summary>
        protected int m_numShowActor;

        /// <summary>
        /// Pending title show requests, applied and emptied by batchUpdateTitleState; the request
        /// paths remove an id from the opposite list when adding it, so the newest request for an
        /// id wins.
        /// </summary>
        protected List<long> m_titleShowList = new List<long>(200);
        protected List<long> m_titleHideList = new List<long>(200);

        /// <summary>
        /// Set by Update once refreshHideInterval has passed and cleared only in LateUpdate, so the
        /// effect recount sees the same frame's hide pass.
        /// </summary>
        protected bool m_bHideCheckValid;
        /// <summary>
        /// Set and consumed within the same Update, so each skip pass runs once per
        /// refreshSkipInterval.
        /// </summary>
        protected bool m_bSkipCheckValid;

        protected bool m_bSorted;

        /// <summary>
        /// The skip mask (2+8+32) and hide mask (1+4+16+128) share no bits, so the sums act as
        /// bitwise ORs and AllCheckMask holds both groups.
        /// </summary>
        [NoToLuaAttribute]
        public static VisibilityCheckType AllSkipCheckMask = (VisibilityCheckType)(2 + 8 + 32);

        [NoToLuaAttribute]
        public static VisibilityCheckType AllHideCheckMask = (VisibilityCheckType)(1 + 4 + 16 + 128);

        [NoToLuaAttribute]
        public static VisibilityCheckType AllCheckMask = AllSkipCheckMask | AllHideCheckMask;

        /// <summary>
        /// These masks are zero until Awake fills them, and every layer test against a zero mask
        /// fails, so the distance and skip checks do nothing before then; any instance's Awake
        /// overwrites them for all.
        /// </summary>
        [NoToLuaAttribute]
        public static int AllEntityLayerMask = 0;

        [NoToLuaAttribute]
        public static int TitleHideLayerMask = 0;

        [NoToLuaAttribute]
        public static int EntityHideLayerMask = 0;

        [NoToLuaAttribute]
        public static int PetLayerMask = 0;

        /// <summary>
        /// One candidate in the skip priority list; lower priority values are shown first.
        /// ignoreHideState holds per-entity bits whose HideSkip bits exempt the entity from the
        /// show cap in doSkipHide.
        /// </summary>
        public struct EntityVisibilityInfo
        {
            public long entityId;
            public int priority;
            public float dist;
            public bool hideEntity;
            public bool hideTitle;
            public long ignoreHideState;
            /// <summary>
            /// Ascending priority, with ties broken by nearer distance: (10, 20m) sorts before (10,
            /// 25m), which sorts before (12, 5m).
            /// </summary>
            public static int SortFunction(EntityVisibilityInfo lhs, EntityVisibilityInfo rhs)
            {
                if (lhs.priority != rhs.priority)
                {
                    return lhs.priority.CompareTo(rhs.priority);
                }
                return lhs.dist.CompareTo(rhs.dist);
            }
        }

        /// <summary>
        /// Only Pet is compared in this code, against entityType, where it adds 50 to priority.
        /// </summary>
        private enum EntityClass
        {
            Person = 1,

            Pet = 6,

            JiaRen = 10
        }

        /// <summary>
        /// The setter writes both the live cap and the value fpsDetector restores, so a cap set
        /// here survives a low-FPS dip.
        /// </summary>
        public int MaxShowActorNum
        {
            get
            {
                return maxShowActorNum;
            }
            set
            {
                m_oldMaxShowActorNum = maxShowActorNum = value;
            }
        }

        /// <summary>
        /// The debug quality switch forces false. When the bit is set, ForceHideCheck hides
        /// pet-layer entities that have no ignore bits.
        /// </summary>
        public bool HidePet
        {
            get
            {
                if (GlobalQualitySettings.debugVeryVeryHighQuality)
                {
                    return false;
                }
                return ((visibilityCheckType & VisibilityCheckType.HideByDistPet) != 0);
            }
            set
            {
                if (value)
                {
                    visibilityCheckType |= VisibilityCheckType.HideByDistPet;
                }
                else
                {
                    visibilityCheckType &= ~VisibilityCheckType.HideByDistPet;
                }
            }
        }

        /// <summary>
        /// Fills the static layer masks from layer names; LayerMask.GetMask leaves out names the
        /// project does not define. Every layer in EntityHideLayerMask is also in
        /// TitleHideLayerMask, so AllEntityLayerMask equals TitleHideLayerMask.
        /// </summary>
        void Awake()
        {
            TitleHideLayerMask = LayerMask.GetMask("EntityPlayer", "EntityBaby", "EntityNpc", "EntityMonster", "EntityBoss");
            EntityHideLayerMask = LayerMask.GetMask("EntityPlayer", "EntityBaby");
            PetLayerMask = LayerMask.GetMask("EntityBaby");
            AllEntityLayerMask = TitleHideLayerMask | EntityHideLayerMask;

            Me = this;
        }

        void OnDestroy()
        {
            if (this == Me)
                Me = null;
        }

        /// <summary>
        /// Worked with maxShowActorDist 36: a player at 40 is not visible; a PET or MOUNT at 100 is
        /// visible (limit 108); another type 2 entity at 50 is visible (limit 54).
        /// </summary>
        private bool CheckVisiableByDist(float dist, int entityType, int entitySubType)
        {
            bool bVisible = dist <= maxShowActorDist;

            if (entityType == 2)
            {
                if (entitySubType == (int)AI.PetType.PET || entitySubType == (int)AI.PetType.MOUNT)
                {
                    bVisible = (dist <= 3 * maxShowActorDist);
                }
                else
                {
                    bVisible = (dist <= 1.5 * maxShowActorDist);
                }
            }

            return bVisible;
        }

        /// <summary>
        /// Base priority from distance, truncated to int: at 20m a PET or MOUNT gets 10, another
        /// type 2 entity 20, and any other type 40, so pets and mounts rank ahead of players at
        /// equal range.
        /// </summary>
        private int CalcPriorityByDist(float dist, int entityType, int entitySubType)
        {
            if (entityType == 2)
            {
                if (entitySubType == (int)AI.PetType.PET || entitySubType == (int)AI.PetType.MOUNT)
                {
                    return (int)(dist * 0.5f);
                }
                else
                {
                    return (int)dist;
                }
            }
            else
            {
                return (int)(dist * 2.0f);
            }
        }

        /// <summary>
        /// Returns true only for type 2 entities whose subtype is PET or MOUNT; doSkipHide uses it
        /// to force such entities shown within maxShowActorDist even when the cap is full.
        /// </summary>
        private static bool isBossOrSafeNpc(int entityType, int entitySubType)
        {
            if (entityType == 2)
            {
                if (entitySubType == (int)AI.PetType.PET || entitySubType == (int)AI.PetType.MOUNT)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order matters: caps are retuned before the checks that read them, immediate checks run
        /// every frame before the timed passes, and each pass flushes its title requests before the
        /// delay queues tick.
        /// </summary>
        private void Update()
        {
            // m_bWorking is false until OnGlobalEnterGameState sees the main city state, so
            // nothing runs elsewhere, including the delay queues.
            if (!m_bWorking)
            {
                return;
            }
            if ((visibilityCheckType & AllCheckMask) == 0)
            {
                return;
            }

            // 检查数据有效
            if (m_mainPlayer == null)
            {
                // Retried every frame until the player's view component exists.
                m_mainPlayer = TSingleton<EntityManager>.Me.GetEntityViewComponent(TSingleton<EntityManager>.Me.GetPlayerId()) as EntityViewComponent;
                if (null == m_mainPlayer)
                {
                    return;
                }
            }

            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                return;
            }

            // Unscaled real time, so pausing or slowing game time does not stretch the check
            // intervals.
            float now = Time.realtimeSinceStartup;

            fpsDetector(now);

            // Runs only when ids were queued with AddImmediateCheck; it rebuilds the priority list
            // from just those ids.
            SkipCheckImmediateVisibility(now);

            // 更新离屏效果检测条件
            if (!m_bHideCheckValid && now - m_lastHideRefreshTime > refreshHideInterval)
            {
                // The guard above keeps the timer from restarting while a hide pass is still
                // waiting for LateUpdate to clear the flag.
                m_bHideCheckValid = true;
                m_lastHideRefreshTime = now;
            }

            // 更新离屏实体检测条件
            if (now - m_lastSkipRefreshTime > refreshSkipInterval)
            {
                m_bSkipCheckValid = true;
                m_lastSkipRefreshTime = now;
            }

            // Entity可见性调控
            if (m_bSkipCheckValid)
            {
                // A skip pass wins over a hide pass in the same frame; the hide flag stays set, so
                // LateUpdate still recounts effects and the hide pass itself waits for the next
                // interval.
                m_bSkipCheckValid = false;

                // 更新实体可见性
                SkipCheckAllEntityVisibility(now);
                batchUpdateTitleState();
            }
            else if (m_bHideCheckValid)
            {
                HideCheckAllEntityVisibility();
                batchUpdateTitleState();
            }

            // Each queue releases at most one entity or title per call, spreading view creation
            // across frames.
            TickDelayShowEntityList(now);
            TickDelayShowNameTitleList(now);
        }

        /// <summary>
        /// LateUpdate follows every Update in the frame, so the recount sees the bodies the hide
        /// pass just changed; clearing the flag here is what lets Update arm the next hide pass.
        /// </summary>
        void LateUpdate()
        {
            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                return;
            }

            if (m_bHideCheckValid)
            {
                CheckEntityEffectCount();
                m_bHideCheckValid = false;
            }
        }

        /// <summary>
        /// Returns before resetting when HideByDistEffect is off, so m_numEffect keeps its last
        /// count. Entities without an avatar, or with head or body hidden, add nothing.
        /// </summary>
        void CheckEntityEffectCount()
        {
            if ((visibilityCheckType & VisibilityCheckType.HideByDistEffect) == 0)
            {
                return;
            }
            // Entity特效总数检测
            m_numEffect = 0;
            ICollection<GameObject> allEntities = TSingleton<EntityManager>.Me.GetAllEntities();
            foreach (GameObject entityObj in allEntities)
            {
                if (null == entityObj)
                {
                    continue;
                }
                EntityViewComponent entity = entityObj.GetComponent<EntityViewComponent>();
                if (null == entity)
                {
                    continue;
                }
                if (entity.CachedEntityAvatar != null && (entity.CachedEntityAvatar.HideState & (EntityHideState.HideActorHeadAll | EntityHideState.HideActorAll)) == 0)
                {
                    if (null != entity.CachedEntityEffect)
                    {
                        m_numEffect += entity.CachedEntityEffect.NumEntityEffect();
                    }
                }
            }
        }

        float m_lastSkipRefreshTime;
        float m_lastHideRefreshTime;

        float m_lastRefreshMaxShowActorNumTime;
        private QualityLevel m_curEffectLODLevel = QualityLevel.HIGHEST_QUALITY;
        float m_lastRefreshEffectLODTime;

        /// <summary>
        /// The actor cap reacts only at quality level 0: an average of 8 FPS gives 1, 12 FPS gives
        /// 6, and 15 or more restores the remembered cap. Effect LOD reacts at any level, dropping
        /// to LOWEST_QUALITY below 20 FPS and otherwise following the current quality level.
        /// </summary>
        void fpsDetector(float now)
        {
            if (GlobalQualitySettings.qualityLevel == 0)
            {
                if (now > m_lastRefreshMaxShowActorNumTime + refreshMaxShowActorNumInterval)
                {
                    m_lastRefreshMaxShowActorNumTime = now;
                    float fValue = calrivioStatistics.averageFPS;
                    if (fValue < 15.0f)
                    {
                        if (fValue < 10.0f)
                        {
                            maxShowActorNum = 1;
                        }
                        else
                        {
                            maxShowActorNum = 6;
                        }
                    }
                    else
                    {
                        maxShowActorNum = m_oldMaxShowActorNum;
                    }
                }
            }

            if (now > m_lastRefreshEffectLODTime + refreshEffectLODInterval)
            {
                m_lastRefreshEffectLODTime = now;
                float fValue = calrivioStatistics.averageFPS;
                if (fValue < 20.0f)
                {
                    m_curEffectLODLevel = QualityLevel.LOWEST_QUALITY;
                }
                else
                {
                    m_curEffectLODLevel = QualityInfluenceable.GetCurrentQualityLevel();
                }
            }
        }

        /// <summary>
        /// Sums distance, state and crowding terms into entityinfo.priority. Trace for a player at
        /// 10m: base 20; not attacking or leading; shown, last lite change 1s ago gives -4, so 16;
        /// three entities on its tile add (3-1)&lt;&lt;2 = 8; two on side tiles add 2&lt;&lt;1 = 4;
        /// one diagonal adds 1, for 29. Either entity or tinyEntity is used, never both.
        /// </summary>
        void initEntityPriority(ref EntityVisibilityInfo entityinfo, EntityViewComponent entity, TinyEntityObject tinyEntity, float timeNow)
        {
            Vector3 entityPos = Vector3.zero;
            int entityType = 0;
            int entitySubType = 0;

            if (entity != null)
            {
                entityType = entity.Property.EntityType;
                entitySubType = entity.Property.EntitySubType;

                entityinfo.priority = CalcPriorityByDist(entityinfo.dist, entity.Property.EntityType, entity.Property.EntitySubType);

                entityPos = entity.entityView.position;

                // Attack bonuses apply only while CrowdedTogetherFlag is zero; both levels
                // together subtract 24, pushing fighting entities toward the front.
                if (EntityView.CrowdedTogetherFlag == 0)
                {
                    //攻击中的entity优先级高
                    if ((entity.CachedEntityEffect.EntityAttackState & EntityAttackState.ATTACKLV1) != 0)
                    {
                        entityinfo.priority -= 4;
                    }

                    if ((entity.CachedEntityEffect.EntityAttackState & EntityAttackState.ATTACKLV2) != 0)
                    {
                        entityinfo.priority -= 20;
                    }
                }

                // An entity other members follow is ranked ahead by 10.
                if (entity.CachedEntityMover.IsProxyLeader)
                {
                    entityinfo.priority -= 10;
                }

                // Keeps state steady: a lite entity gains up to +20 and a shown one up to -20 as
                // time since its last change grows, four per second, capped at five seconds; 2.5s
                // gives 10.
                if (entity.LiteMode)
                {
                    entityinfo.priority += (int)(Mathf.Clamp(timeNow - entity.lastLiteModeChangeTime, 0, 5) * 4);
                }
                else
                {
                    entityinfo.priority -= (int)(Mathf.Clamp(timeNow - entity.lastLiteModeChangeTime, 0, 5) * 4);
                }

            }
            else if (tinyEntity != null)
            {
                entityType = tinyEntity.EntityType;
                entitySubType = tinyEntity.EntitySubType;
                entityinfo.priority = CalcPriorityByDist(entityinfo.dist, tinyEntity.EntityType, tinyEntity.EntitySubType);

                entityPos = tinyEntity.CurrentPosition;
            }

            // Type 2 adjustments: PET or MOUNT get -100 within maxShowActorDist and -50 within
            // twice it; STATIC_NPC and CallWorkerPet get -50 within maxShowActorDist; MONSTER_NPC
            // get +50. Entity type Pet gets +50.
            if (entityType == 2)
            {
                if (entitySubType == (int)AI.PetType.PET || entitySubType == (int)AI.PetType.MOUNT)
                {
                    if (entityinfo.dist < maxShowActorDist)
                    {
                        entityinfo.priority -= 100;
                    }
                    else if (entityinfo.dist < maxShowActorDist * 2)
                    {
                        entityinfo.priority -= 50;
                    }
                }
                else if (entitySubType == (int)AI.PetType.STATIC_NPC || entitySubType == (int)AI.PetType.CallWorkerPet)
                {
                    if (entityinfo.dist < maxShowActorDist)
                    {
                        entityinfo.priority -= 50;
                    }
                }
                else if (entitySubType == (int)AI.PetType.MONSTER_NPC)
                {
                    entityinfo.priority += 50;
                }
            }
            else if (entityType == (int)EntityClass.Pet)
            {
                entityinfo.priority += 50;
            }

            // Crowding penalty: the entity's own tile counts each other occupant four times (the
            // -1 removes the entity itself), edge neighbours twice and diagonal neighbours once;
            // it applies only when the position maps to a tile.
            Vector2Int tileIndex = new Vector2Int(0, 0);
            if (TSingleton<TileManager>.Me.world2Tile(entityPos, ref tileIndex))
            {
                entityinfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y).entities.Count - 1) << 2;
                entityinfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y - 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y + 1).entities.Count) << 1;
                entityinfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y - 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y + 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y + 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y - 1).entities.Count);
            }

            //一定距离内，不隐藏头上名字
            if (entityinfo.dist > hideTitleDist)
            {
                entityinfo.hideTitle = true;
            }
        }

        /// <summary>
        /// Resets only the priority list and its counters; title requests, delay queues and the
        /// immediate list are untouched.
        /// </summary>
        private void clear()
        {
            m_EntityVisiablePriorityList.Clear();
            m_numWing = 0;
            m_numTreasure = 0;
            m_numShowActor = 0;
            m_bSorted = false;
        }

        /// <summary>
        /// Leaving the main city drops pending title requests so none apply later; the delay queues
        /// and immediate list keep their contents but are not ticked while m_bWorking is false.
        /// </summary>
        [NoToLuaAttribute]
        public void OnGlobalEnterGameState()
        {
            if (EntityView.GameState == (int)GameState.MAIN_CITY)
            {
                m_bWorking = true;
            }
            else
            {
                clear();
                m_titleShowList.Clear();
                m_titleHideList.Clear();
                m_bWorking = false;
            }

        }

        /// <summary>
        /// Hides are applied before shows and both lists are emptied. Ids without a title cell are
        /// ignored for hiding, while for showing they join the delayed title-creation queue once.
        /// Cells with ignoreAutoHide are left alone either way.
        /// </summary>
        private void batchUpdateTitleState()
        {
            for (int i = 0; i < m_titleHideList.Count; ++i)
            {
                NameTitleCellComponent cell;
                if (!NameTitleCellComponent._LIST.TryGetValue(m_titleHideList[i], out cell))
                {
                    continue;
                }
                if (cell.ignoreAutoHide)
                {
                    continue;
                }
                cell.SimpleShowOrHideName(false);
            }
            m_titleHideList.Clear();

            for (int i = 0; i < m_titleShowList.Count; ++i)
            {
                long entityID = m_titleShowList[i];
                NameTitleCellComponent cell;
                if (!NameTitleCellComponent._LIST.TryGetValue(entityID, out cell))
                {
                    if (!m_DelayShowTitleList.Contains(entityID))
                    {
                        m_DelayShowTitleList.Add(entityID);
                    }
                }
                else
                {
                    if (cell.ignoreAutoHide)
                    {
                        continue;
                    }
                    cell.SimpleShowOrHideName(true);
                }
            }
            m_titleShowList.Clear();
        }

        /// <summary>
        /// Each hide reason is its own HideState bit. A hide request the entity's IgnoreHideState
        /// covers becomes a show. Hiding queues a request only when no title bit was set before, so
        /// a second reason adds just its bit. Showing clears hideFlag and queues a show once no
        /// HideTitleAll bit remains; if bits remain but no title cell exists, a show is still
        /// queued so the cell gets created.
        /// </summary>
        [NoToLuaAttribute]
        public void SetTitleVisiable(EntityAvatarComponent avatar, bool bVisible, EntityHideState hideFlag)
        {
            if (!bVisible)
            {
                bool ignoreHideState = (avatar.Owner.Property.IgnoreHideState & (long)hideFlag) != 0;
                if (ignoreHideState)
                {
                    bVisible = true;
                }
            }

            if (bVisible)
            {
                if ((avatar.HideState & EntityHideState.HideTitleAll) != 0)
                {
                    avatar.HideState &= ~hideFlag;
                    if ((avatar.HideState & EntityHideState.HideTitleAll) == 0)
                    {
                        m_titleHideList.Remove(avatar.Owner.EntityID);
                        m_titleShowList.Add(avatar.Owner.EntityID);
                        return;
                    }
                }
                if (!NameTitleCellComponent._LIST.ContainsKey(avatar.Owner.EntityID))
                {
                    m_titleHideList.Remove(avatar.Owner.EntityID);
                    m_titleShowList.Add(avatar.Owner.EntityID);
                    return;
                }
            }
            else
            {
                if ((avatar.HideState & EntityHideState.HideTitleAll) == 0)
                {
                    m_titleShowList.Remove(avatar.Owner.EntityID);
                    m_titleHideList.Add(avatar.Owner.EntityID);
                }
                avatar.HideState |= hideFlag;
            }
        }

        /// <summary>
        /// Returns at once when the body already matches, judged by LiteMode. Afterwards LiteMode
        /// is recomputed from the head and body masks, so it stays true while any other reason
        /// still hides the body.
        /// </summary>
        private void doChangeBodyVisiable(EntityAvatarComponent avatar, bool bVisible)
        {
            bool r = !avatar.Owner.LiteMode;
            if (r == bVisible)
            {
                return;
            }
            avatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, bVisible, EntityHideState.HideSkipActorHead, EntityHideState.HideActorHeadAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, bVisible, EntityHideState.HideSkipActorFull, EntityHideState.HideActorAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.VEHICLE, bVisible, EntityHideState.HideSkipWing, EntityHideState.HideWingAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.TREASURE, bVisible, EntityHideState.HideSkipTreasure, EntityHideState.HideTreasureAll);
            if (!showSkipShadowQuad || (showSkipShadowQuad && bVisible != false))
            {
                avatar.SetShadowQuadVisiable(bVisible, EntityHideState.HideSkipShadowQuad, false);
            }
            avatar.Owner.LiteMode = ((avatar.HideState & (EntityHideState.HideActorHeadAll | EntityHideState.HideActorAll)) != 0);
        }

        /// <summary>
        /// A tiny entity has no body to hide, so hide requests do nothing. A show is dropped if a
        /// view was created within the last 0.2s; otherwise the id joins the end of the delayed
        /// creation queue.
        /// </summary>
        private void doChangeBodyVisiable(TinyEntityObject tinyEntity, bool bVisible)
        {
            if (!bVisible)
            {
                return;
            }
            if (Time.realtimeSinceStartup - EntityView.LastCreateEntityViewTime < 0.2f)
                return;

            m_DelayShowEntityList.Add(tinyEntity.EntityID);
        }

        private void doChangeTitleVisiable(EntityAvatarComponent avatar, bool bVisible)
        {
            if (!showSkipTitle || (showSkipTitle && bVisible != false))
            {
                SetTitleVisiable(avatar, bVisible, EntityHideState.HideSkipTitle);
            }
        }

        /// <summary>
        /// Each request is queued only if the id is not already in the target list.
        /// </summary>
        private void doChangeTitleVisiable(TinyEntityObject tinyEntity, bool bVisible)
        {
            if (!showSkipTitle || (showSkipTitle && bVisible != false))
            {
                long entityID = tinyEntity.EntityID;
                if (bVisible)
                {
                    if (!m_titleShowList.Contains(entityID))
                    {
                        m_titleHideList.Remove(entityID);
                        m_titleShowList.Add(entityID);
                    }
                }
                else
                {
                    if (!m_titleHideList.Contains(entityID))
                    {
                        m_titleShowList.Remove(entityID);
                        m_titleHideList.Add(entityID);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the sorted list: entries not marked hideEntity are shown until maxShowActorNum are
        /// counted, titles likewise up to maxShowTitleNum, and entries with HideSkipActorHead or
        /// HideSkipActorFull ignore bits are shown beyond either cap. With a cap of 15 and no
        /// ignore bits, the sixteenth entry is hidden.
        /// </summary>
        private void doSkipHide()
        {
            // Emptied first so the creation queue follows only this pass's priority order.
            m_DelayShowEntityList.Clear();
            int numShowActor = 0;
            int numShowTitle = 0;
            for (int i = 0; i < m_EntityVisiablePriorityList.Count; ++i)
            {
                EntityVisibilityInfo e = m_EntityVisiablePriorityList[i];

                bool ignoreHideState = ((e.ignoreHideState & (long)(EntityHideState.HideSkipActorHead | EntityHideState.HideSkipActorFull)) != 0);

                bool bShow = (!e.hideEntity) && (numShowActor < maxShowActorNum || ignoreHideState);
                if (bShow) ++numShowActor;

                bool bShowTitle = (!e.hideTitle) && (numShowTitle < maxShowTitleNum || ignoreHideState);
                if (bShowTitle) ++numShowTitle;

                EntityViewComponent entity = TSingleton<EntityManager>.Me.GetEntityViewComponent(e.entityId) as EntityViewComponent;
                if (null != entity)
                {
                    // PET or MOUNT within maxShowActorDist are shown even past the cap, and the
                    // counters still grow, so m_numShowActor can exceed maxShowActorNum.
                    if (!bShow && e.dist < maxShowActorDist && isBossOrSafeNpc(entity.Property.EntityType, entity.Property.EntitySubType))
                    {
                        bShow = true;
                        bShowTitle = true;
                        ++numShowTitle;
                        ++numShowActor;
                    }

                    doChangeTitleVisiable(entity.CachedEntityAvatar, bShowTitle);
                    // Equality here means the body would flip. Unless ignore bits apply, a flip
                    // waits until max(2s, m_ShowIntervalFactor × view count) has passed since the
                    // last change: with factor 0.2, 30 views give 6s and 5 views give 2s. The
                    // title was already updated above.
                    if (bShow == entity.LiteMode)
                    {
                        if (!ignoreHideState)
                        {
                            int count = TSingleton<EntityManager>.Me.EntityViewCount;
                            if ((Time.realtimeSinceStartup - entity.lastLiteModeChangeTime < Mathf.Max(2.0f, m_ShowIntervalFactor * count)))
                            {
                                continue;
                            }
                        }
                    }
                    doChangeBodyVisiable(entity.CachedEntityAvatar, bShow);
                }
                else
                {
                    TinyEntityObject tinyEntity = TSingleton<EntityManager>.Me.GetTinyEntity(e.entityId);
                    if (tinyEntity == null)
                    {
                        continue;
                    }
                    
                    if (!bShow && e.dist < maxShowActorDist && isBossOrSafeNpc(tinyEntity.EntityType, tinyEntity.EntitySubType))
                    {
                        bShow = true;
                        bShowTitle = true;
                        ++numShowActor;
                        ++numShowTitle;
                    }

                    // Exempt tiny entities jump to the front of the creation queue; the others are
                    // appended, or skipped when hidden.
                    if (bShow && ignoreHideState != false)
                    {
                        m_DelayShowEntityList.Insert(0, tinyEntity.EntityID);
                    }
                    else
                    {
                        doChangeBodyVisiable(tinyEntity, bShow);
                    }
                    doChangeTitleVisiable(tinyEntity, bShowTitle);
                }
            }

            m_numShowActor = numShowActor;
        }

        /// <summary>
        /// The count is refreshed only after a hide pass, so it can lag behind effects added since.
        /// </summary>
        [NoToLuaAttribute]
        public bool IsCanAddEffect()
        {
            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                return true;
            }
            return m_numEffect < maxShowEffectNum;
        }

        /// <summary>
        /// Acts only on entities whose layer mask equals PetLayerMask. When HideByDistPet is set
        /// and the entity lacks the ignore bits, it hides every part, the shadow quad and the title
        /// under pet flags and returns true, which makes the caller skip the distance check.
        /// </summary>
        private bool ForceHideCheck(EntityViewComponent entity, int entityLayer)
        {
            if (entity == null || entity.CachedEntityAvatar == null)
            {
                return false;
            }
            if (entityLayer == PetLayerMask)
            {
                bool bIgnoreHide = (entity.Property.IgnoreHideState & (long)(EntityHideState.HideActorHead | EntityHideState.HideActorFull)) != 0;
                bool needHide = ((visibilityCheckType & VisibilityCheckType.HideByDistPet) == 0) || bIgnoreHide;

                if (!needHide)
                {
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, false, EntityHideState.HideActorHead, EntityHideState.HideActorHeadAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, false, EntityHideState.HideActorFull, EntityHideState.HideActorAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.VEHICLE, false, EntityHideState.HideWing, EntityHideState.HideWingAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.TREASURE, false, EntityHideState.HideTreasure, EntityHideState.HideTreasureAll);
                    entity.CachedEntityAvatar.SetShadowQuadVisiable(false, EntityHideState.HidePetShadowQuad, false);
                    entity.LiteMode = ((entity.CachedEntityAvatar.HideState & (EntityHideState.HideActorHeadAll | EntityHideState.HideActorAll)) != 0);
                    SetTitleVisiable(entity.CachedEntityAvatar, false, EntityHideState.HidePetTitle);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the body ends up hidden. Titles use the hysteresis band, and the
        /// HideDistTitle ignore bit keeps a far title from hiding. Bodies follow
        /// CheckVisiableByDist, forced visible by the head/body ignore bits, and their flips are
        /// rate-limited like in doSkipHide.
        /// </summary>
        private bool DistHideCheck(EntityViewComponent entity, int entityLayer, bool bCheckTitleHide, bool bCheckEntityHide, Vector3 playerPos)
        {
            if (entity.IsMainPlayer)
            {
                return false;
            }
            if ((entityLayer & AllEntityLayerMask) != 0)
            {
                float distance = Vector3.Distance(entity.entityView.position, playerPos);
                if (bCheckTitleHide && (entityLayer & TitleHideLayerMask) != 0)
                {
                    bool ignoreHide = (entity.Property.IgnoreHideState & (long)EntityHideState.HideDistTitle) != 0;
                    bool notNameTitle = !NameTitleCellComponent._LIST.ContainsKey(entity.EntityID);
                    if (distance > hideTitleDist && ignoreHide == false)
                    {
                        SetTitleVisiable(entity.CachedEntityAvatar, false, EntityHideState.HideDistTitle);
                    }
                    else if (distance < showTitleDist || notNameTitle)
                    {
                        SetTitleVisiable(entity.CachedEntityAvatar, true, EntityHideState.HideDistTitle);
                    }
                }
                if (bCheckEntityHide && (entityLayer & EntityHideLayerMask) != 0)
                {
                    bool bIgnoreHide = (entity.Property.IgnoreHideState & (long)(EntityHideState.HideDistActorHead | EntityHideState.HideDistActorFull)) != 0;
                    bool bVisible = CheckVisiableByDist(distance, entity.Property.EntityType, entity.Property.EntitySubType) || bIgnoreHide;

                    // A visible entity still in LiteMode, or a hidden one not in it, is about to
                    // flip; the flip waits at least two seconds, scaled up by the view count.
                    if (bVisible == entity.LiteMode)
                    {
                        int count = TSingleton<EntityManager>.Me.EntityViewCount;
                        if ((Time.realtimeSinceStartup - entity.lastLiteModeChangeTime < Mathf.Max(2.0f, m_ShowIntervalFactor * count)))
                        {
                            return false;
                        }
                    }

                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, bVisible, EntityHideState.HideDistActorHead, EntityHideState.HideActorHeadAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, bVisible, EntityHideState.HideDistActorFull, EntityHideState.HideActorAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.VEHICLE, bVisible, EntityHideState.HideDistWing, EntityHideState.HideWingAll);
                    entity.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.TREASURE, bVisible, EntityHideState.HideDistTreasure, EntityHideState.HideTreasureAll);
                    entity.CachedEntityAvatar.SetShadowQuadVisiable(bVisible, EntityHideState.HideDistShadowQuad, false);
                    bool liteMode = ((entity.CachedEntityAvatar.HideState & (EntityHideState.HideActorHeadAll | EntityHideState.HideActorAll)) != 0);
                    entity.LiteMode = liteMode;

                    //变简模式，包括挂接的宠物阴影
                    if (entity.Property.LogicPet != 0)
                    {
                        EntityViewComponent pet = TSingleton<EntityManager>.Me.GetEntityViewComponent(entity.Property.LogicPet) as EntityViewComponent;
                        if (pet != null && pet.CachedEntityAvatar != null)
                        {
                            pet.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, bVisible, EntityHideState.HideDistActorHead, EntityHideState.HideActorHeadAll);
                            pet.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, bVisible, EntityHideState.HideDistActorFull, EntityHideState.HideActorAll);
                            pet.CachedEntityAvatar.SetShadowQuadVisiable(bVisible, EntityHideState.HideDistShadowQuad, false);
                            pet.LiteMode = liteMode;
                        }
                    }

                    return !bVisible;
                }
            }
            return false;
        }

        /// <summary>
        /// Hides nothing while m_numShowActor is at or below the cap: with 16 shown and a cap of 15
        /// it goes on. It hides every part under skip flags, sets LiteMode and does the same for
        /// the linked pet; shadows and titles are hidden only when the matching show flag is false.
        /// </summary>
        private bool SkipHideCheck(EntityAvatarComponent avatar, int entityLayer)
        {
            if ((visibilityCheckType & VisibilityCheckType.HideByNumEntity) == 0)
            {
                return false;
            }
            // Entity总数屏蔽
            if (m_numShowActor - maxShowActorNum <= 0)
            {
                return false;
            }
            if ((entityLayer & EntityHideLayerMask) == 0)
            {
                return false;
            }
            avatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, false, EntityHideState.HideSkipActorHead, EntityHideState.HideActorHeadAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, false, EntityHideState.HideSkipActorFull, EntityHideState.HideActorAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.VEHICLE, false, EntityHideState.HideSkipWing, EntityHideState.HideWingAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.TREASURE, false, EntityHideState.HideSkipTreasure, EntityHideState.HideTreasureAll);
            if (!showSkipShadowQuad)
            {
                avatar.SetShadowQuadVisiable(false, EntityHideState.HideSkipShadowQuad, false);
            }
            if (!showSkipTitle)
            {
                SetTitleVisiable(avatar, false, EntityHideState.HideSkipTitle);
            }
            avatar.Owner.LiteMode = true;

            if (avatar.Owner.Property.LogicPet != 0)
            {
                EntityViewComponent pet = TSingleton<EntityManager>.Me.GetEntityViewComponent(avatar.Owner.Property.LogicPet) as EntityViewComponent;
                if (pet != null && pet.CachedEntityAvatar != null)
                {
                    pet.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, false, EntityHideState.HideSkipActorHead, EntityHideState.HideActorHeadAll);
                    pet.CachedEntityAvatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, false, EntityHideState.HideSkipActorFull, EntityHideState.HideActorAll);

                    if (!showSkipShadowQuad)
                    {
                        pet.CachedEntityAvatar.SetShadowQuadVisiable(false, EntityHideState.HideSkipShadowQuad, false);
                    }
                    if (!showSkipTitle)
                    {
                        SetTitleVisiable(pet.CachedEntityAvatar, false, EntityHideState.HideSkipTitle);
                    }
                    pet.LiteMode = true;
                }
            }

            return true;
        }

        /// <summary>
        /// The entity the main player follows is never added, so skip passes never hide it. Wing
        /// and treasure-plus-vehicle parts add to the counters before the entry is ranked.
        /// </summary>
        private void InitSkipPriority(EntityViewComponent entity, int entityLayer, Vector3 playerPos, float timeNow)
        {
            if (entity == m_mainPlayer.CachedEntityMover.ProxyLeader)
            {
                return;
            }

            if ((entityLayer & EntityHideLayerMask) == 0)
            {
                return;
            }

            float distance = Vector3.Distance(entity.entityView.position, playerPos);

            int wingTreasure = (entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.WING, false) == null ? 0 : 1);
            int treasureNum = (entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.TREASURE, false) == null ? 0 : 1) + (entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.VEHICLE, false) == null ? 0 : 1);

            m_numWing += wingTreasure;
            m_numTreasure += treasureNum;

            EntityVisibilityInfo priorityInfo = new EntityVisibilityInfo();
            priorityInfo.entityId = entity.EntityID;
            priorityInfo.dist = distance;
            priorityInfo.priority = 0;
            priorityInfo.ignoreHideState = entity.Property.IgnoreHideState;
            initEntityPriority(ref priorityInfo, entity, null, timeNow);

            m_EntityVisiablePriorityList.Add(priorityInfo);
        }

        /// <summary>
        /// Tiny entities carry no body parts, so only the ranking entry is added.
        /// </summary>
        private void InitSkipPriority(TinyEntityObject tinyEntity, int entityLayer, Vector3 playerPos, float timeNow)
        {
            if ((entityLayer & EntityHideLayerMask) == 0)
            {
                return;
            }

            float distance = Vector3.Distance(tinyEntity.CurrentPosition, playerPos);
            
            EntityVisibilityInfo priorityInfo = new EntityVisibilityInfo();
            priorityInfo.entityId = tinyEntity.EntityID;
            priorityInfo.dist = distance;
            priorityInfo.priority = 0;
            priorityInfo.ignoreHideState = tinyEntity.ignoreHideState;
            initEntityPriority(ref priorityInfo, null, tinyEntity, timeNow);

            m_EntityVisiablePriorityList.Add(priorityInfo);
        }

        /// <summary>
        /// A player at exactly the origin counts as not yet placed and the pass is skipped.
        /// Entities whose LogicMaster is the main player are skipped. Pet rules run first and, when
        /// they hide an entity, its distance check is skipped.
        /// </summary>
        private void HideCheckAllEntityVisibility()
        {
            Vector3 playerPos = m_mainPlayer.entityView.position;

            if (Vector3.zero == playerPos)
            {
                return;
            }

            bool bCheckTitleHide = ((visibilityCheckType & VisibilityCheckType.HideByDistTitle) != 0);
            bool bCheckEntityHide = ((visibilityCheckType & VisibilityCheckType.HideByDistEntity) != 0);

            //遍历关卡中所有的entity
            ICollection<GameObject> allEntities = TSingleton<EntityManager>.Me.GetAllEntities();
            foreach (GameObject entityObj in allEntities)
            {
                if (null == entityObj)
                {
                    continue;
                }
                EntityViewComponent entity = entityObj.GetComponent<EntityViewComponent>();
                if (null == entity || entity.IsMainPlayer || entity.CachedEntityAvatar == null)
                {
                    continue;
                }
                if (entity.Property.LogicMaster == m_mainPlayer.EntityId)
                {
                    continue;
                }

                if (entity.Property.LODSwitchEnabled)
                {
                    entity.Property.ExhibitQualityLevel = (int)m_curEffectLODLevel;
                }

                // GameObject.layer is a layer index, so shifting gives the single-bit form the
                // masks use.
                int entityLayer = 1 << entityObj.layer;

                //宠物屏蔽检测
                if (ForceHideCheck(entity, entityLayer))
                {
                    continue;
                }
                //距离屏蔽检测
                DistHideCheck(entity, entityLayer, bCheckTitleHide, bCheckEntityHide, playerPos);
            }

            //TinyEntity 头像屏蔽检测
            {
                ICollection<TinyEntityObject> tinyEntities = TSingleton<EntityManager>.Me.GetAllTinyEntities();
                foreach(TinyEntityObject tinyEntity in tinyEntities)
                {
                    // Tiny entities that already have a view are handled in the loop above.
                    if (tinyEntity.entityViewCreated)
                    {
                        continue;
                    }

                    int entityLayer = 1 << tinyEntity.layer;
                    if ((entityLayer & AllEntityLayerMask) != 0)
                    {
                        if (bCheckTitleHide && (entityLayer & TitleHideLayerMask) != 0)
                        {
                            float distance = Vector3.Distance(tinyEntity.CurrentPosition, playerPos);
                            if (distance > hideTitleDist)
                            {
                                // Beyond hideTitleDist the title is shown only when the entity
                                // ignores distance hiding, and is otherwise hidden.
                                bool ignoreHide = (tinyEntity.ignoreHideState & (long)EntityHideState.HideDistTitle) != 0;
                                bool hideTitle = ignoreHide;
                                doChangeTitleVisiable(tinyEntity, hideTitle);
                            }
                            else if (distance < showTitleDist 
                                || !NameTitleCellComponent._LIST.ContainsKey(tinyEntity.EntityID))
                            {
                                doChangeTitleVisiable(tinyEntity, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list, ranks every full entity except the main player and members following
        /// it, ranks tiny entities without views, then sorts and applies caps. List.Sort is not
        /// stable, but SortFunction's distance tie-break leaves only exact ties unordered.
        /// </summary>
        private void SkipCheckAllEntityVisibility(float timeNow)
        {
            Vector3 playerPos = m_mainPlayer.entityView.position;

            if (Vector3.zero == playerPos)
            {
                return;
            }

            clear();

            //遍历关卡中所有的entity
            ICollection<GameObject> allEntities = TSingleton<EntityManager>.Me.GetAllEntities();

            foreach (GameObject entityObj in allEntities)
            {
                if (null == entityObj)
                {
                    continue;
                }
                EntityViewComponent entity = entityObj.GetComponent<EntityViewComponent>();
                if (null == entity || entity.IsMainPlayer || entity.CachedEntityAvatar == null)
                {
                    continue;
                }

                if (entity.CachedEntityMover != null && entity.CachedEntityMover.ProxyLeader != null && entity.CachedEntityMover.ProxyLeader.EntityID == m_mainPlayer.EntityID)
                {
                    continue;
                }

                if (entity.Property.LODSwitchEnabled)
                {
                    entity.Property.ExhibitQualityLevel = (int)m_curEffectLODLevel;
                }

                int entityLayer = 1 << entityObj.layer;

                InitSkipPriority(entity, entityLayer, playerPos, timeNow);
            }


            //TinyEntity
            {
                ICollection<TinyEntityObject> tinyEntities = TSingleton<EntityManager>.Me.GetAllTinyEntities();
                foreach (TinyEntityObject tinyEntity in tinyEntities)
                {
                    if (tinyEntity.entityViewCreated)
                    {
                        continue;
                    }

                    int entityLayer = 1 << tinyEntity.layer;

                    InitSkipPriority(tinyEntity, entityLayer, playerPos, timeNow);

                }
            }


            ///Sorted数据 根据优先级排序
            {
                List<EntityVisibilityInfo> entityInfos = m_EntityVisiablePriorityList;
                entityInfos.Sort(EntityVisibilityInfo.SortFunction);

                doSkipHide();
            }
        }


        /// <summary>
        /// Ranks only the queued ids, so the caps apply to that subset: three ids under a cap of 15
        /// can all be shown. doSkipHide also empties the creation queue from the previous full
        /// pass. The id list is cleared at the end even for ids that were skipped, but kept for the
        /// next frame when the player is at the origin.
        /// </summary>
        private void SkipCheckImmediateVisibility(float timeNow)
        {
            if (m_ImmediateCheckList.Count == 0)
            {
                return;
            }
            Vector3 playerPos = m_mainPlayer.entityView.position;

            if (Vector3.zero == playerPos)
            {
                return;
            }

            clear();

            //遍历关卡中所有的entity
            long entityId = 0;
            for (int i = 0; i < m_ImmediateCheckList.Count; ++i)
            {
                entityId = m_ImmediateCheckList[i];
                GameObject entityObj = TSingleton<EntityManager>.Me.GetEntity(entityId);
                if (null == entityObj)
                {
                    TinyEntityObject tiny = TSingleton<EntityManager>.Me.GetTinyEntity(entityId);
                    if (tiny == null || tiny.entityViewCreated)
                    {
                        continue;
                    }
                    int entityLayer = 1 << tiny.layer;
                    InitSkipPriority(tiny, entityLayer, playerPos, timeNow);
                }
                else
                {
                    EntityViewComponent entity = entityObj.GetComponent<EntityViewComponent>();
                    if (null == entity || entity.IsMainPlayer || entity.CachedEntityAvatar == null)
                    {
                        continue;
                    }

                    if (entity.Property.LODSwitchEnabled)
                    {
                        entity.Property.ExhibitQualityLevel = (int)m_curEffectLODLevel;
                    }

                    int entityLayer = 1 << entityObj.layer;
                    InitSkipPriority(entity, entityLayer, playerPos, timeNow);

                }
                
            }


            ///Sorted数据 根据优先级排序
            {
                List<EntityVisibilityInfo> entityInfos = m_EntityVisiablePriorityList;
                entityInfos.Sort(EntityVisibilityInfo.SortFunction);

                doSkipHide();
            }

            batchUpdateTitleState();
            ClearImmediateCheckList();
        }

        /// <summary>
        /// Copies the master's hide bits onto this avatar and returns true whenever the master has
        /// any. It returns false when there is no master, the master has no avatar, or its state is
        /// zero. LiteMode is set when head or body bits are copied but never cleared here.
        /// </summary>
        bool SyncMasterHideState(EntityAvatarComponent avatar, int entityLayer)
        {
            if (avatar.Owner.Property.LogicMaster == 0)
            {
                return false;
            }

            EntityViewComponent entity = TSingleton<EntityManager>.Me.GetEntityViewComponent(avatar.Owner.Property.LogicMaster) as EntityViewComponent;
            if (null == entity || entity.CachedEntityAvatar == null)
            {
                return false;
            }
            EntityHideState masterHideState = entity.CachedEntityAvatar.HideState;
            if (masterHideState == 0)
            {
                return false;
            }

            avatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, false, masterHideState & EntityHideState.HideActorHeadAll, EntityHideState.HideActorHeadAll);
            avatar.ChangeBodyPartVisiable(EntityBodyPart.FULL, false, masterHideState & EntityHideState.HideActorAll, EntityHideState.HideActorAll);

            avatar.ChangeBodyPartVisiable(EntityBodyPart.VEHICLE, false, masterHideState & EntityHideState.HideWingAll, EntityHideState.HideWingAll);

            avatar.ChangeBodyPartVisiable(EntityBodyPart.TREASURE, false, masterHideState & EntityHideState.HideTreasureAll, EntityHideState.HideTreasureAll);

            avatar.SetShadowQuadVisiable(showSkipShadowQuad, masterHideState & EntityHideState.HideAllShadowQuad, true);
            if (!showSkipTitle)
            {
                SetTitleVisiable(avatar, false, masterHideState & EntityHideState.HideTitleAll);
            }
            if ((masterHideState & (EntityHideState.HideActorHeadAll | EntityHideState.HideActorAll)) != 0)
            {
                avatar.Owner.LiteMode = true;
            }
            return true;
        }

        [NoToLuaAttribute]
        public void InitEntityVisibility(EntityViewComponent entity)
        {
        }

        /// <summary>
        /// Waits 0.1s after the last view creation, then pops one id; an id that now has a full
        /// entity, or whose tiny entity is gone, is dropped and not queued again.
        /// </summary>
        void TickDelayShowEntityList(float now)
        {
            if (m_DelayShowEntityList.Count == 0)
            {
                return;
            }
            if (now - EntityView.LastCreateEntityViewTime < 0.1f)
                return;
            long entityID = m_DelayShowEntityList[0];
            m_DelayShowEntityList.RemoveAt(0);
            if (TSingleton<EntityManager>.Me.GetEntity(entityID) != null)
                return;
            if (TSingleton<EntityManager>.Me.GetTinyEntity(entityID) == null)
                return;

            // Creation is handed to the Lua function, which receives the entity id.
            LuaHelper.INVOKE("EntityAvatarUtil.DelayCreateEntityView").Call(entityID);
        }

        /// <summary>
        /// Runs on even frame counts only, so titles are created at most every other frame; ids
        /// with no entity left or with a cell already are dropped.
        /// </summary>
        void TickDelayShowNameTitleList(float now)
        {
            if (m_DelayShowTitleList.Count == 0)
            {
                return;
            }
            if (Time.frameCount % 2 != 0)
            {
                return;
            }
            long entityID = m_DelayShowTitleList[0];
            m_DelayShowTitleList.RemoveAt(0);
            if (TSingleton<EntityManager>.Me.GetEntity(entityID) == null && TSingleton<EntityManager>.Me.GetTinyEntity(entityID) == null)
                return;
            if (NameTitleCellComponent._LIST.ContainsKey(entityID))
                return;

            LuaHelper.INVOKE("EntityAvatarUtil.DelayCreateNameTitle").Call(entityID);
        }

        /// <summary>
        /// Decides whether a new entity should be built in full. Entities out of range or created
        /// before the player exists are stored with priority 200 and refused. Others are ranked,
        /// mostly like initEntityPriority but without attack, leader or lite terms, appended, and
        /// the whole list is sorted. The entity is accepted only if its index is below the cap and
        /// no view was created within 0.5s. Entries stay until the next clear(), so the list grows
        /// with each call.
        /// </summary>
        public bool InitEntityCreateVisiable(long entityId, Vector3 pos, int entityType, int entitySubType)
        {
            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                return true;
            }

            EntityVisibilityInfo priorityInfo = new EntityVisibilityInfo { entityId = entityId };

            //获取玩家
            if (m_mainPlayer == null)
            {
                m_mainPlayer = TSingleton<EntityManager>.Me.GetEntityViewComponent(TSingleton<EntityManager>.Me.GetPlayerId()) as EntityViewComponent;
                if (null == m_mainPlayer)
                {
                    priorityInfo.dist = 100;///无法获取玩家，这种情况发生在city预存2000个entity时
                    priorityInfo.priority = 200;
                    m_EntityVisiablePriorityList.Add(priorityInfo);
                    return false;
                }
            }
            priorityInfo.dist = Vector3.Distance(pos, m_mainPlayer.transform.position);
            if (!CheckVisiableByDist(priorityInfo.dist, entityType, entitySubType))
            {
                priorityInfo.priority = 200;
                m_EntityVisiablePriorityList.Add(priorityInfo);
                return false;
            }

            priorityInfo.priority = CalcPriorityByDist(priorityInfo.dist, entityType, entitySubType);

            Vector2Int tileIndex = new Vector2Int(0, 0);
            if (TSingleton<TileManager>.Me.world2Tile(pos, ref tileIndex))
            {
                priorityInfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y).entities.Count - 1) << 2;
                priorityInfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y - 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x, tileIndex.y + 1).entities.Count) << 1;
                priorityInfo.priority += (TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y - 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y + 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x - 1, tileIndex.y + 1).entities.Count + TSingleton<TileManager>.Me.getTile(tileIndex.x + 1, tileIndex.y - 1).entities.Count);
            }

            if (entityType == 2)
            {
                if (entitySubType == (int)AI.PetType.PET || entitySubType == (int)AI.PetType.MOUNT)
                {
                    if (priorityInfo.dist < maxShowActorDist)
                    {
                        priorityInfo.priority -= 100;
                    }
                    else if (priorityInfo.dist < maxShowActorDist * 2)
                    {
                        priorityInfo.priority -= 50;
                    }
                }

                if (entitySubType == (int)AI.PetType.MONSTER_NPC)
                {
                    priorityInfo.priority += 50;
                }
            }
            else if (entityType == (int)EntityClass.Pet)
            {
                priorityInfo.priority += 50;
            }

            m_EntityVisiablePriorityList.Add(priorityInfo);
            List<EntityVisibilityInfo> entityInfos = m_EntityVisiablePriorityList;
            entityInfos.Sort(EntityVisibilityInfo.SortFunction);
            // IndexOf compares structs field by field, so it finds the first entry equal to this
            // one.
            int index = m_EntityVisiablePriorityList.IndexOf(priorityInfo);
            if (index >= maxShowActorNum)
            {
                return false;
            }

            if (Time.realtimeSinceStartup - EntityView.LastCreateEntityViewTime < 0.5f)
                return false;

            return true;
        }

        /// <summary>
        /// Seconds added per live entity view to the minimum time between a body's visibility
        /// flips, with a floor of two seconds.
        /// </summary>
        private float m_ShowIntervalFactor = 0.2f;

        public void SetShowIntervalFactor(float factor)
        {
            m_ShowIntervalFactor = factor;
        }

        /// <summary>
        /// The first list is the creation queue for tiny entities, ticked one id at a time; the
        /// second list queues title creation and never holds duplicates, because
        /// batchUpdateTitleState checks before adding.
        /// </summary>
        List<long> m_DelayShowEntityList = new List<long>(150);
        List<long> m_DelayShowTitleList = new List<long>(150);
        /// <summary>
        /// Duplicates are allowed, so an id added twice is ranked twice; RemoveImmediateCheck
        /// removes only the first copy.
        /// </summary>
        List<long> m_ImmediateCheckList = new List<long>(50);

        public void AddImmediateCheck(long entityId)
        {
            m_ImmediateCheckList.Add(entityId);
        }

        public void RemoveImmediateCheck(long entityId)
        {
            m_ImmediateCheckList.Remove(entityId);
        }

        public void ClearImmediateCheckList()
        {
            m_ImmediateCheckList.Clear();
        }

        /// <summary>
        /// Set only by OnGlobalEnterGameState; Update checks it before anything else.
        /// </summary>
        bool m_bWorking;
    }
}
