// Stand-in for UnityEngine (the host engine): UnityWebRequest, download/upload handlers, WWW and WWWForm over real HTTP, written from the project's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        private volatile bool m_IsDone;
        internal long m_ContentLength = -1;

        public bool isDone { get { return m_IsDone; } }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData() { return null; }

        protected virtual string GetText()
        {
            byte[] d = GetData();
            if (d == null) return null;
            if (d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF) return Encoding.UTF8.GetString(d, 3, d.Length - 3);
            return Encoding.UTF8.GetString(d);
        }

        protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }
        protected virtual void ReceiveContentLengthHeader(ulong contentLength) { }
        protected virtual void CompleteContent() { }
        protected virtual float GetProgress() { return 0f; }
        internal virtual void OnAbort() { }

        internal void DoBegin(long length)
        {
            m_ContentLength = length;
            if (length >= 0) ReceiveContentLengthHeader((ulong)length);
        }

        internal bool DoReceive(byte[] data, int length) { return ReceiveData(data, length); }

        internal void DoComplete()
        {
            try { CompleteContent(); }
            finally { m_IsDone = true; }
        }

        internal void DoAbort()
        {
            try { OnAbort(); }
            finally { m_IsDone = true; }
        }

        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        private readonly MemoryStream m_Stream = new MemoryStream();

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            lock (m_Stream) m_Stream.Write(data, 0, dataLength);
            return true;
        }

        protected override byte[] GetData() { lock (m_Stream) return m_Stream.ToArray(); }

        public static string GetContent(UnityWebRequest www) { return www.downloadHandler != null ? www.downloadHandler.text : null; }
    }

    // Writes the body to a file as it arrives; an aborted download removes the file when removeFileOnAbort is set.
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        private readonly string m_Path;
        private readonly bool m_Append;
        private FileStream m_File;
        private readonly object m_Lock = new object();

        public DownloadHandlerFile(string path) : this(path, false) { }

        public DownloadHandlerFile(string path, bool append)
        {
            m_Path = path;
            m_Append = append;
        }

        public bool removeFileOnAbort { get; set; }

        private void Open()
        {
            if (m_File != null) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(m_Path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            m_File = new FileStream(m_Path, m_Append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read);
        }

        protected override void ReceiveContentLengthHeader(ulong contentLength) { lock (m_Lock) Open(); }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            lock (m_Lock)
            {
                Open();
                m_File.Write(data, 0, dataLength);
            }
            return true;
        }

        protected override void CompleteContent()
        {
            lock (m_Lock)
            {
                Open();
                m_File.Dispose();
                m_File = null;
            }
        }

        internal override void OnAbort()
        {
            lock (m_Lock)
            {
                if (m_File != null) { m_File.Dispose(); m_File = null; }
                if (removeFileOnAbort && File.Exists(m_Path))
                {
                    try { File.Delete(m_Path); }
                    catch (IOException) { }
                }
            }
        }

        /// <summary>
        /// This stub gives null for data and text on a file download handler. Unity's
        /// DownloadHandlerFile does not support raw data or string access and throws
        /// NotSupportedException from both.
        /// </summary>
        protected override byte[] GetData() { return null; }
        protected override string GetText() { return null; }

        public override void Dispose()
        {
            lock (m_Lock) { if (m_File != null) { m_File.Dispose(); m_File = null; } }
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string contentType { get; set; }
        public float progress { get; internal set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_Data = data; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }

        internal override bool Poll()
        {
            SetProgress(webRequest.downloadProgress);
            return webRequest.isDone;
        }
    }

    // Runs the request on a background task with System.Net.Http; file:// URLs read the file.
    // Only loopback hosts are contacted (the stand-in's network rule); others fail as a network error.
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbCREATE = "CREATE";
        public const string kHttpVerbDELETE = "DELETE";

        private static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseProxy = false, AllowAutoRedirect = true }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        private readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_ResponseHeaders;
        private CancellationTokenSource m_Cancel;
        private volatile bool m_IsDone;
        private volatile bool m_IsNetworkError;
        private volatile string m_Error;
        private long m_ResponseCode;
        private long m_Downloaded;
        private long m_Length = -1;
        private bool m_Sent;
        private bool m_Aborted;
        private UnityWebRequestAsyncOperation m_Operation;

        public UnityWebRequest() { method = kHttpVerbGET; disposeDownloadHandlerOnDispose = true; disposeUploadHandlerOnDispose = true; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(Uri uri) : this() { url = uri.AbsoluteUri; }
        public UnityWebRequest(string url, string method) : this(url) { this.method = method; }
        public UnityWebRequest(Uri uri, string method) : this(uri) { this.method = method; }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.AbsoluteUri; } }
        public string method { get; set; }
        public int timeout { get; set; }
        /// <summary>
        /// This stub stores redirectLimit but never reads it. Redirects are followed by the shared
        /// HttpClient handler under its own limit, whereas Unity stops after redirectLimit
        /// redirects.
        /// </summary>
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        /// <summary>
        /// This stub stores useHttpContinue but never applies it to the outgoing request. Unity
        /// uses it to decide whether the request sends an Expect: 100-continue header.
        /// </summary>
        public bool useHttpContinue { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; }
        public bool disposeUploadHandlerOnDispose { get; set; }
        public bool isModifiable { get { return !m_Sent; } }
        public bool isDone { get { return m_IsDone; } }
        public bool isNetworkError { get { return m_IsNetworkError; } }
        public bool isHttpError { get { return !m_IsNetworkError && Interlocked.Read(ref m_ResponseCode) >= 400; } }
        public string error { get { return m_Error; } }
        public long responseCode { get { return Interlocked.Read(ref m_ResponseCode); } }
        public ulong downloadedBytes { get { return (ulong)Interlocked.Read(ref m_Downloaded); } }
        /// <summary>
        /// This stub reports the whole upload body as sent only once the request is done, and 0
        /// before that. Unity counts the bytes as they are actually sent.
        /// </summary>
        public ulong uploadedBytes { get { return m_IsDone && uploadHandler != null && uploadHandler.data != null ? (ulong)uploadHandler.data.Length : 0ul; } }
        /// <summary>
        /// While the request is in flight, this stub reports a fixed 0.5 rather than measuring the
        /// upload. Unity reports the fraction of the body sent so far.
        /// </summary>
        public float uploadProgress { get { return m_IsDone ? 1f : (m_Sent ? 0.5f : -1f); } }

        public float downloadProgress
        {
            get
            {
                if (m_IsDone) return 1f;
                if (!m_Sent) return -1f;
                long len = Interlocked.Read(ref m_Length);
                return len > 0 ? Math.Min(1f, Interlocked.Read(ref m_Downloaded) / (float)len) : 0f;
            }
        }

        public void SetRequestHeader(string name, string value)
        {
            if (m_Sent) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot modify headers");
            m_RequestHeaders[name] = value;
        }

        public string GetRequestHeader(string name)
        {
            string v;
            return m_RequestHeaders.TryGetValue(name, out v) ? v : null;
        }

        public string GetResponseHeader(string name)
        {
            Dictionary<string, string> h = m_ResponseHeaders;
            string v;
            return h != null && h.TryGetValue(name, out v) ? v : null;
        }

        public Dictionary<string, string> GetResponseHeaders() { return m_ResponseHeaders; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Sent) throw new InvalidOperationException("UnityWebRequest has already been sent");
            m_Sent = true;
            m_Operation = new UnityWebRequestAsyncOperation { webRequest = this };
            m_Cancel = new CancellationTokenSource();
            if (timeout > 0) m_Cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            CancellationToken token = m_Cancel.Token;
            Task.Run(() => Execute(token));
            EngineLoop.TrackOperation(m_Operation);
            return m_Operation;
        }

        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

        public void Abort()
        {
            if (m_IsDone || !m_Sent) return;
            m_Aborted = true;
            try { m_Cancel.Cancel(); }
            catch (ObjectDisposedException) { }
        }

        private static bool IsLoopback(Uri u)
        {
            if (u.IsLoopback) return true;
            IPAddress ip;
            return IPAddress.TryParse(u.Host, out ip) && IPAddress.IsLoopback(ip);
        }

        private async Task Execute(CancellationToken token)
        {
            DownloadHandler dh = downloadHandler;
            try
            {
                Uri u;
                if (!Uri.TryCreate(url, UriKind.Absolute, out u)) { Fail("Cannot resolve destination host", dh); return; }
                if (u.IsFile)
                {
                    string path = u.LocalPath;
                    if (!File.Exists(path)) { Fail("Cannot connect to destination host", dh); return; }
                    byte[] bytes = File.ReadAllBytes(path);
                    Interlocked.Exchange(ref m_Length, bytes.Length);
                    if (dh != null) { dh.DoBegin(bytes.Length); dh.DoReceive(bytes, bytes.Length); }
                    Interlocked.Exchange(ref m_Downloaded, bytes.Length);
                    Interlocked.Exchange(ref m_ResponseCode, 200);
                    if (dh != null) dh.DoComplete();
                    return;
                }
                if (u.Scheme != "http" && u.Scheme != "https") { Fail("Unsupported Protocol", dh); return; }
                if (!IsLoopback(u)) { Fail("Cannot resolve destination host", dh); return; }

                HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), u);
                UploadHandler uh = uploadHandler;
                if (uh != null && uh.data != null)
                {
                    req.Content = new ByteArrayContent(uh.data);
                    string ct = uh.contentType;
                    string hct;
                    if (m_RequestHeaders.TryGetValue("Content-Type", out hct)) ct = hct;
                    if (!string.IsNullOrEmpty(ct)) req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                }
                foreach (KeyValuePair<string, string> h in m_RequestHeaders)
                {
                    if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) continue;
                    if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null) req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using (HttpResponseMessage resp = await s_Client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                {
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) headers[h.Key] = string.Join(", ", h.Value);
                    foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) headers[h.Key] = string.Join(", ", h.Value);
                    m_ResponseHeaders = headers;
                    Interlocked.Exchange(ref m_ResponseCode, (long)resp.StatusCode);
                    long len = resp.Content.Headers.ContentLength ?? -1;
                    Interlocked.Exchange(ref m_Length, len);
                    if (dh != null) dh.DoBegin(len);
                    using (Stream s = await resp.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                    {
                        byte[] buf = new byte[65536];
                        while (true)
                        {
                            int n = await s.ReadAsync(buf, 0, buf.Length, token).ConfigureAwait(false);
                            if (n <= 0) break;
                            if (dh != null && !dh.DoReceive(buf, n)) break;
                            Interlocked.Add(ref m_Downloaded, n);
                        }
                    }
                    if ((int)resp.StatusCode >= 400) m_Error = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    if (dh != null) dh.DoComplete();
                }
            }
            catch (OperationCanceledException)
            {
                Fail(m_Aborted ? "Request aborted" : "Request timeout", dh);
            }
            catch (Exception e)
            {
                Fail(e is HttpRequestException ? "Cannot connect to destination host" : e.Message, dh);
            }
            finally
            {
                m_IsDone = true;
            }
        }

        private void Fail(string message, DownloadHandler dh)
        {
            m_Error = message;
            m_IsNetworkError = true;
            Interlocked.Exchange(ref m_ResponseCode, 0);
            if (dh != null)
            {
                try { dh.DoAbort(); }
                catch (Exception) { }
            }
        }

        public void Dispose()
        {
            Abort();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Get(Uri uri) { return Get(uri.AbsoluteUri); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData) { contentType = "application/octet-stream" });
        }

        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }

        public static UnityWebRequest Post(string uri, string postData)
        {
            byte[] body = string.IsNullOrEmpty(postData) ? null : Encoding.UTF8.GetBytes(postData);
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body) { contentType = "application/x-www-form-urlencoded" });
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            if (formData != null)
            {
                byte[] body = formData.data;
                r.uploadHandler = new UploadHandlerRaw(body.Length == 0 ? null : body);
                foreach (KeyValuePair<string, string> h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            }
            return r;
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            WWWForm f = new WWWForm();
            if (formFields != null) foreach (KeyValuePair<string, string> kv in formFields) f.AddField(kv.Key, kv.Value);
            return Post(uri, f);
        }

        public static string EscapeURL(string s) { return s == null ? null : WWW.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return s == null ? null : WWW.UnEscapeURL(s); }
    }
}

namespace UnityEngine
{
    public class WWWForm
    {
        private readonly List<string> m_Names = new List<string>();
        private readonly List<byte[]> m_Values = new List<byte[]>();
        private readonly List<string> m_FileNames = new List<string>();
        private readonly List<string> m_Types = new List<string>();
        private readonly string m_Boundary = "----calrivio" + Guid.NewGuid().ToString("N").Substring(0, 24);
        private bool m_Multipart;

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }

        public void AddField(string fieldName, string value, Encoding e)
        {
            m_Names.Add(fieldName);
            m_Values.Add(e.GetBytes(value ?? ""));
            m_FileNames.Add(null);
            m_Types.Add("text/plain; charset=\"" + e.WebName + "\"");
        }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_Multipart = true;
            m_Names.Add(fieldName);
            m_Values.Add(contents ?? new byte[0]);
            m_FileNames.Add(fileName ?? fieldName + ".dat");
            m_Types.Add(mimeType ?? "application/octet-stream");
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_Multipart ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                if (!m_Multipart)
                {
                    for (int i = 0; i < m_Names.Count; i++)
                    {
                        if (i > 0) ms.WriteByte((byte)'&');
                        Write(ms, WWW.EscapeURL(m_Names[i]) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(m_Values[i])));
                    }
                    return ms.ToArray();
                }
                for (int i = 0; i < m_Names.Count; i++)
                {
                    Write(ms, "--" + m_Boundary + "\r\n");
                    string disp = "Content-Disposition: form-data; name=\"" + m_Names[i] + "\"";
                    if (m_FileNames[i] != null) disp += "; filename=\"" + m_FileNames[i] + "\"";
                    Write(ms, disp + "\r\nContent-Type: " + m_Types[i] + "\r\n\r\n");
                    ms.Write(m_Values[i], 0, m_Values[i].Length);
                    Write(ms, "\r\n");
                }
                Write(ms, "--" + m_Boundary + "--\r\n");
                return ms.ToArray();
            }
        }

        private static void Write(MemoryStream ms, string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            ms.Write(b, 0, b.Length);
        }
    }

    // Legacy download object over UnityWebRequest; isDone turns true from the transfer's own thread.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly UnityWebRequest m_Request;
        private readonly string m_Url;

        public WWW(string url) : this(url, (byte[])null, null) { }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            m_Request = form == null ? UnityWebRequest.Get(url) : UnityWebRequest.Post(url, form);
            m_Request.SendWebRequest();
        }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            m_Request = postData == null ? UnityWebRequest.Get(url) : new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(postData));
            if (headers != null) foreach (KeyValuePair<string, string> h in headers) m_Request.SetRequestHeader(h.Key, h.Value);
            m_Request.SendWebRequest();
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Request.isDone; } }
        public override bool keepWaiting { get { return !m_Request.isDone; } }
        public float progress { get { float p = m_Request.downloadProgress; return p < 0f ? 0f : p; } }
        public float uploadProgress { get { float p = m_Request.uploadProgress; return p < 0f ? 0f : p; } }
        public int bytesDownloaded { get { return (int)m_Request.downloadedBytes; } }
        public Dictionary<string, string> responseHeaders { get { return m_Request.GetResponseHeaders() ?? new Dictionary<string, string>(); } }

        public string error
        {
            get
            {
                if (!m_Request.isDone) return null;
                if (m_Request.isNetworkError) return m_Request.error;
                if (m_Request.responseCode >= 400) return m_Request.responseCode + " " + ((HttpStatusCode)m_Request.responseCode);
                return null;
            }
        }

        public byte[] bytes
        {
            get
            {
                if (!m_Request.isDone) return new byte[0];
                byte[] d = m_Request.downloadHandler.data;
                return d ?? new byte[0];
            }
        }

        public string text { get { return m_Request.isDone ? m_Request.downloadHandler.text ?? "" : ""; } }

        public AssetBundle assetBundle { get { return m_Request.isDone ? AssetBundle.LoadFromMemory(bytes) : null; } }

        public void Dispose() { m_Request.Dispose(); }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }

        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            if (s.Length == 0) return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(((int)b).ToString("x2"));
            }
            return sb.ToString();
        }

        public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }

        public static string UnEscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            // The encoding argument is ignored: WebUtility.UrlDecode always decodes the escaped
            // bytes as UTF-8. Unity decodes them with the encoding that is passed in.
            return WebUtility.UrlDecode(s);
        }
    }
}
