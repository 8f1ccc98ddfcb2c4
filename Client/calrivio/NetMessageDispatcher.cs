using System;
using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// Routes the C#-handled (MODE 2) game messages received by CLuaConnection to the handlers
    /// registered for their (src, dest, module, action) key. A handler registered with src and
    /// dest 0 receives the message from any end point.
    /// </summary>
    public class NetMessageDispatcher
    {
        private Dictionary<ulong, List<NetMessageRecvCallback>> m_Handlers = new Dictionary<ulong, List<NetMessageRecvCallback>>();

        private static NetMessageDispatcher sInstance = null;

        public static NetMessageDispatcher Me
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new NetMessageDispatcher();
                }
                return sInstance;
            }
        }

        /// <summary>
        /// src and dest take 8 bits each, module and action 16 bits each.
        /// </summary>
        public static ulong GetKey(int src, int dest, int module, int action)
        {
            return ((ulong)(src & 0xFF) << 40) | ((ulong)(dest & 0xFF) << 32) | ((ulong)(module & 0xFFFF) << 16) | (ulong)(action & 0xFFFF);
        }

        public void Register(int src, int dest, int module, int action, NetMessageRecvCallback callback)
        {
            if (null == callback)
            {
                return;
            }
            ulong key = GetKey(src, dest, module, action);
            List<NetMessageRecvCallback> list;
            if (!m_Handlers.TryGetValue(key, out list))
            {
                list = new List<NetMessageRecvCallback>();
                m_Handlers.Add(key, list);
            }
            if (!list.Contains(callback))
            {
                list.Add(callback);
            }
        }

        public void Unregister(int src, int dest, int module, int action, NetMessageRecvCallback callback)
        {
            List<NetMessageRecvCallback> list;
            if (m_Handlers.TryGetValue(GetKey(src, dest, module, action), out list))
            {
                list.Remove(callback);
            }
        }

        /// <summary>
        /// offset is where the body starts in data. A failing handler is logged and the others
        /// still run.
        /// </summary>
        public void OnRecv(SGameMsgHead head, byte[] data, int offset)
        {
            ulong key = GetKey(head.SrcEndPoint, head.DestEndPoint, head.KeyModule, head.KeyAction);
            Dispatch(key, head, data, offset);
            ulong anyKey = GetKey(0, 0, head.KeyModule, head.KeyAction);
            if (anyKey != key)
            {
                Dispatch(anyKey, head, data, offset);
            }
        }

        private void Dispatch(ulong key, SGameMsgHead head, byte[] data, int offset)
        {
            List<NetMessageRecvCallback> list;
            if (!m_Handlers.TryGetValue(key, out list) || list.Count == 0)
            {
                return;
            }
            var handlers = list.ToArray();
            for (int i = 0; i < handlers.Length; i++)
            {
                try
                {
                    handlers[i](head, data, offset);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                }
            }
        }
    }
}
