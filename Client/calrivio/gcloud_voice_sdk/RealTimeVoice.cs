/*
 * Exposes live voice rooms, the microphone, the speaker, member muting, roles and background-music
 * pause and resume over one shared engine, which Init receives after the engine's own Init has
 * returned 0. Init stores that engine and attaches three lambdas to its join, quit and
 * member-voice events; each lambda logs and then forwards to the matching public static delegate
 * when one is set. Every request method first checks the stored engine for null, calls one engine
 * method, logs the returned code and turns 0 into true and anything else into false. Until Init
 * has run, each method only logs, returning false, or 4105 for the volume query.
 */
using gcloud_voice;
using UnityEngine;

namespace calrivio.gcloud_voice_sdk
{
    /// <summary>
    /// Wraps live rooms, mic, speaker and roles. Join and quit results arrive later through the
    /// static delegates; the bool only says the request was accepted.
    /// </summary>
    public static class RealTimeVoice
    {
        /// <summary>
        /// Any value other than Anchor, including undefined ones such as 0, is sent to the SDK as
        /// Audience.
        /// </summary>
        public enum VoiceRole
        {
            Anchor = 1,
            Audience = 2
        }
        /// <summary>
        /// Set only by Init. Every method checks it for null, so calls made before a successful
        /// GCloudVoiceSDK.Init do nothing but log.
        /// </summary>
        private static IGCloudVoice m_voiceengine;

        /// <summary>
        /// memberID is an int here because the join and quit lambdas cast the engine's value before
        /// forwarding.
        /// </summary>
        public delegate void OnJoinRoomComplete(bool succ, string roomName, int memberID);
        public delegate void OnQuitRoomComplete(bool succ, string roomName, int memberID);
        public delegate void OnMemberVoice(int[] members, int count);

        /// <summary>
        /// Assigning a handler with = replaces any earlier one, while += adds to it. When a field
        /// is null, its event is only logged.
        /// </summary>
        public static OnJoinRoomComplete onJoinRoomComplete;
        public static OnQuitRoomComplete onQuitRoomComplete;
        public static OnMemberVoice onMemberVoice;

        public static void Init(IGCloudVoice voiceEngine)
        {
            // Repeated Init calls with the same engine return here, so the lambdas are not
            // attached twice and each event reaches the delegates once. A different engine gets
            // its own set of subscriptions.
            if (m_voiceengine == voiceEngine) return;
            m_voiceengine = voiceEngine;
            SubcribeCompleteEvents();
        }

        /// <summary>
        /// Runs only from Init after m_voiceengine has been assigned. Reaching the events through a
        /// null reference would throw, which is why the order inside Init matters.
        /// </summary>
        private static void SubcribeCompleteEvents()
        {
            // succ is computed only when a handler is set. memberID is narrowed to int before
            // forwarding.
            m_voiceengine.OnJoinRoomComplete += ((code, roomName, memberID) =>
            {
                Debug.Log("IGCloudVoice.OnJoinRoomComplete c# callback , code := " + code + " , roomName := " + roomName + " , memberID := " + memberID);
                if (onJoinRoomComplete != null)
                {
                    // Any code other than GV_ON_JOINROOM_SUCC gives false, yet the handler still
                    // receives roomName and memberID exactly as the engine reported them.
                    bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC;
                    onJoinRoomComplete(succ, roomName, (int)memberID);
                }
            });

            m_voiceengine.OnQuitRoomComplete += ((code, roomName, memberID) =>
            {
                Debug.Log("IGCloudVoice.OnQuitRoomComplete c# callback , code := " + code + " , roomName := " + roomName + " , memberID := " + memberID);
                if (onQuitRoomComplete != null)
                {
                    // This mirrors the join lambda: only GV_ON_QUITROOM_SUCC gives true, and every
                    // other code still forwards the room name and member ID.
                    bool succ = code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC;
                    onQuitRoomComplete(succ, roomName, (int)memberID);
                }
            });

            // The array and count are forwarded unchanged, and only count is logged.
            m_voiceengine.OnMemberVoice += ((members, count) =>
            {
                Debug.Log("IGCloudVoice.OnMemberVoice count:" + count);
                if (onMemberVoice != null)
                {
                    onMemberVoice(members, count);
                }
            });
        }

        /// <summary>
        /// A team room takes no role argument, unlike JoinNationalRoom. True only means the engine
        /// accepted the request; the actual join result comes later through onJoinRoomComplete.
        /// </summary>
        public static bool JoinTeamRoom(string roomName)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }
            // JoinNationalRoom and QuitRoom use the same 15000 argument.
            int ret = m_voiceengine.JoinTeamRoom(roomName, 15000);
            Debug.Log("GCloudVoiceSDK JoinTeamRoom , roomName := " + roomName + " , ret := " + ret);
            // The engine signals acceptance with 0. Any other code, including a failure to reach
            // the engine's service, is reduced to false, and the number survives only in the log.
            if (ret != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A role other than Anchor joins as Audience.
        /// </summary>
        public static bool JoinNationalRoom(string roomName, VoiceRole role/*: 1:主播 2：观众*/)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }
            // The role is chosen by comparison, not by a cast, so the numeric values of VoiceRole
            // and GCloudVoiceRole need not line up.
            GCloudVoiceRole _role = role == VoiceRole.Anchor ? GCloudVoiceRole.ANCHOR : GCloudVoiceRole.AUDIENCE;
            int ret = m_voiceengine.JoinNationalRoom(roomName, _role, 15000);
            Debug.Log("GCloudVoiceSDK JoinNationalRoom , roomName := " + roomName + " , _role := " + _role + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// roomName should match the name used to join. The quit result is reported through
        /// onQuitRoomComplete.
        /// </summary>
        public static bool QuitRoom(string roomName)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.QuitRoom(roomName, 15000);
            Debug.Log("GCloudVoiceSDK QuitRoom , roomName := " + roomName + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// OpenMic and CloseMic form a pair. Each one returns true only when the engine returns 0,
        /// and neither raises a delegate.
        /// </summary>
        public static bool OpenMic()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.OpenMic();
            Debug.Log("GCloudVoiceSDK OpenMic , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool CloseMic()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.CloseMic();
            Debug.Log("GCloudVoiceSDK CloseMic , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OpenSpeaker and CloseSpeaker follow the same pattern as the microphone pair: a single
        /// engine call, with its code logged and reduced to a bool.
        /// </summary>
        public static bool OpenSpeaker()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.OpenSpeaker();
            Debug.Log("GCloudVoiceSDK OpenSpeaker , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool CloseSpeaker()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.CloseSpeaker();
            Debug.Log("GCloudVoiceSDK CloseSpeaker , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The volume is passed to the engine without any range check. If the engine rejects a
        /// value, it returns a non-zero code, and this method turns that into false.
        /// </summary>
        public static bool SetSpeakerVolume(int volume)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.SetSpeakerVolume(volume);
            Debug.Log("GCloudVoiceSDK SetSpeakerVolume , volume := " + volume + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This returns the SDK value unchecked, so a level and an error code share one int. With
        /// no engine it returns 4105, not a level.
        /// </summary>
        public static int GetSpeakerVolume()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return 4105;
            }

            // Reads the value through GetSpeakerLevel and passes it back after logging it. A
            // caller must check it against error codes such as 4105 before treating it as a level.
            int ret = m_voiceengine.GetSpeakerLevel();
            Debug.Log("GCloudVoiceSDK GetSpeakerVolume , ret := " + ret);
            return ret;
        }

        /// <summary>
        /// memberID is the int delivered by onJoinRoomComplete or onMemberVoice. A bool result
        /// hides the SDK code, which only appears in the log.
        /// </summary>
        public static bool ForbidMemberVoice(int memberID, bool bEnable)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            // bEnable is passed straight through and this method does not interpret it. The third
            // argument is always string.Empty.
            int ret = m_voiceengine.ForbidMemberVoice(memberID, bEnable, string.Empty);
            Debug.Log("GCloudVoiceSDK ForbidMemberVoice , memberID := " + memberID + " , bEnable := " + bEnable + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The role mapping matches JoinNationalRoom.
        /// </summary>
        public static bool ChangeRole(VoiceRole newRole)
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            GCloudVoiceRole _role = newRole == VoiceRole.Anchor ? GCloudVoiceRole.ANCHOR : GCloudVoiceRole.AUDIENCE;

            // The result of a role change is not reported through any delegate in this class, so
            // the returned bool is the only outcome a caller sees.
            int ret = m_voiceengine.ChangeRole(_role, string.Empty);
            Debug.Log("GCloudVoiceSDK ChangeRole , role := " + _role + " , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pause and resume report only success or failure. The SDK code appears in the log alone.
        /// </summary>
        public static bool PauseBGMPlay()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            // Nothing here checks whether background music is playing. The engine's return code
            // alone decides the result, so pausing with no music playing gives whatever code the
            // engine returns.
            int ret = m_voiceengine.PauseBGMPlay();
            Debug.Log("GCloudVoiceSDK PauseBGMPlay , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        public static bool ResumeBGMPlay()
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RealTimeVoice.m_voiceengine is null");
                return false;
            }

            int ret = m_voiceengine.ResumeBGMPlay();
            Debug.Log("GCloudVoiceSDK ResumeBGMPlay , ret := " + ret);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }
    }
}
