/*
 * Declares the network contracts: public error codes, internal event kinds, and a receive callback
 * given a message head, a buffer and an offset. It also declares the connection, event handler and
 * manager interfaces. IConnectionManager.NewConnection takes the handler, and
 * IConnection.SetEventHandler accepts one as well.
 */
namespace calrivio
{
    /// <summary>
    /// NetErrorCode_None is 0, and the other codes follow as 1 to 3.
    /// </summary>
    public enum EMNetErrorCode
    {
        NetErrorCode_None = 0,
        NetErrorCode_ConnectError,
        NetErrorCode_Recv,
        NetErrorCode_Send,
    }

    internal enum EMNetInfo_Type
    {
        EMNetInfo_Error = 0,
        EMNetInfo_Connected,
        EMNetInfo_RecvData,
        EMNetInfo_SendData,
        EMNetInfo_Close,
    }

    public delegate void NetMessageRecvCallback(SGameMsgHead head, byte[] buf, int offset);

    public interface IConnection
    {
        bool Connect(string ip, int nPort);
        bool SendData(byte[] data, int length);
        void Release();
        bool IsConnected();
        void SetEventHandler(IConnectionEventHandler pHandler);
        bool TestConnected();
    }

    /// <summary>
    /// Each callback receives the connection it concerns; OnError's code is a plain int rather than
    /// EMNetErrorCode.
    /// </summary>
    public interface IConnectionEventHandler
    {
        bool valid { get; }

        void OnConnected(IConnection conn);
        void OnRecv(IConnection conn, byte[] data);
        void OnSendFinish(IConnection conn, int nLen);
        void OnError(IConnection conn, int nErrorCode);
        void OnClose(IConnection conn);
    }

    public interface IConnectionManager
    {
        IConnection NewConnection(IConnectionEventHandler eventHandler);
        void DispatchNetwork();
    }
}
