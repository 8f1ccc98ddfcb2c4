/*
 * Runs a background, rate-limited download of pre-update files into the app's persistent data
 * folder. Start spawns a below-normal-priority thread whose loop in PreUpdateRun drives a state
 * machine. PreUpdateInit fetches versionlist.json and the channel's game.json, and GameEntryDecode
 * builds the file list from it. LoadDownloadedList and UpdateDownloadFiles then drop files already
 * recorded, and DownloadFile advances the work one small step per loop iteration. A transfer spans
 * many iterations: DownloadNext opens it, UpdateDownloadStatus copies one chunk per call, and
 * OnDownloadCompleted verifies MD5 hashes, unzips, renames and appends to the "downloaded" record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Net;
    
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using LitJson;

namespace calrivio
{
    internal class PreUpdateThread
    {
        #region Reader

        /// <summary>
        /// Bytes read per UpdateDownloadStatus call, and the size of the reused buffer.
        /// </summary>
        private const int HTTP_READ_LENGTH = 8192;
        /// <summary>
        /// While CConnectionManager reports more messages per second than this, the download loop
        /// waits a second per check, so downloading holds back while game traffic is high.
        /// </summary>
        private const int NetBusy_MsgCount = 10;
        /// <summary>
        /// Attempts on the primary URL before switching to the backup. DownloadFile(string,string)
        /// gives up at twice this, and DownloadNext abandons a file at a tryCount of 6.
        /// </summary>
        private const int MaxTryCount = 3;

        /// <summary>
        /// Non-null while a worker runs. Start refuses to spawn a second one, and PreUpdateRun
        /// clears it on exit.
        /// </summary>
        private static Thread UpdateThread;

        /// <summary>
        /// Drives PreUpdateRun: NONE triggers initialisation, INITED with a version starts
        /// downloading, and FINISHED ends the loop.
        /// </summary>
        private static PreUpdateState CurrentState;

        /// <summary>
        /// Target version taken from game.json's "pre" field. It stays 0 when no pre-update
        /// applies, which makes PreUpdateRun finish right after init.
        /// </summary>
        private static int PreUpdateVersion;

        /// <summary>
        /// Set by Stop and polled once per loop iteration, so a blocking request or a sleep
        /// completes before the thread notices it.
        /// </summary>
        private static bool Exited;
        private static PreUpdateThread _Instance;

        /// <summary>
        /// Lazily created singleton through which the static PreUpdateRun reaches all per-download
        /// state.
        /// </summary>
        public static PreUpdateThread Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new PreUpdateThread();
                }
                return _Instance;
            }
        }


        /// <summary>
        /// Records loaded from the "downloaded" file, plus one added after each verified file. It
        /// is null until the download phase loads it.
        /// </summary>
        private List<DownloadedFile> mDownloaded;
        private List<PreUpdateFile> mPreUpdateFiles;
        /// <summary>
        /// Files still to fetch, in game.json order; CurFile indexes into it.
        /// </summary>
        private List<PreUpdateFile> mDownloadFiles;
        private int mCurFile;
        /// <summary>
        /// Non-null while a transfer is open. DownloadFile uses this to choose between continuing
        /// the transfer (UpdateDownloadStatus) and starting the next file (DownloadNext).
        /// </summary>
        private HttpWebRequest mHttpRequest;
        private HttpWebResponse mHttpResponse;
        private Stream mReader;
        private Stream mWriter;
        /// <summary>
        /// Bytes written so far for the current file, compared against the response's
        /// ContentLength.
        /// </summary>
        private int mDownloadLen;
        private byte[] mBuf;
        public bool Enabled = true;


        /// <summary>
        /// Directory prefixes, up to and including the last '/', of the primary and backup
        /// game.json URLs. Files without a "pos" are fetched under them.
        /// </summary>
        private string mBaseUrl, mBaseBakUrl;
        /// <summary>
        /// Captured from Unity's persistentDataPath on the calling thread before the worker starts.
        /// Temp files, final files and the record all live under it.
        /// </summary>
        private string mDestPath;


        /// <summary>
        /// Spawns the worker unless one is already running or Enabled is false. It is a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        public void Start()
        {
            if (UpdateThread != null)
            {
                return;
            }
            if (!Enabled)
            {
                return;
            }

            CoreUtility.GetChannelId();
            mDestPath = Application.persistentDataPath;

            UpdateThread = new Thread(PreUpdateRun);
            UpdateThread.Priority = System.Threading.ThreadPriority.BelowNormal;
            UpdateThread.IsBackground = true;
            UpdateThread.Start();
        }
        
        /// <summary>
        /// Only requests exit; the worker stops at its next loop check and does its own cleanup.
        /// </summary>
        public void Stop()
        {
            if (UpdateThread == null)
            {
                return;
            }
            Exited = true;
        }

        /// <summary>
        /// Each iteration does one small step and then re-checks Exited, so work is interleaved
        /// with exit checks and network-busy pauses. A failed init ends the run.
        /// </summary>
        static void PreUpdateRun()
        {
            while (CurrentState != PreUpdateState.PUSTATE_FINISHED)
            {
                if (Exited)
                {
                    break;
                }
                if (CurrentState == PreUpdateState.PUSTATE_NONE)
                {
                    if (!Instance.PreUpdateInit())
                    {
                        CurrentState = PreUpdateState.PUSTATE_FINISHED;
                    }
                }
                else if (CurrentState == PreUpdateState.PUSTATE_INITING)
                {
                    Thread.Sleep(1000);
                }
                else if (CurrentState == PreUpdateState.PUSTATE_INITED && PreUpdateVersion == 0)
                {
                    // Init succeeded but found no newer pre-update version.
                    CurrentState = PreUpdateState.PUSTATE_FINISHED;
                    break;
                }
                else
                {
                    // Download all needed files.
                    if (Instance.Downloaded == null)
                    {
                        // The download phase builds its inputs lazily, one per iteration, starting
                        // with the record of finished files.
                        Instance.LoadDownloadedList();
                    }
                    else if (Instance.DownloadFiles == null)
                    {
                        // Next it builds the pending list, leaving out files already in that
                        // record.
                        Instance.UpdateDownloadFiles();
                    }
                    else
                    {
                        // Every pending file has been handled, either installed or given up.
                        if (Instance.CurFile >= Instance.DownloadFiles.Count)
                        {
                            CurrentState = PreUpdateState.PUSTATE_FINISHED;
                            break;
                        }
                        // Defers downloading while game network traffic exceeds NetBusy_MsgCount
                        // messages per second.
                        if (CConnectionManager.Me.MsgCountPreSecond > NetBusy_MsgCount)
                        {
                            Thread.Sleep(1000);
                            continue;
                        }
                        // Either reads one chunk of the open transfer or starts the next file.
                        Instance.DownloadFile();
                    }
                }
            }

            // Clears the per-run lists and the thread handle, so a later Start can spawn a new
            // worker.
            Instance.DownloadFiles = null;
            Instance.CurFile = 0;
            Instance.Downloaded = null;
            UpdateThread = null;
            calrivioLogUtil.GLog("Preupdate exited.");
        }

        #endregion

        #region Preupdate

        /// <summary>
        /// Fetches versionlist.json from the primary entry, falling back to the backup, and picks
        /// this channel's game.json URLs from it. It then downloads and decodes game.json. Returns
        /// false, which ends the run, when no base URL can be derived, when game.json is empty, or
        /// when GameEntryDecode rejects it.
        /// </summary>
        private bool PreUpdateInit()
        {
            calrivioLogUtil.GLog("Preupdate initialize.");
            CurrentState = PreUpdateState.PUSTATE_INITING;
            
            string url, url_bak;
            url = EntryService.Me.game_entry + "versionlist.json";
            url_bak = EntryService.Me.game_entry_bak + "versionlist.json";
            string text;
            text = DownloadFile(url, url_bak);
            calrivioLogUtil.GLog("Preupdate load versionlist finished.");

            int channelId = CoreUtility.GetChannelId();

            // Default game.json URLs under each entry, passed by ref. VersionListDecode overwrites
            // them when it finds the channel.
            url = EntryService.Me.game_entry + "android/" + channelId + "/game.json";
            url_bak = EntryService.Me.game_entry_bak + "android/" + channelId + "/game.json";
            // A missing version list is only logged; decoding continues with the default URLs.
            if (text == null)
            {
                calrivioLogUtil.GError("Preupdate Download file failed, " + url);
            }
            if (!VersionListDecode(text, channelId, ref url, ref url_bak))
            {
                return false;
            }
            calrivioLogUtil.GLog("Preupdate decode version list successed.");
            
            text = DownloadFile(url, url_bak);
            if (string.IsNullOrEmpty(text))
            {
                calrivioLogUtil.GError("Preupdate invalid game entry config.");
                return false;
            }
            calrivioLogUtil.GLog("Preupdate load game entry config successed.");
            return GameEntryDecode(text);
        }

        /// <summary>
        /// Downloads a text file, starting with the primary URL. Tracing the counter: failures at
        /// tryCount 0 to 2 retry the primary, at 3 the URL switches to the backup, and at 6 the
        /// method gives up. That makes 4 primary and 3 backup attempts, with null returned after 7
        /// failures. Only WebException is retried; other exceptions propagate.
        /// </summary>
        private string DownloadFile(string url, string url_bak)
        {
            calrivioLogUtil.GLog("Download file:" + url);
            string text;
            using (WebClientTimeOut conn = new WebClientTimeOut())
            {
                string u = url;
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        text = conn.DownloadString(u);
                        break;
                    }
                    catch (WebException)
                    {
                        if (tryCount >= 2 * MaxTryCount)
                        {
                            text = null;
                            break;
                        }
                        if (tryCount >= MaxTryCount)
                        {
                            u = url_bak;
                        }
                        tryCount += 1;
                    }
                }
            }
            return text;
        }



        /// <summary>
        /// Replaces both URLs with the "game" and "game_bak" values of the first element whose
        /// "channel" equals channelId. If none matches or the text is empty, the URLs passed in are
        /// kept. It then derives mBaseUrl and mBaseBakUrl by cutting each URL after its last '/',
        /// e.g. ".../android/7/game.json" gives ".../android/7/". Fails only when neither prefix
        /// could be set.
        /// </summary>
        private bool VersionListDecode(string text, int channelId, ref string first_url, ref string second_url)
        {
            JsonData versionList;
            if (string.IsNullOrEmpty(text)
                || (versionList = JsonMapper.ToObject(text)) == null)
            {
                calrivioLogUtil.GWarning("The versionlist.json is empty or format error.");
            }
            else
            {
                for (int i = 0; i < versionList.Count; i++)
                {
                    JsonData file = versionList[i];
                    if (channelId == (int)file["channel"])
                    {
                        first_url = (string)file["game"];
                        second_url = (string)file["game_bak"];
                        break;
                    }
                }
            }
            int pos = first_url.LastIndexOf('/');
            // Requiring pos > 0 means a URL with no '/', or only a leading one, leaves its base
            // unset.
            if (pos > 0)
            {
                mBaseUrl = first_url.Substring(0, pos + 1);
            }
            pos = second_url.LastIndexOf('/');
            if (pos > 0)
            {
                mBaseBakUrl = second_url.Substring(0, pos + 1);
            }
            if (string.IsNullOrEmpty(mBaseUrl) && string.IsNullOrEmpty(mBaseBakUrl))
            {
                calrivioLogUtil.GError("Preupdate: Invalid url," + first_url + "," + second_url);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads game.json. A missing "pre" field, or a "version" at or above "pre", means there is
        /// nothing to pre-update: the state becomes FINISHED and true is returned. Otherwise the
        /// "files" entries become PreUpdateFile items and the state becomes INITED.
        /// </summary>
        private bool GameEntryDecode(string text)
        {
            JsonData data = JsonMapper.ToObject(text);
            if (data == null)
            {
                calrivioLogUtil.GError("Parse game.json failed.");
                return false;
            }
            if (!data.Keys.Contains("pre"))
            {
                calrivioLogUtil.GLog("No preupdate version.");
                calrivioLogUtil.GLog("Preupdate finished.");
                CurrentState = PreUpdateState.PUSTATE_FINISHED;
                return true;
            }
            if (!data.Keys.Contains("version"))
            {
                calrivioLogUtil.GError("File game.json format error, No version field.");
                return false;
            }
            if ((int)data["version"] >= (int)data["pre"])
            {
                calrivioLogUtil.GWarning("Preupdate version is less than game version.");
                CurrentState = PreUpdateState.PUSTATE_FINISHED;
                return true;
            }
            calrivioLogUtil.GLog("Preupdate version:" + (int)data["pre"]);
            PreUpdateVersion = (int)data["pre"];
            PreUpdateFiles = new List<PreUpdateFile>();
            int version = (int)data["version"];
            JsonData f = data["files"];
            // Stops at the first entry whose version is not newer than the game version. Entries
            // after it are never read, so only the leading run of newer entries is kept.
            for (int i = 0; i < f.Count; ++i)
            {
                JsonData file = f[i];
                PreUpdateFile x = new PreUpdateFile();
                x.path = (string)file["file"];
                if (file.Keys.Contains("pos"))
                {
                    x.pos = (string)file["pos"];
                }
                // Only the first channel id and the first target of each entry are kept.
                x.pid = (int)file["chnls"][0];
                x.version = (int)file["version"];
                x.target = (string)file["tar"][0];
                x.hash = (string)file["hash"];
                x.size = (int)file["size"];
                if (file.Keys.Contains("zip"))
                {
                    x.zip = (string)file["zip"];
                    x.zhash = (string)file["zhash"];
                    x.zsize = (int)file["zsize"];
                }
                if (file.Keys.Contains("pkg"))
                {
                    x.pkg = (string)file["pkg"];
                }
                if (file.Keys.Contains("full"))
                {
                    // "full" is a string field; only a case-insensitive "true" sets it.
                    x.full = ((string)file["full"]).ToLower() == "true";
                }
                if (x.version <= version)
                {
                    break;
                }
                x.tryCount = 0;
                PreUpdateFiles.Add(x);
            }
            CurrentState = PreUpdateState.PUSTATE_INITED;
            return true;
        }

        /// <summary>
        /// Parses "year-month-day hour:minute:second", the format OnDownloadCompleted writes. Each
        /// separator must follow a non-empty number. A missing separator or a non-numeric part
        /// yields DateTime.Now instead of throwing.
        /// </summary>
        private DateTime ToDateTime(string time)
        {
            time = time.Trim();
            int[] values = new int[6];
            char[] seps = new char[] { '-', '-', ' ', ':', ':' };
            int beg = 0;
            int pos = 0;
            for (int i = 0; i < seps.Length; ++i)
            {
                pos = time.IndexOf(seps[i], beg);
                if (pos <= 0 || !int.TryParse(time.Substring(beg, pos - beg), out values[i]))
                {
                    return DateTime.Now;
                }
                beg = pos + 1;
            }
            if (!int.TryParse(time.Substring(beg), out values[5]))
            {
                return DateTime.Now;
            }
            return new DateTime(values[0], values[1], values[2], values[3], values[4], values[5]);
        }

        /// <summary>
        /// Unparsable text maps to 0, which LoadDownloadedList treats as an invalid record.
        /// </summary>
        private uint ToVersion(string v)
        {
            v = v.Trim();
            uint value;
            if (!uint.TryParse(v, out value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>
        /// Accepts integers, where non-zero means true, or "true"/"false"; anything else is false.
        /// </summary>
        private bool ToBoolean(string v)
        {
            v = v.Trim();
            int value;
            if (int.TryParse(v, out value))
            {
                return value != 0;
            }
            bool bValue;
            if (bool.TryParse(v, out bValue))
            {
                return bValue;
            }
            return false;
        }
        
        /// <summary>
        /// Reads the "downloaded" record, one "path,time,version,flag" line per finished file.
        /// Lines with fewer than four comma-separated fields, or whose version parses to 0, are
        /// skipped. If the file is missing the list stays empty, so every file gets downloaded.
        /// </summary>
        private void LoadDownloadedList()
        {
            Downloaded = new List<DownloadedFile>();
            string file = Path.Combine(mDestPath, "downloaded");
            if (!File.Exists(file))
            {
                return;
            }
            calrivioLogUtil.GLog("Load file downloaded");
            string[] lines = File.ReadAllLines(file);
            char[] seps = new char[] { ',' };
            foreach (string line in lines)
            {
                string[] items = line.Split(seps);
                if (items.Length >= 4)
                {
                    DownloadedFile x = new DownloadedFile();
                    x.path = items[0];
                    x.downTime = ToDateTime(items[1]);
                    x.version = ToVersion(items[2]);
                    x.isPreUpdate = ToBoolean(items[3]);
                    if (x.version != 0)
                    {
                        Downloaded.Add(x);
                    }
                }
            }
        }

        /// <summary>
        /// Linear match on both path and version, so a file recorded at an older version still
        /// counts as not downloaded.
        /// </summary>
        private bool IsFileDownloaded(string path, int version)
        {
            for (int i = 0; i < Downloaded.Count; ++i)
            {
                DownloadedFile x = Downloaded[i];
                if (x.path == path && x.version == version)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds DownloadFiles from PreUpdateFiles, then drops the source list.
        /// </summary>
        private void UpdateDownloadFiles()
        {
            calrivioLogUtil.GLog("Update download files.");
            DownloadFiles = new List<PreUpdateFile>();
            foreach (PreUpdateFile file in PreUpdateFiles)
            {
                if (!IsFileDownloaded(file.path, file.version))
                {
                    DownloadFiles.Add(file);
                }
            }
            PreUpdateFiles = null;
        }

        #endregion
        
        #region Downloadd

        public List<DownloadedFile> Downloaded
        {
            get { return mDownloaded; }
            set { mDownloaded = value; }
        }

        public List<PreUpdateFile> DownloadFiles
        {
            get { return mDownloadFiles; }
            set { mDownloadFiles = value; }
        }

        public List<PreUpdateFile> PreUpdateFiles
        {
            get { return mPreUpdateFiles; }
            set { mPreUpdateFiles = value; }
        }

        public int CurFile
        {
            get { return mCurFile; }
            set { mCurFile = value; }
        }

        /// <summary>
        /// Called by UpdateDownloadStatus once the byte count reaches ContentLength, to verify and
        /// install DownloadFiles[CurFile]. For zipped files, the archive's MD5 is checked against
        /// zhash; the archive is then unzipped and deleted, and the result's MD5 is checked against
        /// hash. Hash comparisons ignore case. Any failure increments tryCount and returns without
        /// advancing CurFile, so DownloadNext retries the same file. On success the file replaces
        /// any previous copy, a record line is appended, and CurFile advances.
        /// </summary>
        private void OnDownloadCompleted(Exception ex)
        {
            mWriter.Close();
            mWriter = null;
            mReader.Close();
            mReader = null;
            mHttpResponse.Close();
            mHttpRequest = null;
            mHttpRequest = null;

            PreUpdateFile x = DownloadFiles[CurFile];
            // These names must match DownloadNext's destFile: "path.zip.version.down" for archives
            // and "path.version.down" otherwise. The installed file is "path.version".
            string tmp = Path.Combine(mDestPath, x.path);
            if (!string.IsNullOrEmpty(x.zip))
            {
                tmp += "." + x.zip;
            }
            tmp += "." + x.version;
            tmp += ".down";
            string des = Path.Combine(mDestPath, x.path) + "." + x.version;
            string hash = CoreUtility.FileMD5(tmp);

            if (!string.IsNullOrEmpty(x.zip))
            {
                if (string.Compare(hash, x.zhash, true) != 0)
                {
                    calrivioLogUtil.GWarning("Download file (zip hash) verify failed, " + tmp + " : " + (x.tryCount + 1));
                    x.tryCount += 1;
                    return;
                }
                // Unzip file.
                string newFile = Path.Combine(mDestPath, x.path);
                // The unzipped temp file takes the name an unzipped download would have used.
                newFile = newFile + "." + x.version + ".down";
                if (!CoreUtility.Unzip(tmp, null, newFile))
                {
                    calrivioLogUtil.GWarning("Extract file failed, " + tmp + " : " + (x.tryCount + 1));
                    x.tryCount += 1;
                    return;
                }
                File.Delete(tmp);
                tmp = newFile;
                hash = CoreUtility.FileMD5(tmp);
            }
            
            if (string.Compare(hash, x.hash, true) != 0)
            {
                calrivioLogUtil.GWarning("Download file (unzip hash) verify failed, " + tmp + " : " + (x.tryCount + 1));
                x.tryCount += 1;
                return;
            }
            // The old copy is removed first because File.Move fails when the destination exists.
            if (File.Exists(des))
            {
                File.Delete(des);
            }
            File.Move(tmp, des);
            calrivioLogUtil.GInfo("Download " + x.path + " OK");
            // The line format matches LoadDownloadedList and ToDateTime; the trailing 1 marks a
            // pre-update entry.
            StringBuilder text = new StringBuilder();
            text.Append(x.path);
            text.Append(",");
            text.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            text.Append(",");
            text.Append(x.version);
            text.Append(",1\n");
            File.AppendAllText(Path.Combine(mDestPath, "downloaded"), text.ToString());
            // Keeps the in-memory record in step with the file, so IsFileDownloaded skips this
            // file without reloading.
            DownloadedFile df = new DownloadedFile();
            df.path = x.path;
            df.version = (uint)x.version;
            df.downTime = DateTime.Now;
            df.isPreUpdate = true;
            Downloaded.Add(df);
            CurFile += 1;
        }

        /// <summary>
        /// Copies one chunk of at most HTTP_READ_LENGTH bytes from the response to the temp file
        /// per call. Reading zero bytes before ContentLength is reached counts as an error. After
        /// each non-empty chunk the thread sleeps len*1000/MaxDownSpeed ms; a full 8192-byte chunk
        /// sleeps 160 ms, capping throughput near 50 KB/s. On any exception all streams close and
        /// mHttpRequest is cleared, so the next DownloadFile call restarts the file through
        /// DownloadNext.
        /// </summary>
        private void UpdateDownloadStatus()
        {
            try
            {
                if (mBuf == null)
                {
                    mBuf = new byte[HTTP_READ_LENGTH];
                }
                int len = mReader.Read(mBuf, 0, mBuf.Length);
                if (len > 0)
                {
                    mWriter.Write(mBuf, 0, len);
                    mDownloadLen += len;
                }
                else if (mDownloadLen < mHttpResponse.ContentLength)
                {
                    throw new IOException("Stream ended before content length was received.");
                }
                if (mDownloadLen >= mHttpResponse.ContentLength)
                {
                    OnDownloadCompleted(null);
                }
                if (len > 0)
                {
                    Thread.Sleep((int)(len * 1000.0 / MaxDownSpeed));
                }
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "下载文件异常.");
                if (mWriter != null)
                {
                    mWriter.Close();
                    mWriter = null;
                }
                if (mReader != null)
                {
                    mReader.Close();
                    mReader = null;
                }
                if (mHttpResponse != null)
                {
                    mHttpResponse.Close();
                    mHttpResponse = null;
                }
                // tryCount is charged only when a request was still open; OnDownloadCompleted
                // clears it before doing its own checks.
                if (mHttpRequest != null)
                {
                    mHttpRequest = null;
                    PreUpdateFile x = DownloadFiles[CurFile];
                    x.tryCount += 1;
                }
            }
        }

        /// <summary>
        /// Bytes per second used by the throttle sleep in UpdateDownloadStatus.
        /// </summary>
        private const int MaxDownSpeed = 1024 * 50;     // 50KB/S.
        /// <summary>
        /// Opens the transfer for the next pending file. A file is abandoned after 6 failed tries,
        /// followed by a 5 s pause. Files with a "pkg" value, or already recorded, are skipped. On
        /// success it leaves the request, response, reader and writer open for
        /// UpdateDownloadStatus.
        /// </summary>
        private void DownloadNext()
        {
            if (CurFile >= DownloadFiles.Count)
            {
                return;
            }
            PreUpdateFile x = DownloadFiles[CurFile];
            if (x.tryCount >= 6)
            {
                calrivioLogUtil.GError("Download failed, " + x.path);
                CurFile += 1;
                Thread.Sleep(5000);
                return;
            }
            while (!string.IsNullOrEmpty(x.pkg) || IsFileDownloaded(x.path, x.version))
            {
                CurFile += 1;
                if (CurFile >= DownloadFiles.Count)
                {
                    return;
                }
                x = DownloadFiles[CurFile];
            }
            calrivioLogUtil.GLog("Download : " + x.path + " : " + (x.tryCount + 1));
            // The first MaxTryCount tries use the primary host and later ones the backup. Without
            // "pos" the base is game.json's directory; with it, pos is appended to the game entry.
            // Example: path "ui/a", version 12 and zip "zip" give URL base + "12/ui/a.zip" and
            // temp file "ui/a.zip.12.down".
            string url = string.IsNullOrEmpty(x.pos) ?
                        (x.tryCount < MaxTryCount ? mBaseUrl : mBaseBakUrl) :
                        (x.tryCount < MaxTryCount ? EntryService.Me.game_entry + x.pos : EntryService.Me.game_entry_bak + x.pos);
            string destFile = Path.Combine(mDestPath, x.path);
            url += x.version + "/" + x.path;
            if (!string.IsNullOrEmpty(x.zip))
            {
                url += "." + x.zip;
                destFile += "." + x.zip;
            }
            destFile += "." + x.version;
            destFile += ".down";
            // Creates any subfolders named in the file path.
            CoreUtility.CheckAndCreateFolder(Path.GetDirectoryName(destFile));
            try
            {
                calrivioLogUtil.GLog("Download , from:" + url + ", to:" + destFile);
                mHttpRequest = (HttpWebRequest)WebRequest.Create(url);
                if (mHttpRequest != null)
                {
                    mHttpResponse = (HttpWebResponse)mHttpRequest.GetResponse();
                }
                else
                {
                    return;
                }
                if (mHttpResponse != null)
                {
                    mReader = mHttpResponse.GetResponseStream();
                }
                else
                {
                    return;
                }
                if (mReader != null)
                {
                    mDownloadLen = 0;
                    mWriter = new FileStream(destFile, FileMode.Create);
                }
                else
                {
                    return;
                }
            }
            catch (WebException w)
            {
                calrivioLogUtil.GException(w, "download file failed : {0}", url);
                return;
            }
            finally
            {
                // Each stage is released when the next one was not obtained, walking back from
                // writer to request. If the request ends up null, the attempt counts as a failure.
                // Only WebException is caught above; other exceptions still pass through this
                // cleanup.
                if (mWriter == null)
                {
                    if (mReader != null)
                    {
                        mReader.Close();
                        mReader = null;
                    }
                }
                if (mReader == null)
                {
                    if (mHttpResponse != null)
                    {
                        mHttpResponse.Close();
                        mHttpResponse = null;
                    }
                }
                if (mHttpResponse == null)
                {
                    if (mHttpRequest != null)
                    {
                        mHttpRequest = null;
                    }
                }
                if (mHttpRequest == null)
                {
                    x.tryCount += 1;
                }
            }
        }

        /// <summary>
        /// One step of the download loop: continue the open transfer, or start the next file.
        /// </summary>
        public void DownloadFile()
        {
            if (mHttpRequest != null)
            {
                UpdateDownloadStatus();
                return;
            }
            DownloadNext();
        }

        #endregion
    }
}
