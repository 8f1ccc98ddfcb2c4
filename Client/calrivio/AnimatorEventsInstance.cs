/*
 * Fires the animation events of one animator state, identified by BodyPart and ShortNameHash, as
 * playback passes their frames. Create sets the identity, and LoadEvents fills m_Events from the
 * AnimatorEventTrigger. EnterState, UpdateFrame and ExitState then track progress in 30 fps frames
 * against LastFrame and call Trigger for each frame range crossed, including the wrap at a loop.
 * OnAnimationEvent filters each event by quality level and event layer. DispatchAnimEvent forwards
 * it to the EntityEffectComponent and updates the state shared with the speed logic: pause end
 * time, speed scale list, rewind counter and action camera. UpdateAnimationAction and
 * ForceUpdateAnimatorSpeed turn that state into animator.speed.
 */
using UnityEngine;
using CSharpCore;
using System.Collections.Generic;

namespace calrivio
{
    public class AnimatorEventsInstance
    {
        public AnimatorStateMachineClass ModelClass;
        public int AnimatorInstanceID;
        public int ShortNameHash;
        public EntityBodyPart BodyPart;
        private AnimatorEventTrigger m_EventTrigger;
        private int m_HitCount;
        private ActionCameraInfo m_ActionCameraInfo;
        private bool m_Running;

        public int eventsCount
        {
            get { return m_Events.Count; }
        }

        public bool running
        {
            get { return m_Running; }
        }

        /// <summary>
        /// Fixed 30 frames per second with truncation, e.g. 0.05 s gives 1.5, which becomes frame
        /// 1.
        /// </summary>
        public static int AnimTimeToFrame(float t)
        {
            return (int)(t * 30f);
        }

        /// <summary>
        /// Inverse of AnimTimeToFrame, e.g. frame 15 gives 0.5 s.
        /// </summary>
        public static float FrameToAnimTime(int frame)
        {
            return frame / 30f;
        }

        /// <summary>
        /// normalizedTime keeps counting across loops, so this frame number keeps growing, e.g.
        /// normalizedTime 2.5 with length 1 s gives 2.5 s, which is frame 75.
        /// </summary>
        public static int AnimatorStateInfoToFrame(AnimatorStateInfo stateInfo)
        {
            return AnimTimeToFrame(stateInfo.normalizedTime * stateInfo.length);
        }

        /// <summary>
        /// Resets the event list, hit counters and action camera, but not LastFrame, pause, speed
        /// scales or the rewind counter. LoadEvents must follow to fill m_Events.
        /// </summary>
        public void Create(string modelName, int shortNameHash, AnimatorEventTrigger trigger)
        {
            m_Events.Clear();
            ModelName = modelName;
            ShortNameHash = shortNameHash;
            m_EventTrigger = trigger;
            m_HitCount = 0;
            m_HitIndex = -1;
            m_ActionCameraInfo = null;
        }

        /// <summary>
        /// Clears only per-play state so the next entry of the state starts fresh. The loaded
        /// events and m_HitCount are kept.
        /// </summary>
        public void PassThrough()
        {
            LastFrame = -1;
            m_PauseEndTime = -1.0f;
            m_AnimSpeedScaleList.Clear();
            m_RewindCount = -1;
            m_HitIndex = -1;
            m_ActionCameraInfo = null;
        }

        public void LoadEvents()
        {
            m_Events.Clear();
            m_EventTrigger.GetAnimationEventList(m_Events, BodyPart, ShortNameHash);

            m_HitCount = 0;
            // m_HitCount is the number of hit and fly-hit events, passed to every hit detail as
            // RunningHitCount.
            foreach(AnimationEventStruct aes in m_Events)
            {
                if( aes.func_type == (int)AnimationEventGlobal.EventFuncType.HitEffectTrigger ||
                    aes.func_type == (int)AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger)
                {
                    m_HitCount += 1;
                }
            }
        }

        public void EnterState(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            m_Running = true;
            int frame = AnimatorStateInfoToFrame(stateInfo);
            // A non-zero frame means the state was entered partway through. With a zero transTime
            // the request info makes it count from frame 0. Otherwise it rewinds to offsetTime
            // when that lies before the current normalized time.
            if (frame != 0)
            {
                AnimatorEventTrigger.AnimaRequestInfo aeri;
                if (m_EventTrigger.TryGetAnimaRequestInfo(BodyPart, ShortNameHash, out aeri))
                {
                    if (0 == aeri.transTime)
                    {
                        frame = 0;
                    }
                    else if (aeri.offsetTime < stateInfo.normalizedTime)
                    {
                        frame = AnimTimeToFrame(aeri.offsetTime * stateInfo.length);
                    }
                }
            }
            // A frame already processed is ignored. This early return also skips the speed reset
            // below.
            if(frame <= LastFrame)
            {
                return;
            }
            // Trigger uses an exclusive lower bound, so setting one less lets an event on the
            // entry frame fire, e.g. frame 10 gives LastFrame 9, and an event at frame 10 fires on
            // the next UpdateFrame.
            LastFrame = frame - 1;

            // 动画刚开始播放的时候，重置一下速度
            animator.speed = m_EventTrigger.GetAnimatorStateFinalSpeedScale(BodyPart, ShortNameHash);
        }

        public void ExitState(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if(m_ActionCameraInfo != null)
            {
                // Clearing EndFreezing makes the camera end with Stop rather than Freeze when the
                // state is left early.
                m_ActionCameraInfo.EndFreezing = false;
                FinishActionCamera(animator);
            }

            // 立刻重置一些数据
            PassThrough();

            m_Running = false;
        }

        public void UpdateFrame(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // 没有加载到任何动画事件
            if ( TotalFrame <= 0 )
            {
                return;
            }
            
            // Runs before the weight and length checks, so an expired pause or speed scale still
            // restores the speed while events are suppressed.
            UpdateAnimationAction(animator);

            // 当动画权重过低时，就不触发动画事件了
            if(animator.GetLayerWeight(layerIndex) < 0.1f && animator.layerCount > 1)
            {
                return;
            }

            // 非法动画长度
            if(stateInfo.length < 0)
            {
                return;
            }

            // 计算当前帧
            int frame = AnimatorStateInfoToFrame(stateInfo);
            // No events fire while the frame has not advanced, such as during a pause at speed 0.
            if(frame <= LastFrame)
            {
                return;
            }

            if(!stateInfo.loop)
            {
                // A non-looping clip past its end fires the remaining events up to TotalFrame
                // once. Setting LastFrame to the current frame then makes later calls stop at the
                // check above.
                if(frame >= TotalFrame)
                {
                    if(LastFrame < TotalFrame)
                    {
                        Trigger(LastFrame, TotalFrame, animator, 0);
                        LastFrame = frame;
                    }
                    return;
                }
            }

            // Wraps absolute frames into one loop, e.g. TotalFrame 30, LastFrame 28, frame 33:
            // lastFrame 28, curFrame 3, and normalizedTime about 1.1 gives repeatCount 1.
            long lastFrame = LastFrame % TotalFrame;
            long curFrame = frame % TotalFrame;
            LastFrame = frame;

            // 动画已循环播放的次数
            int repeatCount = (int)Mathf.Floor(stateInfo.normalizedTime);

            // Equal values mean exactly one full loop passed, so the else branch runs over the
            // whole cycle.
            if(curFrame > lastFrame)
            {
                Trigger(lastFrame, curFrame, animator, repeatCount);
            }
            else
            {
                // In the example, the first call fires frames 29–30 of the previous pass with
                // repeatCount 0. The second call, with -1 as the lower bound, includes frame 0 and
                // fires frames 0–3 with repeatCount 1, so only multi-trigger events fire there.
                Trigger(lastFrame, TotalFrame, animator, repeatCount - 1);
                Trigger(-1, curFrame, animator, repeatCount);
            }

            // EndFrame is compared with the absolute frame, not the wrapped one.
            if(m_ActionCameraInfo != null && frame >= m_ActionCameraInfo.EndFrame)
            {
                FinishActionCamera(animator);
            }
        }

        public void ForceUpdateAnimatorSpeed()
        {
            // 未开始播放动画
            if( !m_Running )
            {
                return;
            }

            // 动画暂停中, 更新动画速度会取消掉暂停
            if(m_PauseEndTime> 0)
            {
                return;
            }
            
            Animator animator = m_EventTrigger.GetAnimator(BodyPart);
            if(null == animator)
            {
                return;
            }

            // Only layer 0 is checked. The instance counts as active if its state is either the
            // current state or the one being transitioned into.
            AnimatorStateInfo animatorCurrentStateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // 判断状态事件状态是否匹配
            if(animatorCurrentStateInfo.shortNameHash != ShortNameHash)
            {
                AnimatorStateInfo animatorNextAnimatorStateInfo = animator.GetNextAnimatorStateInfo(0);
                if(animatorNextAnimatorStateInfo.shortNameHash != ShortNameHash)
                {
                    return;
                }
            }

            // 动画播放速度
            float scale = m_EventTrigger.GetAnimatorStateFinalSpeedScale(BodyPart, ShortNameHash);
            // Multiplies in every listed scale, including expired ones that UpdateAnimationAction
            // has not pruned yet.
            if (m_AnimSpeedScaleList.Count > 0)
            {
                m_AnimSpeedScaleList.ForEach((AnimScaleInfo info) => { scale *= info.scale; });
            }
            
            animator.speed = scale;
        }

        private void UpdateAnimationAction(Animator animator)
        {
            if(m_PauseEndTime > 0)
            {
                float now = UnityEngine.Time.time;
                if(now > m_PauseEndTime)
                {
                    // 时间到消除暂停(作用在最后一个暂停上.. 可接受)
                    float scale = m_EventTrigger.GetAnimatorStateFinalSpeedScale(BodyPart, ShortNameHash);
                    animator.speed = scale;
                }
                else
                {
                    // 动画暂停中
                    return;
                }
            }

            if (m_AnimSpeedScaleList.Count > 0)
            {
                float now = UnityEngine.Time.time;
                float scale = m_EventTrigger.GetAnimatorStateFinalSpeedScale(BodyPart, ShortNameHash);
                // Expired entries are dropped before multiplying, e.g. base 1 with active scales
                // 0.5 and 2 gives speed 1. The call that removes the last entry sets the plain
                // base speed, and afterwards this block is skipped.
                m_AnimSpeedScaleList.RemoveAll((AnimScaleInfo info) => { return now > info.end_time; });
                m_AnimSpeedScaleList.ForEach((AnimScaleInfo info) => { scale *= info.scale; });
                animator.speed = scale;
            }
        }

        public void RemoveDynamicFrame(int evtId)
        {
            // Removes every event with that id, not just the first.
            m_Events.RemoveAll((item) => { return item.event_id == evtId; });
        }
        
        public void TriggerStateOverTimeDynamicEvents(Animator animator)
        {
            // Trigger takes only events with frame >= 0. Events whose frame equals this marker are
            // fired here on demand, still through the quality and layer filters.
            for (int i = 0; i < m_Events.Count; ++i)
            {
                AnimationEventStruct aes = m_Events[i];
                if (AnimationEventGlobal.DynamicStateTiggerTime.StateOverTime == aes.frame)
                {
                    OnAnimationEvent(aes, animator);
                }
            }
        }

        public void TriggerStateLeaveDynamicEvents(Animator animator)
        {
            // Same as the method above, for events marked with the LeaveState value.
            for (int i = 0; i < m_Events.Count; ++i)
            {
                AnimationEventStruct aes = m_Events[i];
                if (AnimationEventGlobal.DynamicStateTiggerTime.LeaveState == aes.frame)
                {
                    OnAnimationEvent(aes, animator);
                }
            }
        }

        /// <summary>
        /// Fires events in the half-open range (lastFrame, curFrame]. Events without the
        /// MultiTrigger flag fire only while repeatCount is 0 or less, that is on the first pass.
        /// </summary>
        private void Trigger(long lastFrame, long curFrame, Animator animator, int repeatCount)
        {
            for (int i = 0, iCount = m_Events.Count; i < iCount; ++i)
            {
                AnimationEventStruct aes = m_Events[i];
                // 只触发落在本次帧区间内的非动态事件
                if (aes.frame >= 0 && lastFrame < aes.frame && aes.frame <= curFrame)
                {
                    bool isMultiTrigger = (AnimationEventGlobal.EventFlags.MultiTrigger.UInt32 &
                            aes.flag) != AnimationEventGlobal.EventFlags.Default.UInt32;
                    if (isMultiTrigger || repeatCount <= 0)
                    {
                        OnAnimationEvent(aes, animator);
                    }
                }
            }
        }

        /// <summary>
        /// The effective level is the lower of the current quality level and the owner's
        /// ExhibitQualityLevel, e.g. 3 and 1 give 1, so the event needs bit 1 (value 2) in
        /// quality_mask.
        /// </summary>
        private void OnAnimationEvent(AnimationEventStruct aes, Animator animator)
        {
            // 动画事件质量等级, 根据质量等级，决定执行此事件
            int activQualityLevel = (int)QualitySettingHelper.GetCurrentQualityLevel();
            if (m_EventTrigger.Owner.Property.ExhibitQualityLevel < activQualityLevel)
            {
                activQualityLevel = m_EventTrigger.Owner.Property.ExhibitQualityLevel;
            }
            bool allowTrigger = (0 != (aes.quality_mask & (1 << activQualityLevel)));
            if (!allowTrigger)
            {
                return;
            }
            // 动作事件层级和当前动画事件层级需要匹配
            if ((aes.event_layer != 0) && !m_EventTrigger.HasEventLayer(BodyPart, aes.event_layer))
            {
                return;
            }
            
            DispatchAnimEvent(aes, animator);
        }

        /// <summary>
        /// Without an effect component every event is dropped, including pause, speed scale and
        /// rewind events that do not use it.
        /// </summary>
        private void DispatchAnimEvent(AnimationEventStruct aes, Animator animator)
        {
            EntityEffectComponent effectComponent = m_EventTrigger.EntityEffect;
            if(null == effectComponent)
            {
                return;
            }

            switch((AnimationEventGlobal.EventFuncType)aes.func_type)
            {
            case AnimationEventGlobal.EventFuncType.SelfEffectTrigger:
                effectComponent.OnAnimEventTriggerSelfEffect(BodyPart, ShortNameHash, aes, aes.Detail as SelfEffectTriggerDetail);
                break;
            case AnimationEventGlobal.EventFuncType.GlobalEffectTrigger:
                effectComponent.OnAnimEventTriggerGlobalEffect(BodyPart, ShortNameHash, aes, aes.Detail as GlobalEffectTriggerDetail);
                break;
            case AnimationEventGlobal.EventFuncType.TargetEffectTrigger:
                effectComponent.OnAnimEventTriggerTargetEffect(BodyPart, ShortNameHash, aes, aes.Detail as TargetEffectTriggerDetail);
                break;
            case AnimationEventGlobal.EventFuncType.HitEffectTrigger:
                {
                    HitEffectTriggerDetail detail = aes.Detail as HitEffectTriggerDetail;
                    if (null == detail)
                    {
                        break;
                    }
                    // Starts at -1, so the first hit gets index 0. Hit and fly-hit events share
                    // this counter, which Create and PassThrough reset.
                    m_HitIndex += 1;
                    detail.RunningHitCount = m_HitCount;
                    detail.RunningHitIndex = m_HitIndex;

                    effectComponent.OnAnimEventTriggerHitEffect(BodyPart, ShortNameHash, aes, detail);

                    // HitScaleFrame takes priority over HitPauseAnim. Both act only when the
                    // effect trigger for this state has a non-zero MainTargetId.
                    if(detail.HitScaleFrame)
                    {
                        EntityEffectTrigger trigger = m_EventTrigger.Owner.GetEntityComponent<EntityEffectComponent>().FindEffectTrigger(BodyPart, ShortNameHash);
                        if (trigger != null && 0 != trigger.MainTargetId)
                        {
                            var item = new AnimScaleInfo();
                            item.scale = detail.ScaleValue;
                            item.end_time = UnityEngine.Time.time + detail.DuraTime;
                            m_AnimSpeedScaleList.Add(item);
                        }                        
                    }
                    else if(detail.HitPauseAnim)
                    {
                        EntityEffectTrigger trigger = m_EventTrigger.Owner.GetEntityComponent<EntityEffectComponent>().FindEffectTrigger(BodyPart, ShortNameHash);
                        if (trigger != null && 0 != trigger.MainTargetId)
                        {
                            m_PauseEndTime = UnityEngine.Time.time + detail.DuraTime;
                            animator.speed = 0.0f; // 暂停
                        }    
                    }
                }
                break;
            case AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger:
                {
                    FlyEffectHitTriggerDetail detail = aes.Detail as FlyEffectHitTriggerDetail;
                    if (null == detail)
                    {
                        break;
                    }
                    m_HitIndex += 1;
                    detail.RunningHitCount = m_HitCount;
                    detail.RunningHitIndex = m_HitIndex;
                    effectComponent.OnAnimEventTriggerFlyEffectHit(BodyPart, ShortNameHash, aes, detail);
                }
                break;
            case AnimationEventGlobal.EventFuncType.PauseSeconds:
                {
                    PauseSecondsDetail detail = aes.Detail as PauseSecondsDetail;
                    if (null == detail)
                    {
                        break;
                    }
                    // Unlike a hit pause, this pauses without any target check.
                    // UpdateAnimationAction restores the speed after DuraTime.
                    m_PauseEndTime = UnityEngine.Time.time + detail.DuraTime;
                    animator.speed = 0.0f; // 暂停
                }
                break;
            case AnimationEventGlobal.EventFuncType.AnimSpeedScale:
                {
                    AnimationSpeedScaleDetail detail = aes.Detail as AnimationSpeedScaleDetail;
                    if (null == detail)
                    {
                        break;
                    }
                    var item = new AnimScaleInfo();
                    item.scale = detail.ScaleValue;
                    item.end_time = UnityEngine.Time.time + detail.DuraTime;
                    m_AnimSpeedScaleList.Add(item);
                }
                break;
            case AnimationEventGlobal.EventFuncType.AnimFrameRewind:
                {
                    // m_RewindCount is -1 before the first rewind event and 0 once used up, e.g.
                    // Count 3: the events leave 2, 1, 0, and a fourth is ignored until PassThrough
                    // resets it to -1.
                    if(m_RewindCount == 0)
                    {
                        // 所有回溯完成, 本次动画事件结束
                        break;
                    }
                    AnimFrameRewindDetail detail = aes.Detail as AnimFrameRewindDetail;
                    if (null == detail)
                    {
                        break;
                    }
                    if(m_RewindCount == -1)
                    {
                        // 读取回溯次数(只有开始回溯时才读取)
                        m_RewindCount = detail.Count;
                    }
                    if(m_RewindCount > 0)
                    {
                        m_RewindCount -= 1;
                    }
                }
                break;

            case AnimationEventGlobal.EventFuncType.ScriptTrigger:
                effectComponent.OnAnimEventScriptTrigger(BodyPart, ShortNameHash, aes, aes.Detail as ScriptTriggerDetail);
                break;

            case AnimationEventGlobal.EventFuncType.ActionCameraTrigger:
                {
                    ActionCameraTriggerDetail detail = aes.Detail as ActionCameraTriggerDetail;
                    if (null == detail) break;
                    if (detail.MainPlayerOnly && !m_EventTrigger.Owner.IsMainPlayer )
                    {
                        break;
                    }
                    // Only one action camera runs at a time, and further triggers are ignored
                    // until FinishActionCamera clears it.
                    if( null != m_ActionCameraInfo )
                    {
                        break;
                    }
                    m_ActionCameraInfo = new ActionCameraInfo
                    {
                        EndFrame = detail.EndFrame,
                        EndFreezing = detail.EndFreezing,
                    };
                    effectComponent.OnAnimEventTriggerActionCamera(BodyPart, ShortNameHash, ActionCameraType.Start);
                }
                break;
            case AnimationEventGlobal.EventFuncType.BodyPartVisiableTrigger:
                {
                    effectComponent.OnAnimEventTriggerBodyPartVisiable(BodyPart, ShortNameHash, aes.Detail as BodyPartVisiableTriggerDetail);
                }
                break;
            case AnimationEventGlobal.EventFuncType.BodyPartReattachTrigger:
                {
                    effectComponent.OnAnimEventTriggerBodyPartReattach(BodyPart, ShortNameHash, aes.Detail as BodyPartReattachTriggerDetail);
                }
                break;
            }
        }

        /// <summary>
        /// Clears the info before notifying, so a repeated call does nothing. It sends Freeze when
        /// EndFreezing is set and Stop otherwise.
        /// </summary>
        private void FinishActionCamera(Animator animator)
        {
            if(null == m_ActionCameraInfo)
            {
                return;
            }

            bool freezing = m_ActionCameraInfo.EndFreezing;
            m_ActionCameraInfo = null;
            if(null != m_EventTrigger.EntityEffect)
            {
                m_EventTrigger.EntityEffect.OnAnimEventTriggerActionCamera(BodyPart, ShortNameHash, freezing?ActionCameraType.Freeze:ActionCameraType.Stop);
            }
        }

        private class ActionCameraInfo
        {
            public bool EndFreezing = false;
            public int EndFrame = -1;
        }

        public string __debug__AnimName = "";
        public string ModelName = "";
        /// <summary>
        /// UpdateFrame does nothing while this is 0 or less.
        /// </summary>
        public int TotalFrame = -1;
        /// <summary>
        /// Last absolute frame processed. -1 lets events at frame 0 fire.
        /// </summary>
        public int LastFrame = -1;
        private List<AnimationEventStruct> m_Events = new List<AnimationEventStruct>();
        /// <summary>
        /// A positive value is the Time.time when the current pause ends.
        /// </summary>
        private float m_PauseEndTime = -1.0f;

        private struct AnimScaleInfo
        {
            public float scale;
            public float end_time;
        }

        private List<AnimScaleInfo> m_AnimSpeedScaleList = new List<AnimScaleInfo>();
        /// <summary>
        /// -1 means rewinding has not started, 0 means all rewinds are used up.
        /// </summary>
        private int m_RewindCount = -1;

        private int m_HitIndex = -1;
    };
}
