/*
 * Creates and starts the voice engine, then hands it to the offline and real-time wrappers, which
 * share it for all later calls. Init keeps the engine only when the engine's Init returns 0. Any
 * other code, or an exception, leaves the stored engine null, and SetAppInfo and SetMode then only
 * log or return. SetMode maps an integer to one of three engine modes. CanUseMicrophone does not
 * use the engine and only checks Unity's microphone list.
 */
using gcloud_voice;
using LuaInterface;
using System;
using UnityEngine;

namespace calrivio.gcloud_voice_sdk
{
    public static class GCloudVoiceSDK
    {
        /// <summary>
        /// Null before Init, after a failed Init, or after an exception during it.
        /// </summary>
        private static IGCloudVoice m_voiceengine;

        /// <summary>
        /// Shared error hook that OffLineVoice raises with error type 1 and a message string; while
        /// it is null, errors are only logged.
        /// </summary>
        public static OnError onError;

        [NoToLua]
        public static IGCloudVoice VoiceEngine
        {
            get
            {
                return m_voiceengine;
            }
        }
        /// <summary>
        /// App and server info must be set before the engine's Init. The wrappers subscribe only
        /// when Init returns 0, once per engine.
        /// </summary>
        public static bool Init(string appId, string appKey, string openID, string url)
        {
            Debug.Log("GCloudVoiceSDK Init , appID:" + appId + ",openID:" + openID + ",url:" + url);

            try
            {
                m_voiceengine = GCloudVoice.GetEngine();
                m_voiceengine.SetAppInfo(appId, appKey, openID);
                m_voiceengine.SetServerInfo(url);
                int ret = m_voiceengine.Init();
                Debug.Log("IGCloudVoice Init , ret := " + ret);
                // The wrappers receive the engine only on success; on failure they keep whatever
                // engine they held before.
                if (ret == 0)
                {
                    OffLineVoice.Init(m_voiceengine);
                    RealTimeVoice.Init(m_voiceengine);

                    return true;
                }
                else
                {
                    m_voiceengine = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("GCloudVoiceSDK Init , exception := " + e.Message);
                m_voiceengine = null;
                return false;
            }

        }

        public static void SetAppInfo(string appId, string appKey, string openID)
        {
            if (m_voiceengine == null)
            {
                return;
            }

            int ret = m_voiceengine.SetAppInfo(appId, appKey, openID);
            Debug.Log("IGCloudVoice SetAppInfo , ret := " + ret);
        }

        public static bool SetMode(int modeIndex)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("GCloudVoiceSDK.VoiceEngine is null");
                return false;
            }
            // Any integer other than the RealTime and Messages values, including out-of-range
            // ones, falls through to Translation mode.
            VoiceMode _mode = (VoiceMode)modeIndex;
            int ret = 0;
            if (_mode == VoiceMode.RealTime)
            {
                ret = m_voiceengine.SetMode(GCloudVoiceMode.RealTime);
            }
            else if (_mode == VoiceMode.Messages)
            {
                ret = m_voiceengine.SetMode(GCloudVoiceMode.Messages);
            }
            else
            {
                ret = m_voiceengine.SetMode(GCloudVoiceMode.Translation);
            }

            Debug.Log("IGCloudVoice SetMode , mode := " + _mode + " ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool CanUseMicrophone()
        {
            bool have_microphone = false;
            foreach (string device in Microphone.devices)
            {
                // The result is true if at least one device has a non-empty name; an empty device
                // list gives false.
                if (device != null && !string.IsNullOrEmpty(device))
                {
                    have_microphone = true;
                }
            }

            return have_microphone;
        }

    }
}
