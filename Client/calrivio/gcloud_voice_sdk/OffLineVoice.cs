/*
 * Wraps the voice engine's offline message calls: recording, upload, download, playback,
 * speech-to-text and file length. Init, called by GCloudVoiceSDK.Init after a successful engine
 * start, stores the engine that every method shares and wires up its completion events. Each
 * request method reports only whether the engine accepted the call (return code 0). The actual
 * outcome arrives later through the matching public static delegate, which gets a success flag
 * taken from the engine's completion code. Every request method returns false or 0 while no engine
 * is stored, and return code 12292 from recording, upload or download is also sent to
 * GCloudVoiceSDK.onError.
 */
using gcloud_voice;
using UnityEngine;

namespace calrivio.gcloud_voice_sdk
{
    public static class OffLineVoice
    {
        /// <summary>
        /// Set only by Init; while it is null, every request method logs and returns false (or 0).
        /// </summary>
        private static IGCloudVoice m_voiceengine;
        /// <summary>
        /// Callback shapes for the five completion events; each receives a success flag instead of
        /// the raw code, except this one, which also receives the code as an int.
        /// </summary>
        public delegate void OnApplyMessageKeyComplete(bool succ, int completeCode);
        public delegate void OnUploadReccordFileComplete(bool succ, string filePath, string fileID);
        public delegate void OnDownloadRecordFileComplete(bool succ, string filePath, string fileID);
        public delegate void OnPlayRecordFileComplete(bool succ, string filePath);
        public delegate void OnSpeechToText(bool succ, string fileID, string result);

        /// <summary>
        /// Public subscribers for results; a null subscriber is skipped, so an event with no
        /// subscriber is only logged.
        /// </summary>
        public static OnApplyMessageKeyComplete onApplyMessageKeyComplete;
        public static OnUploadReccordFileComplete onUploadReccordFileComplete;
        public static OnDownloadRecordFileComplete onDownloadRecordFileComplete;
        public static OnPlayRecordFileComplete onPlayRecordFileComplete;
        public static OnSpeechToText onSpeechToText;

        public static void Init(IGCloudVoice voiceEngine)
        {
            // Prevents subscribing twice to the same engine, which would make every handler run
            // twice per event; a different engine replaces the stored one and gets its own
            // handlers.
            if (m_voiceengine == voiceEngine) return;
            m_voiceengine = voiceEngine;
            SubcribeCompleteEvents();
        }

        /// <summary>
        /// Adds one lambda per engine event; each logs, compares the code with that event's single
        /// success value and forwards the flag and event data to the matching public delegate.
        /// </summary>
        private static void SubcribeCompleteEvents()
        {
            m_voiceengine.OnApplyMessageKeyComplete += (code =>
            {
                Debug.Log("OnApplyMessageKeyComplete c# callback , code := " + code);
                // Any code other than GV_ON_MESSAGE_KEY_APPLIED_SUCC counts as failure; the raw
                // code is still passed on so callers can tell failures apart.
                bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC;
                if (onApplyMessageKeyComplete != null)
                {
                    onApplyMessageKeyComplete(succ, (int)code);
                }
            });

            m_voiceengine.OnUploadReccordFileComplete += ((code, filepath, fileid) =>
            {
                Debug.Log("OnUploadReccordFileComplete c# callback , code := " + code + ", filepath := " + filepath + " fileid := " + fileid);
                bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE;
                if (onUploadReccordFileComplete != null)
                {
                    onUploadReccordFileComplete(succ, filepath, fileid);
                }
            });

            m_voiceengine.OnDownloadRecordFileComplete += ((code, filepath, fileid) =>
            {
                Debug.Log("OnDownloadRecordFileComplete c# callback , code := " + code + ", filepath := " + filepath + " fileid := " + fileid);
                bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE;
                if (onDownloadRecordFileComplete != null)
                {
                    onDownloadRecordFileComplete(succ, filepath, fileid);
                }
            });

            m_voiceengine.OnPlayRecordFilComplete += ((code, filepath) =>
            {
                Debug.Log("OnPlayRecordFilComplete c# callback , code := " + code + " , filepath : " + filepath);
                bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE;
                if (onPlayRecordFileComplete != null)
                {
                    onPlayRecordFileComplete(succ, filepath);
                }
            });

            m_voiceengine.OnSpeechToText += ((code, fileID, result) =>
            {
                // result may be null, so the log prints a marker in its place; the null itself is
                // still forwarded to onSpeechToText unchanged.
                Debug.Log("OnSpeechToText c# callback , code := " + code + " fileID := " + fileID + " result := " + (result == null ? "<null>" : result));
                bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SUCC;
                if (onSpeechToText != null)
                {
                    onSpeechToText(succ, fileID, result);
                }
            });
        }

        public static bool ApplyMessageKey()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // Only starts the key request; true means the engine accepted it, and the outcome
            // arrives through onApplyMessageKeyComplete.
            int ret = m_voiceengine.ApplyMessageKey(60000);
            Debug.Log("GCloudVoiceSDK ApplyMessageKey , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool StartRecording(string filePath)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.StartRecording(filePath);
            Debug.Log("GCloudVoiceSDK StartRecording , ret := " + ret);
            // Nonzero codes other than 12292 and 4100 just return false without calling onError.
            if (ret != 0)
            {
                // 没有授权
                if (ret == 12292)
                {
                    if (GCloudVoiceSDK.onError != null)
                    {
                        // Reported as error type 1, the same type used for this code in
                        // StopRecording, UploadRecord and DownloadRecord.
                        GCloudVoiceSDK.onError(1, "StartRecording_return_GCLOUD_VOICE_NEED_AUTHKEY");
                    }
                }
                //上次的语音还没停止
                else if (ret == 4100)
                {
                    // Retries exactly once: stop the running recording, then start again with the
                    // same path; for example, 4100 then 0 returns true.
                    ret = m_voiceengine.StopRecording();
                    Debug.Log("try GCloudVoiceSDK StopRecording , ret := " + ret);
                    ret = m_voiceengine.StartRecording(filePath);
                    Debug.Log("retry GCloudVoiceSDK StartRecording , ret := " + ret);
                    // If the retry also returns 4100, recording is stopped again and false is
                    // returned; its return value is ignored, and a retry failing with 12292 does
                    // not raise onError.
                    if (ret == 4100)
                    {
                        m_voiceengine.StopRecording();
                    }
                    return ret == 0;
                }
                return false;
            }
            return true;
        }

        public static bool StopRecording()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.StopRecording();
            Debug.Log("GCloudVoiceSDK StopRecording , ret := " + ret);
            if (ret != 0)
            {
                // 没有授权
                if (ret == 12292)
                {
                    if (GCloudVoiceSDK.onError != null)
                    {
                        GCloudVoiceSDK.onError(1, "StopRecording_return_GCLOUD_VOICE_NEED_AUTHKEY");
                    }
                }
                return false;
            }
            return true;

        }

        public static bool UploadRecord(string filePath)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // True only means the upload started; the file ID arrives later through
            // onUploadReccordFileComplete, and DownloadRecord and SpeechRecord both take a file
            // ID.
            int ret = m_voiceengine.UploadRecordedFile(filePath, 60000);
            Debug.Log("GCloudVoiceSDK UploadRecord , ret := " + ret);
            if (ret != 0)
            {
                // 没有授权
                if (ret == 12292)
                {
                    if (GCloudVoiceSDK.onError != null)
                    {
                        GCloudVoiceSDK.onError(1, "UploadRecord_return_GCLOUD_VOICE_NEED_AUTHKEY");
                    }
                }
                return false;
            }
            return true;

        }

        public static bool DownloadRecord(string fileID, string downloadedPath)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // The file is written to downloadedPath, and completion is reported through
            // onDownloadRecordFileComplete with that path and the ID.
            int ret = m_voiceengine.DownloadRecordedFile(fileID, downloadedPath, 60000);
            Debug.Log("GCloudVoiceSDK DownloadRecord , fileID := " + fileID + " , ret := " + ret);
            if (ret != 0)
            {
                // 没有授权
                if (ret == 12292)
                {
                    if (GCloudVoiceSDK.onError != null)
                    {
                        GCloudVoiceSDK.onError(1, "DownloadRecord_return_GCLOUD_VOICE_NEED_AUTHKEY");
                    }
                }
                return false;
            }
            return true;
        }

        public static bool PlayRecord(string filePath)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // Unlike recording and transfer calls, failures here never reach onError; completion
            // is reported through onPlayRecordFileComplete.
            int ret = m_voiceengine.PlayRecordedFile(filePath);
            Debug.Log("GCloudVoiceSDK DownloadRecord , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool StopPlayRecord()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // A rejected stop only returns false; onError is not raised.
            int ret = m_voiceengine.StopPlayFile();
            Debug.Log("GCloudVoiceSDK StopPlayFile , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool SpeechRecord(string fileID)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return false;
            }

            // Starts conversion for a file ID; the text arrives through onSpeechToText.
            int ret = m_voiceengine.SpeechToText(fileID, 0, 6000);
            Debug.Log("GCloudVoiceSDK SpeechToText , fileID := " + fileID + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static int GetRecordSecond(string filePath)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("OffLineVoice.m_voiceengine is null");
                return 0;
            }
            // One-element arrays serve as output buffers for the engine to fill; both start at 0,
            // so they still read 0 if nothing is written.
            int[] bytes = { 0 };
            float[] seconds = { 0 };
            int ret = m_voiceengine.GetFileParam(filePath, bytes, seconds);
            Debug.Log("GCloudVoiceSDK GetFileParam , filePath := " + filePath + " , ret := " + ret + " , bytes[0] := " + bytes[0] + " , seconds[0] := " + seconds[0]);
            if (ret != 0)
            {
                return 0;
            }

            // The cast truncates toward zero, so 3.9 seconds gives 3; a recording under one second
            // also gives 0, the same value returned on failure.
            return (int)seconds[0];
        }
    }
}
