/*
 * Schedules file downloads, large downloads (with a size and hash) and batched unzip jobs for Lua
 * callers, all driven by Update being called repeatedly. New tasks go into a waiting list, RunNext
 * moves them into an active list up to mParallelCount, RunUpdate polls active tasks and moves
 * completed ones to a done list, and Update then calls Completed on each done task. Progress is
 * completed bytes plus the bytes of in-flight tasks, and a speed figure comes from a sliding
 * window of timed samples. Finish(true) declares that no more work is coming; once every list
 * drains, the stored finish callback runs and mStarted is cleared.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using LuaInterface;

using UnityEngine;

namespace calrivio
{
    public class HttpDownloadThread
    {
        /// <summary>
        /// Upper bound on the size of mDownloadings; RunNext fills free slots up to this count on
        /// each Update.
        /// </summary>
        static int mParallelCount = 10;

        /// <summary>
        /// Created lazily by Me; Pause, Resume, Finish, IsStarted and IsFinsihed read this field
        /// directly, so they never create an instance.
        /// </summary>
        static HttpDownloadThread _Instance = null;
		[NoToLua]
        public static HttpDownloadThread Me
        {
            get 
            {
                if (_Instance == null) {
                    _Instance = new HttpDownloadThread();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// mDownloadedSize is rebuilt on every RunUpdate from mCompletedSize plus the partial sizes
        /// of active tasks; mCompletedSize only grows as tasks complete.
        /// </summary>
        int mDownloadedSize = 0;
        int mCompletedSize = 0;

        System.Action cbFinished = null;

        float mDownSpeed = 0;

        bool mFinished = false;
        bool mExit = false;
        bool mStarted = false;
        bool mPause = false;

        /// <summary>
        /// A task moves from mWaitings to mDownloadings to mDownloaded and is dropped after its
        /// Completed call.
        /// </summary>
        List<Task> mWaitings = new List<Task>();
        List<Task> mDownloadings = new List<Task>();
        List<Task> mDownloaded = new List<Task>();

        /// <summary>
        /// Holds pairs of realtimeSinceStartup and mDownloadedSize, taken at least 0.5 s apart,
        /// with at most 10 kept.
        /// </summary>
        List<KeyValuePair<float,int>> mDownSizes = new List<KeyValuePair<float,int>>();

        /// <summary>
        /// Unzip requests are grouped by zip path here and stay out of the queue until UnzipEnd
        /// turns the whole group into one task.
        /// </summary>
        Dictionary<string,List<UnzipInfo.UnzipRequestInfo>> mUnzipRequests = new Dictionary<string,List<UnzipInfo.UnzipRequestInfo>>();

        object mEndLock = new object();

        public static int TotalDownloadedSize{
            get{
                return Me.mDownloadedSize;
            }
        }

        public static float DownloadSpeed {
            get{
                return Me.mDownSpeed;
            }
        }

        public static bool Exit {
            get{
                return Me.mExit;
            }
            set{
                Me.mExit = value;
            }
        }

        public static bool IsRunning {
            get{
                return true;
            }
        }

        public static bool IsStarted {
            get {
                return _Instance != null && _Instance.mStarted;
            }
        }

        /// <summary>
        /// Reports true when no instance exists yet.
        /// </summary>
        public static bool IsFinsihed {
            get {
                return _Instance == null || _Instance.mFinished;
            }
        }

        public static void Pause() {
            if (_Instance == null) {
                return;
            }

            _Instance.mPause = true;
        }

        public static void Resume() {
            if (_Instance == null) {
                return;
            }

            _Instance.mPause = false;
        }

        /// <summary>
        /// Restart clears the counters and flags but leaves the task lists and speed samples as
        /// they are.
        /// </summary>
        public static void Start(){
            Me.Restart();
        }

        [NoToLua]
        public void Restart(){
            calrivioLogUtil.GLog("Start Http Download thread.");

            mFinished = false;
            mExit = false;
            mDownloadedSize = 0;
            mCompletedSize = 0;
            BeginRun();
        }

        void BeginRun(){
            mStarted = true;
        }

        /// <summary>
        /// A callback is kept only when finished is true and cb is non-null; in every other case it
        /// is cleared, and DoFinish then only resets mStarted.
        /// </summary>
        public static void Finish(bool finished, LuaFunction cb){
            if (_Instance == null) {
                return;
            }

            _Instance.mFinished = finished;

            if (finished && cb != null) {
                Me.cbFinished = () => {
                    
                    if(cb != null){
                        cb.Call();
                    }
                };
            } else {
                Me.cbFinished = null;
            }
        }

        public static bool DownloadFile(string url, string path, LuaFunction cb){
            return Me.AddDownload(url, path, (string u, string err) => {
                if(cb != null){
                    cb.Call(u, err);
                }
            });
        }

        /// <summary>
        /// Position 0 puts the task at the front of mWaitings, so it starts before work that was
        /// queued earlier.
        /// </summary>
        public static bool DownloadFileRetry(string url, string path, LuaFunction cb){
            if (!Me.AddDownload(url, path, (string u, string err) => {
                if(cb != null){
                    cb.Call(u, err);
                }
            }, 0)) {
                return false;
            }

            try{
                if (_Instance != null){
                    Me.BeginRun();
                }
                return true;
            }catch(Exception) {
                return false;
            }
        }

        public static bool DownloadLargeFile(string url, string path, long filesize, string filehash, LuaFunction cb){
            return Me.AddLargeDownload(url, path, filesize, filehash, (string u, string err) => {
                if(cb != null){
                    cb.Call(u, err);
                }
            });
        }

        public static bool DownloadLargeFileRetry(string url, string path, long filesize, string filehash, LuaFunction cb){
            if (!Me.AddLargeDownload(url, path, filesize, filehash, (string u, string err) => {
                if(cb != null){
                    cb.Call(u, err);
                }
            }, 0)) {
                return false;
            }

            try{
                if (_Instance != null){
                    Me.BeginRun();
                }
                return true;
            }catch(Exception) {
                return false;
            }
        }

        public static bool UnzipFile(string zip, string entry,string path, LuaFunction cb){
            return Me.AddUnzip(zip, entry, path, (string name, string err) => {
                if(cb != null){
                    cb.Call(name, err);
                }
            });
        }

        public static void EndUnzipFile(string zip){
            Me.UnzipEnd(zip);
        }

        /// <summary>
        /// Clears mStarted before running the callback; an exception thrown by the callback is
        /// swallowed.
        /// </summary>
        void DoFinish() {
            mStarted = false;
            if (cbFinished == null) {
                return;
            }

            try {
                cbFinished();
            }catch(Exception){ }

            calrivioLogUtil.GLog("HttpDownload Thread Ended.");
        }
		
		[NoToLua]
        public void Update(){
            if (mPause) {
                return;
            }

            try {
                RunUpdate();
                // RunNext returns false only when both queues are empty and mFinished is set, and
                // the mDownloaded check holds the finish back until every Completed call has run.
                if (!RunNext() && mDownloaded.Count == 0) {
                    DoFinish();
                }

            }catch(Exception e) {
                calrivioLogUtil.GException(e, e.Message);
            }

            try {
                // Each task is removed only after its Completed call returns, so a task whose
                // Completed throws stays at the head and is tried again on the next Update.
                while(mDownloaded.Count > 0){
                    var task = mDownloaded[0];
                    task.Completed();
                    mDownloaded.RemoveAt(0);
                    // A callback that calls Pause stops the rest of the dispatch for this frame.
                    if (mPause) {
                        break;
                    }
                }

            }catch(Exception e) {
                calrivioLogUtil.GException(e, e.Message);
            }

            // Speed sampling begins only after 4096 bytes have been counted.
            if (mDownloadedSize < 4096) { return; }

            var now = Time.realtimeSinceStartup;
            var size = mDownloadedSize;

            // The first sample returns at once, so the division below never runs with a zero time
            // span taken from a single sample.
            if (mDownSizes.Count == 0) {
                mDownSizes.Add(new KeyValuePair<float, int>(now, size));
                return;
            } else if (now - mDownSizes[mDownSizes.Count - 1].Key > 0.5f) {
                mDownSizes.Add(new KeyValuePair<float, int>(now, size));
                while(mDownSizes.Count > 10){
                    mDownSizes.RemoveAt(0);
                }
            }

            // Measured against the oldest kept sample; for example, a sample of 5000 bytes at 10 s
            // and now 25000 bytes at 12 s gives (25000-5000)/2 = 10000 bytes per second.
            mDownSpeed = (size - mDownSizes[0].Value) / (now - mDownSizes[0].Key);
        }
		
		[NoToLua]
		public bool AddLargeDownload(string url, string path, long filesize, string filehash, System.Action<string,string> callback, int pos = -1){
			
			calrivioLogUtil.GInfo("Add large download : {0} => {1} , filesize : {2} , filehash : {3}", url, path, filesize, filehash);
			
			var info = new LargeDownloadInfo();
			info.url = url;
			info.path = path;
			info.filesize = (ulong)filesize;
			info.filehash = filehash;
            info.callback = callback;

            try {
                // A negative or out-of-range pos appends the task; otherwise it is inserted at
                // pos, with 0 meaning the front.
                if(pos < 0 || pos >= mWaitings.Count){
                    mWaitings.Add(info);
                }else {
                    mWaitings.Insert(pos, info);
                }
            }catch(Exception) {
                return false;
            }

			return true;
		}
		
		[NoToLua]
        public bool AddDownload(string url, string path, System.Action<string, string> callback, int pos = -1){
            calrivioLogUtil.GInfo("Add download : {0} => {1}", url, path);

            var info = new DownloadInfo();
            info.url = url;
            info.path = path;
            info.callback = callback;

            try {
                if(pos < 0 || pos >= mWaitings.Count){
                    mWaitings.Add(info);
                }else {
                    mWaitings.Insert(pos, info);
                }
            }catch(Exception) {
                return false;
            }

            return true;
        }
		
		[NoToLua]
        public bool AddUnzip(string zip, string entry, string path, System.Action<string, string> cb){
            calrivioLogUtil.GInfo("Add unzip : {0}({1}) => {2}", zip, entry, path);

            var info = new UnzipInfo.UnzipRequestInfo();
            info.entry = entry;
            info.dest = path;
            info.callback = cb;

            try {
                List<UnzipInfo.UnzipRequestInfo> requests;
                // Starts a new group on the first request for this zip, or when the stored list is
                // null.
                if (!mUnzipRequests.TryGetValue(zip, out requests) || requests == null) {
                    requests = new List<UnzipInfo.UnzipRequestInfo>();
                    mUnzipRequests[zip] = requests;
                }
                requests.Add(info);
            }catch(Exception) {
                calrivioLogUtil.GError("Add unzip file failed.");
                return false;
            }

            return true;
        }
		
		[NoToLua]
        public bool UnzipEnd(string zip){
            try {
                List<UnzipInfo.UnzipRequestInfo> requests;
                // Fails when AddUnzip was never called for this zip, or when its group is already
                // closed.
                if (!mUnzipRequests.TryGetValue(zip, out requests) || requests == null || requests.Count == 0) {
                    calrivioLogUtil.GError("UnzipEnd error : requests is empty : " + zip);
                    return false;
                }

                // Removing the key means a later AddUnzip for the same zip starts a new batch.
                mUnzipRequests.Remove(zip);
                var info = new UnzipInfo();
                info.zip = zip;
                info.requests = requests;

                // Unlike the retry downloads, the unzip task always goes to the back of the queue.
                mWaitings.Add(info);
            }catch(Exception) {
                calrivioLogUtil.GError("Add unzip end failed.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the list backwards so that RemoveAt(i) does not skip the next task; the result is
        /// always true.
        /// </summary>
        bool RunUpdate(){

            var dsize = 0;

            for (int i = mDownloadings.Count - 1; i >= 0; --i) {
                var task = mDownloadings[i];
                task.Update();
                if (!task.IsCompleted()) {
                    dsize += task.GetDownSize();
                    continue;
                }

                try {
                    mDownloaded.Add(task);
                    mDownloadings.RemoveAt(i);
                    // The task's final size is added before Done, so it is not counted twice next
                    // frame, when it is no longer in mDownloadings.
                    mCompletedSize += task.GetDownSize();
                    task.Done();
                }catch(Exception){ }
            }

            // For example, 3000 bytes completed and two active tasks at 500 and 700 bytes give
            // 4200.
            mDownloadedSize = mCompletedSize + dsize;

            return true;
        }

        /// <summary>
        /// Returns false only to signal that all work is done; a true result means work may remain
        /// or more may still be queued.
        /// </summary>
        bool RunNext() {
            if (mWaitings.Count == 0 &&
                mDownloadings.Count == 0) {
                if (mFinished) {
                    return false;
                }
            }

            // Nothing new starts while paused, while every slot is busy or while nothing is
            // waiting.
            if (mPause || 
                mDownloadings.Count >= mParallelCount ||
                mWaitings.Count == 0) {
                return true;
            }

            // Starts only the free slots; for example, 7 active and 5 waiting starts three tasks,
            // and two stay waiting.
            for (int i = mDownloadings.Count; i < mParallelCount; ++i) {
                if (mWaitings.Count == 0) {
                    return true;
                }

                Task task;
                try {
                    // The head task is added to mDownloadings before it is removed from mWaitings,
                    // and Start runs outside the try block.
                    task = mWaitings[0];
                    mDownloadings.Add(task);
                    mWaitings.RemoveAt(0);
                }catch(Exception) {
                    return true;
                }
                task.Start();
            }
            return true;
        }
    }
}
