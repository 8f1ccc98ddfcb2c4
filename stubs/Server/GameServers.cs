// Stand-in of the game's servers: HTTP file/post server, TCP game gateway and TCP log server, on 127.0.0.1.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace StandInServer
{
    /// <summary>
    /// Game TCP frames are [u16 length, little-endian, not counting itself][6-byte SGameMsgHead: src u8, dest u8,
    /// module u16, action u16][body], as CConnection and ProtocolCenter frame them. The gateway ping (module 5,
    /// action 13) is answered with an 11-byte message of the same head; everything else is echoed to its sender.
    /// The log server receives plain text lines (calrivioLogUpload sends them unframed) and sends framed lines back.
    /// </summary>
    public sealed class GameServers : IDisposable
    {
        public const int HeadSize = 6, PingModule = 5, PingAction = 13, PingLength = 11;

        readonly CancellationTokenSource m_Stop = new CancellationTokenSource();
        readonly ConcurrentDictionary<Socket, bool> m_Clients = new ConcurrentDictionary<Socket, bool>();
        readonly ConcurrentDictionary<Socket, bool> m_HttpClients = new ConcurrentDictionary<Socket, bool>();
        readonly ConcurrentDictionary<Socket, bool> m_LogClients = new ConcurrentDictionary<Socket, bool>();
        TcpListener m_Http, m_Tcp, m_Log;

        public GameServers(string root)
        {
            Root = Path.GetFullPath(root);
        }

        public string Root { get; }
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }
        public int LogPort { get; private set; }
        /// <summary>POST/PUT requests received: (path with query, body). Bodies are also written under Root/posted/.</summary>
        public ConcurrentQueue<(string Path, byte[] Body)> Posts { get; } = new ConcurrentQueue<(string, byte[])>();
        /// <summary>Game messages received, without the length prefix (head + body).</summary>
        public ConcurrentQueue<byte[]> Messages { get; } = new ConcurrentQueue<byte[]>();
        /// <summary>Lines received by the log server.</summary>
        public ConcurrentQueue<string> LogLines { get; } = new ConcurrentQueue<string>();

        /// <summary>Starts the three servers; a port of 0 picks a free one (see the *Port properties).</summary>
        public GameServers Start(int httpPort, int tcpPort, int logPort = 0)
        {
            m_Http = Listen(httpPort);
            m_Tcp = Listen(tcpPort);
            m_Log = Listen(logPort);
            HttpPort = ((IPEndPoint)m_Http.LocalEndpoint).Port;
            TcpPort = ((IPEndPoint)m_Tcp.LocalEndpoint).Port;
            LogPort = ((IPEndPoint)m_Log.LocalEndpoint).Port;
            var http = new HttpStandIn(this);
            Accept(m_Http, m_HttpClients, s => http.Serve(s, m_Stop.Token));
            Accept(m_Tcp, m_Clients, ServeGame);
            Accept(m_Log, m_LogClients, ServeLog);
            return this;
        }

        public void Stop()
        {
            if (m_Stop.IsCancellationRequested)
                return;
            m_Stop.Cancel();
            foreach (var l in new[] { m_Http, m_Tcp, m_Log })
                l?.Stop();
            foreach (var set in new[] { m_HttpClients, m_Clients, m_LogClients })
                foreach (var c in set.Keys)
                    c.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Sends one line (a log-server command such as "@cmd arg") to every log client, framed as CConnection reads it.</summary>
        public void SendLogLine(string line)
        {
            byte[] frame = Frame(Encoding.UTF8.GetBytes(line + "\n"));
            foreach (var c in m_LogClients.Keys)
            {
                try { c.Send(frame); } catch (SocketException) { }
            }
        }

        static TcpListener Listen(int port)
        {
            var l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            return l;
        }

        void Accept(TcpListener listener, ConcurrentDictionary<Socket, bool> clients, Func<Socket, Task> serve)
        {
            Task.Run(async () =>
            {
                while (!m_Stop.IsCancellationRequested)
                {
                    Socket s;
                    try { s = await listener.AcceptSocketAsync(m_Stop.Token); }
                    catch (Exception) { return; }
                    clients.TryAdd(s, true);
                    _ = Task.Run(async () =>
                    {
                        try { await serve(s); }
                        catch (Exception) { }
                        finally { clients.TryRemove(s, out _); s.Dispose(); }
                    });
                }
            });
        }

        public static byte[] Frame(byte[] message)
        {
            var frame = new byte[message.Length + 2];
            BitConverter.TryWriteBytes(new Span<byte>(frame, 0, 2), (ushort)message.Length);
            Array.Copy(message, 0, frame, 2, message.Length);
            return frame;
        }

        async Task ServeGame(Socket s)
        {
            var len = new byte[2];
            while (await ReadExact(s, len))
            {
                var msg = new byte[BitConverter.ToUInt16(len, 0)];
                if (!await ReadExact(s, msg))
                    return;
                Messages.Enqueue(msg);
                byte[] reply = msg;
                if (msg.Length >= HeadSize && BitConverter.ToUInt16(msg, 2) == PingModule && BitConverter.ToUInt16(msg, 4) == PingAction)
                {
                    reply = new byte[PingLength];
                    Array.Copy(msg, reply, Math.Min(msg.Length, PingLength));
                }
                await s.SendAsync(Frame(reply), SocketFlags.None);
            }
        }

        async Task ServeLog(Socket s)
        {
            var buf = new byte[4096];
            var text = new StringBuilder();
            int n;
            while ((n = await s.ReceiveAsync(buf, SocketFlags.None, m_Stop.Token)) > 0)
            {
                text.Append(Encoding.UTF8.GetString(buf, 0, n));
                string all = text.ToString();
                int end = all.LastIndexOf('\n');
                if (end < 0)
                    continue;
                foreach (var line in all.Substring(0, end).Split('\n'))
                    LogLines.Enqueue(line.TrimEnd('\r', '\0'));
                text.Clear().Append(all, end + 1, all.Length - end - 1);
            }
        }

        async Task<bool> ReadExact(Socket s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
            {
                n = await s.ReceiveAsync(new ArraySegment<byte>(buf, got, buf.Length - got), SocketFlags.None, m_Stop.Token);
                if (n == 0)
                    return false;
            }
            return true;
        }
    }
}
