/*
 * Snapshots the Bool, Float and Int parameters of one Animator and writes them back by name hash
 * onto the same or another Animator. Record fills a list of AnimParameter entries that is reused
 * across calls. Existing entries are overwritten in place, new ones are appended only when the
 * animator has more parameters than were ever recorded, and the list never shrinks. validCount
 * marks how many leading entries belong to the latest snapshot, and Recovery and Reset work only
 * through that count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class AnimParamRecover
    {
        /// <summary>
        /// One cached parameter. Only the field matching type holds a current value; the other two
        /// keep whatever an earlier snapshot left there.
        /// </summary>
        class AnimParameter
        {
            public AnimatorControllerParameterType type;
            public int nameHash;
            public int bDataInt;
            public float bDataFloat;
            public bool bDataBool;
        }

        List<AnimParameter> m_RecordParamData;
        int validCount;

        private void SetCacheData(Animator animator, AnimParameter param, int paramNameHash , AnimatorControllerParameterType type)
        {
            param.nameHash = paramNameHash;
            param.type = type;
            switch (type)
            {
                case AnimatorControllerParameterType.Bool:
                    param.bDataBool = animator.GetBool(paramNameHash);
                    break;
                case AnimatorControllerParameterType.Float:
                    param.bDataFloat = animator.GetFloat(paramNameHash);
                    break;
                case AnimatorControllerParameterType.Int:
                    param.bDataInt = animator.GetInteger(paramNameHash);
                    break;
                // Trigger parameters land here: their hash and type are stored but no value, and
                // the default case in Recovery skips them as well.
                default:break;
            }
        }
        
        public void Recovery(Animator ToAnimator)
        {
            // Before any Record, validCount is 0, so the still-null list is never touched. Targets
            // are matched by name hash rather than position, so ToAnimator may order its
            // parameters differently.
            for(int i = 0;i < validCount;i++)
            {
                AnimParameter data = m_RecordParamData[i];
                switch (data.type)
                {
                    case AnimatorControllerParameterType.Int:
                        ToAnimator.SetInteger(data.nameHash, data.bDataInt);
                        break;
                    case AnimatorControllerParameterType.Float:
                        ToAnimator.SetFloat(data.nameHash, data.bDataFloat);
                        break;
                    case AnimatorControllerParameterType.Bool:
                        ToAnimator.SetBool(data.nameHash, data.bDataBool);
                        break;
                    default:
                        break;
                }
            }
        }


        public void Record(Animator fromAnimator)
        {
            if(m_RecordParamData == null)
            {
                m_RecordParamData = new List<AnimParameter>();
            }

            validCount = fromAnimator.parameters.Length;
            int recordedCount = m_RecordParamData.Count;
            int realCountInRecord = 0;
            // Example: 5 recorded entries and 3 parameters give -2, so the first 3 entries are
            // overwritten and the last 2 stay but lie past validCount. 2 entries and 5 parameters
            // give 3, so 2 are overwritten and 3 are appended.
            int lackCount = validCount - recordedCount;
            if ( lackCount < 0)
            {
                realCountInRecord = validCount;
                lackCount = 0;
            }
            else
            {
                realCountInRecord = recordedCount;
            }

            for (int i = 0; i < realCountInRecord;i++)
            {
                AnimatorControllerParameter curParam = fromAnimator.parameters[i];
                AnimParameter recordedParam = m_RecordParamData[i];
                SetCacheData(fromAnimator, recordedParam, curParam.nameHash , curParam.type);
            }

            for(int j = realCountInRecord;j < realCountInRecord + lackCount;j++)
            {
                AnimatorControllerParameter curParam = fromAnimator.parameters[j];
                AnimParameter newParam = new AnimParameter();
                SetCacheData(fromAnimator, newParam, curParam.nameHash, curParam.type);
                m_RecordParamData.Add(newParam);
            }
        }
        
        public void Reset()
        {
            // Only the count is cleared; the entries are kept for reuse by the next Record.
            validCount = 0;
        }
    }
}
