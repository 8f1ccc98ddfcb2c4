/*
 * Manages one TCP connection to a server and hands its network events to an event handler in
 * order. Connect resolves the address and starts an asynchronous connect. Socket callbacks then
 * reassemble length-prefixed packets from the receive buffer and record results as CNetInfo
 * entries in a CNetInfoList shared under one lock. Connection state, errors and matching ping
 * packets go to an immediate queue. Other packets and send completions go to a normal queue.
 * Owners call RecvImmdData and RecvData to drain these queues into the handler.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;
using calrivio;
using System.Net.NetworkInformation;
using System.Runtime;
namespace calrivio
{
    //=====================================================================
    // CConnection
    // 网络连接类
    //=====================================================================
    public class CConnection : IConnection
    {
        /// <summary>
        /// Size of both the receive buffer and the scratch copy buffer. A receive that would take
        /// the buffered total past this discards everything held.
        /// </summary>
        private const int MAX_NET_BUFFER = 1024 * 128;	//缓冲最大长度
        /// <summary>
        /// Scratch buffer used while splitting several packets out of one receive, so leftover
        /// bytes can be moved back to the start of m_RecvData.
        /// </summary>
        private byte[] m_CopyData;

        //=====================================================================
        // TcpKeepAlive
        // 保活包结构
        //=====================================================================
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        private struct stTcpKeepAlive
        {
            /// <summary>
            /// Mirrors the three unsigned values SetTcpKeepAlive writes by hand: on/off flag, idle
            /// time and retry interval.
            /// </summary>
            private uint onoff;
            private uint keepalivetime;
            private uint keepaliveinterval;
        }

        /// <summary>
        /// Holds the bytes of not-yet-complete packets from offset 0 up to m_nDataCurLen. Each new
        /// receive is appended after them.
        /// </summary>
        private byte[] m_RecvData;		//接收缓冲
        /// <summary>
        /// Two-byte staging area for the length prefix read from the front of a packet.
        /// </summary>
        private byte[] m_LengthData;
        /// <summary>
        /// Count of bytes in m_RecvData that belong to a packet not yet delivered.
        /// </summary>
        private int m_nDataCurLen;
        /// <summary>
        /// Shared between socket callback threads, which push entries, and the caller of RecvData
        /// and RecvImmdData, which pops them.
        /// </summary>
        private CNetInfoList m_InfoList;

        private Socket m_Socket;			//套接字

        /// <summary>
        /// True from Connect until OnConnectResult finishes. It blocks a second Connect while one
        /// is in progress.
        /// </summary>
        private bool m_bIsConnecting;		//是否正在连接中
        /// <summary>
        /// Cleared by Close and by any send, receive or connect failure. SendData and the return
        /// values of RecvData and RecvImmdData depend on it.
        /// </summary>
        private bool m_bConnected;			//是否连接成功

        private IConnectionEventHandler m_pEventHandler;
        private CConnectionManager m_pManager;

        public CConnection()
        {
            m_CopyData = new byte[MAX_NET_BUFFER];
            m_bIsConnecting = false;
            m_bConnected = false;

            m_pEventHandler = null;
            m_pManager = null;

            m_RecvData = new byte[MAX_NET_BUFFER];
            m_nDataCurLen = 0;
            m_LengthData = new byte[2];

            m_InfoList = new CNetInfoList();
        }

        /// <summary>
        /// Only stores the handler and manager and reports success. It must run before Connect so
        /// the callbacks have a handler to queue events for.
        /// </summary>
        public bool Create(IConnectionEventHandler pEventHandler, CConnectionManager pManager)
        {
            m_pEventHandler = pEventHandler;
            m_pManager = pManager;

            return true;
        }

        //=====================================================================
        // SetTcpKeepAlive
        // 设置保活
        //=====================================================================
        private static bool SetTcpKeepAlive(Socket socket, bool onoff, uint keepalivetime, uint keepaliveinterval)
        {
            // Returns false rather than throwing on a missing socket.
            if (socket == null)
                return false;

            try
            {
                // Control code passed to Socket.IOControl together with the option buffer.
                int cb = -1744830460;//IOC_IN | IOC_VENDOR | 4;
                uint _temp = 0;
                // Marshal.SizeOf of a uint is 4, so the buffer is 12 bytes, with values at offsets
                // 0, 4 and 8.
                byte[] alive = new byte[Marshal.SizeOf(_temp) * 3];
                BitConverter.GetBytes((uint)(onoff ? 1 : 0))//这里决定是否开启
                   .CopyTo(alive, 0);

                BitConverter.GetBytes(keepalivetime)//第一  规定：没有数据传输开始的等待时间（默认7200000ms）
                   .CopyTo(alive, Marshal.SizeOf(_temp));

                BitConverter.GetBytes(keepaliveinterval)//第二	规定：重试间隔时间（默认1000ms）
                   .CopyTo(alive, Marshal.SizeOf(_temp) * 2);

                // Any failure in IOControl is caught below, logged, and reported as false.
                socket.IOControl(cb, alive, null);
                return true;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                return false;
            }
        }

        //=====================================================================
        // NetWork
        //=====================================================================

        //连接服务器接口
        //参数：
        //	ip地址
        //	端口
        //返回：
        //	true:接口调用成功  false:接口调用失败
        public bool Connect(string ip, int nPort)
        {
            //已经建立连接或者正在进行连接操作中
            if (m_bIsConnecting || m_bConnected)
            {
                // Returns true so a repeated call is treated as success instead of starting a
                // second socket.
                calrivioLogUtil.GLog("In Connecting Or Connected.");
                return true;
            }

            IPEndPoint pServerIP = null;
            IPAddress ipAddress = null;

            calrivioLogUtil.GLog("Get IP Address.");
            // The helper is tried first. Only when it yields no address does the code fall back to
            // a DNS lookup of the same string.
            ClientHelper.GetIPAddress(ip, nPort, out ipAddress);

            if (ipAddress != null)
            {
                calrivioLogUtil.GLog("Get End Point.");
                pServerIP = new IPEndPoint(ipAddress, nPort);
            }
            else
            {
                try
                {
                    calrivioLogUtil.GLog("Get Host Addresses.");
                    // When the name resolves to several addresses, only the first is used.
                    IPAddress[] IPAddrs = Dns.GetHostAddresses(ip);
                    if (IPAddrs.Length > 0)
                        pServerIP = new IPEndPoint(IPAddrs[0], nPort);
                    else
                        calrivioLogUtil.GError("CConnection::Connect  解析域名失败，解析地址个数为0,strIP =" + ip);
                }
                catch (System.Exception exp)
                {
                    calrivioLogUtil.GError("CConnection::Connect  解析域名出异常 strIP =" + ip + ", ex=" + exp.Message);
                }
            }

            // Reached when both lookups failed. Nothing has been created yet, so there is nothing
            // to clean up.
            if (pServerIP == null)
            {
                calrivioLogUtil.GError("IP End Point Not Found.");
                return false;
            }

            // 当不是IPV4 或者IPV6 时返回错误
            if (pServerIP.AddressFamily != AddressFamily.InterNetwork && pServerIP.AddressFamily != AddressFamily.InterNetworkV6)
            {
                calrivioLogUtil.GError("AddressFamily error : " + ip + " , family := " + pServerIP.AddressFamily.ToString());
                return false;
            }

            calrivioLogUtil.GLog("Connect( {0} , {1} ) --> Connect( {2} , {3} )", ip, nPort, pServerIP.Address, pServerIP.Port);

            //准备进行连接
            m_bIsConnecting = true;

            try
            {
                calrivioLogUtil.GLog("Begin Create Socket.");
                // The socket is created with the family of the resolved address, so IPv4 and IPv6
                // endpoints each get a matching socket.
                Socket socket = new Socket(pServerIP.AddressFamily, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                // Disables Nagle buffering so small packets go out at once.
                socket.NoDelay = true;

                calrivioLogUtil.GLog("Begin Connect Server.");
                // The socket is passed as the async state. m_Socket is only assigned in
                // OnConnectResult, so SendData keeps returning false until the connect completes.
                socket.BeginConnect(pServerIP, new AsyncCallback(OnConnectResult), socket);

            }
            catch (Exception E)
            {
                Debug.LogException(E);
                return false;
            }

            // True means only that the attempt started. The outcome arrives later as a Connected
            // or ConnectError event through RecvImmdData.
            return true;
        }

        //发送数据接口
        //data:数据
        //length:数据长度
        //返回：
        //	true:接口调用成功  false:接口调用失败
        public bool SendData(byte[] data, int length)
        {
            // Data sent before the connect completes, or after a failure, is refused rather than
            // queued.
            if (!m_bConnected)
                return false;

            try
            {
                // Completion is reported through OnSendData as a SendFinish event in the normal
                // queue. Send errors arrive as an Error event in the immediate queue.
                m_Socket.BeginSend(data, 0, length, SocketFlags.None, new AsyncCallback(OnSendData), m_Socket);
            }
            catch (Exception E)
            {
                Debug.LogException(E);
                return false;
            }

            return true;
        }

        //主动收包
        //返回：
        //  true		当前为连接状态
        //  false		当前为不可用状态，通过事件是否会出问题
        public bool RecvData()
        {
            // Queued events are dispatched before the state check, so events recorded before a
            // disconnect are still delivered.
            m_InfoList.Pop(this, m_pEventHandler);

            if (!m_bConnected)
                return false;

            return true;
        }

        public bool RecvImmdData()
        {
            // Drains every immediate entry, with no count or time limit, before reporting
            // connection state.
            m_InfoList.PopImmdQueue(this, m_pEventHandler);

            if (!m_bConnected)
                return false;

            return true;
        }

        //释放
        public void Release()
        {
            // Removes the connection from the manager first, so DispatchNetwork stops polling it.
            // The object is unusable afterwards because its buffers and queue are set to null.
            m_pManager.DelConnection(this);

            Close();

            m_CopyData = null;
            m_bIsConnecting = false;
            m_pEventHandler = null;
            m_RecvData = null;
            m_nDataCurLen = 0;
            m_LengthData = null;

            m_pManager = null;
            m_InfoList = null;
        }

        //================================================================
        //主动释放Socket
        //================================================================
        public void Close()
        {
            // Every exception here is swallowed, so the socket reference and connected flag below
            // are reset in all cases.
            try
            {
                if (m_Socket != null)
                {
                    calrivioLogUtil.GLog("Socket Close : " + m_Socket.RemoteEndPoint.ToString() + "\n" + calrivioLogUtil.BuildStack(1));
                    m_Socket.Shutdown(SocketShutdown.Both);
                    m_Socket.Close();
                }
            }
            catch
            {
            }

            m_Socket = null;

            // No Close event is queued here, so a local close is not reported to the handler.
            m_bConnected = false;
        }

        //是否已经连接
        //返回：
        //	true:连接  false:未建立连接
        public bool IsConnected()
        {
            return m_bConnected;
        }

        //设置事件处理句柄
        public void SetEventHandler(IConnectionEventHandler pHandler)
        {
            m_pEventHandler = pHandler;
        }

        //测试连接状态
        public bool TestConnected()
        {
            //先判断客户端本身的网络状态
            if (!LocalConnectionStatus())
                return false;

            if (m_Socket == null)
                return false;

            if (!m_Socket.Connected)
                return false;

            bool bConnStatus = true;

            // The current blocking mode is saved so the finally block can restore it after the
            // non-blocking probe.
            bool oldState = m_Socket.Blocking;
            try
            {
                byte[] tmp = new byte[1];

                m_Socket.Blocking = false;
                // Sends zero bytes without blocking, purely to make the socket report an error
                // state.
                m_Socket.Send(tmp, 0, SocketFlags.None);
                bConnStatus = true;
            }
            catch (SocketException e)
            {
                // This native error code is counted as still connected. Any other socket error
                // marks the connection lost.
                if (e.NativeErrorCode.Equals(10035))
                    bConnStatus = true;
                else
                {
                    bConnStatus = false;
                    // The error event is queued only on the transition from connected, so repeated
                    // probes do not report the same loss twice.
                    if (m_bConnected)
                    {
                        m_bConnected = false;
                        if (m_pEventHandler != null)
                        {
                            m_InfoList.Push(EMNetErrorCode.NetErrorCode_ConnectError);
                        }
                    }
                }
            }
            finally
            {
                m_Socket.Blocking = oldState;
            }

            return bConnStatus;
        }

        //本地网络状态
        public static bool LocalConnectionStatus()
        {
            //true：存在有效连接 	false: 不存在有效连接
            return Application.internetReachability != NetworkReachability.NotReachable;
        }

        //=====================================================================
        //Network Call Back
        //=====================================================================

        //连接回调
        //iar：异步操作状态信息
        private void OnConnectResult(IAsyncResult iar)
        {
            calrivioLogUtil.GLog("Receive Connect Result.");
            // Retrieve the socket from the state object.    
            m_Socket = (Socket)iar.AsyncState;
            if (m_Socket == null)
            {
                calrivioLogUtil.GError("OnConnectResult m_Socket == null");
                return;
            }
            // Complete the connection.   
            try
            {
                calrivioLogUtil.GLog("Connect End.");
                // Throws a SocketException when the connect failed. That path skips the Connected
                // event and queues ConnectError instead.
                m_Socket.EndConnect(iar);
                // Set before the event is queued: the handler may send as soon as it is dispatched.
                m_bConnected = true;

                if (m_pEventHandler != null)
                {
                    m_InfoList.Push(EMNetInfo_Type.EMNetInfo_Connected);
                }

                calrivioLogUtil.GLog("Begin Receive Data.");
                // Starts the receive chain. Each OnRecvData call ends by starting the next receive
                // into the free space after m_nDataCurLen.
                m_Socket.BeginReceive(m_RecvData, m_nDataCurLen, m_RecvData.Length - m_nDataCurLen, SocketFlags.None, new AsyncCallback(OnRecvData), m_Socket);
            }
            catch (SocketException E)
            {
                calrivioLogUtil.GException(E, "Connect Error");
                m_bConnected = false;

                if (m_pEventHandler != null)
                {
                    m_InfoList.Push(EMNetErrorCode.NetErrorCode_ConnectError);
                }
            }
            finally
            {
                // Runs on success and failure alike, so Connect can be called again once this
                // callback has finished.
                m_bIsConnecting = false;
            }
        }

        //发送数据完成回调
        //iar：异步操作状态信息
        //在回调函数中，将相应发送数据大小放到对应队列中
        private void OnSendData(IAsyncResult iar)
        {
            try
            {
                // Retrieve the socket from the state object.  
                Socket client = (Socket)iar.AsyncState;

                // Complete sending the data to the remote device.    
                int bytesSent = client.EndSend(iar);

                // 发一次送数据增加1次数
                m_InfoList.PushSendFinishData(bytesSent);

            }
            catch (SocketException)
            {
                // A send failure only marks the connection lost. The socket is left open.
                m_bConnected = false;

                if (m_pEventHandler != null)
                {
                    m_InfoList.Push(EMNetErrorCode.NetErrorCode_Send);
                }
            }
            catch (Exception E)
            {
                // a send that ends after a local Close or Release (disposed socket, released info
                // list): logged as in OnRecvData
                calrivioLogUtil.GException(E, "CConnection::OnSendData on a closed connection ");
            }
        }

        //接收数据完成回调
        //iar：异步操作状态信息
        //在回调函数中，将收到的数据放到缓冲区中
        private void OnRecvData(IAsyncResult iar)
        {
            try
            {
                // Retrieve the socket from the state object.  
                Socket socket = (Socket)iar.AsyncState;

                // Complete receiving the data.    
                int bytesRead = socket.EndReceive(iar);

                // Zero bytes means the peer closed the stream. A Close event is queued and no
                // further receive is started.
                if (bytesRead == 0)
                {
                    if (m_pEventHandler != null)
                    {
                        m_InfoList.Push(EMNetInfo_Type.EMNetInfo_Close);
                        calrivioLogUtil.GLog("OnRecvData : remote socket closed : " + socket.RemoteEndPoint);
                    }
                    return;
                }
                // Each packet is a two-byte length prefix, read in machine byte order via
                // BitConverter, followed by that many bytes. count is the total buffered after
                // this receive.
                int count = m_nDataCurLen + bytesRead;
                // One or two bytes cannot yet hold a full length prefix, so they are kept and the
                // receive is repeated.
                if (count <= 2)
                {
                    m_nDataCurLen += bytesRead;
                }
                else if (count > MAX_NET_BUFFER)
                {
                    // Drops all buffered bytes, including any partial packet, and resumes reading
                    // at offset 0.
                    ResetRecvBuff();
                }
                else
                {
                    m_LengthData[0] = m_RecvData[0];
                    m_LengthData[1] = m_RecvData[1];
                    ushort len = BitConverter.ToUInt16(m_LengthData, 0);
                    // The first packet is still incomplete, so the bytes are kept and appended to
                    // by the next receive.
                    if (count < len + 2)
                    {
                        m_nDataCurLen += bytesRead;
                    }
                    else if (count == len + 2)
                    {
                        if (m_pEventHandler != null)
                        {
                            // Each delivered packet gets its own array, because m_RecvData is
                            // overwritten by later receives.
                            byte[] data = new byte[len];
                            Array.Copy(m_RecvData, 2, data, 0, len);

                            m_InfoList.PushRecvData(data);
                        }
                        // Packets are dropped when there is no handler, but the buffer is still
                        // reset so framing stays aligned.
                        m_nDataCurLen = 0;
                    }
                    else
                    {
                        //常规处理 
                        Array.Copy(m_RecvData, m_CopyData, count);
                        int currentIndex = 0;
                        do
                        {
                            if (m_pEventHandler != null)
                            {
                                byte[] data = new byte[len];
                                Array.Copy(m_CopyData, currentIndex + 2, data, 0, len);

                                m_InfoList.PushRecvData(data);
                            }
                            // Trace: count 12 holding packets of 5 and 3 bytes. First pass gives
                            // currentIndex 7 and 5 bytes left. The next prefix reads 3, and 5 >=
                            // 3+2 repeats. Second pass gives currentIndex 12, 0 left, and the loop
                            // breaks.
                            currentIndex = currentIndex + len + 2;
                            m_nDataCurLen = count - currentIndex;
                            // With two or fewer bytes left, there is no full prefix to read, so
                            // those bytes are kept as they are.
                            if (m_nDataCurLen <= 2)
                                break;

                            //继续尝试拼包处理
                            m_LengthData[0] = m_RecvData[currentIndex];
                            m_LengthData[1] = m_RecvData[currentIndex + 1];
                            len = BitConverter.ToUInt16(m_LengthData, 0);
                        } while (m_nDataCurLen >= len + 2);
                        // Moves the leftover partial packet to offset 0, so the next receive
                        // appends after it and its prefix is again at bytes 0 and 1.
                        Array.Copy(m_CopyData, currentIndex, m_RecvData, 0, m_nDataCurLen);
                        //常规处理 结束
                    }
                }

                // Get the rest of the data.    
                m_Socket.BeginReceive(m_RecvData, m_nDataCurLen, m_RecvData.Length - m_nDataCurLen, SocketFlags.None, new AsyncCallback(OnRecvData), m_Socket);
            }
            catch (SocketException E)
            {
                calrivioLogUtil.GException(E, "CConnection::OnRecvData catch a exception ");
                if (m_pEventHandler != null)
                {
                    // Socket-level receive errors go to the immediate queue as a Recv error. No
                    // further receive is started.
                    m_InfoList.Push(EMNetErrorCode.NetErrorCode_Recv);
                }
                m_bConnected = false;
            }
            catch (Exception E)
            {
                // a local Close while a receive is pending: Unity logs what a socket thread throws and goes on,
                // .NET would end the process
                calrivioLogUtil.GException(E, "CConnection::OnRecvData on a closed connection ");
            }
        }
        /// <summary>
        /// Only resets the count. Old bytes stay in the array and are overwritten by the next
        /// receive.
        /// </summary>
        private void ResetRecvBuff()
        {
            m_nDataCurLen = 0;
        }

    };
    //=====================================================================
    // CNetInfo
    // 网络信息类
    //=====================================================================
    class CNetInfo
    {
        public EMNetInfo_Type type;

        /// <summary>
        /// Holds the packet body without its length prefix for RecvData entries. It is null for
        /// error and state entries.
        /// </summary>
        public byte[] data;
        /// <summary>
        /// Byte count of a completed send. Only SendData entries set it.
        /// </summary>
        public Int32 nLen;

        public EMNetErrorCode error;
        /// <summary>
        /// DateTime ticks taken when a packet is queued. Pop compares it with the dispatch time to
        /// measure queueing delay.
        /// </summary>
        public long recvTime;
    };
    /// <summary>
    /// Two queues guarded by a single lock. The immediate queue is always fully drained. The normal
    /// queue is drained in batches limited by count, time and the manager's isReceive flag.
    /// </summary>
    class CNetInfoList
    {
        /// <summary>
        /// Upper bound on normal-queue entries handled in one Pop call.
        /// </summary>
        private const byte MAX_POP_COUNT = 64;
        private const int MSG_PING_LENGTH = 11;
        private const int MSG_MODULEID_GATEWAY = 5;
        private const int MSG_GATEWAY_PING = 13;

        private Queue<CNetInfo> m_Queue;
        private Queue<CNetInfo> m_ImmdQueue;
        /// <summary>
        /// Reused per Pop to count delayed packets by module and action key.
        /// </summary>
        private Dictionary<int, int> m_DelayMessage = new Dictionary<int, int>();
        private object m_Lock;

        public CNetInfoList()
        {
            m_Queue = new Queue<CNetInfo>();
            m_Lock = new object();
            m_ImmdQueue = new Queue<CNetInfo>();
        }

        //向队列中放入发送完成消息
        //nLen：发送包字节大小
        public void PushSendFinishData(Int32 nLen)
        {
            CNetInfo info = new CNetInfo();

            info.type = EMNetInfo_Type.EMNetInfo_SendData;
            info.nLen = nLen;
            info.error = EMNetErrorCode.NetErrorCode_None;

            //同步
            lock (m_Lock)
            {
                m_Queue.Enqueue(info);
            }
        }

        //向队列中放入收取消息
        //data：接收的数据，一个完整的包
        public void PushRecvData(byte[] data)
        {
            // The timestamp is taken when the packet is queued, so the measured delay covers only
            // the wait in the queue.
            CNetInfo info =
            new CNetInfo()
            {
                type = EMNetInfo_Type.EMNetInfo_RecvData,
                data = data,
                error = EMNetErrorCode.NetErrorCode_None,
                recvTime = DateTime.Now.Ticks
            };
            // 过滤PING消息
            if (data.Length == MSG_PING_LENGTH)
            {
                SGameMsgHead head = new SGameMsgHead();
                head.ReadFromBytes(data, 0);

                if (head.KeyModule == MSG_MODULEID_GATEWAY && head.KeyAction == MSG_GATEWAY_PING)
                {
                    //同步
                    lock (m_Lock)
                    {
                        m_ImmdQueue.Enqueue(info);
                    }

                    return;
                }
            }

            //同步
            lock (m_Lock)
            {
                m_Queue.Enqueue(info);
            }
        }

        //向队列中放入错误消息
        //error：错误码
        public void Push(EMNetErrorCode error)
        {
            CNetInfo info =
            new CNetInfo()
            {
                type = EMNetInfo_Type.EMNetInfo_Error,
                data = null,
                error = error
            };

            //同步
            lock (m_Lock)
            {
                // Errors skip the normal queue, so the handler learns of a failure even while
                // packets are still waiting.
                m_ImmdQueue.Enqueue(info);
            }
        }

        //向队列中放入类型型消息
        //type：消息类型
        public void Push(EMNetInfo_Type type)
        {
            CNetInfo info =
            new CNetInfo()
            {
                type = type,
                data = null,
                error = EMNetErrorCode.NetErrorCode_None
            };

            //同步
            lock (m_Lock)
            {
                // Connected and Close events also go to the immediate queue.
                m_ImmdQueue.Enqueue(info);
            }
        }

        //处理队列中的网络消息
        public void Pop(IConnection conn, IConnectionEventHandler eventHandler)
        {
            long totalDelayMS = 0;
            int totalCount = 0;
            int count;

            // The lock is held for the whole batch, including the handler calls, so socket threads
            // pushing events wait until the batch ends.
            lock (m_Lock)
            {
                count = m_Queue.Count;
                if (count <= 0)
                    return;

                // At most 64 entries per call. The rest stay queued for later calls.
                if (count > MAX_POP_COUNT)
                    count = MAX_POP_COUNT;

                m_DelayMessage.Clear();

                // Deadline from the manager's dispatch limit. It is checked after each handled
                // entry, so one slow handler can still overrun it.
                float StopTime = Time.realtimeSinceStartup + TSingletonX<CConnectionManager>.Me.MessageDispatchLimitTime;
                for (int i = 0; i < count; ++i)
                {
                    CNetInfo info = m_Queue.Dequeue();

                    // Entries dequeued while the handler is not valid are dropped without
                    // dispatch, and they do not count toward the time or isReceive checks.
                    if (eventHandler.valid)
                    {
                        if (info.type == EMNetInfo_Type.EMNetInfo_RecvData)
                        {
                            eventHandler.OnRecv(conn, info.data);
                            // Delay statistics are gathered only when this debug option is on and
                            // the entry has a timestamp.
                            if (info.recvTime > 0 && CoreUtility.HasDebugOption(1))
                            {
                                int delayMS = (int)new TimeSpan(DateTime.Now.Ticks - info.recvTime).TotalMilliseconds;
                                if (delayMS > 300)
                                {
                                    totalDelayMS += delayMS;
                                    totalCount++;

                                    try
                                    {
                                        SGameMsgHead head = new SGameMsgHead();
                                        head.ReadFromBytes(info.data, 0);
                                        // Packs module and action into one key. For example,
                                        // module 5 and action 13 give 50013, which the log loop
                                        // splits back with / and % 10000.
                                        int key = head.KeyModule * 10000 + head.KeyAction;
                                        int value = 0;
                                        m_DelayMessage.TryGetValue(key, out value);
                                        value++;
                                        m_DelayMessage[key] = value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                            }
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_SendData)
                        {
                            eventHandler.OnSendFinish(conn, info.nLen);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Error)
                        {
                            eventHandler.OnError(conn, (int)info.error);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Close)
                        {
                            eventHandler.OnClose(conn);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Connected)
                        {
                            eventHandler.OnConnected(conn);
                        }

                        //会被NetWorkManager修改的
                        if (!TSingletonX<CConnectionManager>.Me.isReceive)
                            return;

                        if (Time.realtimeSinceStartup > StopTime)
                            return;
                    }
                }
            }

            // Reached only when the batch ends without an early return. The summary covers packets
            // that waited more than 300 ms.
            if (totalCount > 0)
            {
                try
                {
                    calrivioLogUtil.GLog("net message delay , count := {0} , avg delay := {1}", totalCount, (int)(totalDelayMS / totalCount));
                    StringBuilder sb = new StringBuilder(16 * m_DelayMessage.Count);
                    sb.Append("net message delay detail : ");
                    foreach (var item in m_DelayMessage)
                    {
                        int module = item.Key / 10000;
                        int action = item.Key % 10000;

                        sb.AppendFormat("{0}_{1} := {2} ; ", module, action, item.Value);
                    }

                    m_DelayMessage.Clear();

                    calrivioLogUtil.GLog(sb.ToString());
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }

            }
        }

        public void PopImmdQueue(IConnection conn, IConnectionEventHandler eventHandler)
        {
            lock (m_Lock)
            {
                // Unlike Pop, this loop has no count or time limit and ignores isReceive.
                while (m_ImmdQueue.Count > 0)
                {
                    CNetInfo info = m_ImmdQueue.Dequeue();

                    if (eventHandler.valid)
                    {
                        if (info.type == EMNetInfo_Type.EMNetInfo_RecvData)
                        {
                            eventHandler.OnRecv(conn, info.data);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_SendData)
                        {
                            eventHandler.OnSendFinish(conn, info.nLen);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Error)
                        {
                            eventHandler.OnError(conn, (int)info.error);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Close)
                        {
                            eventHandler.OnClose(conn);
                        }
                        else if (info.type == EMNetInfo_Type.EMNetInfo_Connected)
                        {
                            eventHandler.OnConnected(conn);
                        }
                    }
                }
            }
        }
    };
}
