/*
 * Runs one skill segment on the client. SkillClientStage extends SkillSyncStage and keeps a Lua
 * table for the segment. It hands each run step to Lua functions under EntitySkillStageUtil. It
 * also sends search-and-trigger and send-skill messages over the connection taken from the owner's
 * logic entity. The selected target, target group and target count are shared state:
 * Update_skill_target and HandleDamage write them, while Sync_skill_target,
 * SkillRun_SearchAndTrigger and Sync read them. The stage owns its Lua table and disposes it when
 * the table is replaced or the stage is released.
 */
using UnityEngine;
using Att = calrivio.csvAttrType;
using torvefen;
using LuaInterface;

namespace calrivio {
    public class SkillClientStage : SkillSyncStage {
        /// <summary>
        /// 技能LUA脚本
        /// </summary>
        private LuaTable m_LuaStage;

        /// <summary>
        /// Marked NoToLua so this getter is left out of the Lua binding; the C# methods below read
        /// the table through it.
        /// </summary>
        [NoToLua]
        public LuaTable luaStage { get { return m_LuaStage; } }

        public SkillClientStage(SkillSyncEntity skillEntity)
            : base(skillEntity) {
        }

        /// <summary>
        /// The base stage is released first, then the owned Lua table is disposed and the field
        /// cleared, so a later Release finds no table to dispose.
        /// </summary>
        public override void Release() {
            base.Release();
            if (null != m_LuaStage) {
                m_LuaStage.Dispose();
                m_LuaStage = null;
            }
        }
        
        public override bool isClientStage {
            get {
                return true;
            }
        }

        /// <summary>
        /// Any table already held is disposed before the new one is stored, so the stage holds at
        /// most one.
        /// </summary>
        public void SetLuaStage(LuaTable stage) {
            if (null != m_LuaStage) {
                m_LuaStage.Dispose();
            }
            m_LuaStage = stage;
        }

        /// <summary>
        /// 客户端技能目标更新 （由于分段出发的技能需要网络对时，因此使用了SkillSyncStage类来存储目标，真正的客户端实现
        /// 会将技能目标更新到SkillRuntime里）
        /// </summary>
        /// <param name="uid_sel_target"></param>
        /// <param name="target_group"></param>
        /// <param name="num"></param>
        public void Update_skill_target(long uid_sel_target, long[] target_group, int num) {
            // Only stores the values; nothing reaches Lua or the server until Sync_skill_target,
            // SkillRun_SearchAndTrigger or Sync reads them.
            uid_select_target = uid_sel_target;
            skill_target_group = target_group;
            target_num = num;
        }

        public override void Sync_skill_target() {
            // With no Lua table there is nothing to sync into, so the call is skipped.
            if (null == luaStage) return;
            LuaHelper.INVOKE("EntitySkillStageUtil.Sync_skill_target").Call<LuaTable, long, long[], int>(luaStage, uid_select_target, skill_target_group, target_num);
        }

        protected override emSkillRunStep SkillRun_Cooldown() {
            // A stage with no owner or no view returns None here and skips the base cooldown step.
            if (mOwner == null || mOwner.entityView == null) return emSkillRunStep.None;
            
            if (mOwner.entityView.isHero &&        // 客户端冷却只支持主角的技能
                1 == progress_segment &&            // 只支持第二段技能冷却显示
                mSkill.CoolDown > 0 && null != luaStage) {
                // The Lua cooldown display runs in addition to the base cooldown step, and the
                // base result is returned either way.
                LuaHelper.INVOKE("EntitySkillStageUtil.SkillRun_Cooldown").Call<LuaTable>(luaStage);
            }
            return base.SkillRun_Cooldown();
        }

        protected override emSkillRunStep SkillRun_Misc() {
            // The base step runs only for its side effects; its returned step is ignored because
            // the client moves straight on to SearchAndTrigger.
            base.SkillRun_Misc();
            
            // 客户端不需要等待后端同步
            if (mOwner.entityView.isHero) {
                LuaHelper.INVOKE("EntitySkillStageUtil.SkillRun_Misc_ForHero").Call<LuaTable>(luaStage);
            }
            return emSkillRunStep.SearchAndTrigger;
        }

        protected override emSkillRunStep SkillRun_SearchAndTrigger() {
            // A stage with no skill config is marked finished and the run stops with None.
            if (mSkill == null) {
                is_finished = true;
                return emSkillRunStep.None;
            }
            // Without the Trigger flag the trigger counter is left unchanged and the run goes
            // directly to animation.
            if (!mSkill.Trigger) return emSkillRunStep.Animate;
            // The index is counted before the active check, so an inactive stage still advances it
            // even though it sends nothing.
            trigger_index++;

            if (!active) return emSkillRunStep.Animate;

            // 第一个段位是客户端起始段，不需要发送消息到后端，当然，前提是没选择目标，意味着没搜索敌人
            if (1 == progress_segment) {
                // Segment 1 searches locally only when no target was chosen (uid 0 or count 0) and
                // never sends a message; a preselected target is kept as is.
                if (0 == uid_select_target || target_num == 0)
                    LuaHelper.INVOKE("EntitySkillStageUtil.SearchTargets").Call<LuaTable>(luaStage);
                return emSkillRunStep.Animate;
            }

            // 用技能配置产出目标
            LuaHelper.INVOKE("EntitySkillStageUtil.SearchTargets").Call<LuaTable>(luaStage);

            // The target fields copied into the message are the ones the Lua search above may have
            // just updated, so the search must run first.
            stMsgActionSearchAndTrigger_CS msg = new stMsgActionSearchAndTrigger_CS();
            msg.trigger.id.id = (ushort)skill_id;
            msg.trigger.id.subId = (ushort)skill_level;
            msg.trigger.user = mOwner.uidEntity;
            msg.trigger.target = uid_select_target;
            msg.trigger.cursor_pos = Vector3.zero;
            msg.trigger.trigger_index = trigger_index;
            msg.trigger.tick = (int)CoreUtility.NowTickCount;
            msg.trigger.server_no = (int)server_no;
            msg.nTargetNum = target_num;
            msg.szTargets = skill_target_group;
            msg.saved_pos = Vector3.zero;
            msg.byProgressSegment = (byte)progress_segment;

            // When saved positions are enabled, the entry for the current segment replaces the
            // zero vector set above.
            if (save_target_pos) msg.saved_pos = skill_target_pos_group[progress_segment];
            // 客户端计算一个位移将会发生在被选中的技能目标身上
            msg.clientCalcDriftDest = LuaHelper.INVOKE("EntitySkillStageUtil.ClientCalcDriftDistanceInAdvance").Invoke<LuaTable, Vector3>(luaStage);
            CLuaConnection conn = LuaHelper.INVOKE("EntityMessageUtil.GetNetworkConnection").Invoke<LuaTable, CLuaConnection>(mOwner.entityView.logicEntity);
            // Uses the same send arguments as Sync; only the message type and id differ.
            ProtocolCenter.SendMessage(conn, msg, 3, MSG_ACTIONID.MSG_ACTION_SEARCH_AND_TRIGGER_CS, 1, 5);

            return emSkillRunStep.Animate;
        }

        /// <summary>
        /// 同步本段技能到后端
        /// </summary>
        public bool Sync() {
            // Returns false without sending when the owner, skill, view or logic entity is
            // missing; true means the message was passed to ProtocolCenter.
            if (mOwner == null || mSkill == null || mOwner.entityView == null ) {
                return false;
            }
            if (null == mOwner.entityView.logicEntity) {
                return false;
            }
            // The saved position fields start at zero and are overwritten only when
            // save_target_pos is set.
            stMsgActionSendSkill_CS msg = new stMsgActionSendSkill_CS();
            // 执行数据
            msg.context = new SkillContext();
            msg.context.uidOperator = mOwner.uidEntity;
            msg.context.uidTarget = uid_select_target;
            msg.context.selectx = select_pos.x;
            msg.context.selecty = select_pos.y;
            msg.context.selectz = select_pos.z;
            msg.context.dirx = skill_dir.x;
            msg.context.diry = skill_dir.y;
            msg.context.dirz = skill_dir.z;
            msg.context.savedx = 0;
            msg.context.savedy = 0;
            msg.context.savedz = 0;
            msg.context.jsdirx = joystick_dir.x;
            msg.context.jsdiry = joystick_dir.y;
            msg.context.jsdirz = joystick_dir.z;
            msg.context.fForwardAngle = forward_angle;
            msg.context.skillId = (ushort)skill_id;
            msg.context.skillSubId = (ushort)skill_level;
            msg.context.originalID = (short)skill_original_id;
            msg.context.server_no = server_no;
            msg.context.result = 0;
            msg.context.wait_index = (byte)wait_index;
            msg.context.attackRange = 0;
            msg.context.tick = CoreUtility.NowTickCount;
            msg.context.arrived_tick = 0;
            msg.context.bUseTankPower = false;
            // Segment 0 is sent as new and every later segment as not new.
            msg.context.is_new_skill = progress_segment == 0;
            msg.context.is_combo = false;
            msg.context.is_pos_base_on_client = false;
            if (save_target_pos) {
                Vector3 target_pos = skill_target_pos_group[progress_segment];
                msg.context.savedx = target_pos.x;
                msg.context.savedy = target_pos.y;
                msg.context.savedz = target_pos.z;
            }
            msg.nTargetNum = target_num;
            msg.szTargets = skill_target_group;
            // 客户端计算一个位移将会发生在被选中的技能目标身上
            msg.clientCalcDriftDest = LuaHelper.INVOKE("EntitySkillStageUtil.ClientCalcDriftDistanceInAdvance").Invoke<LuaTable, Vector3>(luaStage);
            CLuaConnection conn = LuaHelper.INVOKE("EntityMessageUtil.GetNetworkConnection").Invoke<LuaTable, CLuaConnection>(mOwner.entityView.logicEntity);
            ProtocolCenter.SendMessage(conn, msg, 3, MSG_ACTIONID.MSG_ACTION_SEND_SKILL_CS, 1, 5);
            // Logging happens after the send and only when debug option 2 is on.
            if (CoreUtility.HasDebugOption(2)) {
                calrivioLogUtil.GLog("Send Skill : {0} , {1} , {2}", msg.context.skillId, msg.context.skillSubId, msg.context.server_no);
            }
            return true;
        }

        /// <summary>
        /// 执行一次技能
        /// </summary>
        public override int OnActionUserSkillS(SkillContext msg) {
            // Adds no client-specific handling; the base implementation runs unchanged.
            return base.OnActionUserSkillS(msg);
        }

        /// <summary>
        /// Only the hero with a Lua table reports damage through Lua; every other case uses the
        /// base handling.
        /// </summary>
        public override void HandleDamage(stMsgActionPrepareDamageS msg) {
            if (mOwner.entityView != null && 
                mOwner.entityView.isHero &&     // 客户端只用来显示自己受到的伤害
                null != luaStage) {
                bool receive_something = false;
                bool receive_no_damage = false;
                for (int i = 0; i < msg.nCount; i++) {
                    MsgActionPrepareDamage damage = msg.data[i];
                    // Example: an entry with a non-miss result and deltaHP 50 sets
                    // receive_something, while a miss or deltaHP 0 does not.
                    if (damage.resultType != (int)emAttackResult.AttackResult_Miss && damage.deltaHP > 0) {
                        receive_something = true;
                    }
                    // An entry for the selected target with equalHP 0 sets receive_no_damage and
                    // clears the selected target to 0, so any later entries in the same message
                    // are compared against uid 0.
                    if ((long)damage.uidWho == uid_select_target && damage.equalHP == 0) {
                        receive_no_damage = true;
                        SkillStatement.update_target_state(this, 0);
                    }
                }
                // Lua receives the two flags once, after all nCount entries have been scanned.
                LuaHelper.INVOKE("EntitySkillStageUtil.HandleDamage").Call<LuaTable, bool, bool>(luaStage, receive_something, receive_no_damage);
            } else {
                base.HandleDamage(msg);
            }
        }
    }  // end class SkillClientStage
}
