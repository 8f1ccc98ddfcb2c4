/*
 * Keeps one entity's client-side view of its server-run skills in step with the server. Server
 * skill messages are routed to SkillSyncStage objects: one foreground stage in curStage and
 * background stages in stageList, both looked up by server_no. Server damage is either applied at
 * once or parked in async_damages until the animation hit callback (ProcEntityViewTargetHited)
 * reaches the matching hit, so HP, floating text and feedback line up with the visuals; extra
 * damages and feedbacks wait in their own dictionaries under server_no and segment keys. Tick
 * reaps finished stages before and after ticking them, expires feedback state and releases queued
 * floating text at a throttled rate. HP changes, events and text reach Lua through SkillStatement
 * invokers and LuaHelper.INVOKE, and Register must run once for deaths to reach the stages.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


namespace calrivio
{
/// <summary>
/// Each instance belongs to one entity (uidEntity, entityView). Most damage methods run on the
/// attacker's instance and push results onto the target's instance, obtained with
/// GetSkillSyncEntity(true).
/// </summary>
public class SkillSyncEntity
{
    /// <summary>
    /// Minimum gap, in seconds of Time.realtimeSinceStartup, between two EVENT_CREATURE_INJURED
    /// notifications from this instance.
    /// </summary>
    private const float EVENT_CREATURE_INJURED_TriggerInterval = 5.0f;
    /// <summary>
    /// Starts at 0, so no injured event fires while realtimeSinceStartup is still below 5 seconds.
    /// </summary>
    private float m_EVENT_CREATURE_INJURED_LastTriggerTime;
    /// <summary>
    /// Hooks the static IsDead handler into the property system; deaths seen before this call never
    /// reach the stages.
    /// </summary>
    public static void Register()
    {
        EntityViewProperty.ConnectProperty(EntityPropertyID.IsDead, OnEntityPropertyIsDeadChanged);
    }

    /// <summary>
    /// Acts only when IsDead has become true. Unlike the calls elsewhere, which pass true and use
    /// the result directly, this one passes false and does nothing when no instance comes back.
    /// </summary>
    private static void OnEntityPropertyIsDeadChanged(IEntityViewComponent entityview)
    {
        if (entityview.Property.IsDead)
        {
            var skillEntity = entityview.GetSkillSyncEntity(false);
            if (skillEntity != null)
            {
                skillEntity.OnEntityDie();
            }
        }
    }

    public long uidEntity;
    public EntityView entityView;
    /// <summary>
    /// Foreground stage, at most one. It is the only stage that force-end, failure and
    /// search-target messages act on.
    /// </summary>
    private SkillSyncStage curStage;
    /// <summary>
    /// Background stages, ticked and reaped alongside curStage; a stage is added only if it is not
    /// already here.
    /// </summary>
    private List<SkillSyncStage> stageList = new List<SkillSyncStage>();

    // 夭折的上下文Id:只有存档点夭折的技能保留上下文id,以便播放夭折的效果
    public string ResidualExhibitContextId;

    public SkillSyncStage CurrentStage
    {
        get { return curStage; }
        // Assigning null releases the old stage unless stageList still holds it, in which case the
        // list keeps ownership. Assigning a non-null stage replaces the old one without releasing
        // it.
        set
        {
            if (curStage != null && value == null && !stageList.Contains(curStage))
                curStage.Release();
            curStage = value;
        }
    }

    /// <summary>
    /// Checks curStage first, then stageList in order, and returns the first stage whose server_no
    /// matches. Returns null when nothing matches, and every caller then ignores the message.
    /// </summary>
    public SkillSyncStage GetStageByServerNo(uint server_no)
    {
        if (curStage != null)
        {
            if (curStage.server_no == server_no)
                return curStage;
        }
        for (int i = 0; i < stageList.Count; ++i)
        {
            if (stageList[i].server_no == server_no)
                return stageList[i];
        }
        return null;
    }

    // 死亡时死亡GC时销毁
    public void Destroy()
    {
        // Releases every background stage and then the current one, and empties both fields, so
        // later lookups by server_no find nothing.
        for (int i = 0; i < stageList.Count; ++i)
            stageList[i].Release();
        stageList.Clear();
        if (curStage != null)
            curStage.Release();
        curStage = null;
    }

    #region Rpc Handle

    /// <summary>
    /// Handles a skill the server started for this entity. In order: it drops an inactive
    /// foreground stage, looks up the skill's first-segment row, hands a combo to the live stage
    /// when the raise condition is zero, and otherwise creates, runs and files a new
    /// SkillSyncStage.
    /// </summary>
    public void OnServerUseSkill(torvefen.stMsgActionSendSkill_SC msg)
    {
        //处理前的分析
        //只有对方发起的新技能才会走这里
        var context = msg.context;
        // Server-side position of the user, handed to the new stage in Create.
        Vector3 serverpos = new Vector3(msg.svrposx, msg.svrposy, msg.svrposz);

        // client skill target may void caused by un-sync
        var targetEntity = EntityView.GetEntityView(context.uidTarget);
        // The target is not in the client's view, so zero is written into the context; the stage
        // is then created without that target.
        if (targetEntity == null)
            context.uidTarget = 0;

        #region Dump Client Stage

        // 当客户端当前的技能不是自动执行，而是中断时，清除curStage
        if (context.is_new_skill && curStage != null && curStage.active == false)
        {
            // 留条命发反馈,但只对未醒来ronin有效
            curStage.CheckUnawakeFeedbackAndDamage();

            // Reached for a new skill while the foreground stage is inactive. The stage is stopped
            // if unfinished, detached from curStage, reported to Lua as cleared and released, in
            // that order.
            if (curStage.is_finished == false)
                curStage.Stop();

            var curStageExhibit = curStage as SkillClientStage;

            var client_stage = curStage;
            // The field is cleared before the Lua call and Release, so nothing reached through
            // curStage sees a released stage.
            curStage = null;
            if (curStageExhibit != null && null != curStageExhibit.luaStage)
            {
                LuaHelper.INVOKE("EntitySkillStageUtil.SetCurStageNil").Call<LuaInterface.LuaTable>(curStageExhibit.luaStage);
            }
            client_stage.Release();
        }
        // Segment 1 of the skill row supplies RaiseCondition. With no row the message is dropped,
        // and any inactive stage has already been discarded above.
        var skillTarget = csvSkill.Find(context.skillId, context.skillSubId, 1);
        if (skillTarget == null)
            return;

        var raiseCondition = skillTarget.RaiseCondition;
        // A zero raise condition with a surviving current stage feeds the context into that stage
        // and creates nothing new.
        if (raiseCondition == 0 && curStage != null)
        {
            //  当发起的技能条件是连击时，如果当前的客户端技能流水存在且还处于活动状态，那么将技能流水数据交给技能流水处理
            curStage.OnActionUserSkillS(context);
            return;
        }
        #endregion
        
        #region Create Sync Stage

        // A positive raise condition always creates a background stage. A stage that finishes
        // during its first Run is ended with Endup(false) and released at once, and is never
        // stored.
        if (raiseCondition > 0)
        {
            SkillSyncStage stage = new SkillSyncStage(this);
            stage.Create(context, false, msg.nTargetNum, msg.szTargets, serverpos);
            stage.Run();
            if (stage.is_finished)
            {
                stage.Endup(false);
                stage.Release();
                return;
            }
            stageList.Add(stage);
        }
        else
        {
            SkillSyncStage stage = new SkillSyncStage(this);
            stage.Create(context, false, msg.nTargetNum, msg.szTargets, serverpos);
            stage.Run();
            if (stage.is_finished)
            {
                stage.Endup(false);
                stage.Release();
                return;
            }
            // Otherwise the stage's own run_background flag decides whether it becomes a
            // background stage or the foreground one.
            if (stage.run_background)
                stageList.Add(stage);
            else
                curStage = stage;
        }
        #endregion
    }

    public void OnHandleSkillHitInfo(torvefen.SkillHitInfo hitInfo)
    {
        // Hit info for a server_no that has no live stage is silently ignored.
        SkillSyncStage stage = GetStageByServerNo((uint)hitInfo.server_no);
        if (stage == null)
            return;
        stage.HandleHit(hitInfo);
    }

    // 处理一个流水上的所有命中伤害
    public void OnHandlePrepareDamage(torvefen.stMsgActionPrepareDamageS msg)
    {
        // 将需要异步执行的伤害先存起来
        List<torvefen.MsgActionPrepareDamage> extra_asyncs = new List<torvefen.MsgActionPrepareDamage>();
        // Extra damages are set aside first and never applied in this loop. CheckExtraDamage
        // releases them once the segment's regular damage is applied.
        for (int i = 0; i < msg.nCount; ++i)
        {
            var damage = msg.data[i];
            if (damage.bIsExtraDamage)
                extra_asyncs.Add(damage);
        }
        if (extra_asyncs.Count > 0)
        {
            // One list per server_no and segment pair; a second message for the same pair replaces
            // the earlier list.
            long selfkey = SkillStatement.make_async_extra_damage_key(msg.server_no, msg.nProgressSegment);
            async_extra_damages[selfkey] = extra_asyncs;
        }

        #region Apply Damage

        // Lite-mode entities do not wait for animation callbacks, so their damage is applied
        // immediately below.
        bool cond_show_creature = entityView.LiteMode;
        bool cond_skill_animhit = false;

        // Only a live stage can mark the damage as already reached by the animation. Without a
        // stage, damage waits for a callback unless lite mode or the crowd flag applies.
        var stage = GetStageByServerNo(msg.server_no);
        if (stage != null)
        {
            stage.HandleDamage(msg);

            // 检查是否存在异步攻击判定回调需求
            var segment = csvSkill.Find(stage.skill_id, stage.skill_level, msg.nProgressSegment);
            // When the segment row names a hit index, and the animation has already reported that
            // index or a later one for this stage and segment, the damage below is applied at
            // once.
            if (msg.nCount > 0 && segment != null && segment.ShowArgs_SegmentHitIndex >= 0)
            {
                if (IsEntityViewTargetHited(stage.server_no, stage.skill_id, msg.nProgressSegment, segment.ShowArgs_SegmentHitIndex))
                    cond_skill_animhit = true;
            }
        }

        //开始应用伤害
        for (int i =0; i < msg.nCount; ++i)
        {
            var damage = msg.data[i];
            // Entries whose result is AttackResult_Unknow, or whose target is not in view, are
            // skipped entirely, including the last-hit fallback.
            var result = (calrivio.emAttackResult)damage.resultType;
            if (result == emAttackResult.AttackResult_Unknow)
                continue;
            var target = EntityView.GetEntityView((long)damage.uidWho);
            if (target == null)
                continue;

            #region 有效性检查
            // 增加主角,主角大爷是不能飘的
            if (target.isHero)
            {
                Vector3 selfPos = entityView.position;
                Vector3 targetPos = target.position;
                // For a hero target, a gap of more than 20 units, or a height difference above 5,
                // is only logged; processing continues.
                if (Vector3.Distance(selfPos, targetPos) > 20.0f || UnityEngine.Mathf.Abs(selfPos.y - targetPos.y) > 5.0f)
                {
                    calrivioLogUtil.GWarning("Be Hit Pos Exception , [{0}]{1} -> Hero[{2}]{3}", entityView.EntityId, selfPos, target.EntityId, targetPos);
                }
            }
            // A damage that brings the target to zero HP (other than a null or revive result)
            // schedules ForceTriggerLastHit 1.2 s later. It finishes the kill even if no animation
            // callback ever delivers this damage, and the shared is_last_hit_triggered flag stops
            // the zero-HP event from firing twice.
            if (damage.equalHP == 0 && result != calrivio.emAttackResult.AttackResult_Null && result != calrivio.emAttackResult.AttackResult_Revive)
            {
                ForceTriggerLastHit(damage, (long)damage.uidWho, IsNeedBloodText(target));
            }
            #endregion

            // Extra damages were stored above and skip the immediate and parked paths here.
            if (damage.bIsExtraDamage)
                continue;

            // processing of server sync immediately: restore async item without afterwards result and apply
            damage.leftDeltaHP = damage.deltaHP;
            var oldDamage = (torvefen.MsgActionPrepareDamage)null;
            // An existing entry under this server_no, segment and target key means the animation
            // callback got there first and left a placeholder carrying its hit index and count.
            SkillTargetKey damageKey = SkillStatement.make_async_damage_key(msg.server_no, msg.nProgressSegment, (long)damage.uidWho);
            async_damages.TryGetValue(damageKey, out oldDamage);
            if (oldDamage != null)
            {
                // Placeholder before the last hit: the real damage replaces it and that hit is
                // replayed now. Example: hitCount 3 and hitIndex 1 gives 1 < 2, so the damage is
                // stored and the hit replayed; hitIndex 2 fails the test and the whole damage is
                // applied at once instead.
                if (oldDamage.hitIndex >= 0 && oldDamage.hitIndex < oldDamage.hitCount - 1)
                {
                    async_damages[damageKey] = damage;
                    OnEntityViewTargetHited_HandleDamage(msg.server_no, msg.nProgressSegment, oldDamage.hitIndex, oldDamage.hitCount, target);
                }
                else
                {
                    // Last or out-of-range hit: the full damage lands at once, extras for the
                    // segment are flushed, and the key is dropped so later callbacks create a
                    // fresh placeholder.
                    HandleTimeOutDamage(damage);
                    //  额外伤害判定
                    CheckExtraDamage(msg.server_no, msg.nProgressSegment);
                    // 清除异步伤害
                    async_damages.Remove(damageKey);
                }
            }
            else if (cond_skill_animhit || cond_show_creature || EntityView.CrowdedTogetherFlag != 0)
            {
                // No placeholder, but the animation has already passed the trigger hit, the entity
                // is in lite mode, or CrowdedTogetherFlag is set, so waiting would never pay off.
                HandleTimeOutDamage(damage);
            }
            else
            {
                // Otherwise the damage is parked until OnEntityViewTargetHited_HandleDamage
                // consumes it, or CheckUnusedDamage flushes it.
                async_damages[damageKey] = damage;
            }
        }

        #endregion

    }

    // 处理客户端播放的流水强制终止
    public void OnHandleSkillForceEnd(torvefen.stMsgActionSkillForceEnd msg)
    {
        // Messages arriving after the entity view is gone, or after Tick dropped it, are ignored.
        if (entityView == null || entityView.destroyed)
            return;

        #region Dump Client Stage
        // Only the foreground stage is ended; background stages are unaffected.
        if (curStage == null)
            return;

        var curStageExhibit = curStage as SkillClientStage;
        // Stop, then Endup(false), then detach, then notify Lua, then Release; the Lua callback
        // still gets the stage table after curStage is null.
        curStage.Stop();
        curStage.Endup(false);
        var client_stage = curStage;
        curStage = null;
        if (entityView.isHero && curStageExhibit != null && null != entityView.logicEntity && null != curStageExhibit.luaStage)
        {
            // Only a hero with a logic entity and a stage that has a Lua table passes cancelCD and
            // result to Lua.
            LuaHelper.INVOKE("EntitySkillSyncUtil.OnHandleSkillForceEnd").Call<LuaInterface.LuaTable, LuaInterface.LuaTable,int,int>(entityView.logicEntity, curStageExhibit.luaStage,msg.cancelCD,msg.result);
            
        }
        client_stage.Release();
        #endregion
    }

    public void OnHandleSkillFailed(torvefen.stMsgActionSkillFailed msg)
    {
        if (entityView == null || entityView.destroyed)
            return;
       
        if (curStage == null)
            return;
        // A failure for any other server_no, including one of a background stage, is ignored.
        if (curStage.server_no != msg.server_no)
            return;

        #region Dump Client Stage
        // Same teardown order as the force-end handler, but it reports to a different Lua
        // function.
        var curStageExhibit = curStage as SkillClientStage;
        curStage.Stop();
        curStage.Endup(false);
        var client_stage = curStage;
        curStage = null;
        if (entityView.isHero && curStageExhibit != null && null != entityView.logicEntity && null != curStageExhibit.luaStage)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.OnHandleSkillFailed").Call<LuaInterface.LuaTable, LuaInterface.LuaTable, int, int>(entityView.logicEntity, curStageExhibit.luaStage,msg.cancelCD,msg.result);
        }
        client_stage.Release();
        #endregion 
    }

    public void OnHandleBreakSkill(torvefen.stMsgActionBreakSkillS msg)
    {
        if (entityView == null || entityView.destroyed)
            return;
        // Unlike force end and failure, a break can reach a background stage, because the lookup
        // goes through GetStageByServerNo.
        SkillSyncStage skillStage = GetStageByServerNo((uint)msg.server_no);
        if (skillStage != null)
        {
            skillStage.HandleBreakSkill(msg);
        }
    }

    public void OnHandleSearchTarget(torvefen.stMsgActionSearchTargetSC msg)
    {
        if (curStage == null)
            return;
        // The stored unsigned server_no is cast to int to compare with the message's signed field.
        if ((int)curStage.server_no != msg.nServerNo)
            return;

        // A true result resumes the stage. curStage is read again afterwards, so a stage cleared
        // in the meantime is skipped.
        if (curStage.HandleSearchTarget(msg))
        {
            if (curStage != null)
            {
                curStage.Run();
                // A stage that finishes on the resumed Run is torn down at once, in the same order
                // as the other foreground teardowns.
                if (curStage.is_finished)
                {
                    curStage.Endup(false);
                    var curStageExhibit = curStage as SkillClientStage;
                    var client_stage = curStage;
                    curStage = null;
                    if (null != curStageExhibit && null != curStageExhibit.luaStage)
                        LuaHelper.INVOKE("EntitySkillStageUtil.SetCurStageNil").Call<LuaInterface.LuaTable>(curStageExhibit.luaStage);
                    client_stage.Release();
                }
            }
        }
    }

    /// <summary>
    /// Last position and zone received from the server. The zone stays -1 until the first message
    /// arrives.
    /// </summary>
    public Vector3 globalSaveDataPos = Vector3.zero;
    public int globalSaveDataZoneID = -1;

    public void OnHandleUpdateGlobalSkillSaveData(torvefen.stMsgActionUpdateGlobalSkillSaveData msg)
    {
        // The values are always stored, but they are forwarded to Lua only for the hero with a
        // logic entity.
        globalSaveDataPos = new Vector3(msg.posx, msg.posy, msg.posz);
        globalSaveDataZoneID = msg.nZoneID;
        if (entityView != null && entityView.isHero && entityView.logicEntity != null)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.SetGlobalSkillData").Call<LuaInterface.LuaTable, Vector3, int>(entityView.logicEntity, globalSaveDataPos, globalSaveDataZoneID);
        }
    }

    #endregion

    #region Tick

    public void PutStageBackground(SkillSyncStage stage)
    {
        // Only the current foreground stage can be moved. Any other stage, or null, leaves
        // everything unchanged.
        if (stage == null || stage != curStage)
            return;

        curStage = null;
        // The stage is never released here; ownership passes to stageList, and Lua is told only
        // when the stage was newly added.
        if (!stageList.Contains(stage))
        {
            stageList.Add(stage);
            var stageExhibit = stage as SkillClientStage;
            if (stageExhibit != null && null != stageExhibit.luaStage)
                LuaHelper.INVOKE("EntitySkillStageUtil.PutBackgroundStage").Call<LuaInterface.LuaTable>(stageExhibit.luaStage);
        }

    }
    /// <summary>
    /// Deferred reap request. It lets stages ask for cleanup without their own entries being
    /// removed while they run.
    /// </summary>
    bool m_needReapStage = false;
    public void StartReapSkillStage()
    {
        m_needReapStage = true;
    }
    /// <summary>
    /// Does nothing unless StartReapSkillStage was called since the last reap; the flag is cleared
    /// before any work is done.
    /// </summary>
    public void ReapSkillStage()
    {
        if (m_needReapStage == false)
            return;
        m_needReapStage = false;

        // A finished foreground stage is released without Endup. Finished background stages below
        // get Endup(false) first.
        if (curStage != null && curStage.is_finished == true)
        {
            var curStageExhibit = curStage as SkillClientStage;
            var client_stage = curStage;
            curStage = null;
            if (null != curStageExhibit && null != curStageExhibit.luaStage)
                LuaHelper.INVOKE("EntitySkillStageUtil.SetCurStageNil").Call<LuaInterface.LuaTable>(curStageExhibit.luaStage);
            client_stage.Release();
        }
        // Walks backwards so RemoveAt does not shift entries that are still to be visited; null
        // entries are simply dropped.
        for (int i = stageList.Count - 1; i >= 0; --i)
        {
            var stage = stageList[i];
            if (stage == null)
            {
                stageList.RemoveAt(i);
                continue;
            }
            if (stage.is_finished)
            {
                stage.Endup(false);
                stageList.RemoveAt(i);
                var stageExhibit = stage as SkillClientStage;
                if (stageExhibit != null && null != stageExhibit.luaStage)
                    LuaHelper.INVOKE("EntitySkillStageUtil.RemoveBackgroundStage").Call<LuaInterface.LuaTable>(stageExhibit.luaStage);
                stage.Release();
            }
        }
    }

    /// <summary>
    /// Once the view is gone the reference is cleared, so handlers that check entityView for null
    /// stop early from then on.
    /// </summary>
    public void Tick(uint nowTick)
    {
        if (entityView == null || entityView.destroyed)
        {
            entityView = null;
            return;
        }
        // Reaps before ticking, ticks stages and feedback, then reaps again. The second pass works
        // only if a reap was requested during this tick.
        ReapSkillStage();
        TickStages(nowTick);
        OnTick_Feedback(nowTick);
        ReapSkillStage();
        TickBloodItem(nowTick);
    }

    /// <summary>
    /// The foreground stage is only ticked here. A finished one waits for ReapSkillStage or a
    /// handler, while background stages are ended and released as soon as they finish.
    /// </summary>
    private void TickStages(uint nowTick)
    {

        if (curStage != null)
            curStage.OnTickWait(nowTick);
        for (int i = stageList.Count - 1; i >= 0; --i)
        {
            var stage = stageList[i];
            if (stage == null)
            {
                stageList.RemoveAt(i);
                continue;
            }
            stage.OnTickWait(nowTick);
            if (stage.is_finished)
            {
                var stageExhibit = stage as SkillClientStage;
                stage.Endup(false);
                stageList.RemoveAt(i);
                if (stageExhibit != null && null != stageExhibit.luaStage)
                    LuaHelper.INVOKE("EntitySkillStageUtil.RemoveBackgroundStage").Call<LuaInterface.LuaTable>(stageExhibit.luaStage);
                stage.Release();
            }
        }
    }
    #endregion

    #region Animation Context Callback

    //记录Entityview技能特效播放情况
    public Dictionary<long, uint> skillAnimContextIdCallback = new Dictionary<long, uint>();

    public void RecordEntityViewTargetHited(uint server_no, int skillId, int segment, int hitIndex, int hitCount)
    {
        // Packs server_no, skill id and segment into one key. Skill ids below 10000 and segments
        // below 100 keep the parts apart. Example: server_no 7, skill 1203, segment 2 gives
        // 7000000 + 120300 + 2 = 7120302.
        long unique_key = (long)server_no * 1000000 + skillId * 100 + segment;
        // Packs count and index as count*100+index. Example: hitCount 3 and hitIndex 1 gives 301,
        // and IsEntityViewTargetHited recovers index 1 with % 100, so hit indices must stay below
        // 100.
        uint hitCountIndex = (uint)(hitCount * 100 + hitIndex);
        skillAnimContextIdCallback[unique_key] = hitCountIndex;
    }

    public bool IsEntityViewTargetHited(uint server_no, int skillId, int segment, int hitIndex)
    {
        long unique_key = (long)server_no * 1000000 + skillId * 100 + segment;
        uint value = 0;
        // A missing key or a stored 0 both count as not hit, so count 0 with index 0 reads as
        // unrecorded.
        if (!skillAnimContextIdCallback.TryGetValue(unique_key, out value) || value == 0)
            return false;
        int realHitIndex = (int)(value % 100);
        // True when the asked index is at or before the recorded one. With 301 stored, indices 0
        // and 1 return true and 2 returns false.
        return hitIndex <= realHitIndex;
    }

    // 记录在技能中遍历的技能目标
    public List<long> targetTable;

    #region EntityView的技能流水(本地设计)
    /*
       修改目的: 发现在高端机设备上技能表现非常流畅，但伤害判定依赖于技能流水播放,
                    当技能档位不足高，如播放瞬发技能时,伤害不足，流水跳什么的.

       修改方案:
       1. 在EntityView中增加Skill时,**如果有异步回调技能流水(ActionKeyComponent)存在,那么不实际播放，将命中回调,技能命中回调就是技能效果命中**，缓存起来;
       2. 下次SkillSyncStage发生了OnHitCallback时,如果缓存有指定技能的命中回调,那么取消sleep,直接造成伤害;
       3. 取消SkillSyncStage内存泄漏
     * **/

    // 请求播放异步技能流水中的指定技能
    public List<long> async_trigger_hit = new List<long>();
    public void SimulateEntityViewSkillHitedCallback(uint server_no, int skillId, long[] targets)
    {
    }
    // 处理EntityView的技能命中回调.
    public void OnEntityViewTargetHited(EntityEffectHitTargetEvent hitEvent, EntityView target)
    {
        #region syn & suspend feedback

        // Needs an effect context and a target. Skill id, sub id, server_no and segment come from
        // the context, and hit index and count from the event.
        if (hitEvent.SkillEffectContext == null || target == null)
            return;
        int skillId = hitEvent.SkillEffectContext.SkillId;
        int skillSubId = hitEvent.SkillEffectContext.SkillSubId;
        uint server_no = hitEvent.SkillEffectContext.SkillServerNo;
        int segment = hitEvent.SkillEffectContext.SkillSegment;
        int hitIndex = hitEvent.HitIndex;
        int hitCount = hitEvent.HitCount;
        ProcEntityViewTargetHited(skillId, skillSubId, server_no, segment, hitIndex, hitCount, target);
        #endregion
    }

    void ProcEntityViewTargetHited(int skillId, int skillSubId, uint server_no, int segment, int hitIndex, int hitCount, EntityView target)
    {
        // code here setup a conception: that is async logic hit index-skilltable segment
        #region define a conception describing a valid asynchit
        // asynchit: means client play skill and simulate hit callback, and now stage will not sleep if the simulate callback arrived
        long asynchitKey = SkillStatement.make_async_trigger_hit_key(server_no, segment);
        // Removes any pending trigger-hit request for this server_no and segment.
        async_trigger_hit.Remove(asynchitKey);
        #endregion
        // code here setup a conception: need to change from skill anim effect hit index to logic hit index
        #region Effect hit to damage hit index: param adjustion
        int cond_hitted = -1;
        int logicHitIndex = 0;
        // Maps the animation's hit index and count to a logic segment and hit index. A negative
        // segment only records the raw hit and skips attacker tracking, feedback and damage.
        int effect_segment = SkillStatement.extract_skill_hit_info(skillId, skillSubId, segment, hitIndex, hitCount, out cond_hitted, out logicHitIndex);
        if (effect_segment < 0)
        { 
            RecordEntityViewTargetHited(server_no, skillId, segment, hitIndex, hitCount);
            return;
        }
        // Recorded under the mapped segment, which is what IsEntityViewTargetHited is later
        // queried with.
        RecordEntityViewTargetHited(server_no, skillId, effect_segment, hitIndex, hitCount);
        //  效果播放结束默认通知伤害加总完成
        var target_script = target.GetSkillSyncEntity(true);
        // Records this attacker on the target, so the target's ClearSelfFeedback can later ask
        // this instance to clear the feedback it holds for that target.
        target_script.AddAttackerInfo(uidEntity,server_no, effect_segment);//跟HandleTimeOutDamage逻辑一样。加入攻击者列表.
        #endregion

        #region play camera effect
        // The pause frame applies only when the hero is the attacker, cond_hitted is 0, and the
        // segment row has a positive ShowArgs_PauseFrame.
        if (entityView.isHero && cond_hitted == 0)
        {
            var csv_segment = csvSkill.Find(skillId, skillSubId, effect_segment);
            if (csv_segment != null && csv_segment.ShowArgs_PauseFrame > 0 && entityView.logicEntity != null)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.OnEntityViewTargetHited_HandlePauseFrame").Call<LuaInterface.LuaTable, uint, int>(entityView.logicEntity, server_no, effect_segment);
            }
        }
        #endregion

        // cond_hitted fills the callee's hit-index parameter and logicHitIndex its hit-count
        // parameter. Feedback runs before damage, so the reaction starts before HP and text
        // change.
        OnEntityViewTargetHited_HandleFeedback(server_no, effect_segment, cond_hitted, logicHitIndex, target);
        OnEntityViewTargetHited_HandleDamage(server_no, effect_segment, cond_hitted, logicHitIndex, target);
    }

    #endregion

    #endregion

    #region Action

    public void StopMoveOnServerSkill()
    {
        // Heroes stop through Lua; other entities are stopped directly unless a skill move
        // animation is playing.
        if (entityView == null)
            return;
        if (entityView.isHero)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.StopMoveOnServerSkill").Call<LuaInterface.LuaTable>(entityView.logicEntity);
        }
        else 
        {
            if(!entityView.Property.UsingSkillMoveAnim )
                entityView.Move(0, null, false);
        }
    }

    public void StopMoveOnFeedback(int recovert)
    {
        if (entityView == null)
            return;
        if (entityView.isHero)
        {
            // Hero only: recovert is in milliseconds and raised to at least 10. Example: 0 becomes
            // 10 and movement is restored after 0.01 s; 300 restores after 0.3 s.
            LuaHelper.INVOKE("EntitySkillSyncUtil.StopMoveOnFeedback").Call<LuaInterface.LuaTable>(entityView.logicEntity);
            // 硬直最低时间(toward transform)
            if (recovert < 10)
                recovert = 10;
            calrivioGTimer.DelayCall(() => StopMoveOnFeedbackFinish(), recovert * 0.001f);
        }
        else
            entityView.Move(0, null, false);
    }

    /// <summary>
    /// Runs from the delayed call, and restores movement only if the entity is still a hero with a
    /// logic entity when the timer fires.
    /// </summary>
    public void StopMoveOnFeedbackFinish()
    {
        if (entityView != null && entityView.logicEntity != null && entityView.isHero)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.HeroRestorMoveTimer").Call<LuaInterface.LuaTable>(entityView.logicEntity);
        }
    }
    #endregion

    #region Special Move

    public void StartTeleportMove(bool is_attacker, uint speed, int moveTick, Vector3 destpos)
    {
        // Without a logic entity the teleport request is dropped.
        if (entityView != null && entityView.logicEntity != null)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.StartTeleportMove").Call<LuaInterface.LuaTable, bool, uint, int, Vector3>(entityView.logicEntity, is_attacker, speed, moveTick, destpos);
        }
    }
    #endregion

    #region original skill processor

    /// <summary>
    /// 瞬发技能上个技能条件没有达到，不会生效
    /// </summary>
    public void CheckBackgroundOnClientUseSkill(torvefen.SkillContext context)
    {

    }


    /// <summary>
    /// Lets the current stage and every non-null background stage react to the death; no stage is
    /// removed or released here.
    /// </summary>
    private void OnEntityDie()
    {
        if (curStage != null)
        {
            curStage.HandleEvent_CreatureDie();            
        }
        for (int i = 0; i < stageList.Count; ++i)
        {
            if (stageList[i] != null)
                stageList[i].HandleEvent_CreatureDie();
        }
    }
    #endregion

    #region Att Damage
    /// <summary>
    /// Decides whether a hit shows floating text; the first matching rule wins. Damage involving
    /// the hero is always shown. When there is no player id nothing else is. Otherwise the
    /// LogicMaster and then ExhibitMaster of the attacker and the target are compared with the
    /// player, and lastly a target whose EntityType is 10 is shown.
    /// </summary>
    public bool IsNeedBloodText(EntityView target)
    {
        if (entityView == null || entityView.destroyed || target == null || target.destroyed)
            return false;
        /*如果是英雄自己造成的伤害 或英雄受到的伤害就要显示飘血*/
        if (entityView.isHero)
            return true;
        //受击方是英雄
        if (target.isHero)
            return true;
        // A player id of zero makes every remaining case return false.
        var hero_player = TSingleton<EntityManager>.Me.GetPlayerId();

        //如果自己没有选择
        if (hero_player == 0)
            return false;

        //创建目标选择自己，需要飘
        if (entityView.Property.LogicMaster == hero_player)
            return true;

        //目标选择自己，不需要飘
        if (target.Property.LogicMaster == hero_player)
            return false;

        //创建目标被自己展示，需要飘
        if (entityView.Property.ExhibitMaster == hero_player)
            return true;

        if (target.Property.ExhibitMaster == hero_player)
            return false;

        if (target.Property.EntityType == 10)
            return true;
        return false;
    }

    /// <summary>
    /// Static so it can run for any attacker. The lambda keeps the same damage object, so a last
    /// hit delivered by another path within the 1.2 s wait sets is_last_hit_triggered and turns
    /// this call into a no-op.
    /// </summary>
    public static void ForceTriggerLastHit(torvefen.MsgActionPrepareDamage damage, long targetId, bool needBloodText)
    {
        calrivioGTimer.DelayCall(() =>
        {
            if (0 == damage.uidWho)
                return;
            if (damage.is_last_hit_triggered)
                return;
            var target = EntityView.GetEntityView(targetId);
            if (target == null)
                return;
            if (target.logicEntity == null)
                return;
            var target_script = target.GetSkillSyncEntity(true);
            // The last-hit flag is read before the zero-HP event fires, so that event cannot
            // change whether text is shown in this pass.
            bool last_hit_found_n_show = target_script.GetLastHitFlag();

            if (damage.equalHP == 0 && !damage.is_last_hit_triggered)
            {
                damage.is_last_hit_triggered = true;
                target_script.EVENT_TARGET_HIT_ZERO_HP(damage.nServerTick, (long)damage.src);
            }

            // HP is set to the server's absolute equalHP rather than computed from the delta.
            target_script.SetHPAndUpdateBattleTick(damage.equalHP, damage.nServerTick);
            if (!last_hit_found_n_show && needBloodText && !damage.bForbidBloodText)
            {
                target_script.AddBloodItem(damage.resultType, damage.deltaHP, damage.damage_type);
            }
            if (damage.equalHP == 0)
                target_script.EVENT_TARGET_HIT_ZERO_HP_FINISH();
        }, 1.2f);
    }

    //处理一个流水上的一个伤害
    public Dictionary<SkillTargetKey, torvefen.SkillTargetHitInfo> async_feedbacks = new Dictionary<SkillTargetKey, torvefen.SkillTargetHitInfo>();
    /// <summary>
    /// Parked damages keyed by server_no, segment and target id. A value is either real server
    /// damage or a placeholder left by an early animation callback.
    /// </summary>
    public Dictionary<SkillTargetKey, torvefen.MsgActionPrepareDamage> async_damages = new Dictionary<SkillTargetKey, torvefen.MsgActionPrepareDamage>();
    /// <summary>
    /// Extra damages waiting for CheckExtraDamage, keyed by server_no and segment.
    /// </summary>
    public Dictionary<long, List<torvefen.MsgActionPrepareDamage>> async_extra_damages = new Dictionary<long, List<torvefen.MsgActionPrepareDamage>>();
    /// <summary>
    /// Applies one animation hit's share of a parked damage. If the server damage has not arrived,
    /// a placeholder holding the hit index and count is parked instead, for OnHandlePrepareDamage
    /// to pick up.
    /// </summary>
    public void OnEntityViewTargetHited_HandleDamage(uint server_no, int segment, int logicHitIndex, int logicHitCount, EntityView target)
    {
        //  选取伤害
        SkillTargetKey selfKey = SkillStatement.make_async_damage_key(server_no, segment, target.EntityId);
        torvefen.MsgActionPrepareDamage damage;
        async_damages.TryGetValue(selfKey, out damage);
        if (damage == null)
        {
            damage = new torvefen.MsgActionPrepareDamage();
            damage.hitIndex = logicHitIndex;
            damage.hitCount = logicHitCount;
            damage.resultType = 13;
            async_damages[selfKey] = damage;
            return;
        }

        // The entry is removed at the last hit but still applied below through the local
        // reference.
        if (logicHitIndex == logicHitCount - 1)
        {
            //  最后一次只造成容错
            async_damages.Remove(selfKey);
        }
        // An entry without an attacked entity id (uidWho zero) does nothing further.
        if (0 == damage.uidWho)
            return;
        if (target.logicEntity == null)
            return;
        var result = (calrivio.emAttackResult)damage.resultType;
        if (calrivio.emAttackResult.AttackResult_Revive == result)
        {
            CheckSkillRelive(target);
            return;
        }

        var targetSkillSync = target.GetSkillSyncEntity(true);
        // Read before the zero-HP event, in the same way as in ForceTriggerLastHit.
        var result_by_bloodValue = targetSkillSync.GetLastHitFlag();
        if (damage.equalHP == 0 && !damage.is_last_hit_triggered)
        {
            damage.is_last_hit_triggered = true;
            targetSkillSync.EVENT_TARGET_HIT_ZERO_HP(damage.nServerTick, (long)damage.src);
        }
        
        
        
        // Takes the target's current value of numeric property 7 from Lua. SplitDamage returns the
        // amount to show for this hit and updates hp through ref before it is written back.
        int hp = targetSkillSync.GetNumProp(7);
        int show_dhp = SkillStatement.SplitDamage(damage, logicHitIndex, logicHitCount, ref hp);          
        targetSkillSync.SetHPAndUpdateBattleTick(hp, damage.nServerTick);
        // Text needs the last-hit flag unset, text not forbidden and IsNeedBloodText. Result types
        // that IsFirstHitIndexDamage accepts show text only on logic hit 0.
        if (!result_by_bloodValue && !damage.bForbidBloodText && IsNeedBloodText(target))
        {
            //伽罗金苹果的伤害数字观感很糟糕。
            //每次流水结算下来，有两次伤害，一次命中伤害飘字，一次八次伤害飘字
            if (logicHitIndex == 0 || !SkillStatement.IsFirstHitIndexDamage((calrivio.emAttackResult)damage.resultType))
            {
                targetSkillSync.AddBloodItem(damage.resultType, show_dhp, damage.damage_type);
            }          
        }

        // Flushes extra damages on every hit. The first call removes the list, so later hits of
        // the segment find nothing.
        CheckExtraDamage(server_no, segment);

        if (target.isHero)
        {
            //挨打有逻辑，都会执行。
            if (logicHitIndex == 0 || 1 == segment)
            {
                targetSkillSync.EVENT_CREATURE_INJURED(uidEntity);
            }
        }

        // The finish event fires only on logic hit 0, while the zero-HP event above fires on
        // whichever hit first sees equalHP 0.
        if (logicHitIndex == 0 && damage.equalHP == 0)
        {
            targetSkillSync.EVENT_TARGET_HIT_ZERO_HP_FINISH();
        }

    }

    // 检查,处理未使用的伤害。
    public void CheckUnusedDamage(uint server_no)
    {
        // Applies, whole, every valid parked damage of the given server_no and flushes extra
        // damages for its key. Keys are collected first and removed after the loop, because
        // changing a Dictionary while enumerating it throws.
        if(async_damages.Count==0){
            return;
        }else{
            List<SkillTargetKey> rmlist = new List<SkillTargetKey>();
            var _e = async_damages.GetEnumerator();
            while (_e.MoveNext())
            {
                int _hitIndex = 0;
                // The value returned through the out parameter is passed on to CheckExtraDamage as
                // the segment.
                uint _server_no = SkillStatement.analyze_async_damage_key(_e.Current.Key, out _hitIndex);
                if (server_no == _server_no && SkillStatement.is_valid_damage(_e.Current.Value))
                {
                    rmlist.Add(_e.Current.Key);
                    HandleTimeOutDamage(_e.Current.Value);
                    CheckExtraDamage(server_no, _hitIndex);
                }
            }
            for (int i = 0; i < rmlist.Count; i++)
            {
                async_damages.Remove(rmlist[i]);
            }
        }
    }
    
    /// <summary>
    /// Applies a damage in one go. HP is set to equalHP, the full deltaHP is shown, and the
    /// last-hit flag is not consulted, unlike the per-hit path.
    /// </summary>
    public void HandleTimeOutDamage(torvefen.MsgActionPrepareDamage damage)    
    {
        if (0 == damage.uidWho)
            return;        
        var result = (calrivio.emAttackResult)damage.resultType;        
        // MaxAttackResultType entries are ignored, as are entries whose target is missing or has
        // no logic entity.
        if (result == emAttackResult.MaxAttackResultType)
                return;            
        var target = EntityView.GetEntityView((long)damage.uidWho);
        if (target == null)
            return;        
        if (target.logicEntity == null)
            return;        
        if (calrivio.emAttackResult.AttackResult_Revive == result)
        {
            CheckSkillRelive(target);
            return;
        }        
        var target_script = target.GetSkillSyncEntity(true);        
        // The shared flag keeps the zero-HP event to one firing per damage across this path, the
        // per-hit path and ForceTriggerLastHit.
        if (damage.equalHP == 0 && !damage.is_last_hit_triggered)
            {
                damage.is_last_hit_triggered = true;
                target_script.EVENT_TARGET_HIT_ZERO_HP(damage.nServerTick, (long)damage.src);
            }        
        int total_damage = damage.deltaHP;

        
        int hp = damage.equalHP;
        target_script.SetHPAndUpdateBattleTick(hp, damage.nServerTick);
        if (!damage.bForbidBloodText && IsNeedBloodText(target))
        {
            target_script.AddBloodItem(damage.resultType, total_damage, damage.damage_type);
        }
        if (target.isHero)
        {
            // Every whole damage on the hero raises the injured event, subject to the 5 s
            // throttle.
            target_script.EVENT_CREATURE_INJURED(uidEntity);
        }
        if (damage.equalHP == 0)
        {
            target_script.EVENT_TARGET_HIT_ZERO_HP_FINISH();
        }
    }

    public void CheckExtraDamage(uint server_no, int segment)
    {
        // The list is removed before it is applied, so a second call for the same key applies
        // nothing.
        long selfkey = SkillStatement.make_async_extra_damage_key(server_no, segment);

        List<torvefen.MsgActionPrepareDamage> damages;
        async_extra_damages.TryGetValue(selfkey, out damages);
        if (damages != null)
        {
            async_extra_damages.Remove(selfkey);
            for (int i = 0; i < damages.Count; ++i)
            {
                HandleTimeOutDamage(damages[i]);
            }
        }
    }
    #endregion

    #region Lua Util

    [LuaInterface.NoToLua]
    public void SetHPAndUpdateBattleTick(int curHP, uint serverTick)
    {
        // Dereferences entityView directly, so it must only be called while the view exists.
        SkillStatement.LuaInvoke_SetHPAndUpdateBattleTick.Call<LuaInterface.LuaTable,int,uint>(entityView.logicEntity, curHP, serverTick);
    }
    // 飘字方法
    private struct BloodItemInfo
    {
        public int resultType;
        public int deltaHP;
        public int damageType;
        public UInt32 startTickCount;
    }
    /// <summary>
    /// Queued floating texts, drained by TickBloodItem a few at a time.
    /// </summary>
    private List<BloodItemInfo> BloodItemList = new List<BloodItemInfo>(10);
    /// <summary>
    /// Items still queued after 8000 ticks are discarded without being shown.
    /// </summary>
    private const UInt32 BLOOD_ITEM_OUT_TIME = 8000;     // 飘字超时时间 3000是战斗结束后有些飘字无法正常显示，目前先测试将时间延长一些
    /// <summary>
    /// Minimum ticks between two shown texts of the same result type.
    /// </summary>
    private const UInt32 BLOOD_ITEM_SHOW_INTERVAL = 120; // 飘字显示间隔时间
    /// <summary>
    /// Last show tick per result type, indexed by resultType, so result types must be below 50.
    /// </summary>
    private UInt32[] m_LastBloodItemShowTickCount = new UInt32[50]; // 上次飘字显示Tick
    [LuaInterface.NoToLua]
    public void AddBloodItem(int resultType, int deltaHP, int damageType)
    {
        // The same result and damage type queued within the last 30 ticks is dropped if
        // IsFirstHitIndexDamage accepts the damage type or the entity is not the hero. Otherwise
        // the item is queued again, and the unsigned subtraction still gives the right gap when
        // the counter wraps.
        UInt32 nowTickCount = CoreUtility.NowTickCount;
        //remove repeatation of both attack-kind and defend-kind bloods
        for (int i = 0; i < BloodItemList.Count; i++)
        {
            var item = BloodItemList[i];
            if (item.resultType == resultType && item.damageType == damageType)
            {
                if (nowTickCount - item.startTickCount < 30)
                {
                    if (SkillStatement.IsFirstHitIndexDamage((calrivio.emAttackResult)damageType) || entityView.isHero == false)
                        return;
                }
            }
        }
        BloodItemList.Add(new BloodItemInfo
        {
            resultType = resultType,
            deltaHP    = deltaHP,
            damageType = damageType,
            startTickCount = nowTickCount,
        });
    }

    /// <summary>
    /// At most 3 texts are shown per call. Expired items are removed, and an item is shown only
    /// once its result type's interval has passed. Example: last shown at 900, now 1000 gives an
    /// interval of 100, which is below 120, so the item waits.
    /// </summary>
    protected void TickBloodItem(uint nowTick)
    {
        if (BloodItemList.Count == 0)
            return;

        calrivioLuaInvoker addBloodItem = SkillStatement.LuaInvoke_AddBloodItem;

        long entity_uid = entityView.EntityId;
        bool is_hero_target = entityView.isHero;

        const Int32 maxShowItemOnce = 3;
        int cnt = 0; 
        int index =0 ;
        for(var index_for_while = 0; index_for_while < BloodItemList.Count;)
        {
            index = index_for_while;
            BloodItemInfo item = BloodItemList[index];
            index_for_while++;
            if (nowTick - item.startTickCount >= BLOOD_ITEM_OUT_TIME)
            {
                BloodItemList.RemoveAt(index);
                continue;
            }            

            UInt32 interval = nowTick - m_LastBloodItemShowTickCount[item.resultType];
            if (interval >= BLOOD_ITEM_SHOW_INTERVAL)
            {
                BloodItemList.RemoveAt(index);
                m_LastBloodItemShowTickCount[item.resultType] = nowTick;
                addBloodItem.Call(entity_uid, is_hero_target, item.resultType, item.deltaHP, item.damageType);
                cnt++;
                if (cnt >= maxShowItemOnce)
                    break;
            }
        }
    }

    // 英雄被完整击中标志
    [LuaInterface.NoToLua]
    public bool GetLastHitFlag()
    {
        // Thin Lua wrapper that needs entityView and its logic entity.
        return SkillStatement.LuaInvoke_GetLastHitFlag.Invoke<LuaInterface.LuaTable, bool>(entityView.logicEntity);
    }
    [LuaInterface.NoToLua]
    public int GetNumProp(int prop)
    {
        return SkillStatement.LuaInvoke_GetNumProp.Invoke<LuaInterface.LuaTable, int, int>(entityView.logicEntity, prop);
    }

    /// <summary>
    /// 角色受击事件 逻辑用作朋友受到伤害
    /// </summary>
    [LuaInterface.NoToLua]
    public void EVENT_CREATURE_INJURED(long attacker_uid)
    {
        // Example: last fired at 10.0, now 13.2 gives 3.2 < 5, so the event is skipped; at 15.0 it
        // fires and 15.0 becomes the new reference.
        float now = Time.realtimeSinceStartup;

        if (now - m_EVENT_CREATURE_INJURED_LastTriggerTime < EVENT_CREATURE_INJURED_TriggerInterval)
            return;

        m_EVENT_CREATURE_INJURED_LastTriggerTime = now;
        SkillStatement.LuaInvoke_EVENT_CREATURE_INJURED.Call(entityView.EntityId, entityView.GetEventSourceType(), attacker_uid);
    }
    [LuaInterface.NoToLua]
    public void EVENT_TARGET_HIT_ZERO_HP_FINISH()
    {
        // Both zero-HP events report this instance's entity id and event source type.
        SkillStatement.LuaInvoke_EVENT_TARGET_HIT_ZERO_HP_FINISH.Call(entityView.EntityId, entityView.GetEventSourceType());
    }
    [LuaInterface.NoToLua]
    public void EVENT_TARGET_HIT_ZERO_HP(uint nServerTick, long uid_killer)
    {
        SkillStatement.LuaInvoke_EVENT_TARGET_HIT_ZERO_HP.Call(entityView.EntityId, entityView.GetEventSourceType(), nServerTick, uid_killer);
    }
    [LuaInterface.NoToLua]
    public void CheckSkillRelive(EntityView target)
    {
        // Acts on the target passed in, not on this instance's entity.
        SkillStatement.LuaInvoke_CheckSkillRelive.Call<LuaInterface.LuaTable>(target.logicEntity);
    }
    #endregion

    #region 伤害反馈接口
    /// <summary>
    /// Feedback straight from a damage message. Nothing happens without the segment row, and
    /// is_long_skill is fixed at false here.
    /// </summary>
    public static void FeedbackOnDamageEffect(EntityView target, torvefen.MsgActionPrepareDamage damage)
    {
        csvSkill segment = csvSkill.Find(damage.skillId.id, damage.skillId.subId, damage.byProgressSegment);
        if (segment == null)
            return;
        bool is_long_skill = false;
        var entitySkillSync = target.GetSkillSyncEntity(true);
        entitySkillSync.OnHitFeedback((emAttackFeedback)damage.feedback, damage.recovert, target.position, is_long_skill);
        // Passing 0 gives heroes the 10 ms minimum stop in StopMoveOnFeedback.
        if (SkillStatement.is_normal_move_type((EntityFollowMode)target.Property.EntityFollowMode))
            entitySkillSync.StopMoveOnFeedback(0);
        // The exhibit is skipped while the target is in a fall feedback, has an anim abort mask or
        // is in lite mode.
        if (!SkillStatement.is_feedback_with_fall((emAttackFeedback)target.Property.HitFeedbackType) && target.Property._AnimAbortCondMask == 0 && target.LiteMode == false)
        {
            SkillStatement.play_skill_feedback_exhibit(target, (emAttackFeedback)damage.feedback, is_long_skill, segment);
        }
    }
    // 记录异步伤害里的受击者
    public Dictionary<long, long> attackerUID = new Dictionary<long, long>();
    /// <summary>
    /// Per target uid, the latest server_no and segment whose feedback was cleared;
    /// IsFeedbackDisabled compares against it.
    /// </summary>
    public Dictionary<long, long> feedbackFilter = new Dictionary<long, long>();
    // 添加受击信息。
    public void AddAttackerInfo(long uid, uint server_no, int segment)
    {
        // Example: server_no 42 and segment 3 store 4203, which ClearSelfFeedback splits back with
        // / 100 and % 100, so segments must be below 100.
        attackerUID[uid] = server_no * 100L + segment;//把server_no和segment合并在一起。
    }
    // 发起端发起反馈，清除目标上的反馈
    public void ClearSelfFeedback(int skill_id, int skill_level, int segment)
    {
        // clear self attack-fbk first
        {
            // This entity's own feedback state is reset first, even when no attackers are
            // recorded.
            m_feedback_endt = 0;
            m_feedback_type = emAttackFeedback.AttackFeedback_Null;
            if (entityView != null && !entityView.destroyed)
                entityView.Property.HitFeedbackType = (int)emAttackFeedback.AttackFeedback_Null;
        }

        if (attackerUID.Count == 0)
            return;

        bool is_self_hero = entityView.isHero;
        // 只有英雄自己的技能结束才需要显性的通知服务器技能反馈已被清除
        List<torvefen.stClearFeedback> clear_data = null;
        if (is_self_hero)
            clear_data = new List<torvefen.stClearFeedback>();

        // For each recorded attacker still in view, that attacker's instance clears the feedback
        // it holds for this entity. The hero also collects an entry for the server message.
        foreach (var e in attackerUID)
        {
            var obj = EntityView.GetEntityView(e.Key);
            if(obj!=null){
                SkillSyncEntity skill = obj.GetSkillSyncEntity(true);
                if (skill != null)
                {
                    uint server_no = (uint)(e.Value / 100);
                    int _segment = (int)(e.Value % 100);
                    skill.ClearTargetFeedback(entityView.EntityId, server_no, _segment);
                    if (is_self_hero)
                        clear_data.Add(new torvefen.stClearFeedback{ uidAttacker = e.Key, server_no = (int)server_no, byProgressSegment = (System.Byte)_segment });
                }
            }
        }
        // The attacker records are cleared even for attackers no longer in view.
        attackerUID.Clear();
        // 自己技能结束，但没有反弹效果时不通知服务器
        if (is_self_hero && clear_data.Count > 0 && entityView.logicEntity != null)
        {
            torvefen.stMsgActionClearFeedback msg = new torvefen.stMsgActionClearFeedback();
            msg.wSkillID = (ushort)skill_id;
            msg.wSkillLevel = (ushort)skill_level;
            msg.byProgressSegment = (System.Byte)segment;
            msg.nCount = clear_data.Count;
            msg.szAttacker = clear_data.ToArray();

            var conn = LuaHelper.INVOKE("EntityMessageUtil.GetNetworkConnection").Invoke<LuaInterface.LuaTable, CLuaConnection>(entityView.logicEntity);
            ProtocolCenter.SendMessage(conn, msg, 3, torvefen.MSG_ACTIONID.MSG_ACTION_CLEAR_FEEDBACK, 1, 5);
        }
    }
    // 受击方收到清除反胃的请求或者企图清除已经在某个流水中记录的反馈
    public void ClearTargetFeedback(long targetUID, uint server_no, int segment)
    {
        // Cancels the pending get-up timers started by SetFeedbackAndStartBeatGetUp for this
        // target; a stored id of 0 counts as no timer.
        var beat = 0; // 清除只有这帧的一个耻辱受击动画
        if (beatGetUpFunc.TryGetValue(targetUID, out beat))
        {
            if (beat != 0)
            {
                calrivioGTimer.CancelDelayCall(beat);
                beatGetUpFunc.Remove(targetUID);
            }
        }
        beat = 0; // 清除在伤害结束后过一定时间后，在定时器里设置的清除状态
        if (beatGetUpFinishFunc.TryGetValue(targetUID, out beat))
        {
            if(beat != 0)
            {
                calrivioGTimer.CancelDelayCall(beat);
                beatGetUpFinishFunc.Remove(targetUID);
            }
        }
        SkillTargetKey selfKey = SkillStatement.make_async_feedback_key(server_no, segment, targetUID);
        async_feedbacks.Remove(selfKey);
        // Only the latest pair per target is remembered, and a later clear overwrites it.
        feedbackFilter[targetUID] = SkillStatement.make_feedback_filter_value(server_no, segment);
    }
    /// <summary>
    /// True only for an exact match with the pair most recently cleared for this target.
    /// </summary>
    public bool IsFeedbackDisabled(long targetUID, uint server_no, int segment)
    {
        long filterKey = 0;
        if (feedbackFilter.TryGetValue(targetUID, out filterKey) && filterKey == SkillStatement.make_feedback_filter_value(server_no, segment))
            return true;
        return false;
    }

    #endregion

    #region 反馈处理
    //反馈动作优先级
    [LuaInterface.NoToLua]
    public void OnHitFeedback(emAttackFeedback feedbackType, int recovert, Vector3 dstpos, bool movestep)
    {
        // Heroes only clear their queued commands through Lua; the timed feedback state below is
        // kept for other entities.
        if (feedbackType == emAttackFeedback.AttackFeedback_Null)
            return;        
        if (entityView.isHero)
        {
            LuaHelper.INVOKE("EntitySkillSyncUtil.ClearCommand").Call();

            return;
        }
        var now = CoreUtility.NowTickCount;
        // A new feedback replaces the current one when none is set or it would end later. Example:
        // now 1000, end 1200 and recovert 300 give 1300 > 1200, so it is replaced; with recovert
        // 100 the current one stays.
        if (m_feedback_type == emAttackFeedback.AttackFeedback_Null || m_feedback_endt < now + recovert)
        {
            m_feedback_type = feedbackType;
            if (feedbackType == emAttackFeedback.AttackFeedback_Null)
                m_feedback_type = emAttackFeedback.AttackFeedback_MoveStep;
            m_feedback_endt = (uint)(now + recovert);
        }
        // Feedback is passed on to the foreground stage only.
        if (curStage != null)
            curStage.HandleEvent_HitFeedback();
    }

    //处理受击反馈任务
    public uint m_feedback_endt;
    public emAttackFeedback m_feedback_type;
    /// <summary>
    /// Delayed-call ids keyed by target uid, for the get-up animation and for the later state
    /// reset.
    /// </summary>
    public Dictionary<long, int> beatGetUpFunc = new Dictionary<long, int>();
    public Dictionary<long, int> beatGetUpFinishFunc = new Dictionary<long, int>();
    private void OnTick_Feedback(uint now)
    {
        // Feedback ends strictly after m_feedback_endt; the state is then reset, and a hero's
        // movement timer is restored through Lua.
        if (m_feedback_type != emAttackFeedback.AttackFeedback_Null && now > m_feedback_endt)
        {
            m_feedback_endt = 0;
            m_feedback_type = emAttackFeedback.AttackFeedback_Null;

            if (entityView.isHero)
            {
                if (entityView.logicEntity != null)
                {
                    LuaHelper.INVOKE("EntitySkillSyncUtil.HeroRestorMoveTimer").Call<LuaInterface.LuaTable>(entityView.logicEntity);
                }
            }
        }    
    }

    /// <summary>
    /// Sets the target's feedback type and replaces any pending get-up timers. The animation starts
    /// 1250 ms before recovery ends, and the reset runs at recovery end. Example: recovert 2000
    /// gives 0.75 s and 2.0 s; 1000 gives a negative value, so 0.01 s is used.
    /// </summary>
    public void SetFeedbackAndStartBeatGetUp(EntityView target, emAttackFeedback feedbackType, int recovert)
    {
        var targetId = target.EntityId;
        target.Property.HitFeedbackType = (int)feedbackType;
        int beatGetUpFuncIndex = 0;
        if (beatGetUpFunc.TryGetValue(targetId,out beatGetUpFuncIndex))
        {
            if (beatGetUpFuncIndex!=0)
                calrivioGTimer.CancelDelayCall(beatGetUpFuncIndex);
        }
        int beatGetUpFinishFuncIndex = 0;
        if (beatGetUpFinishFunc.TryGetValue(targetId, out beatGetUpFinishFuncIndex))
        {
            if (beatGetUpFinishFuncIndex != 0)
                calrivioGTimer.CancelDelayCall(beatGetUpFinishFuncIndex);
        }
        var recoverytime = (recovert - 1250) * 0.001f;
        if (recoverytime < 0)
            recoverytime = 0.01f;
        beatGetUpFunc[targetId] = calrivioGTimer.DelayCall(()=> { this.OnBeatGetUp(targetId); }, recoverytime);
        beatGetUpFinishFunc[targetId] = calrivioGTimer.DelayCall(()=> { this.OnBeatGetUpFinish(targetId); }, recovert * 0.001f);
    }

    public void OnBeatGetUp(long uid)
    {
        // The entry is removed first, so a later ClearTargetFeedback will not try to cancel a
        // timer that has already fired.
        beatGetUpFunc.Remove(uid);
        var target = EntityView.GetEntityView(uid);
        if (target == null || target.destroyed || target.Property.IsDead)
            return;
        if (target.LiteMode)
            return;

        // Plays a fixed get-up animation that reverts to standing; skipped for missing, destroyed,
        // dead or lite-mode targets.
        var context = new EntitySkillEffectContext();
        context.BodyPart = 0;
        context.AnimName = "combatwound05";
        context.RevertToStandAnim = true;
        target.PlayExhibit(context);        
    }

    public void OnBeatGetUpFinish(long uid)
    {
        beatGetUpFinishFunc.Remove(uid);
        var target = EntityView.GetEntityView(uid);
        if (target == null || target.destroyed || target.Property.IsDead)
            return;
        // The feedback type and forced move animation are reset only if the feedback was not
        // already cleared by another path.
        if (target.Property.HitFeedbackType != (int)emAttackFeedback.AttackFeedback_Null)
        {
            target.Property.HitFeedbackType = (int)emAttackFeedback.AttackFeedback_Null;
            target.Property.BeForcedSkillMoveAnim = false;
        }
    }
    #endregion



    public Dictionary<long, string> effectContextList = new Dictionary<long, string>();
    /// <summary>
    /// Plays the parked feedback for one hit. Logic hit 0, or any hit of segment 1, runs the full
    /// reaction (state, stop, exhibit, facing, drift, get-up timers); later hits only replay a beat
    /// animation.
    /// </summary>
    public void OnEntityViewTargetHited_HandleFeedback(uint server_no, int segment, int logicHitIndex, int logicHitCount, EntityView target)
    {
        long targetId = target.EntityId;
        SkillTargetKey selfKey = SkillStatement.make_async_feedback_key(server_no, segment, targetId);
        torvefen.SkillTargetHitInfo feedback;
        if (!async_feedbacks.TryGetValue(selfKey, out feedback))
            return;
        // Removed at the last hit but still used below through the local copy.
        if (logicHitIndex == logicHitCount - 1)
        {
            async_feedbacks.Remove(selfKey);
        }
        // A feedback stored for a different target is discarded without effect.
        if (feedback.uidTarget != targetId)
        {
            async_feedbacks.Remove(selfKey);
            return;
        }

        var targetEntitySkillSync = target.GetSkillSyncEntity(true);
        bool is_long_skill = SkillStatement.is_feedback_with_fall((emAttackFeedback)feedback.feedbackType);
        if (logicHitIndex == 0 || 1 == segment) // 按照1屏蔽代码写 读表部分可以不要 还没确定1号段是不是应该在对应的技能配置里面不
        { 
            var dstpos = new Vector3(feedback.dstposX, feedback.dstposY, feedback.dstposZ);
            targetEntitySkillSync.OnHitFeedback((emAttackFeedback)feedback.feedbackType, feedback.recovert, dstpos, feedback.bMoveStep);
            // Drift means the server moves the target over moveTick ticks. A drifting target is
            // not stopped, and it is moved with StartTeleportMove below.
            bool is_drift = feedback.moveTick > 0 && !feedback.bMoveStepButNoMove; // 如果服务器在漂移或者客户端表现方式是bMoveStepButNoMove下，应该不会有移动
            if (!is_drift && SkillStatement.is_normal_move_type((EntityFollowMode)target.Property.EntityFollowMode))
                targetEntitySkillSync.StopMoveOnFeedback(feedback.recovert);
            if (target.Property._AnimAbortCondMask == 0 && !SkillStatement.is_feedback_with_fall((emAttackFeedback)target.Property.HitFeedbackType))
            {
                {
                    var skill_seg = csvSkill.Find(feedback.skillId, feedback.skillLevel, feedback.byProgressSegment);
                    // Without the segment row the method returns after OnHitFeedback and any stop
                    // have already run.
                    if (skill_seg == null)
                        return;
                    var exhibit = SkillStatement.play_skill_feedback_exhibit(target, (emAttackFeedback)feedback.feedbackType, feedback.bMoveStep, skill_seg);
                    if (is_long_skill)
                        target.Property.BeForcedSkillMoveAnim = true;
                    bool is_toward = false;
                    if (feedback.uid_user != 0)
                    {
                        // Turns the target to the direction from get_feedback_forward, flattened
                        // to the ground plane; a zero vector leaves the facing alone.
                        var toward = SkillStatement.get_feedback_forward(feedback.uid_user, targetEntitySkillSync, (emFeedbackForward)skill_seg.FeedbackForward);
                        if (toward != Vector3.zero)
                        {
                            toward.y = 0.0f;
                            target.forward = toward;
                            is_toward = true;
                        }
                    }
                    if (is_drift)
                    {
                        if(!is_toward)
                        {
                            var pos = target.position;
                            // Points from the destination back to the current position, so the
                            // target faces away from where it slides. Example: at (0,0,0) with a
                            // destination of (3,0,4), the facing becomes (-0.6,0,-0.8).
                            var toward2 = new Vector3(pos.x - feedback.dstposX, 0, pos.z - feedback.dstposZ).normalized;
                            target.forward = toward2;
                        }
                        targetEntitySkillSync.StartTeleportMove(false, SkillStatement.get_drift_speed(skill_seg, (emAttackFeedback)feedback.feedbackType, feedback.bMoveStep), feedback.moveTick, dstpos);
                    }
                    // Long feedbacks with a played exhibit start the get-up timers on this
                    // attacker's instance, keyed by the target's id.
                    if (is_long_skill && exhibit != null)
                    {
                        // 逻辑层没有处理播放瞬间的帧动画切换
                        SetFeedbackAndStartBeatGetUp(target, (emAttackFeedback)feedback.feedbackType, feedback.recovert);
                    }
                }
            }
        }
        else
        {
            // beatAnim is indexed by feedback type, and an empty name plays nothing. The animation
            // reverts to standing unless the feedback includes a fall.
            var anim = SkillStatement.beatAnim[feedback.feedbackType];
            if (!string.IsNullOrEmpty(anim) && target.Property._AnimAbortCondMask == 0 && !SkillStatement.is_feedback_with_fall((emAttackFeedback)target.Property.HitFeedbackType) && !target.Property.IsDead )
            {
                var context = new EntitySkillEffectContext();
                context.BodyPart = 0;
                context.AnimName = anim;
                context.RevertToStandAnim = !is_long_skill;
                target.PlayExhibit(context);
            }
        }
    }
}
}
