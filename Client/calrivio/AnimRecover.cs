/*
 * Captures an Animator's current layer-0 state, its normalized time and its parameters, and later
 * replays them onto an Animator with Play followed by a parameter restore. The valid flag lets
 * recovery run only after a successful record and until Reset.
 */
using UnityEngine;

namespace calrivio
{
    public class AnimRecover  
    {
        bool valid = false;
        int m_nRecordStateNameHash;
        float m_nRecordNormalizedTime;
        AnimParamRecover m_ParamRecord;
        
        public void RecordCurAniAction(UnityEngine.Animator Animator2Record)
        {

            if (null != Animator2Record)
            {
                // Only layer 0 is captured, but the replay passes layer -1, which lets Play find
                // whichever layer holds a state with that hash.
                AnimatorStateInfo CurStateInfo = Animator2Record.GetCurrentAnimatorStateInfo(0);
                m_nRecordStateNameHash = CurStateInfo.shortNameHash;
                m_nRecordNormalizedTime = CurStateInfo.normalizedTime;
                if(m_ParamRecord == null)
                {
                    m_ParamRecord = new AnimParamRecover();
                }
                m_ParamRecord.Record(Animator2Record);
                valid = true;
            }
            else
                UnityEngine.Debug.LogError("动作记录的Animator为null");
        }


        public void RecoveryAniAction(UnityEngine.Animator Animator2Recovery)
        {

            if (null != Animator2Recovery)
            {
                if (!valid)
                {
                    return;
                }
                Animator2Recovery.Play(m_nRecordStateNameHash, -1, m_nRecordNormalizedTime);
                if (m_ParamRecord != null)
                {
                    m_ParamRecord.Recovery(Animator2Recovery);
                }
                else
                {
                    Debug.LogWarning("动作恢复:未记录");
                }
            }
            else
                UnityEngine.Debug.LogError("动作恢复的Animator为null");
        }

        public void Reset()
        {
            // The recorded state and parameter entries are kept; recovery is only blocked until
            // the next record.
            valid = false;
            if (m_ParamRecord != null)
            {
                m_ParamRecord.Reset();
            }
        }
    }
}
