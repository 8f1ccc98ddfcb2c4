/*
 * Computes time-varying camera stiffness and drift resistance from two independent schedules. Each
 * reset method stores a default value, a target value and four phase lengths, given in
 * milliseconds and kept in seconds. Update advances one shared clock and, for each schedule,
 * returns the caller's current value before the delay ends. After the delay it ramps from default
 * to target, holds the target, then ramps back. A quantity with no schedule passes the caller's
 * value straight through.
 */
using UnityEngine;

namespace calrivio
{
    public class QingGongCameraHelper
    {
        /// <summary>
        /// Phase lengths in seconds, in order: wait, ramp to target, hold, ramp back.
        /// </summary>
        private class TimeParameters
        {
            public float delay;
            public float changeTick;
            public float period;
            public float revertTick;
        }
        /// <summary>
        /// Accumulates across all Update calls and is not cleared by either reset method, so phases
        /// are measured from the first Update, not from the reset.
        /// </summary>
        private float m_Tick;
        private float m_DefaultStiffness = 20.0f;
        private TimeParameters m_StiffnessTimeParams;
        private float m_DestStiffness = 20.0f;
        private float m_DefaultDriftResistance = 0.693f;
        private TimeParameters m_DriftResistanceTimeParams;
        private float m_DestDriftResistance = 0.693f;
        public void ResetStiffnessController(float defaultStiffness, float destStiffness, float delay, float changeTick, float period, float revertTick)
        {
            this.m_DefaultStiffness = defaultStiffness;
            this.m_DestStiffness = destStiffness;
            this.m_StiffnessTimeParams = new TimeParameters();
            // Milliseconds to seconds. A delay of 250 becomes 0.25.
            this.m_StiffnessTimeParams.delay = delay * 0.001f;
            this.m_StiffnessTimeParams.changeTick = changeTick * 0.001f;
            this.m_StiffnessTimeParams.period = period * 0.001f;
            this.m_StiffnessTimeParams.revertTick = revertTick * 0.001f;
        }
        public void ResetDriftResistanceController(float defaultDriftResistance, float destDriftResistance, float delay, float changeTick, float period, float revertTick)
        {
            this.m_DefaultDriftResistance = defaultDriftResistance;
            this.m_DestDriftResistance = destDriftResistance;
            this.m_DriftResistanceTimeParams = new TimeParameters();
            this.m_DriftResistanceTimeParams.delay = delay * 0.001f;
            this.m_DriftResistanceTimeParams.changeTick = changeTick * 0.001f;
            this.m_DriftResistanceTimeParams.period = period * 0.001f;
            this.m_DriftResistanceTimeParams.revertTick = revertTick * 0.001f;
        }
        public void Update(float deltaTime, float currentStiffness, float currentDriftResistance, out float newStiffness, out float newDriftResistance)
        {
            this.m_Tick += deltaTime;
            if (this.m_StiffnessTimeParams != null)
            {
                // Phases are found by subtracting each length in turn. Example: delay 0.1, change
                // 0.2, period 0.5, revert 0.3, default 20, target 40. At tick 0.2, time is 0.1 and
                // time2 is -0.1, which gives Lerp(20,40,0.5) = 30. At tick 0.9, time3 is 0.1,
                // which gives about 33.3.
                float time = this.m_Tick - this.m_StiffnessTimeParams.delay;
                if (time < 0.0f)
                {
                    newStiffness = currentStiffness;
                }
                else
                {
                    float time2 = time - this.m_StiffnessTimeParams.changeTick;
                    if (time2 < 0.0f)
                    {
                        // When changeTick is 0, time2 equals time and is never negative here, so
                        // this division by zero is never reached and the value jumps straight to
                        // the target.
                        newStiffness = Mathf.Lerp(this.m_DefaultStiffness, this.m_DestStiffness, time / this.m_StiffnessTimeParams.changeTick);
                    }
                    else
                    {
                        float time3 = time2 - this.m_StiffnessTimeParams.period;
                        if (time3 < 0.0f)
                        {
                            newStiffness = this.m_DestStiffness;
                        }
                        else
                        {
                            // Mathf.Lerp clamps its factor, so once the revert phase is over the
                            // value stays at the default.
                            newStiffness = Mathf.Lerp(this.m_DestStiffness, this.m_DefaultStiffness, time3 / this.m_StiffnessTimeParams.revertTick);
                        }
                    }
                }
            }
            else
            {
                newStiffness = currentStiffness;
            }
            if (this.m_DriftResistanceTimeParams != null)
            {
                // Same phase logic as stiffness, run on the drift-resistance schedule with the
                // same shared clock.
                float time = this.m_Tick - this.m_DriftResistanceTimeParams.delay;
                if (time < 0.0f)
                {
                    newDriftResistance = currentDriftResistance;
                }
                else
                {
                    float time2 = time - this.m_DriftResistanceTimeParams.changeTick;
                    if (time2 < 0.0f)
                    {
                        newDriftResistance = Mathf.Lerp(this.m_DefaultDriftResistance, this.m_DestDriftResistance, time / this.m_DriftResistanceTimeParams.changeTick);
                    }
                    else
                    {
                        float time3 = time2 - this.m_DriftResistanceTimeParams.period;
                        if (time3 < 0.0f)
                        {
                            newDriftResistance = this.m_DestDriftResistance;
                        }
                        else
                        {
                            newDriftResistance = Mathf.Lerp(this.m_DestDriftResistance, this.m_DefaultDriftResistance, time3 / this.m_DriftResistanceTimeParams.revertTick);
                        }
                    }
                }
            }
            else
            {
                newDriftResistance = currentDriftResistance;
            }
        }
    }
}
