/*
 * Runs one cast of a skill on an entity, segment by segment, using the csvSkill row found by skill
 * id, level and segment number. Create or CreateFromStruct copies the cast context into fields,
 * and OnCreate loads segment 1. Run then steps a small state machine that ends by starting a
 * tick-based wait. OnTickWait is driven from outside with the current tick; it ends the wait, and
 * OnWaitFinished moves to the next segment and calls Run again, or finishes the stage, calls Endup
 * and asks the owner to reap it. Server hits, damage, target searches and breaks arrive through
 * the Handle methods, which may force a wait to end early. The stage shares pending feedback,
 * damage and trigger-hit records with its owning SkillSyncEntity, keyed by server_no and segment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using torvefen;

namespace calrivio
{
    /// <summary>
    /// Subclasses such as SkillClientStage override the virtual steps, and several methods here
    /// cast this to SkillClientStage to reach its luaStage table for the Lua helpers.
    /// </summary>
    public class SkillSyncStage
    {
        /// <summary>
        /// Owning entity. This stage reads and prunes its shared collections async_trigger_hit,
        /// async_feedbacks and async_damages, and most steps dereference its entityView.
        /// </summary>
        protected readonly SkillSyncEntity mOwner;

        /// <summary>
        /// Position passed to Create. In segment 1 of a warning skill with a nonzero server_no,
        /// Animate moves the owner's view here.
        /// </summary>
        public Vector3 server_pos = Vector3.zero;

        public long uid_user = 0L;

        public int skill_id = 0;

        public int skill_level = 0;

        public int skill_original_id = 0;

        /// <summary>
        /// Current segment number, starting at 1 in OnCreate. It is the third key of every
        /// csvSkill.Find here and indexes skill_target_pos_group. It is set to 0 once the last
        /// segment has finished.
        /// </summary>
        public int progress_segment = 0;

        /// <summary>
        /// Cast number that is combined with a segment number into the keys of the owner's
        /// async_trigger_hit, async_feedbacks and async_damages. It is also the last part of the
        /// exhibit ContextId.
        /// </summary>
        public uint server_no = 0U;

        /// <summary>
        /// Set by OnWaitFinished to the segment that just completed, before progress_segment
        /// advances.
        /// </summary>
        public int last_progress_segment = 0;

        /// <summary>
        /// Target the segment aims at, with 0 meaning none. OnCreate, HandleSearchTarget and
        /// Animate fill it from the first entry of skill_target_group.
        /// </summary>
        public long uid_select_target = 0L;

        public Vector3 user_dir = Vector3.zero;

        public Vector3 skill_dir = Vector3.zero;

        public Vector3 select_pos = Vector3.zero;

        public Vector3 joystick_dir = Vector3.zero;

        public float forward_angle = 0f;

        public bool save_target_pos = false;

        /// <summary>
        /// Saved target positions indexed by segment number, with a zero vector meaning no saved
        /// position. The array has ten slots, so writing or reading with a segment number of 10 or
        /// more throws IndexOutOfRangeException.
        /// </summary>
        public Vector3[] skill_target_pos_group = new Vector3[10];

        /// <summary>
        /// Target uids for the current segment; null when there are none.
        /// </summary>
        public long[] skill_target_group;

        public int target_num = 0;

        /// <summary>
        /// Set true by OnCreate and by every Run call.
        /// </summary>
        public bool ok = false;

        /// <summary>
        /// True when the cast was started locally; false means the stage follows the server. A
        /// passive stage stops the owner's movement on create, stores the saved position, and in
        /// HandleHit accepts only hits whose index matches trigger_index.
        /// </summary>
        public bool active = false;

        public bool is_finished = false;

        /// <summary>
        /// Set from the segment config in Misc. OnWaitFinished hands the stage to the owner's
        /// PutStageBackground when this turns true during a Run, and a creature-death break may
        /// leave such a stage running.
        /// </summary>
        public bool run_background = false;

        /// <summary>
        /// Counts segments whose config has Trigger set; HandleHit compares hit indices with it for
        /// passive stages.
        /// </summary>
        public int trigger_index = 0;

        /// <summary>
        /// Counts entries into the Wait step.
        /// </summary>
        public int wait_index = 0;

        /// <summary>
        /// Makes Endup run its body at most once per stage.
        /// </summary>
        public bool is_endup = false;

        public bool is_prepare_notstopmove = false;

        /// <summary>
        /// Wait length in ticks, as passed to BeginWait.
        /// </summary>
        public int m_wait_period = 0;

        /// <summary>
        /// True from BeginWait until ClearWait; OnTickWait does nothing while it is false.
        /// </summary>
        public bool m_wait_is_waiting = false;

        /// <summary>
        /// Tick at which OnTickWait ends the wait. HandleHit may push it later for a dynamic wait
        /// time.
        /// </summary>
        public uint m_wait_expect_end_tick = 0U;

        /// <summary>
        /// Tick recorded by BeginWait, used by HandleHit to measure how much of the wait has
        /// passed.
        /// </summary>
        public uint m_wait_begin_tick = 0U;

        /// <summary>
        /// ContextId of the exhibit started by the ShowID path. StopExhibit uses it and then clears
        /// it, so a second call does nothing.
        /// </summary>
        public string play_exhibit_context_id = null;

        /// <summary>
        /// Effect context built by the ShowID path. Later segments without a ShowID, and HandleHit,
        /// update its target lists in place.
        /// </summary>
        public EntitySkillEffectContext effect_context = null;

        /// <summary>
        /// When true, HandleHit may replace effect_context.TargetList with the server's full target
        /// list. Animate sets it true, and the warning, ignore-callback and fixed-position options
        /// set it back to false.
        /// </summary>
        public bool can_use_server_target_table = false;

        /// <summary>
        /// Copied from the first segment's Prepares_enable_move. When set, finishing the last
        /// segment tells Lua that the move animation is off.
        /// </summary>
        public bool prepare_can_move = false;

        /// <summary>
        /// Set when a segment changed the owner's resource id. Endup switches the id back to 0 only
        /// if the stage finished, and clears this flag either way.
        /// </summary>
        public bool change_resed = false;

        /// <summary>
        /// Step that the next SkillRun resumes at; None means it starts from Cooldown.
        /// </summary>
        protected SkillSyncStage.emSkillRunStep segment_func = SkillSyncStage.emSkillRunStep.None;

        /// <summary>
        /// Config row for the current segment, reloaded by OnCreate, SkillRun and OnWaitFinished. A
        /// null row ends the stage in most paths.
        /// </summary>
        protected csvSkill mSkill;

        /// <summary>
        /// Tick at which delayed feedback from the latest hit with hitTicks is due, computed in
        /// CacheFeedback.
        /// </summary>
        protected int delay_feedback_end_time = -1;

        /// <summary>
        /// Feedbacks that CacheFeedback queues for delayed hits; RunTaskFeedbacks applies them
        /// together when the timer fires.
        /// </summary>
        protected List<SkillTargetHitInfo> tasks_feedbacks = new List<SkillTargetHitInfo>();

        public const int emSkillCastProp_CastMode_Auto = 1;

        public const int emSkillCastProp_CastMode_Manual = 2;

        public SkillSyncStage(SkillSyncEntity skillEntity)
        {
            this.mOwner = skillEntity;
        }

        /// <summary>
        /// Empties the feedback queue and drops the effect context and config row; other fields
        /// keep their values.
        /// </summary>
        public virtual void Release()
        {
            this.tasks_feedbacks.Clear();
            this.effect_context = null;
            this.mSkill = null;
        }

        /// <summary>
        /// Base stages report false. The Wait, feedback and tick paths check it before calling the
        /// Lua stage helpers.
        /// </summary>
        public virtual bool isClientStage
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Hook that HandleSearchTarget calls after it replaces the target fields; it is empty in
        /// this class.
        /// </summary>
        public virtual void Sync_skill_target()
        {
        }

        /// <summary>
        /// Copies the cast context into the fields and returns the result of OnCreate, which is
        /// false when segment 1 has no config row. user_dir is always reset to zero.
        /// </summary>
        public virtual bool Create(SkillContext context, bool active, int targetNum, long[] targets, Vector3 serverPos)
        {
            this.uid_user = context.uidOperator;
            this.skill_id = context.skillId;
            this.skill_level = context.skillSubId;
            this.skill_original_id = context.originalID;
            this.uid_select_target = context.uidTarget;
            this.user_dir = Vector3.zero;
            this.skill_dir = new Vector3(context.dirx, context.diry, context.dirz);
            this.select_pos = new Vector3(context.selectx, context.selecty, context.selectz);
            this.joystick_dir = new Vector3(context.jsdirx, context.jsdiry, context.jsdirz);
            this.forward_angle = context.fForwardAngle;
            this.server_no = context.server_no;
            this.server_pos = serverPos;
            this.is_prepare_notstopmove = context.is_prepare_notstopmove;
            this.active = active;
            // The saved position is passed on separately because OnCreate stores it only for
            // passive stages whose first segment saves target positions.
            return this.OnCreate(targetNum, targets, new Vector3(context.savedx, context.savedy, context.savedz));
        }

        /// <summary>
        /// Does the same field copying as Create and also ends in OnCreate.
        /// </summary>
        public virtual bool CreateFromStruct(SkillContext context, bool active, int targetNum, long[] targets, Vector3 serverPos)
        {
            this.uid_user = context.uidOperator;
            this.skill_id = context.skillId;
            this.skill_level = context.skillSubId;
            this.skill_original_id = context.originalID;
            this.uid_select_target = context.uidTarget;
            this.user_dir = Vector3.zero;
            this.skill_dir = new Vector3(context.dirx, context.diry, context.dirz);
            this.select_pos = new Vector3(context.selectx, context.selecty, context.selectz);
            this.joystick_dir = new Vector3(context.jsdirx, context.jsdiry, context.jsdirz);
            this.forward_angle = context.fForwardAngle;
            this.server_no = context.server_no;
            this.server_pos = serverPos;
            this.is_prepare_notstopmove = context.is_prepare_notstopmove;
            this.active = active;
            return this.OnCreate(targetNum, targets, new Vector3(context.savedx, context.savedy, context.savedz));
        }

        /// <summary>
        /// Resets progress to segment 1 and loads its config row. If that row is missing it returns
        /// false before any target fields are touched.
        /// </summary>
        public virtual bool OnCreate(int targetNum, long[] targets, Vector3 saved_pos)
        {
            this.ok = true;
            this.is_finished = false;
            this.trigger_index = 0;
            this.wait_index = 0;
            // Clears any wait left from earlier use, so OnTickWait cannot fire on stale ticks.
            this.ClearWait();
            this.progress_segment = 1;
            this.mSkill = csvSkill.Find(this.skill_id, this.skill_level, this.progress_segment);
            if (this.mSkill == null)
            {
                return false;
            }
            // Targets are taken only if the count is positive and the array is non-empty.
            // target_num then comes from the array length, not from targetNum. With targets {42,
            // 7}, the selected target becomes 42.
            if (targetNum > 0 && targets != null && targets.Length > 0)
            {
                this.skill_target_group = targets;
                this.target_num = targets.Length;
                this.uid_select_target = this.skill_target_group[0];
            }
            else
            {
                this.skill_target_group = null;
                this.target_num = 0;
                this.uid_select_target = 0L;
            }
            this.prepare_can_move = this.mSkill.Prepares_enable_move;
            // A passive stage stops the owner's server-driven movement unless the context says not
            // to stop. It lets the owner keep moving only when the first segment enables movement
            // and does not clear the AI path.
            if (!this.is_prepare_notstopmove && !this.active && (!this.prepare_can_move || this.mSkill.Prepares_clear_ai_path))
            {
                this.mOwner.StopMoveOnServerSkill();
            }
            // With position saving on, an active stage leaves slot 1 alone. A passive stage stores
            // the server's saved position there, where ChangeForward and the warning exhibit path
            // read it.
            if (this.mSkill.Prepares_save_target_pos)
            {
                this.save_target_pos = true;
                if (!this.active)
                {
                    this.skill_target_pos_group[this.progress_segment] = saved_pos;
                }
            }
            return true;
        }

        /// <summary>
        /// Marks the stage finished without clearing the wait or calling Endup; SkillRun and
        /// HandleHit check this flag.
        /// </summary>
        public virtual void Stop()
        {
            this.is_finished = true;
        }

        /// <summary>
        /// Stops only the exhibit this stage started through ShowID. Nothing happens when none is
        /// recorded or the view is gone.
        /// </summary>
        public virtual void StopExhibit()
        {
            if (!string.IsNullOrEmpty(this.play_exhibit_context_id) && this.mOwner.entityView != null)
            {
                this.mOwner.entityView.StopExhibit(this.play_exhibit_context_id);
                this.play_exhibit_context_id = null;
            }
        }

        /// <summary>
        /// Runs once per stage. It first settles the feedback and damage still pending for the
        /// current segment. Then, if the view and its logic entity exist, it restores the resource
        /// id, fires the state events and shows the name and HP bar again. A missing view still
        /// leaves is_endup set.
        /// </summary>
        public virtual void Endup(bool is_in_process = false)
        {
            if (this.is_endup)
            {
                return;
            }
            this.is_endup = true;
            this.CheckUnawakeCurrentSegment();
            SkillSyncEntity skillSyncEntity = this.mOwner;
            if (skillSyncEntity.entityView == null || null == skillSyncEntity.entityView.logicEntity)
            {
                return;
            }
            if (this.is_finished && this.change_resed)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.ChangeResID").Call<LuaInterface.LuaTable, int>(skillSyncEntity.entityView.logicEntity, 0);
            }
            this.change_resed = false;
            LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_SKILL_STATE_NORMAL").Call<long, int, uint>(skillSyncEntity.uidEntity, skillSyncEntity.entityView.GetEventSourceType(), this.server_no);
            if (skillSyncEntity.entityView.isHero)
            {
                // The stage-finish event is sent only for the hero's own entity.
                LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_SKILL_STAGE_FINISH").Call<long, int, bool>(skillSyncEntity.uidEntity, skillSyncEntity.entityView.GetEventSourceType(), is_in_process);
            }
            LuaHelper.INVOKE("EntitySkillSyncUtil.show_name_hp").Call<LuaInterface.LuaTable>(skillSyncEntity.entityView.logicEntity);
        }

        /// <summary>
        /// Entry point for each segment. A missing view finishes the stage instead of running it.
        /// </summary>
        public virtual void Run()
        {
            this.ok = true;
            if (this.mOwner.entityView == null)
            {
                this.is_finished = true;
                return;
            }
            // For the hero, the attack event fires only at the start of segment 1, not when a
            // parked step is being resumed.
            if (1 == this.progress_segment)
            {
                if (this.mOwner.entityView.isHero && SkillSyncStage.emSkillRunStep.None == this.segment_func)
                {
                    LuaHelper.INVOKE("EntitySkillStageUtil.EVENT_CREATURE_ATTACK").Call<long, int>(this.mOwner.uidEntity, this.mOwner.entityView.GetEventSourceType());
                }
            }
            this.SkillRun();
        }

        /// <summary>
        /// Reloads the segment config, then loops through the steps until a step returns None or
        /// the stage finishes. Each step returns the next one. A normal pass runs Cooldown, Misc,
        /// SearchAndTrigger, Animate and Wait in that order, and Wait always ends the loop after it
        /// starts the wait.
        /// </summary>
        protected virtual void SkillRun()
        {
            this.mSkill = csvSkill.Find(this.skill_id, this.skill_level, this.progress_segment);
            if (this.mSkill == null)
            {
                this.is_finished = true;
                return;
            }
            SkillSyncStage.emSkillRunStep emSkillRunStep = SkillSyncStage.emSkillRunStep.Cooldown;
            // A step parked by an earlier call is resumed and cleared here, so it is used only
            // once.
            if (SkillSyncStage.emSkillRunStep.None != this.segment_func)
            {
                emSkillRunStep = this.segment_func;
                this.segment_func = SkillSyncStage.emSkillRunStep.None;
            }
            int num = 0;
            while (SkillSyncStage.emSkillRunStep.None != emSkillRunStep && !this.is_finished)
            {
                if (num > 10)
                {
                    this.is_finished = true;
                    return;
                }
                SkillSyncStage.emSkillRunStep emSkillRunStep2 = emSkillRunStep;
                switch (emSkillRunStep2)
                {
                    case SkillSyncStage.emSkillRunStep.Cooldown:
                        emSkillRunStep = this.SkillRun_Cooldown();
                        break;
                    case SkillSyncStage.emSkillRunStep.Misc:
                        emSkillRunStep = this.SkillRun_Misc();
                        break;
                    case SkillSyncStage.emSkillRunStep.SearchAndTrigger:
                        emSkillRunStep = this.SkillRun_SearchAndTrigger();
                        break;
                    case SkillSyncStage.emSkillRunStep.Animate:
                        emSkillRunStep = this.SkillRun_Animate();
                        break;
                    case SkillSyncStage.emSkillRunStep.Wait:
                        this.SkillRun_Wait();
                        emSkillRunStep = SkillSyncStage.emSkillRunStep.None;
                        break;
                    default:
                        emSkillRunStep = SkillSyncStage.emSkillRunStep.None;
                        break;
                }
            }
        }

        /// <summary>
        /// The base stage has no cooldown work and goes straight to Misc.
        /// </summary>
        protected virtual SkillSyncStage.emSkillRunStep SkillRun_Cooldown()
        {
            return SkillSyncStage.emSkillRunStep.Misc;
        }

        /// <summary>
        /// Plays the segment's speech lines through Lua when there are any, and marks the stage as
        /// background if the segment asks for it.
        /// </summary>
        protected virtual SkillSyncStage.emSkillRunStep SkillRun_Misc()
        {
            if (this.mSkill == null)
            {
                return SkillSyncStage.emSkillRunStep.None;
            }
            if (this.mSkill.Speak != null && this.mSkill.Speak.Length > 0 && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.Speak").Call<LuaInterface.LuaTable, string[]>(this.mOwner.entityView.logicEntity, this.mSkill.Speak);
            }
            if (this.mSkill.SegmentControl_go_background)
            {
                this.run_background = true;
            }
            return SkillSyncStage.emSkillRunStep.SearchAndTrigger;
        }

        /// <summary>
        /// Counts triggering segments in trigger_index. Every path that has a config row goes on to
        /// Animate.
        /// </summary>
        protected virtual SkillSyncStage.emSkillRunStep SkillRun_SearchAndTrigger()
        {
            if (this.mSkill == null)
            {
                this.is_finished = true;
                return SkillSyncStage.emSkillRunStep.None;
            }
            if (!this.mSkill.Trigger)
            {
                return SkillSyncStage.emSkillRunStep.Animate;
            }
            this.trigger_index++;
            if (!this.active)
            {
                return SkillSyncStage.emSkillRunStep.Animate;
            }
            return SkillSyncStage.emSkillRunStep.Animate;
        }

        /// <summary>
        /// Starts the visual side of the segment: it records that the segment reached animation,
        /// plays target and name effects and turns the owner. It then plays or updates the exhibit
        /// and returns Wait. A None result parks the step instead.
        /// </summary>
        protected virtual SkillSyncStage.emSkillRunStep SkillRun_Animate()
        {
            if (this.mSkill == null)
            {
                return SkillSyncStage.emSkillRunStep.None;
            }
            // For a passive stage past segment 1, with a triggering segment and a pending step,
            // this stores Animate in segment_func and stops the loop, so the next Run resumes
            // here.
            if (!this.active && 1 != this.progress_segment && this.mSkill.Trigger && SkillSyncStage.emSkillRunStep.None != this.segment_func)
            {
                this.segment_func = SkillSyncStage.emSkillRunStep.Animate;
                return SkillSyncStage.emSkillRunStep.None;
            }
            // This key in the owner's async_trigger_hit is what lets CheckUnawakeSegment later
            // settle pending feedback and damage for this segment. Segments that never get this
            // far are skipped there.
            long num = SkillStatement.make_async_trigger_hit_key(this.server_no, this.progress_segment);
            if (!this.mOwner.async_trigger_hit.Contains(num))
            {
                this.mOwner.async_trigger_hit.Add(num);
            }
            // Either flag clears the owner's own pending hit feedback before the segment plays.
            if (this.mSkill.ClearFeedback || this.mSkill.Invincible)
            {
                this.ClearFeedback();
            }
            // Falls back to the first target when none is selected.
            if (0L == this.uid_select_target && this.skill_target_group != null && this.skill_target_group.Length > 0)
            {
                this.uid_select_target = this.skill_target_group[0];
            }
            this.PlaySkillTargetEffect();
            // Only the first segment of a warning skill with a nonzero server_no moves the view to
            // server_pos.
            if (1 == this.progress_segment && this.server_no != 0U && this.mSkill.ShowArgs_warning)
            {
                this.mOwner.entityView.position = this.server_pos;
            }
            // May be null when the selected target has no view; ChangeForward and the non-ShowID
            // path both handle that.
            EntityView entityView = EntityView.GetEntityView(this.uid_select_target);
            this.SkillRun_Animate_ChangeForward(entityView);
            if (this.mSkill.ShowArgs_hide_name_hp && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.hide_name_hp").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
            }
            // The timer delay is converted from milliseconds to seconds, so a tick value of 1500
            // shows the name again after 1.5 seconds. The delayed call restores it only if the
            // owner still has a view and has either no current stage or one whose
            // CanRevertHideNameHP returns true.
            if (this.mSkill.ShowArgs_HideNameHPTick > 0 && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.hide_name_hp").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
                calrivioGTimer.DelayCall(delegate ()
                {
                    if (this.mOwner == null || this.mOwner.entityView == null)
                    {
                        return;
                    }
                    if (this.mOwner.CurrentStage == null || this.mOwner.CurrentStage.CanRevertHideNameHP())
                    {
                        if (null != this.mOwner.entityView.logicEntity)
                        {
                            LuaHelper.INVOKE("EntitySkillSyncUtil.show_name_hp").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
                        }
                    }
                }, mSkill.ShowArgs_HideNameHPTick * 0.001f, "hide_name_hp");
            }
            // A positive ShowArgs_ChangeRes switches the resource id and sets change_resed, so
            // Endup can switch it back.
            if (this.mSkill.ShowArgs_ChangeRes > 0 && null != this.mOwner.entityView.logicEntity)
            {
                this.change_resed = true;
                LuaHelper.INVOKE("EntitySkillSyncUtil.ChangeResID").Call<LuaInterface.LuaTable, int>(this.mOwner.entityView.logicEntity, this.mSkill.ShowArgs_ChangeRes);
            }
            // Camera stiffness control starts only for the hero, and only when this is a
            // SkillClientStage with a Lua stage.
            if (this.mSkill.ShowArgs_has_camera_stiffness)
            {
                if (this.mOwner.entityView.isHero)
                {
                    SkillClientStage skillClientStage = this as SkillClientStage;
                    if (skillClientStage != null)
                    {
                        if (null != skillClientStage.luaStage)
                        {
                            LuaHelper.INVOKE("EntitySkillStageUtil.LaunchCameraStiffnessControl").Call<LuaInterface.LuaTable, int, string>(skillClientStage.luaStage, this.progress_segment, this.mSkill.ShowArgs_camera_stiffness);
                        }
                    }
                }
            }
            if (this.mSkill.ShowArgs_clear_skill_target_effect)
            {
                this.ClearSelfSkillTargetEffect();
            }
            // Set before the exhibit paths, which clear it again for options whose target lists
            // must not be replaced by hit messages.
            this.can_use_server_target_table = true;
            // A row with a ShowID builds a new exhibit; a row without one only updates the context
            // built by an earlier segment.
            if (this.mSkill.ShowID > 0)
            {
                CoreUtility.ProfBegin("SkillView1 C#");
                this.SkillRun_Animate_ShowID();
                CoreUtility.ProfEnd(null);
            }
            else
            {
                CoreUtility.ProfBegin("SkillView2 C#");
                this.SkillRun_Animate_NoShowID(entityView);
                CoreUtility.ProfEnd(null);
            }
            // Hero client stages hand movement during the segment to Lua once the exhibit is set
            // up.
            if (this.mOwner.entityView.isHero)
            {
                SkillClientStage skillClientStage2 = this as SkillClientStage;
                if (skillClientStage2 != null)
                {
                    if (null != skillClientStage2.luaStage)
                    {
                        LuaHelper.INVOKE("EntitySkillStageUtil.ClientLaunchMove").Call<LuaInterface.LuaTable>(skillClientStage2.luaStage);
                    }
                }
            }
            return SkillSyncStage.emSkillRunStep.Wait;
        }

        /// <summary>
        /// Turns the owner's view in the horizontal plane. A nonzero skill direction takes
        /// priority. Otherwise an entity of type 1 first faces the joystick direction, and then any
        /// target position overrides that.
        /// </summary>
        protected virtual void SkillRun_Animate_ChangeForward(EntityView select_creature)
        {
            if (this.mSkill.ShowArgs_no_change_forward)
            {
                return;
            }
            // An entity of type 2 with this option gets a fixed angle from Lua and is not turned
            // at all.
            if (this.mSkill.ShowArgs_no_fix_forward_for_assist && 2 == this.mOwner.entityView.Property.EntityType && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.SetMonsterFixAngle").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
                return;
            }
            if (Vector3.zero != this.skill_dir)
            {
                Vector3 forward = this.skill_dir;
                // Y is zeroed so the entity only turns and does not tilt.
                forward.y = 0f;
                this.mOwner.entityView.forward = forward;
            }
            else
            {
                if (1 == this.mOwner.entityView.Property.EntityType && Vector3.zero != this.joystick_dir)
                {
                    Vector3 forward2 = this.joystick_dir;
                    forward2.y = 0f;
                    this.mOwner.entityView.forward = forward2;
                }
                Vector3 position = Vector3.zero;
                if (Vector3.zero != this.select_pos)
                {
                    position = this.select_pos;
                }
                // Later assignments override earlier ones, so a saved segment position beats the
                // creature, which beats select_pos. For an owner at (0,0,0) with select_pos
                // (3,1,4) and no creature or saved position, forward becomes (3,0,4).
                if (select_creature != null)
                {
                    position = select_creature.position;
                }
                if (this.skill_target_pos_group[this.progress_segment] != Vector3.zero)
                {
                    position = this.skill_target_pos_group[this.progress_segment];
                }
                if (Vector3.zero != position)
                {
                    Vector3 forward3 = position - this.mOwner.entityView.position;
                    forward3.y = 0f;
                    this.mOwner.entityView.forward = forward3;
                }
            }
        }

        /// <summary>
        /// Copies the animation settings from the view row into the effect context.
        /// </summary>
        private void FillSkillEffectContext(csvSkillView cfg, EntitySkillEffectContext context)
        {
            context.AnimName = cfg.AnimName;
            context.SimAnimFixedTime = cfg.SimAnimTime;
            context.EventLayerMask = cfg.EventLayerMask;
            context.RevertToStandAnim = cfg.RevertToStand;
            context.ExtraEffectList = cfg.ExtraEffectList;
            context.SpecificAnimEventPath = cfg.SpecificAnimEventPath;
        }

        /// <summary>
        /// Builds a new effect context for this segment and plays it as an exhibit on the owner's
        /// view. When RaiseCondition is 0, all feedback pending for this cast is settled first,
        /// even if the view is in lite mode or has no view row.
        /// </summary>
        protected virtual void SkillRun_Animate_ShowID()
        {
            if (this.mSkill.RaiseCondition == 0)
            {
                this.CheckUnawakeFeedbackAndDamage();
            }
            if (this.mOwner.entityView.LiteMode)
            {
                return;
            }
            csvSkillView csvSkillView = csvSkillView.Find(this.mSkill.ShowID);
            if (csvSkillView == null)
            {
                return;
            }
            if (this.mOwner.entityView.Property.IsDead)
            {
                if (CoreUtility.isDebugBuild)
                {
                    if (CoreUtility.isDebugBuild)
                    {
                        Debug.LogError("[Develop Only] user is dead , but still use skill : " + this.mSkill.debugGetSkillInfoString());
                    }
                }
            }
            EntitySkillEffectContext entitySkillEffectContext = new EntitySkillEffectContext();
            entitySkillEffectContext.SkillId = this.skill_id;
            entitySkillEffectContext.SkillSubId = this.skill_level;
            entitySkillEffectContext.SkillServerNo = this.server_no;
            entitySkillEffectContext.SkillSegment = this.progress_segment;
            // The id joins skill id, level, segment and server_no with underscores, so skill 101,
            // level 2, segment 3, cast 7 gives "101_2_3_7". It is stored in
            // play_exhibit_context_id and on the owner so the exhibit can be stopped later.
            entitySkillEffectContext.ContextId = string.Concat(new object[]
            {
                this.skill_id,
                "_",
                this.skill_level,
                "_",
                this.progress_segment,
                "_",
                this.server_no
            });
            entitySkillEffectContext.BodyPart = 0;
            entitySkillEffectContext.HitedFlag = 5;
            entitySkillEffectContext.HitedSlashCurveName = this.mSkill.SlashCurveName;
            this.FillSkillEffectContext(csvSkillView, entitySkillEffectContext);
            // A positive RaiseCondition overrides the body part set above.
            if (this.mSkill.RaiseCondition > 0)
            {
                entitySkillEffectContext.BodyPart = 5;
            }
            entitySkillEffectContext.DontCullExhibit = this.mSkill.DontCullExhibit;
            // A warning aims at select_pos with no target list but keeps the hit list.
            if (this.mSkill.ShowArgs_warning)
            {
                this.can_use_server_target_table = false;
                entitySkillEffectContext.TargetPosition = this.select_pos;
                entitySkillEffectContext.TargetList = null;
                entitySkillEffectContext.HitedTargetList = this.skill_target_group;
            }
            else
            {
                entitySkillEffectContext.TargetList = this.skill_target_group;
                entitySkillEffectContext.HitedTargetList = this.skill_target_group;
                // ignore_callback empties the hit list, and fix_pos forces a position as the
                // target.
                if (this.mSkill.ShowArgs_ignore_callback)
                {
                    this.can_use_server_target_table = false;
                    entitySkillEffectContext.HitedTargetList = null;
                }
                if (this.mSkill.ShowArgs_fix_pos)
                {
                    entitySkillEffectContext.ForceTargetAsPosition = true;
                    this.can_use_server_target_table = false;
                    if (Vector3.zero != this.select_pos)
                    {
                        entitySkillEffectContext.TargetPosition = this.select_pos;
                    }
                    else
                    {
                        float num = this.mSkill.AttackDistance;
                        Vector3 position = this.mOwner.entityView.position;
                        Vector3 forward = this.mOwner.entityView.forward;
                        entitySkillEffectContext.TargetPosition = position + forward * num * 0.5f;
                    }
                }
            }
            // Kept so that later segments without a ShowID, and HandleHit, can update the same
            // context.
            this.effect_context = entitySkillEffectContext;
            CoreUtility.ProfBegin("PlayExhibit");
            this.mOwner.entityView.PlayExhibit(entitySkillEffectContext);
            CoreUtility.ProfEnd(null);
            this.play_exhibit_context_id = entitySkillEffectContext.ContextId;
            this.mOwner.ResidualExhibitContextId = entitySkillEffectContext.ContextId;
        }

        /// <summary>
        /// Only changes the context built by an earlier segment, and only when this segment asks to
        /// update targets. A null context makes this do nothing.
        /// </summary>
        protected virtual void SkillRun_Animate_NoShowID(EntityView select_creature)
        {
            if (this.effect_context != null)
            {
                if (this.mSkill.ShowArgs_update_targets)
                {
                    // A warning uses this segment's saved position first, then the selected
                    // creature's position, and clears both lists.
                    if (this.mSkill.ShowArgs_warning)
                    {
                        Vector3 vector = this.skill_target_pos_group[this.progress_segment];
                        if (Vector3.zero != vector)
                        {
                            this.effect_context.TargetPosition = vector;
                        }
                        else if (select_creature != null)
                        {
                            this.effect_context.TargetPosition = select_creature.position;
                        }
                        this.effect_context.TargetList = null;
                        this.effect_context.HitedTargetList = null;
                        this.can_use_server_target_table = false;
                    }
                    else
                    {
                        this.effect_context.TargetList = this.skill_target_group;
                        this.effect_context.HitedTargetList = this.skill_target_group;
                        if (this.mSkill.ShowArgs_ignore_callback)
                        {
                            this.effect_context.HitedTargetList = null;
                            this.can_use_server_target_table = false;
                        }
                        // fix_pos clears TargetList here but leaves the hit list set just above.
                        if (this.mSkill.ShowArgs_fix_pos)
                        {
                            this.effect_context.TargetList = null;
                            this.can_use_server_target_table = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the delayed name-and-HP restore in Animate. It returns true when the current
        /// segment has no config row or when that row has ShowArgs_hide_name_hp set.
        /// </summary>
        protected virtual bool CanRevertHideNameHP()
        {
            csvSkill csvSkill = csvSkill.Find(this.skill_id, this.skill_level, this.progress_segment);
            return csvSkill == null || csvSkill.ShowArgs_hide_name_hp;
        }

        /// <summary>
        /// The Lua move-manager feedback is cleared only when the owner has a hit feedback type;
        /// the owner's own feedback for this skill segment is cleared in every case.
        /// </summary>
        protected virtual void ClearFeedback()
        {
            if (this.mOwner.entityView.Property.HitFeedbackType != 0 && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.ClearMoveManagerFeedback").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
            }
            this.mOwner.ClearSelfFeedback(this.skill_id, this.skill_level, this.progress_segment);
        }

        /// <summary>
        /// When the hero casts at another entity, this resets the owner's targetTable so it holds
        /// only that target, provided the Lua effect reports success. ClearSelfSkillTargetEffect on
        /// the target's stage later reads this table.
        /// </summary>
        protected virtual void PlaySkillTargetEffect()
        {
            // No effect is played for no target or for the player itself.
            if (0L == this.uid_select_target || this.uid_select_target == TSingleton<EntityManager>.Me.GetPlayerId())
            {
                return;
            }
            if (this.mOwner.entityView == null || !this.mOwner.entityView.isHero)
            {
                return;
            }
            if (this.mOwner.targetTable == null)
            {
                this.mOwner.targetTable = new List<long>();
            }
            this.mOwner.targetTable.Clear();
            if (LuaHelper.INVOKE("EntitySkillStageUtil.PlaySkillTargetEffect").Invoke<long, bool>(this.uid_select_target))
            {
                this.mOwner.targetTable.Add(this.uid_select_target);
            }
        }

        /// <summary>
        /// For a caster that is not the hero, clears its target effect only when the player's
        /// targetTable, filled by PlaySkillTargetEffect, lists this caster.
        /// </summary>
        protected virtual void ClearSelfSkillTargetEffect()
        {
            if (this.mOwner.entityView.isHero)
            {
                return;
            }
            EntityView entityView = EntityView.GetEntityView(TSingleton<EntityManager>.Me.GetPlayerId());
            if (entityView == null || null == entityView.logicEntity)
            {
                return;
            }
            List<long> list = entityView.GetSkillSyncEntity(true).targetTable;
            if (list == null)
            {
                return;
            }
            if (!list.Contains(this.mOwner.uidEntity))
            {
                return;
            }
            if (null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillStageUtil.ClearSelfSkillTargetEffect").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
            }
        }

        /// <summary>
        /// Starts the segment's wait. A WaitTime of 0 or less becomes one tick, so OnTickWait still
        /// fires and the stage advances. For the first segment of a skill that allows movement, the
        /// move animation is announced. Hero stages also report their movement rules through
        /// HandleHeroWait.
        /// </summary>
        protected virtual void SkillRun_Wait()
        {
            this.wait_index++;
            if (this.mSkill == null)
            {
                this.is_finished = true;
                return;
            }
            int num = this.mSkill.WaitTime;
            if (num <= 0)
            {
                num = 1;
            }
            if (this.isClientStage)
            {
                SkillClientStage skillClientStage = this as SkillClientStage;
                if (skillClientStage != null)
                {
                    if (null != skillClientStage.luaStage)
                    {
                        LuaHelper.INVOKE("EntitySkillStageUtil.SkillRun_UpdateSkillWaitVariable").Call<LuaInterface.LuaTable>(skillClientStage.luaStage);
                    }
                }
            }
            this.BeginWait(num);
            if (this.mSkill.Prepares_enable_move && this.progress_segment == 1)
            {
                csvSkillView csvSkillView = csvSkillView.Find(this.mSkill.ShowID);
                if (csvSkillView != null && !string.IsNullOrEmpty(csvSkillView.AnimName) && this.mOwner.entityView != null)
                {
                    LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_SKILL_NOTIFY_MOVE_ANIM").Call<long, int, bool, string>(this.mOwner.uidEntity, this.mOwner.entityView.GetEventSourceType(), true, csvSkillView.AnimName);
                }
            }
            if (this.mOwner.entityView.isHero)
            {
                this.HandleHeroWait(num);
            }
        }

        /// <summary>
        /// Tells Lua whether the hero may move during this segment (config CanMove or a background
        /// stage) and whether movement breaks the wait. Client stages also pass on the wait length.
        /// </summary>
        protected virtual void HandleHeroWait(int waitTime)
        {
            bool f = this.mSkill.CanMove || this.run_background;
            LuaHelper.INVOKE("EntitySkillStageUtil.EVENT_SKILL_SEGMENT_ENABLE_MOVE").Call<bool>(f);
            if (MathTools.has_bit(this.mSkill.WaitBreakMask, csvSkill.WaitBreak_move))
            {
                LuaHelper.INVOKE("EntitySkillStageUtil.EVENT_SKILL_SEGMENT_MOVE_BREAK").Call();
            }
            if (this.isClientStage)
            {
                SkillClientStage skillClientStage = this as SkillClientStage;
                if (skillClientStage != null)
                {
                    if (null != skillClientStage.luaStage)
                    {
                        LuaHelper.INVOKE("EntitySkillStageUtil.HandleHeroWait").Call<LuaInterface.LuaTable, int>(skillClientStage.luaStage, waitTime);
                    }
                }
            }
        }

        /// <summary>
        /// At tick 1000 with waitTime 250, the wait ends when OnTickWait receives 1250 or later.
        /// The sum is computed as long and cast to uint, so near the end of the tick range it wraps
        /// modulo 2^32.
        /// </summary>
        public virtual void BeginWait(int waitTime)
        {
            uint nowTickCount = CoreUtility.NowTickCount;
            this.m_wait_is_waiting = true;
            this.m_wait_period = waitTime;
            this.m_wait_begin_tick = nowTickCount;
            this.m_wait_expect_end_tick = (uint)(nowTickCount + waitTime);
        }

        /// <summary>
        /// Setting m_wait_is_waiting to false is what stops OnTickWait from firing; the ticks are
        /// reset as well.
        /// </summary>
        public virtual void ClearWait()
        {
            this.m_wait_period = 0;
            this.m_wait_is_waiting = false;
            this.m_wait_expect_end_tick = 0U;
            this.m_wait_begin_tick = 0U;
        }

        /// <summary>
        /// Ends a running wait once nowTick reaches the expected end, then advances through
        /// OnWaitFinished. Callers that want the wait over at once pass m_wait_expect_end_tick + 1.
        /// ClearWait runs before OnWaitFinished because the next segment's Run starts a new wait
        /// that must not be wiped.
        /// </summary>
        public virtual void OnTickWait(uint nowTick)
        {
            if (!this.m_wait_is_waiting || nowTick < this.m_wait_expect_end_tick)
            {
                return;
            }
            this.ClearWait();
            this.OnWaitFinished();
            // The hero's move timer is restored only for client stages, after the next segment has
            // been set up.
            if (this.isClientStage && this.mOwner.entityView != null)
            {
                if (this.mOwner.entityView.isHero)
                {
                    if (null != this.mOwner.entityView.logicEntity)
                    {
                        LuaHelper.INVOKE("EntitySkillSyncUtil.RestoreMoveTimer").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Settles every feedback in the owner's async_feedbacks that belongs to this cast,
        /// whatever its segment. Each one is applied to its target if that target still has a view,
        /// and dropped either way. Keys are collected first and removed after the loop, because
        /// removing from a Dictionary while enumerating it throws InvalidOperationException.
        /// </summary>
        public virtual void CheckUnawakeFeedbackAndDamage()
        {
            List<SkillTargetKey> list = new List<SkillTargetKey>();
            foreach (KeyValuePair<SkillTargetKey, SkillTargetHitInfo> keyValuePair in this.mOwner.async_feedbacks)
            {
                int num = 0;
                uint num2 = SkillStatement.analyze_async_feedback_key(keyValuePair.Key, out num);
                SkillTargetHitInfo value = keyValuePair.Value;
                if (num2 == this.server_no)
                {
                    list.Add(keyValuePair.Key);
                    EntityView entityView = EntityView.GetEntityView(value.uidTarget);
                    if (entityView != null)
                    {
                        this.HandleTimeOutFeedbacks(value, entityView, num2, false);
                    }
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                this.mOwner.async_feedbacks.Remove(list[i]);
            }
        }

        /// <summary>
        /// Covers segment 1 up to the segment before the current one. At segment 1 the range 1..0
        /// is empty.
        /// </summary>
        public void CheckUnawakePreviousSegment()
        {
            this.CheckUnawakeSegment(1, this.progress_segment - 1);
        }

        public void CheckUnawakeCurrentSegment()
        {
            this.CheckUnawakeSegment(this.progress_segment, this.progress_segment);
        }

        public void CheckUnawakeAllSegment()
        {
            this.CheckUnawakeSegment(1, this.progress_segment);
        }

        /// <summary>
        /// For each segment in the inclusive range that recorded a trigger-hit key in Animate,
        /// removes the key. It then settles this cast's pending feedbacks for that segment,
        /// followed by its pending damages. Segments without the key are skipped, so a second call
        /// for the same segment does nothing.
        /// </summary>
        public void CheckUnawakeSegment(int begin_segment, int end_segment)
        {
            for (int i = begin_segment; i <= end_segment; i++)
            {
                long key = SkillStatement.make_async_trigger_hit_key(this.server_no, i);
                if (this.mOwner.async_trigger_hit.Contains(key))
                {
                    this.mOwner.async_trigger_hit.Remove(key);
                    List<SkillTargetKey> list = new List<SkillTargetKey>();
                    foreach (KeyValuePair<SkillTargetKey, SkillTargetHitInfo> keyValuePair in this.mOwner.async_feedbacks)
                    {
                        int num = 0;
                        if (SkillStatement.analyze_async_feedback_key(keyValuePair.Key, out num) == this.server_no)
                        {
                            if (num == i)
                            {
                                list.Add(keyValuePair.Key);
                                // The target view is looked up from the key's UID.
                                EntityView entityView = EntityView.GetEntityView(keyValuePair.Key.UID);
                                if (entityView != null)
                                {
                                    this.HandleTimeOutFeedbacks(keyValuePair.Value, entityView, this.server_no, false);
                                }
                            }
                        }
                    }
                    for (int j = 0; j < list.Count; j++)
                    {
                        this.mOwner.async_feedbacks.Remove(list[j]);
                    }
                    // The same key list is reused for the damage pass.
                    list.Clear();
                    foreach (KeyValuePair<SkillTargetKey, MsgActionPrepareDamage> keyValuePair2 in this.mOwner.async_damages)
                    {
                        int num2 = 0;
                        if (SkillStatement.analyze_async_damage_key(keyValuePair2.Key, out num2) == this.server_no)
                        {
                            if (num2 == i)
                            {
                                list.Add(keyValuePair2.Key);
                                // Each pending damage is applied through the owner, followed by
                                // the extra-damage check for the same cast and segment.
                                this.mOwner.HandleTimeOutDamage(keyValuePair2.Value);
                                this.mOwner.CheckExtraDamage(this.server_no, i);
                            }
                        }
                    }
                    for (int k = 0; k < list.Count; k++)
                    {
                        this.mOwner.async_damages.Remove(list[k]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a segment's wait ends. It closes out the segment, moves progress_segment on,
        /// and either runs the next segment or finishes the stage. Every finishing path sets
        /// is_finished, calls Endup and asks the owner to reap the stage.
        /// </summary>
        protected virtual void OnWaitFinished()
        {
            if (this.mSkill == null)
            {
                this.is_finished = true;
                this.Endup(false);
                this.mOwner.StartReapSkillStage();
                return;
            }
            SkillClientStage skillClientStage = this as SkillClientStage;
            this.last_progress_segment = this.progress_segment;
            // Clears any parked step, so the next segment starts its loop from Cooldown.
            this.segment_func = SkillSyncStage.emSkillRunStep.None;
            if (this.mSkill.SegmentControl_launch_freeze_id_on_finish)
            {
                if (skillClientStage != null)
                {
                    if (null != skillClientStage.luaStage)
                    {
                        if (this.mOwner.entityView != null)
                        {
                            if (this.mOwner.entityView.isHero)
                            {
                                LuaHelper.INVOKE("EntitySkillStageUtil.LaunchFreezeID").Call<LuaInterface.LuaTable, int>(skillClientStage.luaStage, this.progress_segment);
                            }
                        }
                    }
                }
            }
            // Shows the name and HP again after a segment that hid them.
            if (this.mSkill.ShowArgs_hide_name_hp && null != this.mOwner.entityView.logicEntity)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.show_name_hp").Call<LuaInterface.LuaTable>(this.mOwner.entityView.logicEntity);
            }
            // Matching exhibits on the owner are stopped only when both the skill id and the
            // segment are positive.
            if (this.mSkill.ShowArgs_ClearEffectKeySkillId > 0 && this.mSkill.ShowArgs_ClearEffectKeySegment > 0)
            {
                this.mOwner.entityView.StopExhibit((EntitySkillEffectContext context) => context.SkillId == this.mSkill.ShowArgs_ClearEffectKeySkillId && context.SkillSegment == this.mSkill.ShowArgs_ClearEffectKeySegment);
            }
            // Segments are numbered consecutively, and the first number without a config row ends
            // the skill.
            this.progress_segment++;
            this.mSkill = csvSkill.Find(this.skill_id, this.skill_level, this.progress_segment);
            if (this.mSkill == null)
            {
                if (skillClientStage != null)
                {
                    if (null != skillClientStage.luaStage)
                    {
                        if (this.mOwner.entityView != null)
                        {
                            if (this.mOwner.entityView.isHero)
                            {
                                LuaHelper.INVOKE("EntitySkillStageUtil.SetCacheTimer").Call<LuaInterface.LuaTable>(skillClientStage.luaStage);
                            }
                        }
                    }
                }
                // Must run before progress_segment is reset, because with 0 the range 1..0 would
                // be empty and pending records would be left behind. With three segments,
                // progress_segment is 4 here, so segments 1 to 4 are checked.
                this.CheckUnawakeAllSegment();
                this.progress_segment = 0;
                this.is_finished = true;
                this.Endup(false);
                this.mOwner.StartReapSkillStage();
                // Ends the move animation that SkillRun_Wait announced for a skill whose first
                // segment allows movement.
                if (this.prepare_can_move)
                {
                    LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_SKILL_NOTIFY_MOVE_ANIM").Call<long, int, bool, string>(this.mOwner.uidEntity, this.mOwner.entityView.GetEventSourceType(), false, null);
                }
                return;
            }
            if (this.mOwner.entityView == null)
            {
                this.is_finished = true;
                this.Endup(false);
                this.mOwner.StartReapSkillStage();
                return;
            }
            SkillStatement.update_target_state(this, this.uid_select_target);
            // The old background flag is kept so that the stage is handed over only when the flag
            // changes from false to true during this Run.
            bool run_background = this.run_background;
            this.Run();
            // Run can finish the stage, for example when the new segment's config row or the view
            // is missing.
            if (this.is_finished)
            {
                this.mOwner.StartReapSkillStage();
                this.Endup(false);
                return;
            }
            if (this.run_background && !run_background)
            {
                this.mOwner.PutStageBackground(this);
            }
            if (skillClientStage != null)
            {
                if (null != skillClientStage.luaStage)
                {
                    if (this.mOwner.entityView != null)
                    {
                        if (this.mOwner.entityView.isHero)
                        {
                            LuaHelper.INVOKE("EntitySkillStageUtil.SetCacheTimer").Call<LuaInterface.LuaTable>(skillClientStage.luaStage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts when the same entity uses a skill, and always returns 0. A normal attack is cut
        /// off by a different skill that is not a normal attack. While waiting, the stage is also
        /// cut off if its segment allows skill breaks or if its Combo map links the new skill's
        /// originalID to its skillId. Cutting off only clears the wait and sets is_finished; it
        /// does not call Endup.
        /// </summary>
        public virtual int OnActionUserSkillS(SkillContext msg)
        {
            if (msg.skillId != this.skill_id || msg.skillSubId != this.skill_level)
            {
                // Both skills are classified by their level 1, segment 1 rows. If either row is
                // missing, this cut-off does not apply.
                csvSkill csvSkill = csvSkill.Find(msg.skillId, 1, 1);
                csvSkill csvSkill2 = csvSkill.Find(this.skill_id, 1, 1);
                if (csvSkill != null && csvSkill2 != null)
                {
                    if (SkillStatement.IsNormalAttack((emSkillClass)csvSkill2.SkillClass))
                    {
                        if (!SkillStatement.IsNormalAttack((emSkillClass)csvSkill.SkillClass))
                        {
                            this.ClearWait();
                            this.is_finished = true;
                            return 0;
                        }
                    }
                }
            }
            if (this.m_wait_is_waiting)
            {
                bool flag = false;
                // The segment's WaitBreakMask is checked first; the Combo map matters only when
                // the skill-break bit is not set.
                if (MathTools.has_bit(this.mSkill.WaitBreakMask, csvSkill.WaitBreak_skill))
                {
                    flag = true;
                }
                else if (this.mSkill.Combo != null)
                {
                    int num = 0;
                    if (this.mSkill.Combo.TryGetValue(msg.originalID, out num) && num == msg.skillId)
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    this.ClearWait();
                    this.is_finished = true;
                    return 0;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Applies a server hit report. For passive stages it first brings segment progress in line
        /// with the hit index. It then moves the caster for self feedback, updates the effect
        /// context's target lists, queues or applies target feedback, and adjusts the wait for a
        /// dynamic wait time.
        /// </summary>
        public void HandleHit(SkillHitInfo hitInfo)
        {
            if (this.is_finished)
            {
                return;
            }
            if (!this.active)
            {
                // A hit one index ahead of trigger_index means the server has moved on to the next
                // triggering segment. Forcing the wait to end runs that segment, which may raise
                // trigger_index to match. With trigger_index 2 and hit index 3, the wait ends now,
                // and the hit is accepted only if the next segment triggers.
                if (hitInfo.index > this.trigger_index)
                {
                    if (hitInfo.index == this.trigger_index + 1)
                    {
                        if (this.m_wait_is_waiting)
                        {
                            this.OnTickWait(this.m_wait_expect_end_tick + 1U);
                        }
                    }
                }
                // For passive stages, hits that still do not match trigger_index are dropped.
                if (hitInfo.index != this.trigger_index)
                {
                    return;
                }
            }
            if (hitInfo.byProgressSegment == this.progress_segment)
            {
                if (hitInfo.moveTick > 0)
                {
                    this.HandleSelfFeedback(hitInfo);
                }
            }
            // A hit that is not a pre-check and has targets rebuilds the lists: every target goes
            // to TargetList when that is allowed, and only targets with bIsHit go to
            // HitedTargetList. A pre-check hit clears HitedTargetList.
            if (!hitInfo.bIsPreCheck && this.effect_context != null)
            {
                if (hitInfo.targets != null)
                {
                    if (hitInfo.targetNum > 0)
                    {
                        List<long> list = new List<long>();
                        List<long> list2 = new List<long>();
                        for (int i = 0; i < hitInfo.targetNum; i++)
                        {
                            SkillTargetHitInfo skillTargetHitInfo = hitInfo.targets[i];
                            list.Add(skillTargetHitInfo.uidTarget);
                            if (skillTargetHitInfo.bIsHit)
                            {
                                list2.Add(skillTargetHitInfo.uidTarget);
                            }
                        }
                        if (this.can_use_server_target_table)
                        {
                            this.effect_context.TargetList = list.ToArray();
                        }
                        this.effect_context.HitedTargetList = list2.ToArray();
                    }
                }
            }
            else if (this.effect_context != null)
            {
                this.effect_context.HitedTargetList = null;
            }
            // Target feedback is handled only when the hit's own skill, level and segment have a
            // config row.
            csvSkill csvSkill = csvSkill.Find(hitInfo.skillId, hitInfo.skillSubId, hitInfo.byProgressSegment);
            if (csvSkill == null)
            {
                return;
            }
            if (hitInfo.targets != null)
            {
                if (hitInfo.targetNum > 0)
                {
                    this.CacheFeedback(hitInfo);
                }
            }
            // When a dynamic wait time differs from WaitTime, the wait is re-timed to end that
            // many ticks after it began. With the wait begun at 1000, now 1100 and a dynamic time
            // of 300, the end becomes 1300. If 300 ticks have already passed, the end is left as
            // it is.
            if (hitInfo.byProgressSegment == this.progress_segment)
            {
                if (hitInfo.nDynamicWaitTime > 0L)
                {
                    if (this.mSkill.WaitTime != hitInfo.nDynamicWaitTime)
                    {
                        if (this.m_wait_is_waiting)
                        {
                            uint nowTickCount = CoreUtility.NowTickCount;
                            uint num = nowTickCount - this.m_wait_begin_tick;
                            if (hitInfo.nDynamicWaitTime > num)
                            {
                                // The uint and int operands widen the sum to long, so it does not
                                // wrap before it is truncated back to the uint tick range.
                                this.m_wait_expect_end_tick = (uint)(nowTickCount + (hitInfo.nDynamicWaitTime - num));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the caster itself for dash, dash-move, teleport and move-step feedback; other
        /// types return at once. Speed and delay come from the segment config for each type, with
        /// teleport using uint.MaxValue as its speed. A revised speed above 1 overrides the speed
        /// after truncation, so 2.7 becomes 2.
        /// </summary>
        private void HandleSelfFeedback(SkillHitInfo hitInfo)
        {
            emAttackFeedback feedback = (emAttackFeedback)hitInfo.byFeedbackType;
            bool flag = feedback == emAttackFeedback.AttackFeedback_Dash || feedback == emAttackFeedback.AttackFeedback_DashMove;
            bool flag2 = feedback == emAttackFeedback.AttackFeedback_Teleport;
            bool flag3 = feedback == emAttackFeedback.AttackFeedback_MoveStep;
            if (!flag && !flag2 && !flag3)
            {
                return;
            }
            uint speed = (uint)this.mSkill.MoveStepSpeed;
            if (flag)
            {
                speed = (uint)this.mSkill.DashSpeed;
            }
            else if (flag2)
            {
                speed = uint.MaxValue;
            }
            if (hitInfo.revised_speed > 1f)
            {
                speed = (uint)hitInfo.revised_speed;
            }
            int num = this.mSkill.MoveStepDelay;
            if (flag)
            {
                num = this.mSkill.DashDelay;
            }
            else if (flag2)
            {
                num = this.mSkill.TeleportDelay;
            }
            // For entity type 1, a zero delay becomes 10 ms, so the move starts 0.01 seconds
            // later.
            if (this.mOwner.entityView.Property.EntityType == 1 && num == 0)
            {
                num = 10;
            }
            Vector3 targetPos = hitInfo.targetPos;
            int moveTick = hitInfo.moveTick;
            // The Lua handler can take over the move completely by returning true.
            if (this.mOwner.entityView.isHero && this.isClientStage)
            {
                SkillClientStage skillClientStage = this as SkillClientStage;
                if (null != skillClientStage.luaStage)
                {
                    bool flag4 = LuaHelper.INVOKE("EntitySkillStageUtil.HandleHeroSelfFeedback").Invoke<LuaInterface.LuaTable, int, int, uint, int, Vector3, bool>(skillClientStage.luaStage, num, moveTick, speed, hitInfo.byProgressSegment, targetPos);
                    if (flag4)
                    {
                        return;
                    }
                }
            }
            // The timer converts milliseconds to seconds. The delegate captures speed, moveTick
            // and targetPos as they are at this point.
            if (num > 0)
            {
                calrivioGTimer.DelayCall(delegate
                {
                    this.mOwner.StartTeleportMove(true, speed, moveTick, targetPos);
                }, num * 0.001f, null);
            }
            else
            {
                this.mOwner.StartTeleportMove(true, speed, moveTick, targetPos);
            }
        }

        /// <summary>
        /// Sorts each target's feedback. With hitTicks, every target that has a view is queued for
        /// a timer. Otherwise, targets with a feedback type or a move step are applied at once in
        /// three cases: an entry for the same cast, segment and target is already pending, the
        /// segment's hit has already been seen, or the target view is in lite mode. All other such
        /// targets are stored in async_feedbacks for later.
        /// </summary>
        private void CacheFeedback(SkillHitInfo hitInfo)
        {
            if (hitInfo.hitTicks > 0)
            {
                // For example, a current tick of 5000 and hitTicks of 120 give a due tick of 5120.
                this.delay_feedback_end_time = (int)CoreUtility.NowTickCount + hitInfo.hitTicks;
            }
            bool flag = false;
            // When the owner has already seen this segment's hit at ShowArgs_SegmentHitIndex,
            // feedback is applied at once instead of waiting.
            if (hitInfo.targetNum > 0 && this.mSkill.ShowArgs_SegmentHitIndex >= 0 && this.mOwner.IsEntityViewTargetHited(this.server_no, this.skill_id, hitInfo.byProgressSegment, this.mSkill.ShowArgs_SegmentHitIndex))
            {
                flag = true;
            }
            for (int i = 0; i < hitInfo.targetNum; i++)
            {
                SkillTargetHitInfo skillTargetHitInfo = hitInfo.targets[i];
                EntityView entityView = EntityView.GetEntityView(skillTargetHitInfo.uidTarget);
                if (entityView != null)
                {
                    if (hitInfo.hitTicks > 0)
                    {
                        this.tasks_feedbacks.Add(skillTargetHitInfo);
                    }
                    else if (skillTargetHitInfo.feedbackType != 0 || skillTargetHitInfo.bMoveStep)
                    {
                        SkillTargetKey key = SkillStatement.make_async_feedback_key((uint)hitInfo.server_no, hitInfo.byProgressSegment, skillTargetHitInfo.uidTarget);
                        // A second report for the same key takes the stored entry out and applies
                        // the feedback at once.
                        if (this.mOwner.async_feedbacks.ContainsKey(key))
                        {
                            this.mOwner.async_feedbacks.Remove(key);
                            bool flag2 = false;
                            this.HandleTimeOutFeedbacks(skillTargetHitInfo, entityView, (uint)hitInfo.server_no, flag2);
                        }
                        else if (flag || entityView.LiteMode)
                        {
                            bool flag3 = false;
                            this.HandleTimeOutFeedbacks(skillTargetHitInfo, entityView, (uint)hitInfo.server_no, flag3);
                        }
                        else
                        {
                            this.mOwner.async_feedbacks[key] = skillTargetHitInfo;
                        }
                    }
                }
            }
            if (hitInfo.hitTicks > 0)
            {
                if (this.tasks_feedbacks.Count > 0)
                {
                    // When the timer fires, the queue is run only if the stage is still
                    // unfinished.
                    calrivioGTimer.DelayCall(delegate
                    {
                        if (!this.is_finished)
                        {
                            this.RunTaskFeedbacks();
                        }
                    }, hitInfo.hitTicks * 0.001f, null);
                }
            }
            // For client stages, resets the cooldown member of the Lua stage context to 0.
            if (this.isClientStage)
            {
                LuaInterface.LuaTable luaStage = (this as SkillClientStage).luaStage;
                if (null != luaStage)
                {
                    LuaHelper.INVOKE("EntitySkillStageUtil.SetStage_mCtx_member").Call<LuaInterface.LuaTable, string, int>(luaStage, "cooldown", 0);
                }
            }
        }

        /// <summary>
        /// Applies every queued feedback to targets that still have a view, then empties the queue.
        /// Items whose target is gone are dropped.
        /// </summary>
        private void RunTaskFeedbacks()
        {
            if (this.is_finished)
            {
                return;
            }
            if (this.tasks_feedbacks.Count == 0)
            {
                return;
            }
            int index = 0;
            while (index < this.tasks_feedbacks.Count)
            {
                SkillTargetHitInfo skillTargetHitInfo = this.tasks_feedbacks[index];
                EntityView entityView = EntityView.GetEntityView(skillTargetHitInfo.uidTarget);
                if (entityView != null)
                {
                    SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
                    if (skillSyncEntity != null)
                    {
                        Vector3 position = new Vector3(skillTargetHitInfo.dstposX, skillTargetHitInfo.dstposY, skillTargetHitInfo.dstposZ);
                        skillSyncEntity.OnHitFeedback((emAttackFeedback)skillTargetHitInfo.feedbackType, skillTargetHitInfo.recovert, position, skillTargetHitInfo.bMoveStep);
                    }
                }
                index++;
            }
            this.tasks_feedbacks.Clear();
        }

        /// <summary>
        /// Applies one target's hit feedback: the reaction on the target's skill entity, its
        /// facing, a move toward the destination and fall handling. Disabled feedback or a missing
        /// config row returns before anything changes.
        /// </summary>
        private void HandleTimeOutFeedbacks(SkillTargetHitInfo targetHitInfo, EntityView target, uint server_no, bool pauseFrame = false)
        {
            if (this.mOwner.IsFeedbackDisabled(targetHitInfo.uidTarget, server_no, targetHitInfo.byProgressSegment))
            {
                return;
            }
            csvSkill csvSkill = csvSkill.Find(targetHitInfo.skillId, targetHitInfo.skillLevel, targetHitInfo.byProgressSegment);
            if (csvSkill == null)
            {
                return;
            }
            emAttackFeedback feedback = (emAttackFeedback)targetHitInfo.feedbackType;
            SkillSyncEntity skillSyncEntity = target.GetSkillSyncEntity(true);
            Vector3 position = new Vector3(targetHitInfo.dstposX, targetHitInfo.dstposY, targetHitInfo.dstposZ);
            skillSyncEntity.OnHitFeedback(feedback, targetHitInfo.recovert, position, targetHitInfo.bMoveStep);
            // A move happens only for a positive moveTick that is not marked as a move step
            // without movement.
            bool flag = targetHitInfo.moveTick > 0 && !targetHitInfo.bMoveStepButNoMove;
            if (flag && SkillStatement.is_normal_move_type((EntityFollowMode)target.Property.EntityFollowMode))
            {
                this.mOwner.StopMoveOnFeedback(targetHitInfo.recovert);
            }
            bool flag2 = SkillStatement.is_feedback_with_fall(feedback);
            emAttackFeedback hitFeedbackType = (emAttackFeedback)target.Property.HitFeedbackType;
            EntitySkillEffectContext exhibit = null;
            // The reaction exhibit plays only when the target's current feedback type is not a
            // fall and its anim abort mask is 0. If the new feedback is a fall, forced skill move
            // animation is turned off.
            if (!SkillStatement.is_feedback_with_fall(hitFeedbackType))
            {
                if (target.Property._AnimAbortCondMask == 0U)
                {
                    exhibit = SkillStatement.play_skill_feedback_exhibit(target, hitFeedbackType, targetHitInfo.bMoveStep, csvSkill);
                    if (flag2)
                    {
                        target.Property.BeForcedSkillMoveAnim = false;
                    }
                }
            }
            bool flag3 = false;
            if (0L != targetHitInfo.uid_user)
            {
                // A facing derived from the attacking user and the config's FeedbackForward wins
                // when it is not zero.
                Vector3 vector = SkillStatement.get_feedback_forward(targetHitInfo.uid_user, skillSyncEntity, (emFeedbackForward)csvSkill.FeedbackForward);
                if (vector != Vector3.zero)
                {
                    vector.y = 0f;
                    target.forward = vector;
                    flag3 = true;
                }
            }
            // Without such a facing, the target faces opposite to its direction of travel. At
            // (5,0,5) moving to (5,0,8), it faces (0,0,-1).
            if (flag)
            {
                if (!flag3)
                {
                    Vector3 position2 = target.position;
                    Vector3 forward = new Vector3(position2.x - targetHitInfo.dstposX, 0f, position2.z - targetHitInfo.dstposZ).normalized;
                    target.forward = forward;
                }
                // With pauseFrame set, the target is turned but not moved.
                if (!pauseFrame)
                {
                    skillSyncEntity.StartTeleportMove(false, SkillStatement.get_drift_speed(csvSkill, (emAttackFeedback)targetHitInfo.feedbackType, targetHitInfo.bMoveStep), targetHitInfo.moveTick, position);
                }
            }
            // Get-up handling starts only if the fall exhibit actually played.
            if (flag2 && exhibit != null)
            {
                this.mOwner.SetFeedbackAndStartBeatGetUp(target, (emAttackFeedback)targetHitInfo.feedbackType, targetHitInfo.recovert);
            }
        }

        /// <summary>
        /// Clears the selected target through update_target_state when a damage entry for that
        /// target has equalHP 0. Only the first matching entry is handled.
        /// </summary>
        public virtual void HandleDamage(stMsgActionPrepareDamageS msg)
        {
            for (int i = 0; i < msg.nCount; i++)
            {
                MsgActionPrepareDamage msgActionPrepareDamage = msg.data[i];
                if ((long)msgActionPrepareDamage.uidWho == this.uid_select_target && msgActionPrepareDamage.equalHP == 0)
                {
                    SkillStatement.update_target_state(this, 0L);
                    return;
                }
            }
        }

        /// <summary>
        /// Break ordered by the server. It notifies Lua, stops the exhibit only when the break came
        /// from movement, then clears the wait, finishes, calls Endup and asks the owner to reap
        /// the stage.
        /// </summary>
        public void HandleBreakSkill(stMsgActionBreakSkillS msg)
        {
            if (this.mOwner.entityView != null)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_CLIENT_BREAK_SKILL").Call<long, int>(this.mOwner.uidEntity, this.mOwner.entityView.GetEventSourceType());
            }
            if (msg.bBreakOnMove)
            {
                this.StopExhibit();
            }
            this.ClearWait();
            this.is_finished = true;
            this.Endup(false);
            this.mOwner.StartReapSkillStage();
        }

        /// <summary>
        /// Applies the server's targets for a segment. A passive stage still waiting on the
        /// previous segment first finishes that wait so its progress catches up. If the segments
        /// still do not match, the stage finishes and returns false.
        /// </summary>
        public bool HandleSearchTarget(stMsgActionSearchTargetSC msg)
        {
            if (!this.active && this.m_wait_is_waiting && msg.byProgressSegment == this.progress_segment + 1)
            {
                this.OnTickWait(this.m_wait_expect_end_tick + 1U);
                if (msg.byProgressSegment != this.progress_segment)
                {
                    if (CoreUtility.isDebugBuild)
                    {
                        calrivioLogUtil.UnityLog("SkillStage:HandleSearchTarget, segment error, server segment = " + msg.byProgressSegment + ", client segment = " + this.progress_segment);
                    }
                    this.is_finished = true;
                    return false;
                }
            }
            // Old targets are dropped before the new ones are read, so a message with no targets
            // leaves the stage with none.
            this.skill_target_group = null;
            this.target_num = 0;
            this.uid_select_target = 0L;
            if (this.save_target_pos)
            {
                this.skill_target_pos_group[msg.byProgressSegment] = msg.saved_pos;
            }
            if (msg.nTargetNum == 0)
            {
                this.Sync_skill_target();
                return true;
            }
            // Only uids that still have a view are kept. With targets {5, 9, 12} where 9 has no
            // view, the group becomes {5, 12} and 5 is selected.
            List<long> list = new List<long>();
            for (int i = 0; i < msg.nTargetNum; i++)
            {
                EntityView entityView = EntityView.GetEntityView(msg.szTargets[i]);
                if (entityView != null)
                {
                    list.Add(msg.szTargets[i]);
                }
            }
            this.skill_target_group = list.ToArray();
            this.target_num = list.Count;
            if (this.target_num > 0)
            {
                this.uid_select_target = this.skill_target_group[0];
            }
            this.Sync_skill_target();
            return true;
        }

        /// <summary>
        /// A hit reaction breaks the stage unless the current segment's config is Invincible. A
        /// missing config row still breaks it.
        /// </summary>
        public void HandleEvent_HitFeedback()
        {
            if (this.is_finished)
            {
                return;
            }
            bool flag = true;
            csvSkill csvSkill = csvSkill.Find(this.skill_id, this.skill_level, this.progress_segment);
            if (csvSkill != null && csvSkill.Invincible)
            {
                flag = false;
            }
            if (flag)
            {
                this.HandleEvent_OnBreakSkill(emBreakSkillType.HitFeedback);
            }
        }

        /// <summary>
        /// Death breaks the stage through the shared break path.
        /// </summary>
        public void HandleEvent_CreatureDie()
        {
            if (this.is_finished)
            {
                return;
            }
            this.HandleEvent_OnBreakSkill(emBreakSkillType.CreatueDie);
        }

        /// <summary>
        /// Shared break path. A background stage survives a creature death when its config is
        /// missing or when the config asks to check background. The exhibit is stopped when the
        /// break type requires it or when the segment's config asks for it.
        /// </summary>
        private void HandleEvent_OnBreakSkill(emBreakSkillType type)
        {
            if (this.is_finished)
            {
                return;
            }
            if (type == emBreakSkillType.CreatueDie && this.run_background)
            {
                if (this.mSkill == null || this.mSkill.SegmentControl_check_background)
                {
                    return;
                }
            }
            if (this.mOwner != null)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.EVENT_CLIENT_BREAK_SKILL").Call<long>(this.mOwner.uidEntity);
                if (SkillStatement.must_break_exhibit_event(type))
                {
                    this.StopExhibit();
                }
                else if (this.mSkill != null)
                {
                    if (this.mSkill.Prepares_stop_exhibit_on_break)
                    {
                        this.StopExhibit();
                    }
                }
            }
            this.ClearWait();
            this.is_finished = true;
            this.Endup(false);
            this.mOwner.StartReapSkillStage();
        }

        /// <summary>
        /// Steps of SkillRun in their normal order; None ends the loop.
        /// </summary>
        protected enum emSkillRunStep
        {
            None,
            Cooldown,
            Misc,
            SearchAndTrigger,
            Animate,
            Wait
        }
    }
}
