/*
 * Buffers Unity log lines in memory and streams them over a socket to a remote log server once a
 * downloaded configuration selects this client. CheckLogService is polled repeatedly, and after
 * EntryService is initialized it fetches the JSON config at most once per 10-second slot. It
 * matches an "upload" entry against the filters set with SetKeyValue, resolves the server address,
 * applies the log level and starts a background upload thread. After OnConnected sends a header,
 * SendLog and OnSendFinish alternate, each sending a batch of up to 4096 bytes. mUploadLogs is
 * shared between the log callback and upload threads, and every access locks the list object
 * itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Threading;
using LuaInterface;
using System.Net.Sockets;

namespace calrivio
{
    public class calrivioLogUpload : IConnectionEventHandler
    {
        /// <summary>
        /// Filter pairs compared against fields of each remote "upload" entry; static, so one set
        /// serves every instance.
        /// </summary>
        static Dictionary<string, string> gFilters = new Dictionary<string, string>();
        // 只缓存最新的1024条日志
        static int MAX_CACHE_LOG = 1024;

        /// <summary>
        /// Adds the pair or overwrites an existing key, so repeated calls leave exactly one value
        /// per key.
        /// </summary>
        public static void SetKeyValue(string key, string value)
        {
            calrivioLogUtil.GLog("Set LogUpload key :{0} {1}", key, value);
            if (!gFilters.ContainsKey(key))
            {
                gFilters.Add(key, value);
            }
            else
            {
                gFilters[key] = value;
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the command name is already registered, so
        /// each name can be registered only once.
        /// </summary>
        [NoToLua]
        public static void Register(string cmd, Action<string[]> act)
        {
            sCommands.Add(cmd, act);
        }

        [NoToLua]
        public void Init()
        {
        }

        /// <summary>
        /// Runs on whatever thread Unity reports the log from and competes with the upload thread
        /// for the list lock.
        /// </summary>
        [NoToLua]
        public void OnLogReceived(string log, string stackTrace, LogType type)
        {
            // Waits at most 5 ms for the lock; if it is not obtained, this log line is dropped
            // without being counted in mIngore.
            if (!Monitor.TryEnter(mUploadLogs, 5))
                return;

            try
            {
                // Trims before adding, so the oldest lines go first and their number is reported
                // later by SendLog; e.g. 1030 cached lines lose 6 and then grow to 1025.
                while (mUploadLogs.Count > MAX_CACHE_LOG)
                {
                    mIngore += (mUploadLogs.Count - MAX_CACHE_LOG);
                    mUploadLogs.RemoveRange(0, mUploadLogs.Count - MAX_CACHE_LOG);
                }

                mUploadLogs.Add(log);

                // Only exceptions carry their stack trace, stored as a "Stack:" marker line
                // followed by the trace.
                if (type == LogType.Exception)
                {
                    mUploadLogs.Add("Stack:");
                    mUploadLogs.Add(stackTrace);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(mUploadLogs);
            }
        }
        /// <summary>
        /// Skips Unicode separator characters, then reads a run of decimal digits starting at pos;
        /// e.g. "  42x" gives val 42 and leaves pos on 'x'.
        /// </summary>
        bool TryPopInt(string str, ref int pos, ref int val)
        {
            while (pos < str.Length && char.IsSeparator(str[pos]))
            {
                ++pos;
            }

            if (pos >= str.Length || !char.IsDigit(str[pos]))
            {
                return false;
            }
            int end = pos + 1;
            while (end < str.Length && char.IsDigit(str[end]))
            {
                ++end;
            }

            int v = 0;
            bool bRet = false;

            // When the digits run to the end of the string, Substring(pos) takes the rest.
            string ns = end >= str.Length ? str.Substring(pos) : str.Substring(pos, end - pos);
            bRet = int.TryParse(ns, out v);
            // pos moves past the digits even when TryParse fails (for example on int overflow),
            // while val keeps its previous value.
            pos = end;

            if (bRet)
            {
                val = v;
            }

            return bRet;

        }
        /// <summary>
        /// Parses year, month and day joined by '-' or '/', then an optional
        /// hour[:minute[:second]]; any omitted time part stays 0, so "8:30" yields 08:30:00.
        /// </summary>
        bool ParseDateTime(string dtf, ref DateTime dt)
        {
            int year = 1970, month = 1, day = 1;
            int hour = 0, Minute = 0, sec = 0;

            int strPos = 0;

            if (!TryPopInt(dtf, ref strPos, ref year))
            {
                return false;
            }
            if (dtf[strPos] != '-' && dtf[strPos] != '/')
            {
                return false;
            }
            ++strPos;

            if (!TryPopInt(dtf, ref strPos, ref month))
            {
                return false;
            }

            if (dtf[strPos] != '-' && dtf[strPos] != '/')
            {
                return false;
            }
            ++strPos;
            if (!TryPopInt(dtf, ref strPos, ref day))
            {
                return false;
            }

            // Steps over the one character between the date and the time, whatever it is.
            ++strPos;

            if (TryPopInt(dtf, ref strPos, ref hour))
            {
                if (strPos < dtf.Length && dtf[strPos] != ':')
                {
                    return false;
                }

                if (strPos < dtf.Length)
                {
                    ++strPos;

                    if (!TryPopInt(dtf, ref strPos, ref Minute))
                    {
                        return false;
                    }

                    if (strPos < dtf.Length && dtf[strPos] != ':')
                    {
                        return false;
                    }

                    if (strPos < dtf.Length)
                    {
                        ++strPos;

                        if (!TryPopInt(dtf, ref strPos, ref sec))
                            return false;
                    }

                }

            }


            // The DateTime constructor throws ArgumentOutOfRangeException for values such as month
            // 13; the exception reaches the caller instead of producing a false result.
            dt = new DateTime(year, month, day, hour, Minute, sec);
            return true;
        }
        /// <summary>
        /// Meant to be polled; returns immediately while an upload is running or before the next
        /// 10-second slot since construction.
        /// </summary>
        [NoToLua]
        public void CheckLogService()
        {
            if (mUploadIsRunning)
                return;

            // mLogServiceUpdteTick is an absolute offset in seconds from mStartTm, so the checks
            // are scheduled at 0, 10, 20 ... seconds after creation.
            if (mLogServiceUpdteTick > (DateTime.Now - mStartTm).TotalSeconds)
            {
                return;
            }

            if (!EntryService.IsInitialized)
            {   //服务器列表返回之后进行检查
                return;
            }
            // The slot is consumed before the download, so a failed or empty fetch still waits for
            // the next slot.
            mLogServiceUpdteTick += mLogServiceUpdateSecond;

            try
            {
                if (string.IsNullOrEmpty(EntryService.Me.logservice))
                    return;

                using (WebClientTimeOut webClient = new WebClientTimeOut())
                {

                    // The seconds-since-1970 value makes every request URL different.
                    string jsonDownloadString = webClient.DownloadString(EntryService.Me.logservice + "?v=" + (DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds);
                    if (string.IsNullOrEmpty(jsonDownloadString))
                        return;
                    // Called only so that a CUUID is created and stored if none exists yet; the
                    // return value is not used here.
                    GetClientUUID();

                    LitJson.JsonData jsonLogCfg = LitJson.JsonMapper.ToObject(jsonDownloadString);
                    if (!jsonLogCfg.Keys.Contains("upload"))
                    {
                        return;
                    }
                    LitJson.JsonData jsonUploads = jsonLogCfg["upload"];
                    string ip = "";
                    int port = 9100;
                    int group = 0;
                    int upLogLevel = 3;
                    bool hasLog = false;

                    for (int i = 0; i < jsonUploads.Count; ++i)
                    {
                        LitJson.JsonData jsonSr = jsonUploads[i];
                        bool bdup = false;

                        // An entry is selected when any filter key appears in it with a non-empty
                        // value equal to the filter value, ignoring case; that value becomes the
                        // UID sent in the connection header.
                        foreach (KeyValuePair<string, string> filter in gFilters)
                        {
                            if (jsonSr.Keys.Contains(filter.Key))
                            {
                                string k = (string)jsonSr[filter.Key];
                                if (!string.IsNullOrEmpty(k))
                                {
                                    if (!string.IsNullOrEmpty(filter.Value))
                                    {
                                        string v = filter.Value;
                                        // string.Compare with ignoreCase true returns 0 for
                                        // case-insensitive equality.
                                        if (string.Compare(k, v, true) == 0)
                                        {
                                            bdup = true;
                                            mUID = v;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                        // The first selected entry whose time window contains the current time
                        // wins; an entry outside its window is skipped and the search goes on.
                        if (bdup)
                        {
                            DateTime dt;

                            // A start or end time that fails to parse does not exclude the entry.
                            if (jsonSr.Keys.Contains("start-at"))
                            {
                                dt = new DateTime();
                                string st = (string)jsonSr["start-at"];
                                if (ParseDateTime(st, ref dt))
                                {
                                    if (dt > DateTime.Now)
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (jsonSr.Keys.Contains("end-at"))
                            {
                                dt = new DateTime();
                                string et = (string)jsonSr["end-at"];
                                if (ParseDateTime(et, ref dt))
                                {
                                    if (dt < DateTime.Now)
                                    {
                                        continue;
                                    }
                                }
                            }

                            // Unset fields keep their defaults: port 9100, log level 3, group 0
                            // and an empty ip.
                            if (jsonSr.Keys.Contains("server-ip"))
                            {
                                ip = (string)jsonSr["server-ip"];
                            }
                            if (jsonSr.Keys.Contains("server-port"))
                            {
                                port = (int)jsonSr["server-port"];
                            }
                            if (jsonSr.Keys.Contains("loglevel"))
                            {
                                upLogLevel = (int)jsonSr["loglevel"];
                            }
                            if (jsonSr.Keys.Contains("server-group"))
                            {
                                group = (int)jsonSr["server-group"];
                            }
                            // hasLog marks that an entry was selected; the loop stops at the first
                            // one.
                            hasLog = true;
                            break;
                        }
                    }

                    if (hasLog == false)
                    {
                        if (mUploadIsRunning)
                            StopUploadLog();
                        return;
                    }

                    // The level is taken from the selected entry and applies to local logging too,
                    // not only to the upload.
                    if (upLogLevel != (int)calrivioLogUtil.LogLevel)
                    {
                        calrivioLogUtil.LogLevel = (eLogLevel)upLogLevel;
                    }

                    // Without an explicit server-ip, the address comes from the first server
                    // listed under the "servers" entry whose id equals the group.
                    if (string.IsNullOrEmpty(ip))
                    {
                        if (!jsonLogCfg.Keys.Contains("servers"))
                        {
                            return;
                        }

                        LitJson.JsonData jsonLogSrvs = jsonLogCfg["servers"];
                        for (int i = 0; i < jsonLogSrvs.Count; ++i)
                        {
                            LitJson.JsonData jsonSr = jsonLogSrvs[i];
                            // Only the first entry with a matching id is examined; if it has no
                            // usable ip, the check ends without starting an upload.
                            if (jsonSr.Keys.Contains("id") && (int)jsonSr["id"] == group)
                            {
                                if (jsonSr.Keys.Contains("server") && jsonSr["server"].Count > 0)
                                {
                                    LitJson.JsonData jsonLogSrv = jsonSr["server"][0];
                                    if (jsonLogSrv.Keys.Contains("ip"))
                                    {
                                        ip = (string)jsonLogSrv["ip"];
                                    }
                                    if (jsonLogSrv.Keys.Contains("port"))
                                    {
                                        port = (int)jsonLogSrv["port"];
                                    }
                                }
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(ip))
                            return;
                    }

                    // Exceptions from the download, the JSON parsing or the casts are caught below
                    // and abandon this check until the next slot.
                    if (!mUploadIsRunning && !string.IsNullOrEmpty(ip))
                    {
                        StartUploadLog(ip, port);
                    }
                }

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns the client id stored under "CUUID" in GameIni, creating and storing one on first
        /// use so the id stays the same across runs.
        /// </summary>
        [NoToLua]
        public static string GetClientUUID()
        {
            string suid = TSingleton<GameIni>.Me.GetString("CUUID", "");
            if (string.IsNullOrEmpty(suid)){
                suid = CreateCUUID();
            }
            return suid;
        }

        static string CreateCUUID()
        {
            // Format "N" gives 32 hex digits without hyphens.
            string uuid = System.Guid.NewGuid().ToString("N");
            TSingleton<GameIni>.Me.SetString("CUUID", uuid);
            return uuid;
        }

        /// <summary>
        /// LogFolder is concatenated directly with LogFile, so it must already end with a path
        /// separator.
        /// </summary>
        void StartUploadLog(string ip, int port)
        {
            if (!string.IsNullOrEmpty(calrivioLogUtil.LogFolder) && !string.IsNullOrEmpty(calrivioLogUtil.LogFile)
                && System.IO.File.Exists(calrivioLogUtil.LogFolder + calrivioLogUtil.LogFile))
            {
                string[] lines = System.IO.File.ReadAllLines(calrivioLogUtil.LogFolder + calrivioLogUtil.LogFile);
                // Replaces the in-memory cache with the whole log file, so the upload starts from
                // the file contents rather than from lines buffered earlier.
                mUploadLogs = new List<string>(lines);
            }

            mUploadServer = ip;
            mUploadPort = port;

            // A background thread does not keep the process alive on exit.
            mUploadThread = new Thread(UploadLogRun);
            mUploadThread.Priority = System.Threading.ThreadPriority.BelowNormal;
            mUploadThread.IsBackground = true;
            mUploadThread.Start();

            // Set after Start, which blocks later CheckLogService calls until UploadLogRun clears
            // it.
            mUploadIsRunning = true;
        }

        /// <summary>
        /// Blocks the caller until UploadLogRun sees mExitUpload and returns, which can take up to
        /// the one-second sleep used while not connected.
        /// </summary>
        void StopUploadLog()
        {
            mExitUpload = true;
            if (mUploadThread != null)
                mUploadThread.Join();
        }

        /// <summary>
        /// Registers this object as the event handler of a new connection; OnConnected and the
        /// other handlers below receive its events.
        /// </summary>
        bool Connect(string ip, int port)
        {
            mConnect = TSingletonX<CConnectionManager>.Me.NewConnection(this);
            if (mConnect == null)
                return false;

            if (!mConnect.Connect(ip, port))
                return false;
            return true;
        }

        /// <summary>
        /// Upload thread body, which loops until mExitUpload is set.
        /// </summary>
        private void UploadLogRun()
        {
            if (!Connect(mUploadServer, mUploadPort))
            {
                // Clearing the flag lets a later CheckLogService retry with a fresh configuration.
                mUploadIsRunning = false;
                return;
            }
            while (!mExitUpload)
            {
                // mIsConnected is set by OnConnected; until then the thread polls once a second.
                if (!mIsConnected)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                // Waits at most 5 ms for the lock so the thread keeps checking mExitUpload instead
                // of blocking.
                if (!Monitor.TryEnter(mUploadLogs, 5))
                {
                    Thread.Sleep(5);
                    continue;
                }

                int sleep = 5;

                // The finally block releases the lock even when the body leaves through continue.
                try
                {
                    if (mUploadLogs.Count == 0)
                        continue;

                    // Only the first batch after a send has completed starts here; OnSendFinish
                    // chains the following batches itself.
                    if (!mIsLogSending)
                        SendLog();
                }
                catch (Exception)
                {
                    continue;
                }
                finally
                {
                    Monitor.Exit(mUploadLogs);
                }

                if (sleep > 0)
                    Thread.Sleep(sleep);
            }

            mUploadIsRunning = false;
        }

        /// <summary>
        /// The caller must hold the lock on mUploadLogs, as both callers do.
        /// </summary>
        void SendLog()
        {
            // One batch holds at most 4096 bytes: an optional drop notice, then whole lines each
            // ending in '\n'.
            Byte[] data = new Byte[4096];

            int strLen = 0;
            int idx = 0;
            // The drop count is reported once, then reset.
            if (mIngore > 0)
            {
                string str = "======== Ingore " + mIngore + " logs ========\n";
                Byte[] str_bs = System.Text.Encoding.UTF8.GetBytes(str);
                Array.Copy(str_bs, 0, data, strLen, str_bs.Length);
                strLen += str_bs.Length;

                mIngore = 0;
            }

            for (; idx < mUploadLogs.Count; ++idx)
            {
                // Empty entries are skipped but still counted in idx, so they are removed with the
                // batch.
                if (string.IsNullOrEmpty(mUploadLogs[idx]))
                    continue;

                Byte[] str_bs = System.Text.Encoding.UTF8.GetBytes(mUploadLogs[idx] + "\n");
                // A line that does not fit ends the batch and is sent with the next one.
                if (str_bs.Length + strLen > data.Length)
                {
                    // A line too long even for an empty buffer is cut to 4095 bytes plus '\n' and
                    // consumed; e.g. a 5000-byte line is sent as 4096 bytes with idx 1. After a
                    // drop notice strLen is not 0, so such a line waits for the next batch.
                    if (strLen == 0)
                    {
                        Array.Copy(str_bs, 0, data, 0, data.Length - 1);
                        data[data.Length - 1] = (byte)'\n';
                        strLen = data.Length;
                        ++idx;
                    }
                    break;
                }

                Array.Copy(str_bs, 0, data, strLen, str_bs.Length);
                strLen += str_bs.Length;

            }

            // Nothing to send leaves mIsLogSending unchanged.
            if (strLen == 0)
                return;

            // Lines are removed only after SendData accepts the data, so a refused batch stays at
            // the front of the list.
            bool bRet = mConnect.SendData(data, strLen);
            if (!bRet)
            {
                return;
            }

            mUploadLogs.RemoveRange(0, idx);

            // Stops UploadLogRun from starting a second send until OnSendFinish clears the flag.
            mIsLogSending = true;
        }

        #region IConnectionEventHandler

        /// <summary>
        /// Set once the header is sent; read by the upload thread without a lock.
        /// </summary>
        bool mIsConnected = false;
        /// <summary>
        /// Always reports the handler as valid.
        /// </summary>
        [NoToLua]
        public bool valid { get { return true; } }

        [NoToLua]
        public void OnConnected(IConnection conn)
        {
            byte[] data = new byte[1024];
            // mUID is the filter value matched in CheckLogService, not the CUUID.
            byte[] uuidbs = System.Text.Encoding.UTF8.GetBytes("@uuid " + mUID + "\n");
            Array.Copy(uuidbs, 0, data, 0, uuidbs.Length);

            byte[] logbs = System.Text.Encoding.UTF8.GetBytes("@logfile " + calrivioLogUtil.LogFile + "\n");
            Array.Copy(logbs, 0, data, uuidbs.Length, logbs.Length);

            mConnect.SendData(data, uuidbs.Length+logbs.Length);

            // Log batches wait for the header send to finish; OnSendFinish then starts them.
            mIsLogSending = true;
            mIsConnected = true;

        }

        /// <summary>
        /// Text after the last line break of earlier chunks, waiting to be completed by the next
        /// chunk.
        /// </summary>
        string mText = "";

        /// <summary>
        /// Splits the incoming text into lines on '\r' or '\n' and passes each non-empty line to
        /// DoScript.
        /// </summary>
        [NoToLua]
        public void OnRecv(IConnection conn, byte[] data)
        {
            // Each chunk is decoded separately, so mText carries the unfinished line from one
            // chunk to the next.
            string ds = System.Text.Encoding.UTF8.GetString(data);

            char[] split = { '\r', '\n' };

            // With no line break in the chunk, all of it is appended to the pending text.
            int spos = ds.IndexOfAny(split);
            if (spos < 0)
            {
                // No line feed.
                mText += ds;
                return;
            }
            int startPos = 0;

            string line = mText;

            // The first line gets the pending text as its prefix; e.g. mText "@a" and chunk "b
            // c\nd" run "@ab c" and keep "d".
            while (spos >= 0)
            {
                line += ds.Substring(startPos, spos - startPos);
                // A "\r\n" pair produces an empty line between the two characters, which is
                // skipped here.
                if (!string.IsNullOrEmpty(line))
                {
                    DoScript(line);
                }
                startPos = spos + 1;
                spos = ds.IndexOfAny(split, spos + 1);
                line = "";
            }

            if (startPos == (ds.Length - 1))
            {
                // No text remained.
                return;
            }

            // When the chunk ends with a line break this is empty, which clears the pending text.
            mText = ds.Substring(startPos);
        }

        void DoScript(string line)
        {
            // Split keeps empty entries, so repeated spaces give empty arguments.
            string[] sp = line.Split(new char[] { ' ', '\t', '\b' });
            if (sp == null || sp.Length == 0)
            {
                return;
            }

            if (!sp[0].StartsWith("@"))
            {
                return;
            }

            Action<string[]> va;
            // The "@" is stripped before the lookup; unknown names are ignored.
            if (!sCommands.TryGetValue(sp[0].Substring(1), out va))
                return;

            // A command with no arguments gets an empty array, never null; e.g. "@flush" calls the
            // handler with zero arguments.
            if (sp.Length == 1)
            {
                va(new string[] { });
                return;
            }

            string[] param = new string[sp.Length - 1];
            Array.Copy(sp, 1, param, 0, sp.Length - 1);
            va(param);
        }

        /// <summary>
        /// Chains the next batch while lines remain; when the list is empty it hands sending back
        /// to UploadLogRun.
        /// </summary>
        [NoToLua]
        public void OnSendFinish(IConnection conn, int len)
        {
            // Unlike the TryEnter calls elsewhere, this waits for the lock without a timeout.
            lock (mUploadLogs)
            {
                // Clearing the flag lets the upload loop start the next batch when new lines
                // arrive.
                if (mUploadLogs.Count == 0)
                {
                    mIsLogSending = false;
                    return;
                }
                SendLog();
            }
        }

        [NoToLua]
        public void OnError(IConnection conn, int nErrorCode)
        {
        }

        [NoToLua]
        public void OnClose(IConnection conn)
        {
        }

        #endregion

        /// <summary>
        /// Command handlers keyed by name without the "@", shared by all instances.
        /// </summary>
        static Dictionary<string, Action<string[]>> sCommands = new Dictionary<string, Action<string[]>>();

        /// <summary>
        /// Base time for the config-check schedule.
        /// </summary>
        DateTime mStartTm = DateTime.Now;
        /// <summary>
        /// Pending lines in upload order; StartUploadLog may replace it with the log file contents.
        /// </summary>
        List<string> mUploadLogs = new List<string>();

        string mUID = "";

        /// <summary>
        /// Seconds between config checks.
        /// </summary>
        float mLogServiceUpdateSecond = 10;
        /// <summary>
        /// Seconds after mStartTm when the next config check may run.
        /// </summary>
        float mLogServiceUpdteTick;
        string mUploadServer = "";
        int mUploadPort;
        Thread mUploadThread = null;
        bool mUploadIsRunning = false;

        /// <summary>
        /// Lines dropped by the cache limit since the last batch.
        /// </summary>
        int mIngore = 0;

        /// <summary>
        /// True while a send is in progress; OnSendFinish continues the chain while it is set.
        /// </summary>
        bool mIsLogSending = false;
        /// <summary>
        /// Stop request read by the upload loop.
        /// </summary>
        bool mExitUpload = false;
        IConnection mConnect;
    }
}
