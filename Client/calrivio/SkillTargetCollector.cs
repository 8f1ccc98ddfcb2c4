/*
 * Picks skill targets for Lua callers. It scans every view entity and every tiny entity that has
 * no view yet, keeps those that pass the type, life-state and shape tests, and returns their uids
 * as a 1-based Lua array. CollectMainTarget tests a cone around a facing direction within
 * AttackDistance. CollectHitedTarget tests a line, ray, circle or sector chosen by RangeType and
 * sized by RangeArg0 and RangeArg1. Both fill the static skillTargetInfos list, which every
 * instance shares and each call clears first, then sort it by TargetOrderType before copying the
 * uids out.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    #region SkillTargetCollector
    /**
     * 目标选择器
    */
    public class SkillTargetCollector
    {
        #region EnumDefine
        /// <summary>
        /// These are bit-flag values, but RangeType is compared with == below, so it must hold
        /// exactly one of the RangeType flags rather than a combination.
        /// </summary>
        private const int SelectType_Self = 1;
        private const int SelectType_Entity = (1 << 1); //单位类型
        private const int SelectType_Tile = (1 << 2);
        private const int CenterType_Self = (1 << 3);
        private const int CenterType_Target = (1 << 4);
        private const int CenterType_BestFit = (1 << 30);
        private const int RangeType_Line = (1 << 5); //线
        private const int RangeType_Ray = (1 << 6);
        private const int RangeType_Circle = (1 << 7);
        private const int RangeType_Sector = (1 << 8);
        /// <summary>
        /// Order types are plain indices read by SortTargetInfos, not flags; any other value sorts
        /// as AngleDistance.
        /// </summary>
        private const int OrderType_DistanceOnly = 0; //只比距离
        private const int OrderType_AngleOnly = 1;
        private const int OrderType_DistanceAngle = 2;
        private const int OrderType_AngleDistance = 3;

        #endregion

        #region ParamDefines
        /// <summary>
        /// Entity types accepted as targets; when null, both collection methods return an empty
        /// table before scanning anything.
        /// </summary>
        public int[]  EntityTypeFilter = null;
        /// <summary>
        /// Cone radius for CollectMainTarget, and also the scan radius for CollectHitedTarget when
        /// RangeType matches none of the range flags.
        /// </summary>
        public float  AttackDistance = 0;
        public int SelectType = 0;
        public int CenterType = 0;
        public int RangeType = 0;
        /// <summary>
        /// Meaning depends on RangeType: line and ray use RangeArg0 as full width and RangeArg1 as
        /// length, circle uses RangeArg0 as radius, and sector uses RangeArg0 as full angle in
        /// degrees and RangeArg1 as length.
        /// </summary>
        public float RangeArg0 = 0;
        public float RangeArg1 = 0;
        public float RangeArg2 = 0;
        public int CastBlockMask = 0;
        public int HitBlockMask = 0;
        /// <summary>
        /// Defaults to AngleDistance, the same order SortTargetInfos falls back to for unknown
        /// values.
        /// </summary>
        public int TargetOrderType = OrderType_AngleDistance;
        // 选中目标Filter
        public bool  TargetFilterFlagDead = false;                 //过滤死亡目标
        public bool  TargetFilterFlagAlive = false;                 //过滤存活目标
        public bool  TargetFilterFlagTeam = false;                  //过滤队友
        public bool  TargetFilterFlagAlly= false;                  //过滤盟友
        public bool  TargetFilterFlagEnemy = false;                 //过滤敌人
        #endregion



        /// <summary>
        /// Only the life-state flags are checked. With TargetFilterFlagAlive set a dead target is
        /// rejected, with TargetFilterFlagDead set a living one is, and setting both rejects every
        /// target.
        /// </summary>
        private bool CheckTargetFilter(IEntityViewComponent caster, IEntityViewComponent target)
        {
            if (TargetFilterFlagAlive && target.Property.IsDead)
            {
                return false;
            }
            if(TargetFilterFlagDead && !target.Property.IsDead)
            {
                return false;
            }
            return true;
        }

        #region MainTarget
        /// <summary>
        /// One candidate. In main-target collection angle holds a cosine, where larger means nearer
        /// the facing direction; in hit collection it holds degrees from Vector3.Angle, where
        /// smaller means nearer.
        /// </summary>
        private class SkillTargetInfo
        {
            public float angle = 180;
            public float distance = 1000;
            public long targetUid;

            public SkillTargetInfo()
            {
            }

            public SkillTargetInfo(float angle, float distance, long targetUid)
            {
                this.angle = angle;
                this.distance = distance;
                this.targetUid = targetUid;
            }
            /// <summary>
            /// Ascending by angle, then distance, then uid, so two distinct uids never compare
            /// equal.
            /// </summary>
            public static int CompareTo_angle(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (lho.angle != rho.angle)
                    return lho.angle.CompareTo(rho.angle);
                if (lho.distance != rho.distance)
                    return lho.distance.CompareTo(rho.distance);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
            /// <summary>
            /// Ascending by distance, then angle, then uid.
            /// </summary>
            public static int CompareTo_distance(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (lho.distance != rho.distance)
                    return lho.distance.CompareTo(rho.distance);
                if (lho.angle != rho.angle)
                    return lho.angle.CompareTo(rho.angle);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
        }
        /// <summary>
        /// Shared by every SkillTargetCollector instance; each collection clears it, fills it,
        /// sorts it and copies it out within one call.
        /// </summary>
        private static List<SkillTargetInfo> skillTargetInfos = new List<SkillTargetInfo>();
        /// <summary>
        /// Every comparer ends on targetUid, so List.Sort, which is unstable, gives the same order
        /// for the same candidates every time.
        /// </summary>
        private class SkillTargetInfoComparer_DistanceOnly : IComparer<SkillTargetInfo>
        {
            public int Compare(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (lho.distance != rho.distance)
                    return lho.distance.CompareTo(rho.distance);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
        }
        /// <summary>
        /// Angle is compared rho-to-lho, so larger angle values come first: for main targets that
        /// is the highest cosine, for hit targets the largest angle in degrees.
        /// </summary>
        private class SkillTargetInfoComparer_AngleOnly : IComparer<SkillTargetInfo>
        {
            public int Compare(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (rho.angle != lho.angle)
                    return rho.angle.CompareTo(lho.angle);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
        }
        /// <summary>
        /// Nearest first, and among equal distances the larger angle value first.
        /// </summary>
        private class SkillTargetInfoComparer_DistanceAngle : IComparer<SkillTargetInfo>
        {
            public int Compare(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (lho.distance != rho.distance)
                    return lho.distance.CompareTo(rho.distance);
                if (rho.angle != lho.angle)
                    return rho.angle.CompareTo(lho.angle);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
        }
        /// <summary>
        /// Larger angle value first, then nearest, then uid.
        /// </summary>
        private class SkillTargetInfoComparer_AngleDistance : IComparer<SkillTargetInfo>
        {
            public int Compare(SkillTargetInfo lho, SkillTargetInfo rho)
            {
                if (rho.angle != lho.angle)
                    return rho.angle.CompareTo(lho.angle);
                if (lho.distance != rho.distance)
                    return lho.distance.CompareTo(rho.distance);
                return lho.targetUid.CompareTo(rho.targetUid);
            }
        }
        static private SkillTargetInfoComparer_DistanceOnly targetsComparer_DistanceOnly = new SkillTargetInfoComparer_DistanceOnly();
        static private SkillTargetInfoComparer_AngleOnly targetsComparer_AngleOnly = new SkillTargetInfoComparer_AngleOnly();
        static private SkillTargetInfoComparer_DistanceAngle targetsComparer_DistanceAngle = new SkillTargetInfoComparer_DistanceAngle();
        static private SkillTargetInfoComparer_AngleDistance targetsComparer_AngleDistance = new SkillTargetInfoComparer_AngleDistance();


        /// <summary>
        /// Sorts skillTargetInfos in place, so it must run after the collect loops and before the
        /// uids are copied to Lua.
        /// </summary>
        private void SortTargetInfos()
        {
            switch(TargetOrderType)
            {
                case OrderType_DistanceOnly:
                    skillTargetInfos.Sort(targetsComparer_DistanceOnly);
                    break;
                case OrderType_AngleOnly:
                    skillTargetInfos.Sort(targetsComparer_AngleOnly);
                    break;
                case OrderType_AngleDistance:
                    skillTargetInfos.Sort(targetsComparer_AngleDistance);
                    break;
                case OrderType_DistanceAngle:
                    skillTargetInfos.Sort(targetsComparer_DistanceAngle);
                    break;
                default:
                    skillTargetInfos.Sort(targetsComparer_AngleDistance);
                    break;
            }
        }

        /// <summary>
        /// The squared distance avoids a square root for out-of-range candidates. The caller
        /// ensures EntityTypeFilter is non-null, since Array.IndexOf throws on a null array.
        /// </summary>
        private void CollectMainTargetProc(IEntityViewComponent caster, Vector3 caster_pos, IEntityViewComponent entity, Vector3 forward, float maxAngleCos, float sqrAttackDistance)
        {
            Vector3 targetPos = entity.entityView.position;
            Vector3 toTarget = targetPos - caster_pos;
            if (toTarget.sqrMagnitude > sqrAttackDistance)//目标超出了最远攻击范围
                return;
            if (System.Array.IndexOf(EntityTypeFilter, entity.Property.EntityType) < 0)//目标类型过滤
                return;
            if (!CheckTargetFilter(caster, entity))//业务逻辑过滤(死活、队伍等)
                return;
            float angle_cos = Vector3.Dot(forward, toTarget.normalized);
            // Second chance: the target vector is pushed 0.3 units along forward, which raises the
            // cosine most for close targets. With a threshold of 0.866 and toTarget (0.2, 0, 0.3)
            // on forward (0, 0, 1), the cosine is 0.832 and fails, but (0.2, 0, 0.6) gives 0.949
            // and passes.
            if (angle_cos < maxAngleCos)
            {
                if (Vector3.Dot(forward, (toTarget + 0.3f * forward).normalized) < maxAngleCos)
                {
                    return;
                }
            }
            // The magnitude is taken only for survivors, after the cheaper tests.
            float distance = toTarget.magnitude;
            // Stores the cosine, not degrees, in the angle slot.
            skillTargetInfos.Add(new SkillTargetInfo(angle_cos, distance, entity.EntityID));
        }
        /// <summary>
        /// Same cone test for a tiny entity, but with no dead/alive check, because only its type,
        /// position and id are read.
        /// </summary>
        private void CollectMainTargetProc(IEntityViewComponent caster, Vector3 caster_pos, TinyEntityObject entity, Vector3 forward, float maxAngleCos, float sqrAttackDistance)
        {
            Vector3 targetPos = entity.CurrentPosition;
            Vector3 toTarget = targetPos - caster_pos;
            if (toTarget.sqrMagnitude > sqrAttackDistance)//目标超出了最远攻击范围
                return;
            if (System.Array.IndexOf(EntityTypeFilter, entity.EntityType) < 0)//目标类型过滤
                return;
            float angle_cos = Vector3.Dot(forward, toTarget.normalized);
            if (angle_cos < maxAngleCos)
            {
                if(Vector3.Dot(forward, (toTarget+0.3f* forward).normalized) < maxAngleCos)
                {
                    return;
                }
            }
            float distance = toTarget.magnitude;
            skillTargetInfos.Add(new SkillTargetInfo(angle_cos, distance, entity.EntityID));
        }

        /// <summary>
        /// A dir of Vector3.zero means the caster's transform.forward. maxAngle is half the cone
        /// width, since it is compared against the angle from forward.
        /// </summary>
        public LuaTable CollectMainTarget(long uidCaster, Vector3 dir, float maxAngle = 180f)
        {
            LuaTable ret = null;
            ret = _doCollectMainTarget(uidCaster, dir, maxAngle);
            return ret;
        }
        private LuaTable _doCollectMainTarget(long uidCaster, Vector3 dir, float maxAngle = 180f)
        {
            LuaState r = LuaHelper.GetLuaState();
            var caster = EntityManager.Me.GetEntityViewComponent(uidCaster);
            // Unlike hit collection, the caster also needs a CachedEntityMover, or the result is
            // empty.
            if (EntityTypeFilter == null || caster == null || caster.CachedEntityMover == null)
                return r.CreateLuaTable(0, 0);

            Vector3 caster_pos = caster.entityView.position;
            // Normalized so the dot products below are true cosines.
            Vector3 forward = (dir == Vector3.zero) ? caster.transform.forward : dir;
            forward.Normalize();
            float maxAngleCos = Mathf.Cos(MathTools.AngleToRadian(maxAngle));

            var attackDistance = AttackDistance;
            float sqrAttackDistance = attackDistance * attackDistance;
            // Clearing here drops candidates left from any earlier call on any instance.
            skillTargetInfos.Clear();
            //view端实体
            var entitys = EntityManager.Me.GetAllEntities();
            foreach (var obj in entitys)
            {
                var target = obj.GetComponent<IEntityViewComponent>();
                if (target != null)
                    CollectMainTargetProc(caster, caster_pos, target, forward, maxAngleCos, sqrAttackDistance);
            }
            //logic端实体
            var tinyEntitys = EntityManager.Me.GetAllTinyEntities();
            // Only tiny entities not yet flagged by SyncFromEntityView are read here.
            foreach (var tinyEntity in tinyEntitys)
            {
                if (tinyEntity.entityViewCreated == false)
                    CollectMainTargetProc(caster, caster_pos, tinyEntity, forward, maxAngleCos, sqrAttackDistance);
            }


            // With no candidates, a fresh empty table is returned without sorting.
            if (skillTargetInfos.Count == 0)
            {
                return r.CreateLuaTable(0, 0);
            }

            SortTargetInfos();

            // The table is created with Count array slots and pushed, so LuaRawSetI(-2, ...) can
            // reach it under each pushed uid and store the uids at keys 1..Count; the final pop
            // leaves the Lua stack as it was.
            LuaTable result = r.CreateLuaTable(skillTargetInfos.Count, 0);
            result.Push();
            for (int i = 0; i < skillTargetInfos.Count; ++i)
            {
                r.Push(skillTargetInfos[i].targetUid);
                r.LuaRawSetI(-2, i + 1);
            }
            r.LuaPop(1);
            return result;
        }
        #endregion
        #region HitedTarget
        /// <summary>
        /// Applies the same type and life-state filters as the cone pass, then a shape test on the
        /// angle in degrees between casterForward and the target. The distance is measured from
        /// casterCenterPos rather than the caster's own position.
        /// </summary>
        private void CollectHitedTargetProc(IEntityViewComponent caster, Vector3 casterCenterPos, IEntityViewComponent entity, Vector3 casterForward, float sqrAffectedDistance)
        {
            Vector3 targetPos = entity.entityView.position;
            Vector3 toTarget = targetPos - casterCenterPos;
            if (toTarget.sqrMagnitude > sqrAffectedDistance)//目标超出攻击范围
                return;
            float distance = toTarget.magnitude;
            long targetUid = entity.EntityID;
            int entityType = entity.Property.EntityType;
            if (EntityTypeFilter != null && System.Array.IndexOf(EntityTypeFilter, entityType) < 0)//目标类型过滤
                return;
            if (!CheckTargetFilter(caster, entity))//业务逻辑过滤(死活、队伍等)
                return;
            float angle = Vector3.Angle(casterForward, toTarget);

            // Line and ray run the same test. The perpendicular offset, distance times the sine of
            // angle, must be under half of RangeArg0, the distance must be under RangeArg1, and
            // targets at 90 degrees or more are rejected. With width 2 and length 10, a target 5
            // away at 10 degrees has offset 0.87, under 1, and is hit.
            if (RangeType == RangeType_Line)
            {
                float width = RangeArg0;
                float length = RangeArg1;
                float height = distance * Mathf.Sin(MathTools.AngleToRadian(angle));
                if (Mathf.Abs(height) < width * 0.5f && distance < length)
                {
                    if (Mathf.Abs(angle) >= 90)
                        return;
                    skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                }
                return;
            }
            if (RangeType == RangeType_Ray)
            {
                float width = RangeArg0;
                float length = RangeArg1;
                float height = distance * Mathf.Sin(MathTools.AngleToRadian(angle));
                if (Mathf.Abs(height) < width * 0.5f && distance < length)
                {
                    if (Mathf.Abs(angle) >= 90)
                        return;
                    skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                }
                return;
            }
            // Circle ignores direction; only a distance up to RangeArg0 matters.
            if (RangeType == RangeType_Circle)
            {
                float radius = RangeArg0;
                if (distance > radius)
                    return;

                skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                return;
            }
            // Sector keeps targets within RangeArg1 whose angle from forward is at most half of
            // RangeArg0, so a RangeArg0 of 60 allows 30 degrees either side.
            if (RangeType == RangeType_Sector)
            {
                float sectorAngle = RangeArg0;
                float sectorLength = RangeArg1;
                if (distance > sectorLength)
                    return;
                angle = Mathf.Abs(MathTools.AngleIn180(angle));
                if (angle > sectorAngle * 0.5f)
                    return;
                skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
            }
        }
        /// <summary>
        /// Tiny-entity twin of the view version, without the dead/alive check.
        /// </summary>
        private void CollectHitedTargetProc(IEntityViewComponent caster, Vector3 casterCenterPos, TinyEntityObject entity, Vector3 casterForward, float sqrAffectedDistance)
        {
            Vector3 targetPos = entity.CurrentPosition;
            Vector3 toTarget = targetPos - casterCenterPos;
            if (toTarget.sqrMagnitude > sqrAffectedDistance)//目标超出了最远攻击范围
                return;
            float distance = toTarget.magnitude;
            long targetUid = entity.EntityID;
            int entityType = entity.EntityType;
            if (EntityTypeFilter != null && System.Array.IndexOf(EntityTypeFilter, entityType) < 0)//目标类型过滤
                return;
            float angle = Vector3.Angle(casterForward, toTarget);

            if (RangeType == RangeType_Line)
            {
                float width = RangeArg0;
                float length = RangeArg1;
                float height = distance * Mathf.Sin(MathTools.AngleToRadian(angle));
                if (Mathf.Abs(height) < width * 0.5f && distance < length)
                {
                    if (Mathf.Abs(angle) >= 90)
                        return;
                    skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                }
                return;
            }
            if (RangeType == RangeType_Ray)
            {
                float width = RangeArg0;
                float length = RangeArg1;
                float height = distance * Mathf.Sin(MathTools.AngleToRadian(angle));
                if (Mathf.Abs(height) < width * 0.5f && distance < length)
                {
                    if (Mathf.Abs(angle) >= 90)
                        return;
                    skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                }
                return;
            }
            if (RangeType == RangeType_Circle)
            {
                float radius = RangeArg0;
                if (distance > radius)
                    return;

                skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
                return;
            }
            if (RangeType == RangeType_Sector)
            {
                float sectorAngle = RangeArg0;
                float sectorLength = RangeArg1;
                if (distance > sectorLength)
                    return;
                angle = Mathf.Abs(MathTools.AngleIn180(angle));
                if (angle > sectorAngle * 0.5f)
                    return;
                skillTargetInfos.Add(new SkillTargetInfo(angle, distance, targetUid));
            }
        }

        /// <summary>
        /// casterCenterPos and casterForward come from the caller, and casterForward need not be
        /// normalized because Vector3.Angle ignores length.
        /// </summary>
        public LuaTable CollectHitedTarget(long uidCaster, Vector3 casterCenterPos, Vector3 casterForward)
        {
            LuaTable ret = null;
            ret = _doCollectHitedTarget(uidCaster, casterCenterPos, casterForward);
            return ret;
        }
        private LuaTable _doCollectHitedTarget(long uidCaster, Vector3 casterCenterPos, Vector3 casterForward)
        {
            var caster = EntityManager.Me.GetEntityViewComponent(uidCaster);
            // Only the filter and the caster are required here; CachedEntityMover is not checked.
            if (EntityTypeFilter == null || caster == null)
            {
                return LuaHelper.GetLuaState().CreateLuaTable(0, 0);
            }

            //限制一个范围
            float affectdDistance = AttackDistance;
            // The scan radius follows the shape's own reach, so the squared-distance prefilter
            // never cuts a target the shape would keep. Any other RangeType uses AttackDistance,
            // but then matches no shape test, so no target is added.
            switch (RangeType)
            {
                case RangeType_Line:
                case RangeType_Ray:
                    affectdDistance = RangeArg1;
                    break;
                case RangeType_Circle:
                    affectdDistance = RangeArg0;
                    break;
                case RangeType_Sector:
                    affectdDistance = RangeArg1;
                    break;
                default:
                    affectdDistance = AttackDistance;
                    break;
            }

            // Cleared before scanning, for the same reason as in the cone pass.
            skillTargetInfos.Clear();
            float sqrAffectedDistance = affectdDistance * affectdDistance;
            //view端实体
            var entitys = EntityManager.Me.GetAllEntities();
            foreach (var obj in entitys)
            {
                var target = obj.GetComponent<IEntityViewComponent>();
                if (target != null)
                {
                    CollectHitedTargetProc(caster, casterCenterPos, target, casterForward, sqrAffectedDistance);
                }
            }
            //logic端实体
            var tinyEntitys = EntityManager.Me.GetAllTinyEntities();
            foreach (var tinyEntity in tinyEntitys)
            {
                if (tinyEntity.entityViewCreated == false)
                    CollectHitedTargetProc(caster, casterCenterPos, tinyEntity, casterForward, sqrAffectedDistance);
            }


            // A shape that matched nobody, or a RangeType outside the four flags, ends here with
            // an empty table.
            if (skillTargetInfos.Count == 0)
            {
                return LuaHelper.GetLuaState().CreateLuaTable(0, 0);
            }

            SortTargetInfos();

            LuaState r = LuaHelper.GetLuaState();
            LuaTable result = r.CreateLuaTable(skillTargetInfos.Count, 0);
            result.Push();
            for (int i = 0; i < skillTargetInfos.Count; ++i)
            {
                r.Push(skillTargetInfos[i].targetUid);
                r.LuaRawSetI(-2, i + 1);
            }
            r.LuaPop(1);

            return result;
        }
        #endregion

        //求站位坐标
        public Vector3 FindBestPos(long uidCaster)
        {
            return Vector3.zero;
        }
    }
    #endregion
}
