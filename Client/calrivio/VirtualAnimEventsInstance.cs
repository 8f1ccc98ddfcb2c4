/*
 * Fires authored animation events for one animator state on one body part by running its own clock
 * instead of reading the animator. Create sets the state hash and frame count, then LoadEvents or
 * SetEvents fills the event list and counts hit events, and EnterState seeds the clock. Each
 * UpdateFrame advances the clock by frame time times a speed scale, converts it to a frame, and
 * fires every event in the frames passed since the last call. Fired events are filtered by layer
 * and quality and handed to the trigger's EntityEffectComponent. Pause and speed-scale events feed
 * back into the clock.
 */
using System.Collections.Generic;
using CSProtocol;
using UnityEngine;
using LuaInterface;
namespace calrivio
{
    public class VirtualAnimEventsInstance
    {
        public int ShortNameHash;
        public EntityBodyPart BodyPart;
        /// <summary>
        /// A temporary speed multiplier that applies until Time.time passes end_time.
        /// </summary>
        private struct VAnimScaleInfo
        {
            public float scale;
            public float end_time;
        }
        private AnimatorEventTrigger m_EventTrigger;
        private List<AnimationEventStruct> m_Events = new List<AnimationEventStruct>();
        private float m_AnimationTime;
        /// <summary>
        /// Number of hit and fly-hit events in the loaded list, passed to each fired hit as
        /// RunningHitCount.
        /// </summary>
        private int m_HitCount;

        public int eventsCount
        {
            get { return m_Events.Count; }
        }

        /// <summary>
        /// While this is not positive, UpdateFrame neither advances the clock nor fires anything.
        /// </summary>
        public int TotalFrame = -1;
        /// <summary>
        /// Highest frame whose events have already fired. Events fire only for frames above it.
        /// </summary>
        public int LastFrame = -1;
        /// <summary>
        /// A positive value freezes the clock until Time.time passes it; -1 means no pause.
        /// </summary>
        private float m_PauseEndTime = -1;
        private List<VAnimScaleInfo> m_AnimSpeedScaleList = new List<VAnimScaleInfo>();
        /// <summary>
        /// Zero-based index of the last fired hit. It starts at -1 so the first hit gets 0.
        /// </summary>
        private int m_HitIndex = -1;

        /// <summary>
        /// Clears the events but leaves LastFrame as it was. LoadEvents or SetEvents must follow,
        /// and BodyPart must already be set for LoadEvents.
        /// </summary>
        public void Create(int shortNameHash,float animLength, AnimatorEventTrigger trigger)
        {
            m_Events.Clear();
            ShortNameHash = shortNameHash;
            TotalFrame = AnimatorEventsInstance.AnimTimeToFrame(animLength);
            
            m_EventTrigger = trigger;
            m_HitCount = 0;
            m_HitIndex = -1;
        }

        /// <summary>
        /// Resets LastFrame to -1 so every event from frame 0 can fire again, and restarts hit
        /// numbering.
        /// </summary>
        public void PassThrough()
        {
            LastFrame = -1;
            m_HitCount = 0;
            m_HitIndex = -1;
        }

        /// <summary>
        /// Fetched by BodyPart and ShortNameHash, so both must be set first.
        /// </summary>
        public void LoadEvents()
        {
            m_Events.Clear();
            m_EventTrigger.GetAnimationEventList(m_Events, BodyPart, ShortNameHash);

            m_HitCount = 0;

            foreach (AnimationEventStruct ae in m_Events)
            {
                if (ae.func_type == (byte)AnimationEventGlobal.EventFuncType.HitEffectTrigger ||
                    ae.func_type == (byte)AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger)
                {
                    m_HitCount++;
                    continue;
                }
            }
        }

        public void SetEvents(AnimationEventStructList eventList)
        {
            m_Events.Clear();
            int length = eventList.Events.Count;
            for (int i = 0; i < length; i++)
            {
                AnimationEventStruct ae = eventList.Events[i];
                // Keeps only events whose hash matches this state, so ShortNameHash must be set
                // before this call.
                if (ae.animNameHash == ShortNameHash)
                {
                    m_Events.Add(ae);
                }
            }

            m_HitCount = 0;
            foreach (AnimationEventStruct ae in m_Events)
            {
                if (ae.func_type == (byte)AnimationEventGlobal.EventFuncType.HitEffectTrigger ||
                    ae.func_type == (byte)AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger)
                {
                    m_HitCount++;
                    continue;
                }
            }
        }

        /// <summary>
        /// Moves LastFrame to just before the entry frame so events on that frame fire at the next
        /// UpdateFrame: entering at frame 5 with LastFrame -1 sets it to 4. If LastFrame is already
        /// at or past the entry frame, it is kept, and those events are not repeated.
        /// </summary>
        public void EnterState(float animTime)
        {
            m_AnimationTime = animTime;
            int curFrame = AnimatorEventsInstance.AnimTimeToFrame(animTime);
            if (curFrame > LastFrame)
            {
                LastFrame = curFrame - 1;
            }
        }

        public void ExitState()
        {

        }

        public void UpdateFrame()
        {
            if (TotalFrame <= 0)
            {
                return;
            }

            UpdateAnimationAction();

            int curFrame = AnimatorEventsInstance.AnimTimeToFrame(m_AnimationTime);
            // Past the end of the state the frame is held at TotalFrame, so the tail fires once and
            // the state never loops on its own.
            if (curFrame > TotalFrame)
            {
                curFrame = TotalFrame;
            }

            // The clock has not reached a new frame yet, for example while paused.
            if (curFrame <= LastFrame)
            {
                return;
            }

            int lastFrame = LastFrame;
            LastFrame = curFrame;

            Trigger(lastFrame, curFrame);
        }

        /// <summary>
        /// While a pause is active, time stands still. Otherwise the animator's speed scale for
        /// this body part is multiplied by every unexpired scale entry. With a base of 1 and active
        /// scales 0.5 and 2, the clock advances at 1, then at 2 once the 0.5 entry expires.
        /// </summary>
        private void UpdateAnimationAction()
        {
            float now = Time.time;
            if (m_PauseEndTime > 0)
            {
                if (now > m_PauseEndTime)
                {
                    m_PauseEndTime = -1;
                }
                else
                {
                    return;
                }
            }

            if (m_AnimSpeedScaleList.Count > 0)
            {
                float scale = m_EventTrigger.GetAnimatorSpeedScale(BodyPart);
                // Expired entries are pruned before multiplying so they no longer affect speed.
                m_AnimSpeedScaleList.RemoveAll(info => now > info.end_time);
                m_AnimSpeedScaleList.ForEach(info => scale *= info.scale);

                m_AnimationTime += Time.deltaTime * scale;
                return;
            }

            m_AnimationTime += Time.deltaTime * m_EventTrigger.GetAnimatorSpeedScale(BodyPart);
        }

        /// <summary>
        /// Fires events in the half-open range (lastFrame, curFrame] in list order. Going from 4 to
        /// 7 covers frames 5, 6 and 7, so frames skipped by a long tick still fire once.
        /// </summary>
        private void Trigger(long lastFrame, long curFrame)
        {
            int ec = m_Events.Count;
            for (int i = 0; i < ec; i++)
            {
                AnimationEventStruct ae = m_Events[i];
                if (ae.frame > lastFrame && ae.frame <= curFrame)
                {
                    OnAnimationEvent(ae);
                }
            }
        }

        private void OnAnimationEvent(AnimationEventStruct aes)
        {
            // Layer 0 always passes; any other layer must be present on the trigger for this body
            // part.
            if (0 != aes.event_layer)
            {
                if (false == m_EventTrigger.HasEventLayer(BodyPart, aes.event_layer))
                {
                    return;
                }
            }

            // The quality used is the lower of the current setting and the owner's
            // ExhibitQualityLevel. The event shows only if that level's bit is set in
            // quality_mask, so level 2 needs the bit worth 4, which a mask of 5 has.
            int currentQuality = (int)QualitySettingHelper.GetCurrentQualityLevel();
            if (m_EventTrigger.Owner.Property.ExhibitQualityLevel < currentQuality)
            {
                currentQuality = m_EventTrigger.Owner.Property.ExhibitQualityLevel;
            }

            bool shouldShow = (0 != ((uint)aes.quality_mask & (uint)(1 << currentQuality)));
            if (!shouldShow)
            {
                return;
            }

            EntityEffectComponent effectComp = m_EventTrigger.EntityEffect;
            if (null == effectComp)
            {
                return;
            }

            // Types not listed below are ignored.
            AnimationEventGlobal.EventFuncType func_type = (AnimationEventGlobal.EventFuncType)aes.func_type;

            switch (func_type)
            {
                case AnimationEventGlobal.EventFuncType.SelfEffectTrigger:
                {
                    SelfEffectTriggerDetail seDetail = aes.Detail as SelfEffectTriggerDetail;

                    effectComp.OnAnimEventTriggerSelfEffect(BodyPart, ShortNameHash, aes, seDetail);
                }
                    break;

                case AnimationEventGlobal.EventFuncType.GlobalEffectTrigger:
                {
                    GlobalEffectTriggerDetail geDetail = aes.Detail as GlobalEffectTriggerDetail;
                    
                    effectComp.OnAnimEventTriggerGlobalEffect(BodyPart, ShortNameHash, aes, geDetail);
                }
                    break;
                case AnimationEventGlobal.EventFuncType.TargetEffectTrigger:
                {
                    TargetEffectTriggerDetail targetDetail = aes.Detail as TargetEffectTriggerDetail;
                    effectComp.OnAnimEventTriggerTargetEffect(BodyPart, ShortNameHash, aes, targetDetail);
                }
                    break;
                case AnimationEventGlobal.EventFuncType.HitEffectTrigger:
                    {
                        HitEffectTriggerDetail heDetail = aes.Detail as HitEffectTriggerDetail;
                        // A missing detail returns early, so that event uses no hit index.
                        if (null == heDetail)
                        {
                            return;
                        }

                        // Hit and fly-hit events share one index, so the receiver sees which of
                        // the m_HitCount hits this is. Both values are written onto the event's
                        // detail object.
                        m_HitIndex++;
                        heDetail.RunningHitCount = m_HitCount;
                        heDetail.RunningHitIndex = m_HitIndex;

                        effectComp.OnAnimEventTriggerHitEffect(BodyPart, ShortNameHash, aes, heDetail);
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger:
                    {
                        FlyEffectHitTriggerDetail heDetail = aes.Detail as FlyEffectHitTriggerDetail;
                        if (null == heDetail)
                        {
                            return;
                        }

                        m_HitIndex++;
                        heDetail.RunningHitCount = m_HitCount;
                        heDetail.RunningHitIndex = m_HitIndex;

                        effectComp.OnAnimEventTriggerFlyEffectHit(BodyPart, ShortNameHash, aes, heDetail);
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.PauseSeconds:
                    {
                        PauseSecondsDetail psDetail = aes.Detail as PauseSecondsDetail;

                        if (null == psDetail)
                        {
                            return;
                        }

                        // Replaces any pause already running rather than extending it.
                        m_PauseEndTime = Time.time + psDetail.DuraTime;
                    }
                    break;

                case AnimationEventGlobal.EventFuncType.AnimSpeedScale:
                    {
                        AnimationSpeedScaleDetail ssDetail = aes.Detail as AnimationSpeedScaleDetail;

                        if (null == ssDetail)
                        {
                            return;
                        }

                        VAnimScaleInfo info = new VAnimScaleInfo();
                        info.scale = ssDetail.ScaleValue;
                        info.end_time = Time.time + ssDetail.DuraTime;

                        // Overlapping scale entries multiply together in UpdateAnimationAction.
                        m_AnimSpeedScaleList.Add(info);
                    }
                    break;

                case AnimationEventGlobal.EventFuncType.ScriptTrigger:
                    {
                        ScriptTriggerDetail sDetail = aes.Detail as ScriptTriggerDetail;
                        effectComp.OnAnimEventScriptTrigger(BodyPart, ShortNameHash, aes, sDetail);
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.BodyPartVisiableTrigger:
                    {
                        BodyPartVisiableTriggerDetail bvtDetail = aes.Detail as BodyPartVisiableTriggerDetail;
                        effectComp.OnAnimEventTriggerBodyPartVisiable(BodyPart, ShortNameHash, bvtDetail);
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.BodyPartReattachTrigger:
                    {
                        BodyPartReattachTriggerDetail brtDetail = aes.Detail as BodyPartReattachTriggerDetail;
                        effectComp.OnAnimEventTriggerBodyPartReattach(BodyPart, ShortNameHash, brtDetail);
                    }
                    break;
            }
        }
    }
}
