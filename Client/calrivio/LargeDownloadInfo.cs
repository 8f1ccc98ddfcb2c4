/*
 * Downloads one large file over HTTP as a resumable task driven by repeated Update calls. It
 * splits the file into 1 MiB byte ranges, keeps up to five ranged GET requests in flight, and
 * writes each completed range at its own offset in the target file. Progress is tracked by the
 * next offset to request, the length of the contiguous prefix already on disk, and lists of
 * in-flight and finished ranges. All of these are saved as JSON beside the file after every
 * written part, so Start can resume from them. Once the prefix covers the whole file, an MD5 check
 * runs on a thread-pool thread, then the task completes and the callback receives the URL and the
 * accumulated error text.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;

namespace calrivio {
    public class LargeDownloadInfo : Task {
        /// <summary>
        /// One byte range of the file, with its current request, its retry count and its
        /// stall-tracking state.
        /// </summary>
        private class DownloadPartFile {
            public UnityWebRequest request;
            public ulong partOffset;
            public ulong partSize;
            public int tryedCount;
            /// <summary>
            /// Bytes the current request had received at the last check; both the per-frame delta
            /// and the 20 second stall test compare against it.
            /// </summary>
            public ulong lastDownloadBytes;
            public float lastUpDownSizeTime;
            /// <summary>
            /// Called for every new request, because a fresh UnityWebRequest counts downloadedBytes
            /// from zero.
            /// </summary>
            public void initDownSize() {
                lastDownloadBytes = 0;
                lastUpDownSizeTime = Time.realtimeSinceStartup;
            }
            /// <summary>
            /// Returns false when no new bytes arrived, leaving the timestamp untouched so the idle
            /// time keeps growing.
            /// </summary>
            public bool updateDownSize(ulong size) {
                if (size == lastDownloadBytes) {
                    return false;
                }
                lastDownloadBytes = size;
                lastUpDownSizeTime = Time.realtimeSinceStartup;
                return true;
            }
        }

        const int kMaxPart = 5;
        const ulong kPartSize = 1024 * 1024;
        /// <summary>
        /// Retries allowed per part after the first attempt; since tryedCount starts at 0, a part
        /// gets up to six requests in all.
        /// </summary>
        const int KTryCount = 5;

        const int StepNone = 0;
        const int StepDownloading = 1;
        const int StepVerifing = 2;
        const int StepVerified = 3;

        public string url;
        public string path;
        public ulong filesize;
        public string filehash;
        public bool completed;
        public Action<string, string> callback;

        public ulong storeSize;  // 已经存储的字节数
        public ulong downOffset; // 下载到的偏移量
        public int connCount { get { return requests.Count; } }
        public string error = "";
        public int taskStep;

        /// <summary>
        /// Bytes received across all requests, summed from per-frame deltas in UpdateDownloading
        /// and reported through GetDownSize.
        /// </summary>
        private int downSize;

        /// <summary>
        /// requests holds parts with a request in flight; finished holds written parts, sorted by
        /// offset, not yet folded into storeSize.
        /// </summary>
        List<DownloadPartFile> requests = new List<DownloadPartFile>();
        List<DownloadPartFile> finished = new List<DownloadPartFile>();

        private string downinfo { get { return path + ".downinfo"; } }

        /// <summary>
        /// Resets to a fresh state and aborts every pending request; the final Clear sits outside
        /// the try so the list is emptied even if an Abort throws.
        /// </summary>
        private void ClearDownloadInfo() {
            try {
                downOffset = 0;
                storeSize = 0;

                finished.Clear();
                foreach (var item in requests)
                {
                    if(item != null && null != item.request)
                        item.request.Abort();
                }
                requests.Clear();
            } catch(Exception e) {
                calrivioLogUtil.GException(e , "ClearDownloadInfo exception!");
            }
            requests.Clear();
        }

        /// <summary>
        /// Numbers are written as long, but LitJson parses values that fit an int as int, so both
        /// forms are read back.
        /// </summary>
        private static ulong ReadOffset(JsonData d) {
            return d.IsLong ? (ulong)(long)d : (uint)(int)d;
        }

        private void LoadDownloadInfo() {
            if(!File.Exists(downinfo)) return;

            string jsonstr = File.ReadAllText(downinfo);
            if(string.IsNullOrEmpty(jsonstr)) return;

            try {
                JsonData jsonData = JsonMapper.ToObject(jsonstr);
                if(jsonData.GetJsonType() != JsonType.Object) {
                    return;
                }

                downOffset = ReadOffset(jsonData["downOffset"]);
                storeSize = ReadOffset(jsonData["storeSize"]);
                // A fully stored file skips the range lists, and downOffset equal to filesize
                // keeps StartNext from issuing requests.
                if(storeSize >= filesize) {
                    downOffset = filesize;
                    return;
                }

                JsonData jsonList = jsonData["requests"];
                if(jsonList != null && jsonList.GetJsonType() == JsonType.Array) {
                    for(int i = 0; i < jsonList.Count; i++) {
                        JsonData x = jsonList[i];
                        DownloadPartFile info = new DownloadPartFile();
                        info.partOffset = ReadOffset(x["partOffset"]);
                        info.partSize = ReadOffset(x["partSize"]);
                        requests.Add(info);
                    }
                }

                JsonData jsonList1 = jsonData["finished"];
                if(jsonList1 != null && jsonList1.GetJsonType() == JsonType.Array) {
                    for(int i = 0; i < jsonList1.Count; i++) {
                        JsonData x = jsonList1[i];
                        DownloadPartFile info = new DownloadPartFile();
                        info.partOffset = ReadOffset(x["partOffset"]);
                        info.partSize = ReadOffset(x["partSize"]);
                        finished.Add(info);
                    }
                }

                // The saved state is kept only if downOffset matches the end of a pending part or
                // the start or end of a finished part. Otherwise requesting restarts from
                // storeSize and the pending parts are dropped. Finished parts are kept, because
                // CheckDownloadFinished skips any that fall below storeSize.
                if(requests.Find(item => { return item.partOffset + item.partSize == downOffset; }) == null &&
                   finished.Find(item => { return item.partOffset == downOffset || item.partOffset + item.partSize == downOffset; }) == null) {
                    downOffset = storeSize;
                    requests.Clear();
                }

                // Restored parts carry no request, so each is sent again for its saved range.
                for(int i = 0; i < requests.Count; i++) {
                    InitWebReqeust(requests[i]);
                }
            } catch(Exception e) {
                calrivioLogUtil.GException(e , "LoadDownloadInfo exception!");
                // Unreadable saved state falls back to downloading from scratch.
                ClearDownloadInfo();
            }
        }

        /// <summary>
        /// Called after every written part, so only the parts still in flight are lost if the
        /// process stops.
        /// </summary>
        private void StoreDownloadInfo() {
            try {
                JsonData root = new JsonData();
                root.SetJsonType(JsonType.Object);
                root["downOffset"] = (long)downOffset;
                root["storeSize"] = (long)storeSize;

                JsonData jsonList = new JsonData();
                jsonList.SetJsonType(JsonType.Array);
                root["requests"] = jsonList;

                for(int i = 0; i < requests.Count; i++) {
                    DownloadPartFile it = requests[i];
                    JsonData jsonData = new JsonData();
                    jsonData.SetJsonType(JsonType.Object);
                    jsonData["partOffset"] = (long)it.partOffset;
                    jsonData["partSize"] = (long)it.partSize;
                    jsonList.Add(jsonData);
                }

                JsonData jsonList1 = new JsonData();
                jsonList1.SetJsonType(JsonType.Array);
                root["finished"] = jsonList1;

                for(int i = 0; i < finished.Count; i++) {
                    DownloadPartFile it = finished[i];
                    JsonData jsonData = new JsonData();
                    jsonData.SetJsonType(JsonType.Object);
                    jsonData["partOffset"] = (long)it.partOffset;
                    jsonData["partSize"] = (long)it.partSize;
                    jsonList1.Add(jsonData);
                }

                JsonWriter jSONWriter = new JsonWriter { PrettyPrint = true };
                root.ToJson(jSONWriter);

                File.WriteAllText(downinfo , jSONWriter.ToString());
            } catch(Exception e) {
                calrivioLogUtil.GException(e , "StoreDownloadInfo exception!");
            }
        }

        public override void Start() {
            downSize = 0;
            completed = false;

            string dir = Path.GetDirectoryName(path);
            if(!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            // Clearing first keeps lists left from an earlier run from mixing with the loaded
            // state.
            ClearDownloadInfo();
            LoadDownloadInfo();

            // With nothing to resume, an existing file is deleted so that no stale bytes remain
            // between newly written parts.
            if(0 == downOffset) finished.Clear();
            if(0 == downOffset && File.Exists(path)) {
                File.Delete(path);
            }

            taskStep = StepDownloading;
            calrivioLogUtil.GLog("Start download : {0} , downOffset : {1} , storeSize : {2} , renew : {3} , finished : {4}" , url , downOffset , storeSize , requests.Count , finished.Count);
        }

        private void StartNext() {
            if(downOffset >= filesize) {
                return;
            }

            // Fills free slots up to kMaxPart. downOffset always advances by a full kPartSize, so
            // after the shorter last part it passes filesize. For a 2.5 MiB file, parts start at
            // 0, 1 MiB and 2 MiB, the last is 0.5 MiB long, and downOffset ends at 3 MiB, where
            // the check stops.
            for(int i = requests.Count; i < kMaxPart; i++) {
                if(downOffset >= filesize) {
                    return;
                }

                DownloadPartFile info = new DownloadPartFile();
                info.partOffset = downOffset;
                info.partSize = kPartSize;
                if(filesize - downOffset < kPartSize) {
                    info.partSize = filesize - downOffset;
                }

                InitWebReqeust(info);

                requests.Add(info);

                calrivioLogUtil.GInfo("start down :" + info.partOffset.ToString("N0"));
                downOffset += kPartSize;
            }
        }

        private void InitWebReqeust(DownloadPartFile info) {
            info.request = UnityWebRequest.Get(url);
            // The range end is partOffset + partSize; ProcWebRequest accepts any body at least
            // partSize long and writes only partSize bytes.
            info.request.SetRequestHeader("Range" , string.Format("bytes={0}-{1}" , info.partOffset , info.partOffset + info.partSize));
            info.request.disposeDownloadHandlerOnDispose = true;
            info.request.downloadHandler = new DownloadHandlerBuffer();
            info.initDownSize();
            info.request.SendWebRequest();
        }

        /// <summary>
        /// Frees the response buffer, aborts, then nulls the reference; a part left with a null
        /// request is dropped by UpdateDownloading.
        /// </summary>
        private void ReleaseWebRequest(DownloadPartFile info) {
            if(null != info.request) {
                info.request.downloadHandler.Dispose();
                info.request.Abort();
                info.request = null;
            }
        }

        private void ProcWebRequest(DownloadPartFile info) {
            // updateDownSize runs first on every call, so a request counts as stalled only when it
            // is not done and has received no new bytes for over 20 seconds.
            if (!info.updateDownSize(info.request.downloadedBytes) && 
                !info.request.isDone && Time.realtimeSinceStartup - info.lastUpDownSizeTime > 20.0f)
            {
                if (null != info.request)
                    info.request.Abort();
                info.request = null;
                calrivioLogUtil.GWarning("download : {0} , range({1}-{2}) error : connect abort , speed 0B/s over 20s" , url , info.partOffset , info.partOffset + info.partSize);

                if(info.tryedCount < KTryCount) {
                    ReleaseWebRequest(info);
                    info.tryedCount++;
                    InitWebReqeust(info);
                }
                else {
                    // Once retries are used up, the whole task ends; the part's request is already
                    // null, so UpdateDownloading removes it.
                    error += "connect abort , speed 0B/s over 20s";
                    completed = true;
                }
                return;
            }

            if(!info.request.isDone)
                return;

            byte[] data = info.request.downloadHandler.data;
            long code = info.request.responseCode;

            // A part counts as received only with status 206 Partial Content, no HTTP or network
            // error, and at least partSize bytes of body.
            if(info.request.isHttpError || info.request.isNetworkError || data.Length < (int)info.partSize || code != 206) {
                calrivioLogUtil.GLog("finish down fail :" + info.partOffset.ToString("N0") + " data size := " + data.Length.ToString("N0") + " code := " + code);

                if(!string.IsNullOrEmpty(info.request.error)) {
                    calrivioLogUtil.GError("download : {0} , range({1}-{2}) error : {3}" , url , info.partOffset , info.partOffset + info.partSize , info.request.error);
                }

                if(info.tryedCount < KTryCount) {
                    ReleaseWebRequest(info);
                    info.tryedCount++;
                    InitWebReqeust(info);
                } else {
                    // Only the first matching reason is added to error.
                    if(!string.IsNullOrEmpty(info.request.error)) {
                        error += (info.request.error + "\n");
                    } else if(data.Length < (int)info.partSize) {
                        error += string.Format("Download part Length wrong : {0} , {1} , {2}\n" , info.partOffset , info.partSize , data.Length);
                    } else if(code != 206) {
                        error += string.Format("Download failed ! responseCode := " + code);
                    }
                    completed = true;
                }
            } else {
                ReleaseWebRequest(info);
                calrivioLogUtil.GInfo("finish down :" + info.partOffset.ToString("N0") + " data size := " + data.Length.ToString("N0") + " code := " + code);
                try {
                    float s1 = Time.realtimeSinceStartup;
                    // OpenOrCreate does not truncate, so parts can be written in any order at
                    // their own offsets, and the file grows as later offsets arrive.
                    using(FileStream fs = new FileStream(path , FileMode.OpenOrCreate , FileAccess.Write , FileShare.ReadWrite)) {
                        fs.Seek((long)info.partOffset , SeekOrigin.Begin);
                        fs.Write(data , 0 , (int)info.partSize);
                        fs.Flush();
                        fs.Close(); //close file
                    }
                    float diff = Time.realtimeSinceStartup - s1;
                    finished.Add(info);
                    // Sorting by offset lets CheckDownloadFinished walk the contiguous prefix from
                    // the front of the list.
                    finished.Sort((DownloadPartFile l , DownloadPartFile r) => {
                        return l.partOffset.CompareTo(r.partOffset);
                    });

                    calrivioLogUtil.GInfo("write down :" + info.partOffset.ToString("N0") + " , write cost ; " + diff.ToString("F5"));

                    StoreDownloadInfo();
                } catch(Exception e) {
                    completed = true;
                    error += (e.Message + "\n");
                    calrivioLogUtil.GException(e , "ProcWebRequest write file exception!");
                }
            }
        }

        private void UpdateDownloading() {
            // Runs backwards so RemoveAt does not shift entries not yet visited; it stops as soon
            // as a part has ended the task.
            for(int i = requests.Count - 1; i >= 0; i--) {
                if(completed) break;
                DownloadPartFile info = requests[i];
                if(null == info || null == info.request) {
                    requests.RemoveAt(i);
                } else {
                    // Taken before ProcWebRequest, which moves lastDownloadBytes up to
                    // downloadedBytes; a retried request resets both to zero, so the delta stays
                    // per request.
                    int realtimeChange = (int)(info.request.downloadedBytes - info.lastDownloadBytes);
                    downSize += realtimeChange;

                    ProcWebRequest(info);

                    // A null request here means the part was written or gave up after a stall;
                    // retried parts hold a new request and stay in the list.
                    if(null == info.request) {
                        requests.RemoveAt(i);
                    }
                }
            }
        }

        private void CheckDownloadFinished() {
            // Folds finished parts into storeSize while they are contiguous. For example, with
            // storeSize at 1 MiB and finished parts at 0, 1 MiB and 3 MiB, the part at 0 is below
            // storeSize and dropped. The part at 1 MiB raises storeSize to 2 MiB, and the part at
            // 3 MiB lies past the gap and stays.
            while(finished.Count > 0) {
                DownloadPartFile info = finished[0];
                if(info.partOffset > storeSize) // 存储位置不连续
                    break;

                finished.RemoveAt(0);

                if(info.partOffset < storeSize) // 旧数据
                    continue;

                // Because the last part's size is the remainder, storeSize reaches exactly
                // filesize once every part is in.
                storeSize += info.partSize; // 增加有效数据
            }

            if(storeSize >= filesize) {
                taskStep = StepVerifing;
                // Hashing runs off the calling thread; Update does nothing in the verifying step
                // until VerifyHash sets StepVerified.
                ThreadPool.QueueUserWorkItem(o => { VerifyHash(); });
            }
        }

        private void VerifyHash() {
            try {
                using(FileStream fs = new FileStream(path , FileMode.Open , FileAccess.Read)) {
                    string val = CoreUtility.CalcMD5(fs);
                    // An exact string match against filehash; a mismatch does not stop the task
                    // and only adds text to error for the callback.
                    if(val != filehash) {
                        error += "compare hash error\n";
                    }
                }
            } catch(Exception e) {
                calrivioLogUtil.GException(e , "VerifyHash exception");
                error += "calc hash exception\n";
                error += (e.Message + "\n");
            } finally {
                // finally advances the step even after an exception, so a failed hash still lets
                // Update mark the task completed.
                Interlocked.Exchange(ref taskStep, StepVerified);
            }
        }

        public override void Update() {
            if(StepDownloading == taskStep) {
                UpdateDownloading();
                StartNext();
                CheckDownloadFinished();
            } else if(StepVerifing == taskStep) {
                   
            } else if(StepVerified == taskStep) {
                // completed is set here rather than in VerifyHash, so the pool thread writes only
                // taskStep and error.
                completed = true;
            }
        }

        public override void Done() {
            calrivioLogUtil.GLog("Done download : {0} , downOffset : {1} , storeSize : {2}" , url , downOffset , storeSize);
            StoreDownloadInfo();
        }

        public override void Completed() {
            calrivioLogUtil.GLog("Completed download : {0} , downOffset : {1} , storeSize : {2}" , url , downOffset , storeSize);
            try {
                if(null != callback) {
                    // error starts empty and is only appended to on failure, so an empty string
                    // means no failure was recorded.
                    callback(url , error);
                }
                // A task that ended before verification saves its state so a later Start can
                // resume; ClearDownloadInfo then aborts any requests still pending.
                if(StepVerified != taskStep) {
                    StoreDownloadInfo();
                }
            } catch(Exception e) {
                calrivioLogUtil.GException(e , "Completed download exception!");
            }
            ClearDownloadInfo();
        }

        public override int GetDownSize() {
            return downSize;
        }

        public override bool IsCompleted() {
            return completed;
        }
    }
}
