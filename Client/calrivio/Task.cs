/*
 * Runs two kinds of polled background jobs behind one abstract lifecycle: extracting named entries
 * from a zip archive on thread-pool workers, and downloading a URL to a file through
 * UnityWebRequest. Each job is started with Start, advanced by repeated Update calls, and reports
 * finish through IsCompleted. UnzipInfo workers push finished requests into a locked queue, and
 * Update drains that queue to fire the per-entry callbacks on the calling thread. DownloadInfo
 * instead checks its request's progress on each Update, aborting after a stall, and hands the URL
 * and the accumulated error text to its callback in Completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace calrivio {
    /// <summary>
    /// A job polled through Start, Update and IsCompleted, with Completed, Done and GetDownSize as
    /// the finishing and progress hooks each subclass fills in.
    /// </summary>
    public abstract class Task {
        public abstract void Completed();
        public abstract void Update();
        public abstract void Done();
        public abstract void Start();
        public abstract bool IsCompleted();
        public abstract int GetDownSize();
    }

    /// <summary>
    /// Extracts a list of entries from the zip at zip, splitting the list across thread-pool
    /// workers and reporting each entry through its callback.
    /// </summary>
    public class UnzipInfo : Task {
        public string zip = null;
        private bool isCompleted = false;
        public List<UnzipRequestInfo> requests = null;
        /// <summary>
        /// Number of workers still running; it is changed only through Interlocked because workers
        /// finish on pool threads.
        /// </summary>
        private int threadCount = 0;
        public class UnzipRequestInfo {
            public string entry;
            public string dest;
            public Action<string, string> callback;
            public string errorMsg = "";
        }
        /// <summary>
        /// Shared between the workers, which enqueue, and Update, which dequeues; every access is
        /// guarded by locking the queue itself.
        /// </summary>
        public Queue<UnzipRequestInfo> finishs = new Queue<UnzipRequestInfo>();
        public override void Completed() {
            calrivioLogUtil.GLog("Completed unzip : {0}", zip);
        }

        public override void Start() {
            // With nothing to extract, the job is marked complete at once and no worker is queued.
            if(requests == null|| requests.Count == 0) {
                isCompleted = true;
                return;
            }

            calrivioLogUtil.GLog("Start unzip : {0},{1}", zip, requests.Count);
            // Requests are split into chunks of 200, one worker each; for 450 requests, 450 / 200
            // gives 2, the remainder of 50 adds a third, and the workers get offsets 0, 200 and
            // 400 with counts 200, 200 and 50.
            int threadEntryCount = 200;
            int threadCount = requests.Count / threadEntryCount;

            if (requests.Count % threadEntryCount != 0) {
                ++threadCount;
            }

            // The counter is set before any worker is queued, so an early finishing worker cannot
            // bring it to zero too soon.
            Interlocked.Exchange(ref this.threadCount, threadCount);
            var reqs = requests;
            for (int i = 0; i < threadCount; ++i) {
                int off = i * threadEntryCount;
                int cout = threadEntryCount;
                if (off + cout > reqs.Count) {
                    cout = reqs.Count - off;
                }
                // off and cout are declared inside the loop, so each lambda captures its own chunk
                // bounds.
                ThreadPool.QueueUserWorkItem(o => {
                    Unpackage(this,reqs, off, cout);

                    // Only the last worker to finish brings the count to zero and sets
                    // isCompleted.
                    if(0== Interlocked.Decrement(ref this.threadCount)) {
                        isCompleted = true;
                    }
                    calrivioLogUtil.GLog("complete unzip thread , offset : {0} , cout : {1}" ,off, cout);
                });
            }
        }
        /// <summary>
        /// Extracts reqs[offset, offset + count) and ensures every request in that range is
        /// enqueued in info.finishs exactly once, with errors appended to its errorMsg.
        /// </summary>
        static void Unpackage(UnzipInfo info,List<UnzipRequestInfo> reqs, int offset, int count) {
            int end = offset + count;
            int i = offset;
            calrivioZipFile zipFile = null;
            try {
                // Each worker opens its own read handle, and FileShare.Read lets the other workers
                // open the same archive at once.
                zipFile = new calrivioZipFile(info.zip,FileMode.Open,FileAccess.Read,FileShare.Read);
                zipFile.CacheEntry();
                for (; i < end; ++i) {
                    var req = reqs[i];
                    
                    {
                        try {
                            var entry = zipFile.GetEntryByName(req.entry);
                            if (entry != null) {
                                string folderName = Path.GetDirectoryName(req.dest);
                                if (!Directory.Exists(folderName)) {
                                    Directory.CreateDirectory(folderName);
                                }
                                // FileMode.Create overwrites any existing file at the destination.
                                using (FileStream streamWriter = new FileStream(req.dest, FileMode.Create)) {
                                    zipFile.Extract(entry, streamWriter);
                                }
                            }else
                                req.errorMsg += "can't find entry : " + req.entry + " in zip : " + info.zip + "\n";
                        }catch(Exception e) {
                            req.errorMsg += (e.Message + "\n");
                            // The finally block below still enqueues this request, so i is
                            // advanced past it to keep the tail loop from queueing it twice; break
                            // then abandons the rest of the chunk.
                            ++i;
                            break;
                        }
                        finally{
                            // Runs whether or not the entry was found or threw, so each request
                            // reached by the loop gets its callback.
                            lock (info.finishs) {
                                info.finishs.Enqueue(req);
                            }
                        }
                    }
                }
                zipFile.Close();
                // SharpZipLib 居然不会自动去关闭io流
                zipFile = null;
            } catch (Exception e) {
                // Reached when opening or caching the archive fails, before the loop has handled
                // every request; i then still points at the first unhandled request.
                calrivioLogUtil.GException(e, "Unpackage failed : " + info.zip + "\n" + e.Message);
                if(zipFile!=null)
                    zipFile.Close();
            }

            {
                lock (info.finishs) {
                    // Marks and enqueues every request the loop never reached, whether it stopped
                    // by break or by the outer catch.
                    for (; i < end; ++i) {
                        reqs[i].errorMsg+= "unpackage failed !\n";
                        info.finishs.Enqueue(reqs[i]);
                    }
                }
            }
        }

        public override bool IsCompleted() {
            // Stays false until the workers are done and Update has drained every finished
            // request, so no callback is left pending.
            return isCompleted && 0 == this.finishs.Count;
        }
        public override int GetDownSize() {
            return 0;
        }
        public override void Update() {
            // Waits at most 5 ms for the lock and skips this call if a worker holds it, rather
            // than blocking the caller.
            if (!Monitor.TryEnter(finishs, 5))
                return;
            try {
                if (this.finishs.Count == 0)
                    return;

                // At most 50 callbacks are fired per call, spreading a large batch over several
                // Update calls.
                int limitTime = 50;
                while (limitTime > 0) {
                    --limitTime;
                    if (finishs.Count == 0)
                        break;
                    var req = finishs.Dequeue();
                    if (req.callback != null) {
                        try {
                            // Callbacks run on the thread calling Update while the queue lock is
                            // held, so workers trying to enqueue wait until this loop ends.
                            req.callback(req.entry, req.errorMsg);
                        } catch (Exception e) {
                            calrivioLogUtil.GException(e, "Unzip callback exception!");
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(finishs);
            }
        }
        public override void Done() {

        }
    }

    /// <summary>
    /// Downloads url into the file at path, keeping the last received byte count for progress and
    /// collecting any failure text in error.
    /// </summary>
    public class DownloadInfo : Task {
        public string url = null;
        public string path = null;
        UnityWebRequest request = null;
        public long downSize = 0;
        public bool completed = false;
        public Action<string, string> callback = null;
        public string error = "";

        /// <summary>
        /// Time of the last change in the received byte count, used by Update's stall check.
        /// </summary>
        float lastUpDownSizeTime = 0f;

        void initDownSize() {
            downSize = 0;
            lastUpDownSizeTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns true only when the byte count changed, and only then resets the stall timer.
        /// </summary>
        bool updateDownSize(long size) {
            if (size == downSize)
                return false;
            
            downSize = size;
            lastUpDownSizeTime = Time.realtimeSinceStartup;
            return true;
        }

        public override void Completed() {
            calrivioLogUtil.GLog("Completed download : {0}", url);
            if (callback == null)
                return;
            try {
                this.callback(this.url, this.error);
                if (this.request != null) {
                    this.request.Abort();
                }
                this.request = null;
            } catch (Exception e) {
                calrivioLogUtil.GException(e, e.Message);
            }
        }
        public override void Start() {
            calrivioLogUtil.GLog("Start download : {0}", url);
            try {
                string folerName = System.IO.Path.GetDirectoryName(this.path);
                if (!CoreUtility.CheckAndCreateFolder(folerName)) {
                    error += ("CheckAndCreateFolder : " + folerName + " FAILED!\n");
                    completed = true;
                    return;
                }
                completed = false;
                initDownSize();
                request = UnityWebRequest.Get(url);
                {
                    DownloadHandlerFile handlerFile = new DownloadHandlerFile(this.path);
                    // An aborted transfer, such as a stall abort, deletes the partly written file.
                    handlerFile.removeFileOnAbort = true;
                    this.request.downloadHandler = handlerFile;
                }
                request.SendWebRequest();
            } catch (Exception e) {
                error += (e.Message + "\n" + e.StackTrace + "\n");
                calrivioLogUtil.GError(error);
                completed = true;
            }
        }

        public override void Update() {
            if (this.request == null) {
                completed = true;
                return;
            }
            try {
                bool hasDownSize = updateDownSize((long)this.request.downloadedBytes);
                //20 秒 没有任何进展的报错
                if (!hasDownSize && !this.request.isDone && Time.realtimeSinceStartup - lastUpDownSizeTime > 20) {
                    if (this.request != null) {
                        this.request.Abort();
                    }
                    this.request = null;
                    completed = false;
                    error += "connect abort , speed 0B/s over 20s";
                    calrivioLogUtil.GWarning("connect abort , speed 0B/s over 20s : {0}" , url);
                    return;
                }
                if (this.request.isDone) {
                    completed = true;
                    // A finished request with a network or HTTP error still counts as complete,
                    // with its error text appended for the callback.
                    if (this.request.isNetworkError || this.request.isHttpError) {
                        error += (this.request.error + "\n");
                    }
                }
            } catch (Exception e) {
                error += (e.Message + "\n" + e.StackTrace + "\n");
                calrivioLogUtil.GError(error);
                completed = true;
            }
        }

        public override void Done() {
            if (this.request != null) {
                this.request.Abort();
            }
            this.request = null;
        }

        public override bool IsCompleted() {
            // A null request, whether after a stall, after Done or after Completed, counts as
            // finished.
            return this.request == null || this.completed;
        }

        public override int GetDownSize() {
            if (this.request == null)
                return 0;
            // Reports the byte count stored by the last Update, not a live value from the request.
            return (int)this.downSize;
        }
    }
}
