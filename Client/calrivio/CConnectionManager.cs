/*
 * Keeps the list of live connections up to a configurable limit and polls them each time
 * DispatchNetwork is called. Each poll drains every connection's immediate queue first. It then
 * drains the normal queues within a short time budget, unless isReceive is off. It also keeps a
 * rolling per-second message count, fed through CurSecond, whose recent peak MsgCountPreSecond
 * reports.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Generic;
using calrivio;
using UnityEngine;

namespace calrivio
{
    //=====================================================================
    // CConnectionManager
    // 网络异步管理类(此类必须建立在同一个大版本的基础上 比如1.2.3.4  1.2.4.4)
    //=====================================================================
    public class CConnectionManager : TSingletonX<CConnectionManager>, IConnectionManager
    {
        /// <summary>
        /// Connection cap checked by NewConnection. Resize changes it without closing connections
        /// already beyond a smaller cap.
        /// </summary>
        private int m_MaxCount = 2;		//最大CONNECT数目

        private System.Collections.Generic.List<CConnection> m_Connections = new System.Collections.Generic.List<CConnection>();

        private bool mIsReceive = true;
        /// <summary>
        /// One slot per second, holding the counts of the last ten whole seconds. When full, it
        /// shifts left by one each second.
        /// </summary>
        private int[] mMsgCountPreSecond = new int[10];
        private float mStartTime;
        private int mCurSecond;
        private int mCurIndex;
        /// <summary>
        /// Per-connection time budget that Pop reads from this singleton.
        /// </summary>
        private float m_MessageDispatchLimitTime = 0.01f;
        public float MessageDispatchLimitTime
        {
            get
            {
                return m_MessageDispatchLimitTime;
            }
        }
        public int MsgCountPreSecond
        {
            get
            {
                // Returns 1000 until nine seconds have been recorded.
                if (mCurIndex < 9)
                {
                    return 1000;
                }
                int count = 0;
                // Peak over slots 4 to 8. Once the window is full, this leaves out slot 9, which
                // holds the newest second.
                for (int idx = 4; idx < 9; idx++)
                {
                    if (count < mMsgCountPreSecond[idx])
                    {
                        count = mMsgCountPreSecond[idx];
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Counts messages in the current second. This class only reads it and resets it once per
        /// second.
        /// </summary>
        public int CurSecond
        {
            get { return mCurSecond; }
            set { mCurSecond = value; }
        }
        #region IConnectionManager 成员
        /// <summary>
        /// When false, DispatchNetwork and Pop stop dispatching normal-queue messages.
        /// Immediate-queue events are still delivered.
        /// </summary>
        public bool isReceive
        {
            get
            {
                return mIsReceive;
            }
            set
            {
                mIsReceive = value;
            }
        }
        #endregion
        public CConnectionManager()
        {
            m_Connections = new System.Collections.Generic.List<CConnection>();

        }

        public void Resize(int count)
        {
            m_MaxCount = count;
        }

        public void SetMessageDispatchLimitTime(float time)
        {
            // Limits the budget to the range 10–15 ms. For example, 0.05 becomes 0.015 and 0.001
            // becomes 0.01.
            m_MessageDispatchLimitTime = Mathf.Clamp(time, 0.01f, 0.015f);
            calrivioLogUtil.GLog("SetMessageDispatchLimitTime : {0:F3}", m_MessageDispatchLimitTime);
        }

        //通过该接口可以获得一个连接对象
        //参数：
        //	IConnectionEventHandler是事件处理句柄
        public IConnection NewConnection(IConnectionEventHandler eventHandler)
        {
            // Returns null when at the cap or when no handler is given. Callers must check for
            // null.
            if (m_Connections.Count >= m_MaxCount)
            {
                calrivioLogUtil.GError("NewConnection failed! m_Connections.Count >= MAX_COUNT. m_nCurPos=" + m_Connections.Count + " MAX_COUNT=" + m_MaxCount);
                return null;
            }

            if (eventHandler == null)
            {
                calrivioLogUtil.GError("NewConnection failed! eventHandler == null");
                return null;
            }

            CConnection pConnection = new CConnection();
            if (!pConnection.Create(eventHandler, this))
            {
                return null;
            }

            m_Connections.Add(pConnection);
            return pConnection;
        }

        public void DelConnection(CConnection conn)
        {
            // Called from CConnection.Release. The connection is found by reference.
            m_Connections.Remove(conn);
        }
        private void UpdateMsgCount()
        {
            // A zero start time means the first call. Timing starts from that call.
            if (mStartTime == 0f)
            {
                mStartTime = Time.realtimeSinceStartup;
            }
            if (Time.realtimeSinceStartup < mStartTime + 1f)
            {
                return;
            }
            // With nine samples stored, the window shifts and the new count goes into slot 9.
            // Before that, counts fill slots 0 to 8 in order.
            if (mCurIndex >= 9)
            {
                for (int idx = 0; idx < 9; idx++)
                {
                    mMsgCountPreSecond[idx] = mMsgCountPreSecond[idx + 1];
                }
                mMsgCountPreSecond[mCurIndex] = mCurSecond;
            }
            else
            {
                mMsgCountPreSecond[mCurIndex] = mCurSecond;
                mCurIndex++;
            }
            mCurSecond = 0;
            mStartTime = Time.realtimeSinceStartup;
        }
        public void DispatchNetwork()
        {
            int count = m_Connections.Count;


            // 优先处理立即接收的消息
            for (int i = count - 1; i >= 0; --i)
            {
                if (m_Connections[i] != null)
                    m_Connections[i].RecvImmdData();
            }

            if (!isReceive)
                return;

            //update in reverse, since connections might get removed
            float StopTime = Time.realtimeSinceStartup + 0.01f;
            for (int i = m_Connections.Count - 1; i >= 0; --i)
            {
                if (m_Connections[i] != null)
                    m_Connections[i].RecvData();

                if (!isReceive)
                    return;

                if (Time.realtimeSinceStartup > StopTime)
                    return;
            }

            // The per-second count advances only when every connection was polled without hitting
            // the time budget or a cleared isReceive.
            UpdateMsgCount();
        }
    };

}
