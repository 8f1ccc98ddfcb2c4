// Stand-in of the game's servers: HTTP/1.1 over 127.0.0.1 serving a folder (GET/HEAD with Range) and storing POSTs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace StandInServer
{
    /// <summary>
    /// GET/HEAD map the path under Root (single byte range "bytes=a-b", "a-", "-n" answers 206). Text files
    /// (.json .txt .xml .ini .cfg) have {HTTP_PORT}, {TCP_PORT}, {LOG_PORT} replaced by the bound ports, so shipped
    /// entry lists can point at servers on free ports. POST/PUT answer 200 (with the file at that path if there is one)
    /// and store the body in GameServers.Posts and under Root/posted/.
    /// </summary>
    sealed class HttpStandIn
    {
        static readonly string[] TextExt = { ".json", ".txt", ".xml", ".ini", ".cfg" };
        readonly GameServers m_Servers;
        int m_PostCount;

        public HttpStandIn(GameServers servers)
        {
            m_Servers = servers;
        }

        public async Task Serve(Socket socket, CancellationToken stop)
        {
            using (var stream = new BufferedStream(new NetworkStream(socket, false)))
            {
                while (!stop.IsCancellationRequested)
                {
                    string requestLine = ReadLine(stream);
                    if (string.IsNullOrEmpty(requestLine))
                        return;
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string h; !string.IsNullOrEmpty(h = ReadLine(stream));)
                    {
                        int c = h.IndexOf(':');
                        if (c > 0)
                            headers[h.Substring(0, c).Trim()] = h.Substring(c + 1).Trim();
                    }
                    string[] parts = requestLine.Split(' ');
                    string method = parts[0].ToUpperInvariant(), target = parts.Length > 1 ? parts[1] : "/";
                    if (headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                        stream.Flush();
                    }
                    byte[] body = ReadBody(stream, headers);
                    Respond(stream, method, target, headers, body);
                    await stream.FlushAsync(stop);
                    if (headers.TryGetValue("Connection", out var conn) && conn.Equals("close", StringComparison.OrdinalIgnoreCase))
                        return;
                }
            }
        }

        void Respond(Stream stream, string method, string target, Dictionary<string, string> headers, byte[] body)
        {
            string path = target;
            int q = path.IndexOf('?');
            if (q >= 0)
                path = path.Substring(0, q);
            if (path.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                path = new Uri(path).AbsolutePath;
            path = Uri.UnescapeDataString(path).TrimStart('/');
            string file = Path.GetFullPath(Path.Combine(m_Servers.Root, path));
            bool inRoot = file.StartsWith(m_Servers.Root + Path.DirectorySeparatorChar, StringComparison.Ordinal);
            byte[] content = inRoot && File.Exists(file) ? Load(file) : null;

            if (method == "POST" || method == "PUT")
            {
                m_Servers.Posts.Enqueue((target, body));
                string dir = Path.Combine(m_Servers.Root, "posted");
                Directory.CreateDirectory(dir);
                string name = path.Replace('/', '_').Replace('\\', '_');
                File.WriteAllBytes(Path.Combine(dir, (name.Length == 0 ? "root" : name) + "." + Interlocked.Increment(ref m_PostCount)), body);
                content = content ?? Encoding.UTF8.GetBytes("OK");
                Write(stream, 200, "OK", content, 0, content.Length, null, true);
                return;
            }
            if (method != "GET" && method != "HEAD")
            {
                Write(stream, 405, "Method Not Allowed", new byte[0], 0, 0, null, true);
                return;
            }
            if (content == null)
            {
                Write(stream, 404, "Not Found", new byte[0], 0, 0, null, true);
                return;
            }
            long start = 0, end = content.Length - 1;
            if (headers.TryGetValue("Range", out var range) && range.StartsWith("bytes=", StringComparison.OrdinalIgnoreCase))
            {
                string[] r = range.Substring(6).Split(',')[0].Split('-');
                bool ok = r.Length == 2;
                if (ok && r[0].Trim().Length == 0)
                    start = Math.Max(0, content.Length - long.Parse(r[1]));
                else if (ok)
                {
                    start = long.Parse(r[0]);
                    if (r[1].Trim().Length > 0)
                        end = Math.Min(end, long.Parse(r[1]));
                }
                if (!ok || start > end)
                {
                    Write(stream, 416, "Range Not Satisfiable", new byte[0], 0, 0, "Content-Range: bytes */" + content.Length, true);
                    return;
                }
                Write(stream, 206, "Partial Content", content, (int)start, (int)(end - start + 1),
                    "Content-Range: bytes " + start + "-" + end + "/" + content.Length, method == "GET");
                return;
            }
            Write(stream, 200, "OK", content, 0, content.Length, null, method == "GET");
        }

        byte[] Load(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            if (Array.IndexOf(TextExt, Path.GetExtension(file).ToLowerInvariant()) < 0)
                return data;
            string text = Encoding.UTF8.GetString(data);
            return Encoding.UTF8.GetBytes(text.Replace("{HTTP_PORT}", m_Servers.HttpPort.ToString())
                .Replace("{TCP_PORT}", m_Servers.TcpPort.ToString()).Replace("{LOG_PORT}", m_Servers.LogPort.ToString()));
        }

        static void Write(Stream stream, int code, string reason, byte[] data, int offset, int count, string extra, bool withBody)
        {
            var head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(code).Append(' ').Append(reason).Append("\r\n");
            head.Append("Content-Type: application/octet-stream\r\nAccept-Ranges: bytes\r\n");
            head.Append("Content-Length: ").Append(count).Append("\r\n");
            if (extra != null)
                head.Append(extra).Append("\r\n");
            head.Append("\r\n");
            byte[] h = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(h, 0, h.Length);
            if (withBody)
                stream.Write(data, offset, count);
        }

        static byte[] ReadBody(Stream stream, Dictionary<string, string> headers)
        {
            if (headers.TryGetValue("Transfer-Encoding", out var te) && te.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var ms = new MemoryStream();
                for (int size; (size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0; ReadLine(stream))
                    ms.Write(ReadExact(stream, size));
                while (!string.IsNullOrEmpty(ReadLine(stream))) { }
                return ms.ToArray();
            }
            return headers.TryGetValue("Content-Length", out var cl) ? ReadExact(stream, int.Parse(cl)) : new byte[0];
        }

        static byte[] ReadExact(Stream stream, int count)
        {
            var buf = new byte[count];
            stream.ReadExactly(buf, 0, count);
            return buf;
        }

        static string ReadLine(Stream stream)
        {
            var sb = new StringBuilder();
            for (int b; (b = stream.ReadByte()) >= 0 && b != '\n';)
            {
                if (b != '\r')
                    sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}
