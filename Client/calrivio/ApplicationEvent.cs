/*
 * Intercepts application quit while m_quitCnt is positive: each attempt is cancelled, quitEvnet is
 * raised, and the counter drops by one.
 */
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    public class ApplicationEvent : MonoBehaviour
    {
        /// <summary>
        /// For example, 2 cancels the first two quit attempts; once it reaches zero, quit proceeds
        /// normally.
        /// </summary>
        public int m_quitCnt = 0;
        public UnityEvent quitEvnet;

        private void OnApplicationQuit()
        {
            if (m_quitCnt > 0)
            {
                Application.CancelQuit();
                if (quitEvnet != null)
                {
                    quitEvnet.Invoke();
                }
                m_quitCnt--;
            }
        }
    }
}
