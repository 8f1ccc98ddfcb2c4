/*
 * Connects a Lua module to a connection from CConnectionManager. The module's OnConnected, OnRecv,
 * OnError and OnClose functions are looked up once and called when the current connection reports
 * the matching event. Outgoing messages are either encoded from Lua tables by ProtocolCenter or
 * sent as ready-made bytes, and each send that reaches SendData is reported to
 * ClientHelper.NetworkSended. Incoming messages are routed by the struct name registered for their
 * module and action: to Lua as raw bytes, as a filled Lua table, or to the C#
 * NetMessageDispatcher. Static helpers send HTTP GET or POST requests on a coroutine and forward
 * limits to the connection manager.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using LuaInterface;
using System;
using calrivio;
using calrivio.protocol;

namespace calrivio

{
    public class CLuaConnection : IConnectionEventHandler, System.IDisposable
    {
        /// <summary>
        /// A callback looked up as null is skipped later by the null check in its handler.
        /// </summary>
        public CLuaConnection(LuaTable luaModule)
        {
            m_pConnection = null;

            m_OnConnected = luaModule.GetLuaFunction("OnConnected");
            m_OnRecv = luaModule.GetLuaFunction("OnRecv");
            m_OnError = luaModule.GetLuaFunction("OnError");
            m_OnClose = luaModule.GetLuaFunction("OnClose");
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The Lua callback references are dropped in every case, but the connection is released
        /// only when called from Dispose, not from the finalizer.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            m_OnConnected = null;
            m_OnRecv = null;
            m_OnError = null;
            m_OnClose = null;

            if (disposing)
            {
                if (null != m_pConnection)
                {
                    m_pConnection.Release();
                    m_pConnection = null;
                }
            }
        }

        ~CLuaConnection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Any previous connection is released first, and its later events are then ignored by the
        /// conn != m_pConnection checks. The address is stored before connecting so that
        /// OnConnected can pass it to Lua. When Connect returns false, the new connection object is
        /// still kept.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            if (null != m_pConnection)
            {
                m_pConnection.Release();
                m_pConnection = null;
            }
            m_pConnection = TSingletonX<CConnectionManager>.Me.NewConnection(this);
            if (null != m_pConnection)
            {
                m_szIP = ip;
                m_nPort = port;
                if (m_pConnection.Connect(ip, port))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Encodes the table into bytes and a header, then disposes the table; without a connection
        /// the table is neither encoded nor disposed. The byte count is reported whether or not
        /// SendData succeeds.
        /// </summary>
        public bool SendMessage(LuaTable msg)
        {
            if (null != m_pConnection)
            {
                SGameMsgHead head = new SGameMsgHead();
                byte[] data = null;
                data = ProtocolCenter.FromLuaTable(msg, out head);
                msg.Dispose();
                msg = null;
                if (null != data)
                {
                    bool send = m_pConnection.SendData(data, data.Length);
                    ClientHelper.NetworkSended(data.Length, head);
                    return send;
                }
            }
            return false;
        }

        [NoToLua]
        public bool SendMessage(byte[] data, SGameMsgHead head)
        {
            if (null != m_pConnection && null != data)
            {
                bool send = m_pConnection.SendData(data, data.Length);
                ClientHelper.NetworkSended(data.Length, head);
                return send;
            }

            return false;
        }

        /// <summary>
        /// Sends bytes that are already encoded and reads the header for the traffic report from
        /// offset 2 of data, whereas OnRecv parses incoming headers from offset 0.
        /// </summary>
        public bool SendBytes(byte[] data, LuaTable msg)
        {
            if (null != m_pConnection && null != data)
            {
                SGameMsgHead head = new SGameMsgHead();
                head = new SGameMsgHead();
                bool send = m_pConnection.SendData(data, data.Length);
                head.ReadFromBytes(data, 2);
                ClientHelper.NetworkSended(data.Length, head);
                return send;
            }
            return false;
        }
        public void Close()
        {
            Dispose();
        }

        public bool isConnected
        {
            get
            {
                if (null == m_pConnection)
                    return false;
                return m_pConnection.IsConnected();
            }
        }

        public bool TestConnected()
        {
            if (null == m_pConnection)
                return false;
            return m_pConnection.TestConnected();
        }
        /// <summary>
        /// Sets the flag on the shared CConnectionManager, not on this connection alone, and writes
        /// the change to both logs.
        /// </summary>
        public static void SetReceive(bool recv)
        {
            TSingletonX<CConnectionManager>.Me.isReceive = recv;
            string szMsg = "CLuaConnection.SetReceive( " + recv + " )";
            calrivioLogUtil.Log(szMsg);
            calrivioLogUtil.GLog(szMsg);
        }

        /// <summary>
        /// Only tells whether a connection object is held; isConnected also asks that connection
        /// whether it is connected.
        /// </summary>
        public bool valid
        {
            get
            {
                if (null == m_pConnection)
                    return false;
                return true;
            }
        }

        #region CALLBACK
        /// <summary>
        /// Ignores events from any connection other than the current one, and skips the call when
        /// the callback's Lua state is missing or has a zero native pointer.
        /// </summary>
        [NoToLua]
        public void OnConnected(IConnection conn)
        {
            if (null == m_OnConnected || conn != m_pConnection)
                return;
            var lua = m_OnConnected.GetLuaState();
            if (lua == null || lua.nativePointer == IntPtr.Zero)
            {
                return;
            }

            m_OnConnected.Call(m_szIP, m_nPort);
        }

        /// <summary>
        /// Calls Lua OnRecv with four arguments: module, action, a new table filled by
        /// DeserializeImpl from data starting at offset, and false. The stack top saved first is
        /// restored in finally, so a failed decode or an exception leaves no pushed values behind.
        /// </summary>
        [NoToLua]
        void DoLuaTableRecv(ushort module, ushort action, calrivio.protocol.StructDescriptor desc, byte[] data, int offset)
        {
            LuaState lua = LuaHelper.GetLuaState();
            int top = lua.LuaGetTop();
            try
            {
                int funcref = lua.BeginPCall(m_OnRecv.GetReference());
                lua.LuaPushInteger(module);
                lua.LuaPushInteger(action);
                // For MODE 3 the new table's array part is sized to the field count; for other
                // modes its hash part is.
                if (3 == desc.MODE)
                {
                    LuaDLL.lua_createtable(lua.nativePointer, desc.fields.Length, 0);
                }
                else
                {
                    LuaDLL.lua_createtable(lua.nativePointer, 0, desc.fields.Length);
                }
                int tableidx = lua.LuaGetTop();
                using (var pmsgname = new ProfLog("ToLuaTable_{0}_{1}", module, action))
                {
                    if (!ProtocolCenter.DeserializeImpl(lua, data, ref offset, desc, tableidx))
                    {
                        UnityEngine.Debug.LogErrorFormat("Deserialize Protocol Failed ：#< {0} ># #< {1} ># #< {2} >#", module, action, desc.name);
                        return;
                    }
                }
                lua.LuaPushBoolean(false);
                using (var jmsg = new ProfLog("MSG_{0}_{1}", module, action))
                {
                    lua.PCall(4, funcref);
                }
                lua.EndPCall(funcref);
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogException(e);
                UnityEngine.Debug.LogErrorFormat("Deserialize Protocol Exception ：#< {0} ># #< {1} ># #< {2} >#", module, action, desc.name);
            }
            finally
            {
                lua.LuaSetTop(top);
            }
        }


        /// <summary>
        /// Parses the header from offset 0, and index is where the body starts. The struct name
        /// picks the route: a name in ProtocolLuaParseList sends the raw buffer to Lua with true,
        /// "bytes" sends it with false, and "null" passes -1 instead of a body. Any other name is
        /// resolved to a descriptor whose MODE selects the C# dispatcher (2), a Lua call with 0
        /// (1), or a decoded Lua table (any other value).
        /// </summary>
        [NoToLua]
        public void OnRecv(IConnection conn, byte[] data)
        {
            if (null == m_OnRecv || conn != m_pConnection)
                return;
            var lua = m_OnRecv.GetLuaState();
            if (lua == null || lua.nativePointer == IntPtr.Zero)
            {
                return;
            }
            // Incremented once for each message that passes the checks above.
            TSingletonX<CConnectionManager>.Me.CurSecond += 1;
            using (var nmsg = new ProfLog("NetMessage", true))
            {
                var head = new SGameMsgHead();
                head.luaParse = false;
                int index = head.ReadFromBytes(data, 0);
                calrivioLogUtil.GDebug("Net message: {0}:{1}", head.KeyModule, head.KeyAction);
                ClientHelper.NetworkRecved(data.Length, head);
                using (var jmsg = new ProfLog("Recv_{0}_{1}", head.KeyModule, head.KeyAction))
                {
                    var desc = ProtocolCenter.FindStructName(head.KeyModule, head.KeyAction);
                    // Done before the route is chosen, so every path runs with this buffer set.
                    ProtocolWrapper.SetBuffer(data, 0);
                    if (null != ProtocolCenter.ProtocolLuaParseList && Array.IndexOf(ProtocolCenter.ProtocolLuaParseList, desc) >= 0)
                    {
                        m_OnRecv.Call(head.KeyModule, head.KeyAction, new LuaByteBuffer(data), true);
                    }
                    else if ("bytes" == desc)
                    {
                        m_OnRecv.Call(head.KeyModule, head.KeyAction, new LuaByteBuffer(data), false);
                    }
                    else if ("null" == desc)
                    {
                        m_OnRecv.Call(head.KeyModule, head.KeyAction, -1, false);
                    }
                    else
                    {

                        var pDesc = ProtocolCenter.FindStructDescriptor(desc);
                        // A name with no registered descriptor is logged and the message is
                        // dropped.
                        if (null == pDesc)
                        {
                            UnityEngine.Debug.LogErrorFormat("Protocol Number is not maped #< {0} ># #< {1} >#", head.KeyModule, head.KeyAction);
                            return;
                        }
                        int MODE = pDesc.MODE;
                        if (2 == MODE)
                        {
                            using (var csmsg = new ProfLog("MSG(C#)_{0}_{1}", head.KeyModule, head.KeyAction))
                            {
                                // MODE 2 skips Lua and passes the header, the whole message and
                                // the body offset to NetMessageDispatcher.
                                NetMessageDispatcher.Me.OnRecv(head, data, index);
                            }
                        }
                        else if (1 == MODE)
                        {
                            using (var meta = new ProfLog("MSG(meta)_{0}_{1}", head.KeyModule, head.KeyAction))
                            {
                                m_OnRecv.Call(head.KeyModule, head.KeyAction, 0, false);
                            }
                        }
                        else
                        {
                            DoLuaTableRecv(head.KeyModule, head.KeyAction, pDesc, data, index);
                        }
                    }
                }
            }
        }

        [NoToLua]
        public void OnSendFinish(IConnection conn, int nLen)
        {
        }

        [NoToLua]
        public void OnError(IConnection conn, int nErrorCode)
        {
            if (null == m_OnError || conn != m_pConnection)
                return;
            var lua = m_OnError.GetLuaState();
            if (lua == null || lua.nativePointer == IntPtr.Zero)
            {
                return;
            }

            m_OnError.Call(nErrorCode);
        }

        /// <summary>
        /// Unlike the other handlers, this one logs when it ignores an event. After Lua OnClose
        /// runs, the connection is released and cleared, so valid and isConnected become false. If
        /// the Lua state is gone it returns first and keeps the connection.
        /// </summary>
        [NoToLua]
        public void OnClose(IConnection conn)
        {
            if (null == m_OnClose || conn != m_pConnection)
            {
                calrivioLogUtil.GLog("CLuaConnection.OnClose : null == m_OnClose || conn != m_pConnection");
                return;
            }
            var lua = m_OnClose.GetLuaState();
            if (lua == null || lua.nativePointer == IntPtr.Zero)
            {
                return;
            }

            m_OnClose.Call();
            if (null != m_pConnection && conn == m_pConnection)
            {
                m_pConnection.Release();
                m_pConnection = null;
            }
        }

        /// <summary>
        /// The only connection whose events are handled; events from any other IConnection are
        /// ignored.
        /// </summary>
        IConnection m_pConnection;
        string m_szIP;
        int m_nPort;
        LuaFunction m_OnConnected;
        LuaFunction m_OnRecv;
        LuaFunction m_OnError;
        LuaFunction m_OnClose;
        #endregion
        /// <summary>
        /// Timeout in seconds for the next HTTP request only. SendHttpMessage reads it and resets
        /// it to 15, so after SetHttpTimeout(30) the next request gets 30 and the one after it gets
        /// 15.
        /// </summary>
        private static int ms_HttpTimeout = 15;
        public static void SetHttpTimeout(int sec)
        {
            ms_HttpTimeout = sec;
        }
        public static void SendHttpMessage(string url, WWWForm form, Action<string, string> callback)
        {
            var timeout = ms_HttpTimeout;
            ms_HttpTimeout = 15;
            calrivioLogUtil.GLog("Send http request: {0} , timeout value : {1}", url, timeout);
            BackgroundWorker.Me.StartCoroutine(DoSendHttpMessage(url, form, callback, timeout));
        }

        /// <summary>
        /// Uses GET when form is null and POST otherwise. On success the callback gets the response
        /// text and null; on a network or HTTP error it gets null and the error text. With a null
        /// callback the result is discarded.
        /// </summary>
        private static IEnumerator DoSendHttpMessage(string url, WWWForm form, Action<string, string> callback, int timeout)
        {
            UnityWebRequest www = null;
            if (null == form)
            {
                www = UnityWebRequest.Get(url);
            }
            else
            {
                www = UnityWebRequest.Post(url, form);
            }
            www.timeout = timeout;
            yield return www.SendWebRequest();
            string bytes = null;
            string error = null;
            if (www.isNetworkError || www.isHttpError)
            {
                error = www.error;
            }
            else
            {
                bytes = www.downloadHandler.text;
            }

            if (null != callback)
            {
                callback(bytes, error);
            }

        }

        /// <summary>
        /// This method and SetMessageDispatchLimitTime only forward to the shared
        /// CConnectionManager.
        /// </summary>
        public static void ResizeConnectMaxCount(int count)
        {
            TSingletonX<CConnectionManager>.Me.Resize(count);
        }

        public static void SetMessageDispatchLimitTime(float time)
        {
            TSingletonX<CConnectionManager>.Me.SetMessageDispatchLimitTime(time);
        }
    }
}
