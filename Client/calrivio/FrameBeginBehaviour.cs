/*
 * Detects the first Update of each frame. That call records Time.realtimeSinceStartup and raises
 * onFrameStart, and any later call in the same frame returns early. LateUpdate clears the flag so
 * the next frame fires again.
 */
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    public class FrameBeginBehaviour : TMonoSingleton<FrameBeginBehaviour>
    {
        private float m_FrameStartTime;
        private bool m_FrameStartCalled;

        private UnityEvent m_onFrameStart = new UnityEvent();

        //帧开始时间
        public float frameStartTime
        {
            get { return m_FrameStartTime; }
        }

        //帧开始
        public bool frameStartCalled
        {
            get { return m_FrameStartCalled; }
        }

        //帧开始事件
        public UnityEvent onFrameStart
        {
            get { return m_onFrameStart; }
        }

        void Update()
        {
            CallFrameStart();
        }

        void CallFrameStart()
        {
            if (m_FrameStartCalled)
            {
                return;
            }

            m_FrameStartCalled = true;

            // Uses real time rather than Time.time, so the value ignores Time.timeScale.
            m_FrameStartTime = Time.realtimeSinceStartup;

            m_onFrameStart.Invoke();
        }

        void LateUpdate()
        {
            m_FrameStartCalled = false;
        }
    }
}
