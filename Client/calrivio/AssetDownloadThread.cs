/*
 * Downloads game asset files from a remote JSON index into the persistent data folder, checks each
 * one against its MD5 hash, and unpacks the zipped ones. Start loads the bundled asset list and
 * starts a coroutine that fetches and parses the remote index. Update must then be called
 * repeatedly. It builds the background waiting list, runs the error-prompt state machine, and
 * moves files through three lists: mDownloadList (queued, ordered by Priority), mDownloadingList
 * (active requests, at most MaxDownloadCount) and mDownloaded (finished). Verification and file
 * moves run on thread-pool threads, which hand results back through mDownloaded under a Monitor
 * lock. Callers learn the outcome through the callbacks they pass to Download.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using LitJson;
using UnityEngine.Networking;

namespace calrivio
{
    /// <summary>
    /// Only OnDownloadCompleted, and the OnFinished calls it makes, is queued onto the thread pool.
    /// mDownloaded is the one collection shared with that work, so it is the one taken under a
    /// lock.
    /// </summary>
    public class AssetDownloadThread
    {
        /// <summary>
        /// Created on first access; every later call returns the same instance, which Pause and
        /// Start also reach through Me.
        /// </summary>
        public static AssetDownloadThread Me
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AssetDownloadThread();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Root folder for downloaded files, their temporary .down/.zip files and the on-disk
        /// checks in InitWaitings and PopWaitings. ResolveLocalPath rejects any asset name that
        /// resolves outside it.
        /// </summary>
        public string PersistentDataPath
        {
            get
            {
                return mPersistentDataPath;
            }
            set
            {
                mPersistentDataPath = value;
            }
        }

        /// <summary>
        /// Defaults to Application.streamingAssetsPath, read when the instance is created.
        /// </summary>
        [FixedField]
        public string StreamingAssetsPath
        {
            get
            {
                return mStreamingAssetsPath;
            }
            set
            {
                mStreamingAssetsPath = value;
            }
        }

        /// <summary>
        /// URL of the remote JSON index; InitDownload also takes everything up to its last '/' as
        /// the base for file URLs. A different value clears mRemoteFilesInited, which stops
        /// UpdateRun until Start or unpausing fetches the index again. Assigning the same value
        /// does nothing.
        /// </summary>
        public string UrlFiles
        {
            get
            {
                return mUrlFiles;
            }
            set
            {
                if (mUrlFiles != value)
                {
                    mUrlFiles = value;
                    calrivioLogUtil.SLog("Change AssetDownloadThread.UrlFiles {0}", mUrlFiles);
                    this.mRemoteFilesInited = false;
                }
            }
        }

        /// <summary>
        /// Setting false fetches the remote index if it is not loaded yet and a URL is set, and
        /// calls ForceRetry so a pending error prompt becomes a retry. While true, UpdateRun does
        /// nothing, but Update still processes finished files and error states.
        /// </summary>
        public bool Pause
        {
            set
            {
                this.mPaused = value;
                calrivioLogUtil.GLog("AssetDownloadThread.Pause := " + mPaused.ToString());
                if (!mRemoteFilesInited && !mPaused && !string.IsNullOrEmpty(mUrlFiles))
                {
                    BackgroundWorker.Me.StartCoroutine(InitRemoteFiles());
                }
                if (!mPaused)
                {
                    Me.ForceRetry();
                }
            }

            get
            {
                return mPaused;
            }
        }

        /// <summary>
        /// Clears both init flags so Update rebuilds the waiting list after the new index arrives.
        /// The bundled list has one path per line: bytes "a.ab\r\nb.ab" split on '\n' and '\r' give
        /// "a.ab", "", "b.ab", and the empty piece is skipped, leaving two entries. If no list is
        /// found, mAssetsListLoaded keeps its earlier value.
        /// </summary>
        public void Start()
        {
            if (!mEnable)
            {
                return;
            }
            calrivioLogUtil.GLog("AssetDownloadThread.Start");
            mWaitingsInited = false;
            mRemoteFilesInited = false;
            byte[] filelist = null;
            // Mini clients whose BundlePost config has "MiniClient" equal to "1" read the list
            // from BundlePost/filelist.txt; all other cases use the "filelist" bytes resource.
            if (CoreUtility.IsMiniClient() && BundlePostConfig.GetValue("MiniClient") == "1")
            {
                filelist = GResources.LoadBinary("BundlePost/filelist.txt");
                calrivioLogUtil.GLog("AssetDownloadThread load filelist from BundlePost/filelist.txt");
            }
            else
            {
                filelist = CoreUtility.LoadBytesResource("filelist");
            }
            if (filelist != null)
            {
                this.mAssetFiles.Clear();
                string assetData = System.Text.Encoding.UTF8.GetString(filelist, 0, filelist.Length);
                string[] lines = assetData.Split(new char[] { '\n', '\r' });
                for (int i = 0; i < lines.Length; ++i)
                {
                    if (!string.IsNullOrEmpty(lines[i]))
                    {
                        mAssetFiles[lines[i]] = true;
                    }
                }
                this.mAssetsListLoaded = true;
            }
            // mRemoteFilesInited was just cleared, so this fetch starts whenever the downloader is
            // not paused, even if an earlier fetch already ran.
            if (!mRemoteFilesInited && !mPaused)
            {
                BackgroundWorker.Me.StartCoroutine(InitRemoteFiles());
            }
            if (!mPaused)
            {
                Me.ForceRetry();
            }
        }

        /// <summary>
        /// Fetches and parses the remote index. It then sets mRemoteFilesInited even when every try
        /// failed or parsing threw, so Update carries on with whatever mServerFiles holds. Files
        /// missing from it later fail in DownloadNext because they have no URLs.
        /// </summary>
        IEnumerator InitRemoteFiles()
        {
            calrivioLogUtil.GLog("Begin download : {0}", mUrlFiles);
            // Appends the current seconds since 1970 (local clock, with a fraction) as a query
            // value, so each fetch has a distinct URL and caches keyed by URL don't return an old
            // copy.
            string url = mUrlFiles + "?v=" + (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            string text = "";
            // Makes up to three attempts back to back with no delay, each with a 100-second
            // timeout; the first success ends the loop.
            for (int tries = 0; tries < 3; ++tries)
            {
                var www = UnityWebRequest.Get(url);
                www.timeout = 100;
                yield return www.SendWebRequest();

                if (!www.isHttpError && !www.isNetworkError)
                {
                    text = www.downloadHandler.text;
                    break;
                }
                calrivioLogUtil.GError("InitRemoteFiles : {0} , Error : {1}", url, www.error);
            }
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    this.DecodeFiles(text);
                }
                catch (Exception ex)
                {
                    calrivioLogUtil.GException(ex, "DecodeFiles Failed : " + url);
                }
            }
            calrivioLogUtil.GLog("Download file : {0} file(s).", mServerFiles.Count);
            mRemoteFilesInited = true;
        }

        /// <summary>
        /// Needs a URL, an unpaused state and a parsed index. Each phase has its own catch, so a
        /// throw in DownloadUpdate still lets DownloadNext run; exceptions are logged only in debug
        /// builds.
        /// </summary>
        void UpdateRun()
        {
            if (string.IsNullOrEmpty(mUrlFiles))
            {
                return;
            }
            if (mPaused || !mRemoteFilesInited)
            {
                return;
            }
            try
            {
                DownloadUpdate();
            }
            catch (Exception ex)
            {
                if (CoreUtility.isDebugBuild)
                {
                    calrivioLogUtil.GException(ex, "AssetDownloadThread.DownloadUpdate raise exception!");
                }
            }
            try
            {
                DownloadNext();
            }
            catch (Exception e)
            {
                if (CoreUtility.isDebugBuild)
                {
                    calrivioLogUtil.GException(e, "AssetDownloadThread.DownloadNext raise exception!");
                }
            }
        }

        /// <summary>
        /// Expects an object with an optional "version" (string or integer; a non-numeric string
        /// gives 0) and a "files" array. Each entry needs "file", "tar" (first element used),
        /// "size" and "hash", and may have "zip"/"zsize"/"zhash", "pid", "pos" and "priority"
        /// (default 0). A missing required key or a bad cast throws to InitRemoteFiles. Because
        /// mServerFiles is cleared first, entries read before the throw stay. A repeated "file"
        /// path also throws, from Dictionary.Add.
        /// </summary>
        void DecodeFiles(string text)
        {
            calrivioLogUtil.GLog("Begin decode assets.json file.");
            var data = JsonMapper.ToObject(text);
            if (data == null)
            {
                return;
            }
            this.mServerFiles.Clear();
            int version = 0;
            if (data.Keys.Contains("version"))
            {
                var ver = data["version"];
                if (ver.IsString)
                {
                    int.TryParse((string)ver, out version);
                }
                else if (ver.IsInt)
                {
                    version = (int)ver;
                }
            }
            var files = data["files"];
            for (int i = 0; i < files.Count; ++i)
            {
                var info = files[i];
                var item = new RemoteFile();
                item.path = (string)info["file"];
                item.target = (string)info["tar"][0];
                item.size = (int)info["size"];
                item.hash = (string)info["hash"];
                if (info.Keys.Contains("zip"))
                {
                    item.zip = (string)info["zip"];
                    item.zsize = (string)info["zsize"];
                    item.zhash = (string)info["zhash"];
                }
                item.version = version;
                if (info.Keys.Contains("pid"))
                {
                    item.pid = (int)info["pid"];
                }
                if (info.Keys.Contains("pos"))
                {
                    item.pos = (string)info["pos"];
                }
                if (info.Keys.Contains("priority"))
                {
                    item.priority = (int)info["priority"];
                }
                else
                {
                    item.priority = 0;
                }
                mServerFiles.Add(item.path, item);
            }
        }
        /// <summary>
        /// Walks from the end so that RemoveAt on a finished entry does not shift entries still to
        /// be visited. Any result other than -1 (DOWNLOAD_COMPLETED) leaves the context in place
        /// for the next call.
        /// </summary>
        void DownloadUpdate()
        {
            int idx = this.mDownloadingList.Count - 1;
            while (idx >= 0)
            {
                var pos = idx;
                var ctx = this.mDownloadingList[idx--];
                int size = DownloadRun(ctx);
                if (-1 == size)
                {
                    mDownloadingList.RemoveAt(pos);
                    calrivioLogUtil.GLog("Asset download completed[{0}].", ctx.file.PathName);
                }
            }
        }

        /// <summary>
        /// Returns -1 once the context is finished and handed to DownloadEnd, otherwise the bytes
        /// gained since the last poll (0 while waiting). A context still in DS_INIT is one whose
        /// StartDownload failed. It waits 2 seconds from prevTime, then RestartDownload tries
        /// again; when no URL has attempts left, the download ends as an error.
        /// </summary>
        int DownloadRun(DownloadContext ctx)
        {
            switch (ctx.status)
            {
                case eDownloadStatus.DS_INIT:
                    {
                        if ((DateTime.Now - ctx.prevTime).TotalSeconds < 2)
                        {
                            return 0;
                        }
                        if (this.RestartDownload(ctx))
                        {
                            return 0;
                        }
                        ctx.status = eDownloadStatus.DS_ERROR;
                        this.DownloadEnd(ctx, new Exception("Download failed."), false);
                        return -1;
                    }
                default:
                    {
                        if (null == ctx.file || null == ctx.request)
                        {
                            ctx.status = eDownloadStatus.DS_ERROR;
                            this.DownloadEnd(ctx, new Exception("Download failed."), false);
                            return -1;
                        }
                        try
                        {
                            // downloded keeps the running byte total so that the next poll can
                            // compute its own delta.
                            var size = ctx.request.downloadedBytes;
                            var delta = (int)(size - ctx.downloded);
                            ctx.downloded = (uint)size;
                            // Errors and successes both return -1 so DownloadUpdate drops the
                            // context; DownloadEnd decides what happens next.
                            if (ctx.request.isDone)
                            {
                                if (ctx.request.isHttpError || ctx.request.isNetworkError)
                                {
                                    ctx.status = eDownloadStatus.DS_ERROR;
                                    DownloadEnd(ctx, new Exception(ctx.request.error), false);
                                }
                                else
                                {
                                    ctx.status = eDownloadStatus.DS_COMPLETED;
                                    DownloadEnd(ctx, null, false);
                                }
                                return -1;
                            }
                            else
                            {
                                return delta;
                            }
                        }
                        catch (Exception ex)
                        {
                            ctx.status = eDownloadStatus.DS_ERROR;
                            DownloadEnd(ctx, ex, false);
                            return -1;
                        }
                    }
            }
        }

        /// <summary>
        /// Errors go straight to mDownloaded as DR_CONFIRM and move the notifier to NS_START, which
        /// stops normal processing in Update until the user picks retry or cancel. Completed and
        /// cancelled downloads are verified on a thread-pool thread. The request is detached from
        /// the context, then aborted; for a still-running request, as in OnStop, removeFileOnAbort
        /// makes DownloadHandlerFile delete its partial file.
        /// </summary>
        void DownloadEnd(DownloadContext ctx, Exception ex, bool cancelled)
        {
            try
            {
                if (ctx.status == eDownloadStatus.DS_ERROR)
                {
                    calrivioLogUtil.GError("Download failed {0} , {1}", ctx.file.PathName, ex == null ? "unknow error" : ex.Message);
                    this.mErrorStatus = eNotifyStatus.NS_START;
                    this.OnFinished(ctx, eDownloadResult.DR_CONFIRM);
                    return;
                }
                var req = ctx.request;
                ctx.request = null;
                ThreadPool.QueueUserWorkItem(o => OnDownloadCompleted(ctx, ex, cancelled));
                if (null != req)
                {
                    req.Abort();
                }
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "Download End Exception!");
            }
        }


        /// <summary>
        /// Hands a finished file to Update through mDownloaded. It can be called from the thread
        /// pool, so it takes the list's lock, waiting 5 ms per try and sleeping 5 ms between tries.
        /// After the sixth failed try it logs and returns, and the file is never added. Clearing
        /// ctx.file marks the context as handed over.
        /// </summary>
        void OnFinished(DownloadContext ctx, eDownloadResult result)
        {
            var loop = 0;
            while (!Monitor.TryEnter(this.mDownloaded, 5))
            {
                calrivioLogUtil.GWarning("{0} : Lock downloaded list failed.", ctx.file.PathName);
                if (++loop > 5)
                {
                    calrivioLogUtil.GError("{0} : downloaded file list write failed.", ctx.file.PathName);
                    return;
                }
                Thread.Sleep(5);
            }
            try
            {
                ctx.file.Result = result;
                ctx.file.Downloaded = true;
                mDownloaded.Add(ctx.file);
                ctx.file = null;
            }
            finally
            {
                Monitor.Exit(this.mDownloaded);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The download sits in a temp file beside the target: name +
        /// ".zip" for zipped files, checked against zhash, otherwise name + ".down", checked
        /// against hash. Cancelled downloads end as DR_FAILED and errors as DR_RESTART, and both
        /// delete the temp file. A hash mismatch gives DR_FAILED. The finally block deletes
        /// whichever temp or partial path is still set, so each success path clears those variables
        /// first.
        /// </summary>
        void OnDownloadCompleted(DownloadContext ctx, Exception error, bool cancelled)
        {
            calrivioLogUtil.GLog("Download completed : {0} ", ctx.file.PathName);
            string path = "";
            string path_final = "";
            string path_partial = "";
            try
            {
                path = ResolveLocalPath(ctx.file.PathName);
                path_final = path;
                string hash = ctx.file.hash;
                if (ctx.file.Ziped)
                {
                    path += ".zip";
                    hash = ctx.file.zhash;
                }
                else
                {
                    path += ".down";
                }
                if (cancelled)
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        path = "";
                    }
                    OnFinished(ctx, eDownloadResult.DR_FAILED);
                    return;
                }
                if (null != error)
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        path = "";
                    }
                    calrivioLogUtil.GWarning("Download failed {0}", ctx.file.PathName);
                    OnFinished(ctx, eDownloadResult.DR_RESTART);
                    return;
                }
                // Compared ignoring case (the true argument), so a hash in either letter case
                // matches; an empty result counts as a mismatch.
                string md5 = CoreUtility.FileMD5(path);
                if (string.IsNullOrEmpty(md5) || string.Compare(md5, hash, true) != 0)
                {
                    calrivioLogUtil.GWarning("File verify failed(download) {0} , md5 : {1}", ctx.file.PathName, md5);
                    OnFinished(ctx, eDownloadResult.DR_FAILED);
                    return;
                }
                // unzip file
                if (ctx.file.Ziped)
                {
                    // path_partial names the output while it is being written, so the finally
                    // block removes a half-extracted or unverified file if extraction or the check
                    // fails or throws.
                    path_partial = path_final;
                    using (var output_file = new FileStream(path_final, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                    {
                        var zipfile = new calrivioZipFile(path, FileMode.Open);
                        // Only the archive's first entry is extracted; on failure both the archive
                        // and the partial output are removed by the finally block.
                        if (!zipfile.Extract(zipfile.GetEntryByIndex(0), output_file))
                        {
                            OnFinished(ctx, eDownloadResult.DR_FAILED);
                            return;
                        }
                        output_file.Flush();
                        md5 = CoreUtility.CalcMD5(output_file);
                        if (string.IsNullOrEmpty(md5) || string.Compare(md5, ctx.file.hash, true) != 0)
                        {
                            calrivioLogUtil.GWarning("File verify failed(unzip) {0}", ctx.file.PathName);
                            OnFinished(ctx, eDownloadResult.DR_FAILED);
                            return;
                        }
                    }
                    // Cleared before the archive is deleted so the verified output survives the
                    // finally block. path then names the final file until OnFinished returns, so
                    // an exception in between removes it too.
                    path_partial = "";
                    File.Delete(path);
                    path = path_final;
                }
                else
                {
                    // If another download already produced the final file, the newer temp copy is
                    // deleted and the existing one kept; both cases report success.
                    if (!File.Exists(path_final))
                    {
                        File.Move(path, path_final);
                    }
                    else
                    {
                        calrivioLogUtil.GWarning("Download file multi times:{0}", ctx.file.PathName);
                        File.Delete(path);
                    }
                }
                OnFinished(ctx, eDownloadResult.DR_SUCCEED);
                path = "";
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "OnDownloadCompleted failed");
                // ctx.file is null once OnFinished has run, which stops a second report for the
                // same file when a later step throws.
                if (null != ctx.file)
                {
                    OnFinished(ctx, eDownloadResult.DR_FAILED);
                }
            }
            finally
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
                if (!string.IsNullOrEmpty(path_partial) && File.Exists(path_partial))
                {
                    File.Delete(path_partial);
                }
            }
        }
        /// <summary>
        /// Throws IOException if the full path falls outside the data folder. The root gets a
        /// trailing separator so a sibling folder such as "data2" does not pass as "data"; for
        /// example, name "../x.ab" resolves beside the folder and throws. An empty data path is
        /// checked against the current directory. Returns the combined path, not the full one.
        /// </summary>
        string ResolveLocalPath(string name)
        {
            string path = Path.Combine(mPersistentDataPath, name);
            string root = Path.GetFullPath(string.IsNullOrEmpty(mPersistentDataPath) ? "." : mPersistentDataPath);
            root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal))
            {
                throw new IOException("Asset path is outside the data folder: " + name);
            }
            return path;
        }

        /// <summary>
        /// Starts the first URL whose attempt count is still below TryCount. It returns true even
        /// if that start fails, because a failed start leaves the context in DS_INIT and
        /// DownloadRun tries again 2 seconds later. With two URLs and TryCount 2, that allows four
        /// failed starts, two on each URL, before it returns false.
        /// </summary>
        bool RestartDownload(DownloadContext ctx)
        {
            for (int i = 0; i < ctx.file.Urls.Length; ++i)
            {
                if (ctx.file.Urls[i].count < ctx.file.TryCount)
                {
                    calrivioLogUtil.GWarning("Restart download {0} from {1}", ctx.file.PathName, ctx.file.Urls[i].url);
                    ctx.status = eDownloadStatus.DS_INIT;
                    this.StartDownload(ctx, i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used for a finished DR_RESTART file. If any URL still has attempts below TryCount, the
        /// file moves to the head of mDownloadList so DownloadNext starts it next. Otherwise it
        /// returns false and the caller treats the result as final.
        /// </summary>
        bool RestartDownload(DownloadFile file)
        {
            for (int i = 0; i < file.Urls.Length; ++i)
            {
                if (file.Urls[i].count < file.TryCount)
                {
                    calrivioLogUtil.GWarning("Restart download {0} from {1}", file.PathName, file.Urls[i].url);
                    mDownloadList.Remove(file);
                    mDownloadList.Insert(0, file);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects every indexed file that AssetExists does not find, that is not already tracked
        /// in mUrlMap, and that is not already on disk. The list is sorted by ascending priority so
        /// smaller values are fetched first; List.Sort does not keep index order among equal
        /// priorities.
        /// </summary>
        void InitWaitings()
        {

            calrivioLogUtil.GLog("Begin initialize download waiting files.");
            mWaitings = new List<RemoteFile>();
            foreach (var kvp in this.mServerFiles)
            {
                if (AssetExists(kvp.Key))
                {
                    calrivioLogUtil.GDebug("Assset {0} Exist.", kvp.Key);
                    continue;
                }
                if (FindDownload(kvp.Key) != null)
                {
                    calrivioLogUtil.GDebug("Assset {0} Downloading.", kvp.Key);
                    continue;
                }
                var art_path = Path.Combine(mPersistentDataPath, kvp.Key);
                if (File.Exists(art_path))
                {
                    calrivioLogUtil.GDebug("File {0} Exist.", art_path);
                    continue;
                }
                mWaitings.Add(kvp.Value);
            }
            mWaitings.Sort((l, r) => { return l.priority.CompareTo(r.priority); });
            this.mWaitingsInited = true;
            calrivioLogUtil.GLog("Waiting files initialized.");
        }

        /// <summary>
        /// Returns 0 until InitWaitings has run. Entries that became tracked or appeared on disk
        /// since InitWaitings are dropped without counting toward max_count.
        /// </summary>
        int PopWaitings(int max_count)
        {
            if ((null == mWaitings) || (!this.mWaitingsInited))
            {
                return 0;
            }
            if (null == mWaitings || mWaitings.Count == 0)
            {
                return 0;
            }
            var cnt = 0;
            while (mWaitings.Count > 0 && cnt < max_count)
            {
                var item = mWaitings[0];
                mWaitings.RemoveAt(0);
                if (null != FindDownload(item.path))
                {
                    continue;
                }
                var art_path = Path.Combine(mPersistentDataPath, item.path);
                if (File.Exists(art_path))
                {
                    continue;
                }
                // Priority 1000 makes the file idle (Download's <= 1000 test) and registers it
                // with AddSandBoxPath once it finishes (the >= 1000 test in
                // UpdateDownloadedNormal).
                Download(item.path, 1000, null);
                ++cnt;
            }
            return cnt;
        }

        /// <summary>
        /// Returns an empty string in every case.
        /// </summary>
        public string GetAssetText()
        {
            return "";
        }

        public void SetAssetWalk(int state)
        {
        }

        /// <summary>
        /// Streams a GET request into the temp file (".zip" or ".down" beside the target) after
        /// creating its folder. The URL's attempt count rises whether the start succeeds or throws,
        /// so each start uses one of TryCount. On failure, prevTime is stamped for DownloadRun's
        /// 2-second wait, and the status stays as the caller set it.
        /// </summary>
        bool StartDownload(DownloadContext ctx, int index)
        {
            string path = "";
            try
            {
                path = ResolveLocalPath(ctx.file.PathName);
                if (ctx.file.Ziped)
                {
                    path = path + ".zip";
                }
                else
                {
                    path = path + ".down";
                }
                var dir = Path.GetDirectoryName(path);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                ctx.request = UnityWebRequest.Get(ctx.file.Urls[index].url);
                ctx.request.timeout = 100;
                var handler = new DownloadHandlerFile(path);
                handler.removeFileOnAbort = true;
                ctx.request.downloadHandler = handler;
                ctx.request.SendWebRequest();
                calrivioLogUtil.GLog("Download To:{0}", path);
                ++ctx.file.Urls[index].count;
                ctx.status = eDownloadStatus.DS_DOWNING;
                return true;
            }
            catch (Exception ex)
            {
                ++ctx.file.Urls[index].count;
                calrivioLogUtil.GException(ex, "{0} : Download file failed ({1} times).", ctx.file.Urls[index].url, ctx.file.Urls[index].count);
                ctx.prevTime = DateTime.Now;
                return false;
            }
        }

        /// <summary>
        /// Fills free slots: with 6 allowed and 4 running, up to 2 files start. When the queue, the
        /// active list and the finished list are all empty, it pulls one file from mWaitings.
        /// Background files therefore start only when nothing else is queued, active or waiting to
        /// be processed.
        /// </summary>
        void DownloadNext()
        {
            if ((0 == mDownloadList.Count) && (0 == mDownloadingList.Count) &&
                (0 == mDownloaded.Count) && (0 == PopWaitings(1)))
            {
                return;
            }
            var cnt = this.MaxDownloadCount - mDownloadingList.Count;
            for (int i = 0; i < cnt; ++i)
            {
                try
                {
                    if (0 >= this.mDownloadList.Count)
                    {
                        break;
                    }
                    var file = this.mDownloadList[0];
                    var ctx = new DownloadContext();
                    ctx.file = file;
                    // InitDownload runs before the file leaves the queue; if it throws, the catch
                    // ends this round and the file stays at the head for the next call.
                    this.InitDownload(ctx);
                    this.mDownloadList.RemoveAt(0);
                    // For a newly requested file, InitDownload leaves Urls null when the index has
                    // no entry for the path, so such files fail at once without a network request.
                    if (null == ctx.file.Urls || 0 == ctx.file.Urls.Length)
                    {
                        calrivioLogUtil.GError("{0} : Invalid download urls.", ctx.file.PathName);
                        this.OnFinished(ctx, eDownloadResult.DR_FAILED);
                        continue;
                    }
                    // The context joins the active list in DS_INIT before the start, so a failed
                    // start is retried by DownloadRun after 2 seconds rather than lost.
                    mDownloadingList.Add(ctx);
                    ctx.status = eDownloadStatus.DS_INIT;
                    calrivioLogUtil.GLog("Start download {0}({1})", ctx.file.PathName, ctx.file.idle ? "Idle" : "Normal");
                    if (!this.StartDownload(ctx, 0))
                    {
                        calrivioLogUtil.GLog("{0} Download failed.", ctx.file.PathName);
                    }
                }
                catch (System.Exception e)
                {
                    calrivioLogUtil.GException(e, "DownloadNext");
                    break;
                }
            }
        }

        /// <summary>
        /// Resets progress fields and builds the file's URL list from the remote index. The base
        /// URL is mUrlFiles up to and including its last '/', worked out once and cached. Files
        /// with Priority above 200 get a speed read from GameIni "dlspeed" (default 1024 * 100);
        /// others keep -1. Ziped is set whenever the index gives a zip hash.
        /// </summary>
        void InitDownload(DownloadContext ctx)
        {
            ctx.prevTime = DateTime.Now;
            ctx.speed = -1;
            ctx.downloded = 0;
            ctx.status = eDownloadStatus.DS_PREPARE;
            DownloadFile file = ctx.file;
            if (file.Priority > 200)
            {
                ctx.speed = TSingleton<GameIni>.Me.GetInt("dlspeed", 1024 * 100);
            }
            RemoteFile info;
            if (!this.mServerFiles.TryGetValue(file.PathName, out info))
            {
                calrivioLogUtil.GError("Download file failed. remote file not found({0}).", file.PathName);
                return;
            }
            if (string.IsNullOrEmpty(mDownUrl))
            {
                mDownUrl = this.mUrlFiles.Substring(0, this.mUrlFiles.LastIndexOf('/') + 1);
            }
            // Once EntryService is initialized, the backup base is worked out once. If the base
            // contains game_entry, its first game_entry.Length characters are replaced with
            // game_entry_bak. If it contains game_entry_bak instead, the two are swapped so the
            // primary uses game_entry. Example: entry E, backup B and base E + "res/" give primary
            // E + "res/" and backup B + "res/".
            if (string.IsNullOrEmpty(this.mDownUrlBak) && EntryService.IsInitialized)
            {
                if (mDownUrl.IndexOf(EntryService.Me.game_entry) >= 0)
                {
                    mDownUrlBak = EntryService.Me.game_entry_bak + mDownUrl.Substring(EntryService.Me.game_entry.Length);
                }
                else if (mDownUrl.IndexOf(EntryService.Me.game_entry_bak) >= 0)
                {
                    mDownUrlBak = mDownUrl;
                    mDownUrl = EntryService.Me.game_entry + mDownUrlBak.Substring(EntryService.Me.game_entry_bak.Length);
                }
            }
            // One URL is used when there is no distinct backup; otherwise the primary comes first,
            // and RestartDownload tries index 0 before index 1.
            if (string.IsNullOrEmpty(mDownUrlBak) || mDownUrl == mDownUrlBak)
            {
                file.Urls = new [] {
                    new DownloadUri(mDownUrl + file.PathName)
                };
            }
            else
            {
                file.Urls = new [] {
                    new DownloadUri(mDownUrl + file.PathName),
                    new DownloadUri(mDownUrlBak + file.PathName)
                };
            }
            file.hash = info.hash;
            file.zhash = info.zhash;
            file.Ziped = !string.IsNullOrEmpty(file.zhash);
        }

        /// <summary>
        /// Passes each active download to DownloadEnd as cancelled, which aborts any running
        /// request and queues cleanup that reports DR_FAILED. Queued and finished files are left
        /// alone.
        /// </summary>
        void OnStop()
        {
            if (mDownloadingList.Count > 0)
            {
                for (int i = 0; i < mDownloadingList.Count; ++i)
                {
                    DownloadEnd(mDownloadingList[i], null, true);
                }
                mDownloadingList.Clear();
            }
        }

        public void Stop()
        {
            calrivioLogUtil.GLog("AssetDownloadThread.Stop");
            this.OnStop();
        }

        /// <summary>
        /// Sets NS_SHOWED, where Update does nothing more until OnDownloadRetry or
        /// OnDownloadCancel, then calls the Lua function OnAssetDownloadFailed.
        /// </summary>
        void ShowDownloadConfirm()
        {
            calrivioLogUtil.GLog("ShowDownloadConfirm");
            this.mErrorStatus = eNotifyStatus.NS_SHOWED;
            LuaHelper.INVOKE("OnAssetDownloadFailed").Call();
        }

        /// <summary>
        /// The next Update applies this choice through UpdateDownloadedConfirm.
        /// </summary>
        public void OnDownloadRetry()
        {
            this.mErrorResult = eNotifyResult.NR_RETRY;
            this.mErrorStatus = eNotifyStatus.NS_CONFIRM;
        }

        /// <summary>
        /// Like OnDownloadRetry, but files waiting for confirmation end as DR_FAILED, so their
        /// callbacks report failure.
        /// </summary>
        public void OnDownloadCancel()
        {
            this.mErrorResult = eNotifyResult.NR_CANCEL;
            this.mErrorStatus = eNotifyStatus.NS_CONFIRM;
        }

        /// <summary>
        /// Builds the waiting list once the index has arrived, then acts on mErrorStatus. NS_START
        /// shows the prompt only when AppReviewCheck.appReviewState is 2 and otherwise stays in
        /// NS_START. NS_CONFIRM applies the user's choice, and NS_NONE handles finished files and
        /// advances downloads. Any other state, such as NS_SHOWED, does nothing.
        /// </summary>
        public void Update()
        {
            if (mRemoteFilesInited && !mWaitingsInited)
            {
                calrivioLogUtil.GLog("Initialize miniclient download file list.");
                InitWaitings();
            }
            switch (this.mErrorStatus)
            {
                case eNotifyStatus.NS_START:
                    if (AppReviewCheck.appReviewState == 2)
                    {
                        ShowDownloadConfirm();
                    }
                    return;
                case eNotifyStatus.NS_CONFIRM:
                    UpdateDownloadedConfirm();
                    return;
                case eNotifyStatus.NS_NONE:
                    UpdateDownloadedNormal();
                    UpdateRun();
                    return;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns every DR_CONFIRM file into DR_RESTART for retry or DR_FAILED for cancel, then
        /// returns the notifier to NS_NONE so that UpdateDownloadedNormal takes them. The lock is
        /// tried without waiting; if a worker holds it, the whole step waits for the next Update.
        /// </summary>
        void UpdateDownloadedConfirm()
        {
            if (!Monitor.TryEnter(mDownloaded, 0))
            {
                return;
            }
            try
            {
                for (int i = 0; i < mDownloaded.Count; ++i)
                {
                    var file = mDownloaded[i];
                    if (file == null || file.Result != eDownloadResult.DR_CONFIRM)
                    {
                        continue;
                    }
                    if (mErrorResult == eNotifyResult.NR_RETRY)
                    {
                        file.Result = eDownloadResult.DR_RESTART;
                    }
                    else if (mErrorResult == eNotifyResult.NR_CANCEL)
                    {
                        file.Result = eDownloadResult.DR_FAILED;
                    }
                }
                this.mErrorStatus = eNotifyStatus.NS_NONE;
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "UpdateDownloadedConfirm EXCEPTION!");
            }
            finally
            {
                Monitor.Exit(this.mDownloaded);
            }
        }

        /// <summary>
        /// Takes up to MaxDownloadCount finished files per call, each under a no-wait lock, and
        /// stops early if the lock is busy or the list is empty. Each file leaves mUrlMap, so a
        /// later Download of the same path creates a new entry. Callbacks run after the lock is
        /// released, so worker threads in OnFinished are not held up by them.
        /// </summary>
        void UpdateDownloadedNormal()
        {
            for (int i = 0; i < MaxDownloadCount; ++i)
            {
                if (!Monitor.TryEnter(mDownloaded, 0))
                {
                    return;
                }
                DownloadFile file;
                try
                {
                    if (0 == this.mDownloaded.Count)
                    {
                        break;
                    }
                    file = mDownloaded[0];
                    mDownloaded.RemoveAt(0);
                    mUrlMap.Remove(file.PathName);
                }
                catch (Exception ex)
                {
                    calrivioLogUtil.GException(ex, "Update asset download failed.");
                    break;
                }
                finally
                {
                    Monitor.Exit(this.mDownloaded);
                }
                if (null != file)
                {
                    // A DR_RESTART file is requeued if it has attempts left. Any other result, or
                    // a restart with none left, is final: the callback gets true only for
                    // DR_SUCCEED, and files with Priority 1000 or more are passed to
                    // AssetBundleManager.AddSandBoxPath.
                    if ((file.Result != eDownloadResult.DR_RESTART) || (!RestartDownload(file)))
                    {
                        if (null != file.cbFinished)
                        {
                            file.cbFinished(file.PathName, file.Result == eDownloadResult.DR_SUCCEED);
                        }   
                        if (file.Priority >= 1000)
                        {
                            TSingleton<AssetBundleManager>.Me.AddSandBoxPath(file.PathName);
                        }
                    }
                }
            }
        }

        /**
         * Download && callback
         */
        public bool Download(string path, int priority, DownloadCallback cb, int tryCount = 2)
        {
            // Smaller priority numbers start sooner. An empty path returns false; every other call
            // returns true, even when queuing throws. The stored name has backslashes turned into
            // '/', but the duplicate lookup uses the path exactly as passed.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            calrivioLogUtil.GInfo("Begin download res:{0}.", path);
            try
            {
                // For a tracked path that has finished, cb is called at once with the stored
                // result. Otherwise a smaller priority number moves the file forward and cb is
                // added to its callbacks.
                var exfile = this.FindDownload(path);
                if (null != exfile)
                {
                    if (exfile.Downloaded && cb != null)
                    {
                        cb(exfile.PathName, exfile.Result == eDownloadResult.DR_SUCCEED);
                        return true;
                    }
                    if (priority < exfile.Priority)
                    {
                        this.ResetPriority(exfile, priority);
                    }
                    exfile.cbFinished += cb;
                    return true;
                }
                calrivioLogUtil.GInfo("Add file : {0}({1})", path, priority);
                var file = new DownloadFile();
                file.Urls = null;
                file.PathName = path.Replace('\\', '/');
                file.Priority = priority;
                file.Ziped = false;
                file.hash = "";
                file.zhash = "";
                file.cbFinished = cb;
                file.TryCount = tryCount;
                // Priorities up to 1000 count as idle, which DownloadNext shows in its start log.
                file.idle = priority <= 1000;
                this.AddDownloadFile(file);
                mUrlMap.Add(file.PathName, file);
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "Download : {0}", path);
            }
            return true;
        }

        /// <summary>
        /// Finds a file only while it is tracked; UpdateDownloadedNormal removes it from mUrlMap
        /// when it takes the file from mDownloaded.
        /// </summary>
        DownloadFile FindDownload(string path)
        {
            DownloadFile file;
            if (!mUrlMap.TryGetValue(path, out file))
            {
                return null;
            }
            return file;
        }

        /// <summary>
        /// A queued file is reinserted at the spot for its new priority. A file found in neither
        /// the queue nor the active list is dropped from mUrlMap and queued again with the new
        /// priority. Active or downloaded files keep their priority.
        /// </summary>
        void ResetPriority(DownloadFile file, int priority)
        {
            try
            {
                if (file.Downloaded)
                {
                    return;
                }
                int idx = this.mDownloadList.IndexOf(file);
                if (0 <= idx)
                {
                    calrivioLogUtil.GLog("Priority changed : {0}({1} -> {2})", file.PathName, file.Priority, priority);
                    mDownloadList.RemoveAt(idx);
                    file.Priority = priority;
                    this.AddDownloadFile(file);
                }
                else if (!mDownloadingList.Exists(item=>item.file==file))
                {
                    calrivioLogUtil.GWarning("{0} Change download file priority failed(Not Found File), Try download again.", file.PathName);
                    mUrlMap.Remove(file.PathName);
                    file.Priority = priority;
                    this.AddDownloadFile(file);
                }
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "Change download file priority failed.");
            }
        }

        /// <summary>
        /// The index comes from CoreUtility.upper_bound with an ascending Priority comparison;
        /// DownloadNext always starts index 0, so this order decides which file starts first.
        /// </summary>
        void AddDownloadFile(DownloadFile file)
        {
            int pos = CoreUtility.upper_bound(mDownloadList, file, (l, r) => { return l.Priority.CompareTo(r.Priority); });
            mDownloadList.Insert(pos, file);
        }

        /// <summary>
        /// If the bundled file list loaded, only the presence of the key counts. Otherwise the
        /// Android assets are probed once per path and the answer is cached in mFileCache.
        /// </summary>
        public bool AssetExists(string file)
        {
            bool exists;
            if (this.mAssetsListLoaded)
            {
                return this.mAssetFiles.TryGetValue(file, out exists);
            }

            if (this.mFileCache.TryGetValue(file, out exists))
            {
                return exists;
            }
            exists = AssetExistsImpl(file);
            this.mFileCache.Add(file, exists);
            return exists;
        }

        /// <summary>
        /// Asks the current Android activity's AssetManager to open path; any exception, such as
        /// the open call failing, gives false.
        /// </summary>
        public bool AssetExistsImpl(string path)
        {
            try
            {
                var jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using (var jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    if (null == jobj)
                    {
                        return false;
                    }
                    var assets = jobj.Call<AndroidJavaObject>("getAssets");
                    var afd = assets.Call<AndroidJavaObject>("open", path);
                    if (null == afd)
                    {
                        return false;
                    }
                    afd.Call("close");
                    afd.Dispose();
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Turns any pending error state into a retry choice, so the next Update makes DR_CONFIRM
        /// files restart; does nothing in NS_NONE.
        /// </summary>
        public void ForceRetry()
        {
            if (this.mErrorStatus != eNotifyStatus.NS_NONE)
            {
                this.mErrorResult = eNotifyResult.NR_RETRY;
                this.mErrorStatus = eNotifyStatus.NS_CONFIRM;
                calrivioLogUtil.GLog("AssetDownloadThread.ForceRetry");
            }
        }
        
        /// <summary>
        /// Caps both the number of active requests in DownloadNext and the finished files handled
        /// per UpdateDownloadedNormal call.
        /// </summary>
        int MaxDownloadCount = 6;

        /// <summary>
        /// The value DownloadRun returns for a finished context; DownloadUpdate checks for it as
        /// the literal -1.
        /// </summary>
        public const int    DOWNLOAD_COMPLETED  = -1;
        private static      AssetDownloadThread _Instance;

        [FixedField]
        private             string              mStreamingAssetsPath = Application.streamingAssetsPath;

        private             string              mUrlFiles;
        private             string              mDownUrl;
        private             string              mDownUrlBak;
        private             string              mPersistentDataPath;

        List<DownloadFile>                      mDownloadList = new List<DownloadFile>();
        /// <summary>
        /// Filled by thread-pool work in OnFinished, so OnFinished and both UpdateDownloaded
        /// methods hold its Monitor while they use it.
        /// </summary>
        List<DownloadFile>                      mDownloaded = new List<DownloadFile>();
        /// <summary>
        /// Each requested file by path, from Download until UpdateDownloadedNormal removes it;
        /// FindDownload uses it to merge repeated requests.
        /// </summary>
        Dictionary<string, DownloadFile>        mUrlMap = new Dictionary<string, DownloadFile>();
        /// <summary>
        /// Remote index entries keyed by their "file" path; InitDownload needs an entry here before
        /// it gives a file any URLs.
        /// </summary>
        Dictionary<string, RemoteFile>          mServerFiles = new Dictionary<string, RemoteFile>();
        /// <summary>
        /// Bundled asset list used as a set; only the presence of a key matters.
        /// </summary>
        Dictionary<string, bool>                mAssetFiles = new Dictionary<string, bool>();
        Dictionary<string, bool>                mFileCache = new Dictionary<string, bool>();
        List<RemoteFile>                        mWaitings;
        /// <summary>
        /// Contexts with a running request, or with a failed start waiting for DownloadRun's retry.
        /// </summary>
        List<DownloadContext>                   mDownloadingList = new List<DownloadContext>();
        DateTime                                mTickTime = DateTime.Now;
        bool                                    mPaused = false;
        bool                                    mRemoteFilesInited = false;
        bool                                    mWaitingsInited = false;
        bool                                    mEnable = true;
        bool                                    mAssetsListLoaded = false;
        /// <summary>
        /// NS_NONE runs downloads, NS_START waits to show the prompt, NS_SHOWED waits for the user
        /// and NS_CONFIRM applies mErrorResult.
        /// </summary>
        eNotifyStatus                           mErrorStatus = eNotifyStatus.NS_NONE;
        eNotifyResult                           mErrorResult = eNotifyResult.NR_RETRY;
    }
}
