/*
 * Static helpers shared by skill stages. They cover predicates on skill class, follow mode,
 * feedback type and damage result, and packers that join a server number and a segment into one
 * key. They also set up feedback animations and effects for a hit target, split damage across
 * hits, map a display hit to the segment that owns it, and hold lazily cached Lua invokers for
 * EntitySkillSyncUtil functions. Every key helper computes server_no * 100 + segment, so the
 * analyze functions recover both parts only while segment stays between 0 and 99.
 * get_feedback_anim feeds play_skill_feedback_exhibit, and SplitDamage keeps its running totals in
 * the damage record it is given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using torvefen;
using Att = calrivio.csvAttrType;

namespace calrivio {
    /// <summary>
    /// 技能执行环境下方便使用的常量和函数之类
    /// </summary>
    public static class SkillStatement {

        /// <summary>
        /// 速度配置的缩放精度（10000倍）
        /// </summary>
        public const int SPEED_BASE_SCALE = 10000;

        public const int BEAT_BACK_FLY_SPEED = 20;


        /// <summary>
        /// 爬起时间
        /// </summary>
        public const int getUpTime = 1250;

        /// <summary>
        /// 爬起动作名称
        /// </summary>
        public const string getUpAnim = "combatwound05";

        // 击飞时落地期间，对方的反馈表现持续时间
        public const int feedback_fly_in_air_time = 600;
        /// <summary>
        /// 受击动作
        /// </summary>
		public static string[] beatAnim = new string[] { "", "combatwound01", "combatwound03", "combatwound01", "combatwound02", 
                                                         "combatwound01", "", "combatwound02", "combatwound01", "", "" };

        /// <summary>
        /// Cached Lua invokers; each one stays null until its property below is first read.
        /// </summary>
        private static calrivioLuaInvoker ms_LuaInvoker_AddBloodItem;
        private static calrivioLuaInvoker ms_LuaInvoker_SetHPAndUpdateBattleTick;
        private static calrivioLuaInvoker ms_LuaInvoker_GetNumProp;
        private static calrivioLuaInvoker ms_LuaInvoker_GetLastHitFlag;
        private static calrivioLuaInvoker ms_LuaInvokder_EVENT_CREATURE_INJURED;
        private static calrivioLuaInvoker ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP_FINISH;
        private static calrivioLuaInvoker ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP;
        private static calrivioLuaInvoker ms_LuaInvokder_CheckSkillRelive;



        /// <summary>
        /// 是否是主技能（包括宠物主技能）
        /// </summary>
        public static bool IsMainSkill(emSkillClass skillClass) {
            // The person normal-main class counts as a main skill here and also as a normal attack
            // in IsNormalAttack.
            return skillClass == emSkillClass.emSkillClass_PersonNormalMain ||      // 是的，主角普攻是主技能
                skillClass == emSkillClass.emSkillClass_PersonMain ||
                skillClass == emSkillClass.emSkillClass_PetMain;
        }

        /// <summary>
        /// 是否是普通攻击技能
        /// </summary>
        public static bool IsNormalAttack(emSkillClass skillClass) {
            return skillClass == emSkillClass.emSkillClass_PersonNormalMain ||      // 是的，主角普攻是主技能
                skillClass == emSkillClass.emSkillClass_PersonNormalSub;	
        }
        /// <summary>
        /// 是否是角色技能
        /// </summary>
        public static bool IsPersonSkill(emSkillClass skillClass) {
            return skillClass == emSkillClass.emSkillClass_PersonNormalMain ||      // 是的，主角普攻是主技能
                skillClass == emSkillClass.emSkillClass_PersonNormalSub	        || 
                skillClass == emSkillClass.emSkillClass_PersonMain              ||
                skillClass == emSkillClass.emSkillClass_PersonSub;
        }

        /// <summary>
        /// Example: server_no 7 and segment 3 give Key 703, and analyze_async_feedback_key splits
        /// 703 back into segment 3 and server 7.
        /// </summary>
        public static SkillTargetKey make_async_feedback_key(uint server_no, int segment, long uid) {
            return new SkillTargetKey { Key = server_no * 100u + segment, UID = uid };
        }
        /// <summary>
        /// The segment is the remainder by 100 and the server number is the quotient, which
        /// reverses the packing above.
        /// </summary>
        public static uint analyze_async_feedback_key(SkillTargetKey key, out int segment) {
            segment = (int)(key.Key % 100);
            return (uint)(key.Key / 100);
        }
        /// <summary>
        /// Uses the same packing as the keys above but carries no uid: server_no 12 with segment 1
        /// gives 1201.
        /// </summary>
        public static long make_async_trigger_hit_key(uint server_no,  int segment) {
            return server_no * 100L + segment;
        }
        public static long make_feedback_filter_value(uint server_no, int segment) {
            return server_no * 100L + segment;
        }

        /// <summary>
        /// Forwards to update_user_state, whose body is empty, so the call has no effect.
        /// </summary>
        public static void update_user_state_ex(SkillClientStage stage) {
            update_user_state(stage);
        }

        /// <summary>
        /// 一些特殊逻辑，比如读条状态下会改变动作
        /// </summary>
        public static void update_user_state(SkillSyncStage stage) { }

        /// <summary>
        /// Sets the selected target; SkillClientStage.HandleDamage passes 0 here to clear it.
        /// </summary>
        public static void update_target_state(SkillSyncStage stage, long uid) {
            stage.uid_select_target = uid;
        }

        public static long make_async_extra_damage_key(uint server_no, int segment) {
            return server_no * 100L + segment;
        }

        /// <summary>
        /// Uses the same layout as make_async_feedback_key; analyze_async_damage_key reverses it.
        /// </summary>
        public static SkillTargetKey make_async_damage_key(uint server_no, int segment, long uid) {
            return new SkillTargetKey { Key = server_no * 100L + segment, UID = uid };
        }
        public static uint analyze_async_damage_key(SkillTargetKey key, out int segment) {
            segment = (int)(key.Key % 100);
            return (uint)(key.Key / 100);
        }


        /// <summary>
        /// The product is computed in int before widening to long, e.g. skill_id 1005 with segment
        /// 2 gives 100502.
        /// </summary>
        public static long make_effect_context_key(int skill_id, int segment) {
            return skill_id * 100 + segment;
        }

        public static bool is_normal_move_type(EntityFollowMode move_type) {
            return move_type == EntityFollowMode.FollowPath || 
                move_type == EntityFollowMode.FollowDirection || 
                move_type == EntityFollowMode.FollowOffset;
        }
        /// <summary>
        /// 反馈类型是否有落地
        /// </summary>
        public static bool is_feedback_with_fall(emAttackFeedback feedback) {
            // These three feedbacks end with the target falling, so play_skill_feedback_exhibit
            // does not return the target to its stand animation after them.
            return feedback == emAttackFeedback.AttackFeedback_Fall ||
                feedback == emAttackFeedback.AttackFeedback_Fly ||
                feedback == emAttackFeedback.AttackFeedback_DashMove;
        }
        /// <summary>
        /// 获得技能反馈动作(会考虑额外动作、movestep配置)
        /// </summary>
        public static string get_feedback_anim(emAttackFeedback feedback, bool movestep, csvSkill skill, out string feedbackFlyCurveName) {
            feedbackFlyCurveName = "";
            // The feedback value indexes beatAnim directly, so it must lie within the array's
            // eleven entries; an entry holding an empty string means no animation.
            string anim = beatAnim[(int)feedback];
            // Movestep replaces the feedback animation with entry 5.
            if (movestep) {
                anim = beatAnim[5];
            }
            // A non-empty extra animation from the skill config overrides both choices above.
            if (skill != null && !string.IsNullOrEmpty(skill.FeedbackExtraAnim)) {
                anim = skill.FeedbackExtraAnim;
            }
            // Only Fly returns a curve name; for every other feedback the out value stays empty.
            if (feedback == emAttackFeedback.AttackFeedback_Fly) {
                feedbackFlyCurveName = skill.FeedbackFlyCurveName;
            }
            return anim;
        }

        

        public static Vector3 get_feedback_forward(long uid_user, SkillSyncEntity target, emFeedbackForward forwardType) {
            // Turns the target toward the caster, or toward the caster's ExhibitMaster, as a
            // normalized vector. A missing caster or master, or any other forward type, yields the
            // zero vector.
            if (forwardType == emFeedbackForward.emFeedbackForward_FaceToSkillCaster) {
                EntityView user = EntityView.GetEntityView(uid_user);
                if (user != null) {
                    Vector3 dir = user.position - target.entityView.position;
                    return dir.normalized;
                }
            } else if (forwardType == emFeedbackForward.emFeedbackForward_FaceToSourceCaster){
                EntityView user = EntityView.GetEntityView(uid_user);
                if (user != null) {
                    EntityView master = EntityView.GetEntityView(user.Property.ExhibitMaster);
                    if (master != null) {
                        Vector3 dir = master.position - target.entityView.position;
                        return dir.normalized;
                    }
                }
            }
            return Vector3.zero;
        }

        public static uint get_drift_speed(csvSkill skill, emAttackFeedback feedbackType, bool movestep) {
            // This default is used when no skill is given or when no branch below matches.
            uint speed = 200000;
            if (skill != null) {
                // Index 3 of the back or fly config supplies the speed. A feedback whose config is
                // null falls through the remaining branches, ending at MoveStepSpeed when movestep
                // is set.
                if (feedbackType == emAttackFeedback.AttackFeedback_Back && skill.Feedback_Back != null) {
                    speed = (uint)skill.Feedback_Back[3];
                } else if (feedbackType == emAttackFeedback.AttackFeedback_Fly && skill.Feedback_Fly != null) {
                    speed = (uint)skill.Feedback_Fly[3];
                } else if (feedbackType == emAttackFeedback.AttackFeedback_DashMove) {
                    speed = (uint)skill.DashSpeed;
                } else if (feedbackType == emAttackFeedback.AttackFeedback_Gather && skill.GatherFeedback != null) {
                    speed = (uint)skill.GatherFeedback[0];
                } else if (movestep) {
                    speed = (uint)skill.MoveStepSpeed;
                }
            }
            return speed;
        }

        /// <summary>
        /// 技能反馈表现可以通过技能配置进行补充
        /// </summary>
        public static EntitySkillEffectContext play_skill_feedback_exhibit(EntityView target, emAttackFeedback feedback, bool movestep, csvSkill skill) {
            string feedbackFlyCurveName;
            string anim = get_feedback_anim(feedback, movestep, skill, out feedbackFlyCurveName);
            // A dead target always gets the dead animation, replacing whatever get_feedback_anim
            // chose.
            if (target.Property.IsDead) {
                anim = "dead";	//boss死亡不能中断死亡动作
            }
            // With no animation name nothing is played and null is returned.
            if (string.IsNullOrEmpty(anim)) { return null; }

            EntitySkillEffectContext ctx = new EntitySkillEffectContext();
            ctx.BodyPart = 0;
            ctx.AnimName = anim;
            // Feedbacks that fall keep the feedback pose instead of reverting to stand.
            ctx.RevertToStandAnim = !is_feedback_with_fall(feedback);
            List<string> effects = new List<string>();
            // When the target's owner is dead the pose is kept, and a monster also gets an extra
            // effect prefab.
            if (target.Owner.Property.IsDead) {
                ctx.RevertToStandAnim = false;
                if (target.Property.EntityType == (int)EntityType.tEntity_Class_Monster)
                    effects.Add("Assets/PeltaZa_Resources/Projects/Prefabs/TY_effect/ef_siwang.prefab");
            }

            // The skill's effect paths are added first, and the fly curve name, if present, is
            // appended last to the same list.
            if (skill.FeedbackEffectPath != null && skill.FeedbackEffectPath.Length > 0 || !string.IsNullOrEmpty(feedbackFlyCurveName)) {
                if (skill.FeedbackEffectPath != null) {
                    effects.AddRange(skill.FeedbackEffectPath);
                }
                if (!string.IsNullOrEmpty(feedbackFlyCurveName)) {
                    effects.Add(feedbackFlyCurveName);
                }
            }
            // ExtraEffectList stays unset when no effect was collected.
            if (effects.Count > 0) {
                ctx.ExtraEffectList = effects.ToArray();
            }
            if (skill.DontCullExhibit) {
                ctx.DontCullExhibit = true;
            }

            if (feedback == emAttackFeedback.AttackFeedback_Fly) {
                if (skill.Feedback_Fly != null) {
                    // Fly config index 3 is a speed scaled by 10000, matching SPEED_BASE_SCALE,
                    // and index 2 is the distance.
                    float speed = skill.Feedback_Fly[3] / 10000.0f;
                    float distance = skill.Feedback_Fly[2];
                    if (speed > 0) {
                        // Example: distance 6 and raw speed 30000 give speed 3 and time 2. Then
                        // anim_time is 2 / 0.6 ≈ 3.33, so the fly animation plays at scale 0.3
                        // until the delayed call restores 1.0 after time 2.
                        float time = distance / speed;
                        float anim_time = time / 0.6f;
                        target.ChangeAnimatorStateSpeedScale(0, beatAnim[(int)emAttackFeedback.AttackFeedback_Fly], 1.0f / anim_time);
                        // Only the entity id is captured, so the delayed reset looks the view up
                        // again and does nothing if it no longer exists.
                        long uid = target.EntityId;
                        Action skip_anim = () => {
                            EntityView target2 = EntityView.GetEntityView(uid);
                            if(target2 != null) {
                                target2.ChangeAnimatorStateSpeedScale(0, beatAnim[(int)emAttackFeedback.AttackFeedback_Fly], 1.0f);
                            }
                        };
                        calrivioGTimer.DelayCall(skip_anim, time);
                    }
                }
            }
            // The context is played on the target and also returned to the caller.
            target.PlayExhibit(ctx);
            return ctx;
        }

        /// <summary>
        /// Returns false for every break type.
        /// </summary>
        public static bool must_break_exhibit_event(emBreakSkillType type) {
            return false;       // 目前击飞则打断表现的设计已经删除掉了
        }

        public static bool is_valid_damage(MsgActionPrepareDamage damage) {
            // A null damage record, or a result type at or above AttackResult_BasicMax, is
            // invalid.
            return damage != null && damage.resultType < (int)emAttackResult.AttackResult_BasicMax;
        }
        /// <summary>
        /// Splits one damage record into hitCount displayed hits. Each hit before the last takes
        /// about an equal share, the last takes whatever remains, and curHP is tracked alongside.
        /// </summary>
        public static int SplitDamage(MsgActionPrepareDamage damage, int hitIndex, int hitCount, ref int curHP) {
            int deltaHP = damage.deltaHP;
            if (hitCount > 1) {
                if (hitIndex < hitCount - 1) {
                    // Example: deltaHP 100 over 3 hits gives div 33, and the random factor of 0.9
                    // to 1.1 makes each early hit 29 to 36 after truncation.
                    int div = damage.deltaHP / hitCount;
                    deltaHP = (int)(div * UnityEngine.Random.Range(0.9f, 1.1f));
                    // A negative share becomes 1, or 0 when the total is 0, except for Absorb,
                    // where negative values are allowed.
                    if (deltaHP < 0 && damage.resultType != (int)emAttackResult.AttackResult_Absorb) {//被吸收此时可以为负
                        if (damage.deltaHP == 0) {
                            deltaHP = 0;
                        } else {
                            deltaHP = 1;
                        }
                    }
                    // The running remainder and HP live in leftDeltaHP and curHP, so hits have to
                    // be split in order starting from index 0.
                    damage.leftDeltaHP -= deltaHP;
                    curHP -= deltaHP;
                } else {
                    // The last hit shows what remains and snaps curHP to the final equalHP, so
                    // rounding in earlier hits never leaves HP off.
                    deltaHP = damage.leftDeltaHP;
                    curHP = damage.equalHP;
                    // Unlike the earlier hits, a remainder of exactly 0 is also raised to 1 here
                    // when the total was non-zero.
                    if (deltaHP <= 0 && damage.resultType != (int)emAttackResult.AttackResult_Absorb) {
                        if (damage.deltaHP == 0) {
                            deltaHP = 0;
                        } else {
                            deltaHP = 1;
                        }
                    }
                }
            } else {
                // A single hit shows the whole deltaHP and sets curHP to equalHP.
                curHP = damage.equalHP;
            }
            return deltaHP;
        }

        /// <summary>
        /// Scans segments from progress_segment up to 99 for the one whose display hits include
        /// hitIndex. It returns that segment's number, plus the hit's index and count within the
        /// segment.
        /// </summary>
        public static int extract_skill_hit_info(int skill_id, int skill_level, int progress_segment, int hitIndex, int hitCount, out int logicHitIndex, out int logicHitCount) {
            logicHitCount = 0;
            logicHitIndex = -1;
            for (; progress_segment < 100; progress_segment++) {
                csvSkill cfg = csvSkill.Find(skill_id, skill_level, progress_segment);
                // A missing config ends the search with -1, so a gap in the segment numbering
                // stops the scan there.
                if (cfg == null) {
                    return -1;
                }
                // A negative SegmentHitIndex means the segment takes every hit, but only if it
                // triggers and deals damage; otherwise the scan moves on.
                if (cfg.ShowArgs_SegmentHitIndex < 0) {
                    if (cfg.Trigger && cfg.IsDamage) {
                        logicHitIndex = 0;
                        logicHitCount = hitCount;
                        return progress_segment;
                    }
                } else if (hitIndex >= cfg.ShowArgs_SegmentHitIndex && hitIndex < cfg.ShowArgs_SegmentHitIndex + cfg.ShowArgs_SegmentHitCount) {
                    // Example: a window starting at 2 with count 3 and hitIndex 3 gives
                    // logicHitIndex 1 and logicHitCount 3.
                    logicHitIndex = hitIndex - cfg.ShowArgs_SegmentHitIndex;
                    logicHitCount = cfg.ShowArgs_SegmentHitCount;
                    return progress_segment;
                }
            }
            // Reached when no segment below 100 matched; the out values stay at 0 and -1.
            return -1;
        }

        /// <summary>
        /// 是否特殊返回值可能没有真实伤害返回
        /// </summary>
        public static bool IsFirstHitIndexDamage(emAttackResult resultType) {
            return resultType == emAttackResult.AttackResult_Resist
                || resultType == emAttackResult.AttackResult_Hedge
                || resultType == emAttackResult.AttackResult_Immune
                || resultType == emAttackResult.AttackResult_Control
                ;
        }

        /// <summary>
        /// Each of these properties resolves its Lua function on first read and stores it in the
        /// static field, so later reads reuse the same invoker.
        /// </summary>
        public static calrivioLuaInvoker LuaInvoke_AddBloodItem {
            get {
                if(ms_LuaInvoker_AddBloodItem == null) {
                    ms_LuaInvoker_AddBloodItem = LuaHelper.INVOKE("EntitySkillSyncUtil.AddBloodItem");
                }
                return ms_LuaInvoker_AddBloodItem;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_SetHPAndUpdateBattleTick {
            get {
                if (ms_LuaInvoker_SetHPAndUpdateBattleTick == null) {
                    ms_LuaInvoker_SetHPAndUpdateBattleTick = LuaHelper.INVOKE("EntitySkillSyncUtil.SetHPAndUpdateBattleTick");
                }
                return ms_LuaInvoker_SetHPAndUpdateBattleTick;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_GetNumProp {
            get {
                if (ms_LuaInvoker_GetNumProp == null) {
                    ms_LuaInvoker_GetNumProp = LuaHelper.INVOKE("EntitySkillSyncUtil.GetNumProp");
                }
                return ms_LuaInvoker_GetNumProp;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_GetLastHitFlag {
            get {
                if (ms_LuaInvoker_GetLastHitFlag == null) {
                    ms_LuaInvoker_GetLastHitFlag = LuaHelper.INVOKE("EntitySkillSyncUtil.GetLastHitFlag");
                }
                return ms_LuaInvoker_GetLastHitFlag;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_EVENT_CREATURE_INJURED {
            get {
                if (ms_LuaInvokder_EVENT_CREATURE_INJURED == null) {
                    ms_LuaInvokder_EVENT_CREATURE_INJURED = LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_CREATURE_INJURED");
                }
                return ms_LuaInvokder_EVENT_CREATURE_INJURED;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_EVENT_TARGET_HIT_ZERO_HP_FINISH {
            get {
                if (ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP_FINISH == null) {
                    ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP_FINISH = LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_TARGET_HIT_ZERO_HP_FINISH");
                }
                return ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP_FINISH;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_EVENT_TARGET_HIT_ZERO_HP {
            get {
                if (ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP == null) {
                    ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP = LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_TARGET_HIT_ZERO_HP");
                }
                return ms_LuaInvokder_EVENT_TARGET_HIT_ZERO_HP;
            }
        }

        public static calrivioLuaInvoker LuaInvoke_CheckSkillRelive {
            get {
                if (ms_LuaInvokder_CheckSkillRelive == null) {
                    ms_LuaInvokder_CheckSkillRelive = LuaHelper.INVOKE("EntitySkillSyncUtil.CheckSkillRelive");
                }
                return ms_LuaInvokder_CheckSkillRelive;
            }
        }
    } // end class SkillStatement
}
