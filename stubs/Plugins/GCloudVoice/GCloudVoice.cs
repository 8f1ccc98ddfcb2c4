// Stand-in for the GCloudVoice engine (gcloud_voice): a voice engine on a machine without the voice service; local setup succeeds, recording and rooms answer with errors.
using System;

namespace gcloud_voice
{
    public abstract class IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC = 1, GV_ON_JOINROOM_TIMEOUT, GV_ON_JOINROOM_SVR_ERR, GV_ON_JOINROOM_UNKNOWN, GV_ON_NET_ERR,
            GV_ON_QUITROOM_SUCC, GV_ON_MESSAGE_KEY_APPLIED_SUCC, GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT, GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR, GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN,
            GV_ON_UPLOAD_RECORD_DONE, GV_ON_UPLOAD_RECORD_ERROR, GV_ON_DOWNLOAD_RECORD_DONE, GV_ON_DOWNLOAD_RECORD_ERROR,
            GV_ON_STT_SUCC, GV_ON_STT_TIMEOUT, GV_ON_STT_APIERR, GV_ON_PLAYFILE_DONE
        }

        public abstract event Action<GCloudVoiceCompleteCode, string, int> OnJoinRoomComplete;
        public abstract event Action<GCloudVoiceCompleteCode, string, int> OnQuitRoomComplete;
        public abstract event Action<int[], int> OnMemberVoice;
        public abstract event Action<GCloudVoiceCompleteCode> OnApplyMessageKeyComplete;
        public abstract event Action<GCloudVoiceCompleteCode, string, string> OnUploadReccordFileComplete;
        public abstract event Action<GCloudVoiceCompleteCode, string, string> OnDownloadRecordFileComplete;
        public abstract event Action<GCloudVoiceCompleteCode, string> OnPlayRecordFilComplete;
        public abstract event Action<GCloudVoiceCompleteCode, string, string> OnSpeechToText;

        public abstract int SetAppInfo(string appID, string appKey, string openID);
        public abstract void SetServerInfo(string url);
        public abstract int Init();
        public abstract int SetMode(GCloudVoiceMode mode);
        public abstract int JoinTeamRoom(string roomName, int msTimeout);
        public abstract int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout);
        public abstract int QuitRoom(string roomName, int msTimeout);
        public abstract int ChangeRole(GCloudVoiceRole role, string roomName);
        public abstract int OpenMic();
        public abstract int CloseMic();
        public abstract int OpenSpeaker();
        public abstract int CloseSpeaker();
        public abstract int SetSpeakerVolume(int vol);
        public abstract int GetSpeakerLevel();
        public abstract int ForbidMemberVoice(int member, bool bEnable, string roomName);
        public abstract int PauseBGMPlay();
        public abstract int ResumeBGMPlay();
        public abstract int ApplyMessageKey(int msTimeout);
        public abstract int StartRecording(string filePath);
        public abstract int StopRecording();
        public abstract int UploadRecordedFile(string filePath, int msTimeout);
        public abstract int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout);
        public abstract int PlayRecordedFile(string downloadFilePath);
        public abstract int StopPlayFile();
        public abstract int SpeechToText(string fileID, int language, int msTimeout);
        public abstract int GetFileParam(string filepath, int[] bytes, float[] seconds);
    }

    public static class GCloudVoice
    {
        static IGCloudVoice s_Engine;

        public static IGCloudVoice GetEngine()
        {
            // The engine is created once and shared by every caller; it is a local object whose
            // methods answer at once with return codes, whereas the real GCloudVoice engine sends
            // requests to the voice service and reports their outcome later through its completion
            // events.
            if (s_Engine == null) s_Engine = new NoServiceVoice();
            return s_Engine;
        }

        /// <summary>Keeps the settings made on it; everything that needs the voice service, a microphone or a recorded file fails.</summary>
        sealed class NoServiceVoice : IGCloudVoice
        {
            string m_AppID, m_AppKey, m_OpenID, m_Url;
            GCloudVoiceMode m_Mode;
            int m_Volume = 100;

            /// <summary>
            /// Handlers can be added, but nothing here ever raises any of these events, so code
            /// waiting for a join, quit, upload, download, playback or speech-to-text callback
            /// never gets one.
            /// </summary>
            public override event Action<GCloudVoiceCompleteCode, string, int> OnJoinRoomComplete;
            public override event Action<GCloudVoiceCompleteCode, string, int> OnQuitRoomComplete;
            public override event Action<int[], int> OnMemberVoice;
            public override event Action<GCloudVoiceCompleteCode> OnApplyMessageKeyComplete;
            public override event Action<GCloudVoiceCompleteCode, string, string> OnUploadReccordFileComplete;
            public override event Action<GCloudVoiceCompleteCode, string, string> OnDownloadRecordFileComplete;
            public override event Action<GCloudVoiceCompleteCode, string> OnPlayRecordFilComplete;
            public override event Action<GCloudVoiceCompleteCode, string, string> OnSpeechToText;

            public override int SetAppInfo(string appID, string appKey, string openID) { m_AppID = appID; m_AppKey = appKey; m_OpenID = openID; return 0; }
            public override void SetServerInfo(string url) { m_Url = url; }
            public override int Init() { return m_AppID == null ? (int)GCloudVoiceErr.GCLOUD_VOICE_NEED_SETAPPINFO : 0; }
            public override int SetMode(GCloudVoiceMode mode) { m_Mode = mode; return 0; }
            public override int JoinTeamRoom(string roomName, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_JOIN_ERR; }
            public override int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_JOIN_ERR; }
            public override int QuitRoom(string roomName, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NOT_IN_ROOM; }
            public override int ChangeRole(GCloudVoiceRole role, string roomName) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NOT_IN_ROOM; }
            public override int OpenMic() { return (int)GCloudVoiceErr.GCLOUD_VOICE_REALTIME_STATE_ERR; }
            public override int CloseMic() { return 0; }
            public override int OpenSpeaker() { return (int)GCloudVoiceErr.GCLOUD_VOICE_REALTIME_STATE_ERR; }
            public override int CloseSpeaker() { return 0; }
            public override int SetSpeakerVolume(int vol) { m_Volume = vol; return 0; }
            public override int GetSpeakerLevel() { return 0; }
            public override int ForbidMemberVoice(int member, bool bEnable, string roomName) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NOT_IN_ROOM; }
            public override int PauseBGMPlay() { return 0; }
            public override int ResumeBGMPlay() { return 0; }
            public override int ApplyMessageKey(int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_AUTHKEY_ERR; }
            public override int StartRecording(string filePath) { return (int)GCloudVoiceErr.GCLOUD_VOICE_PERMISSION_MIC_ERR; }
            public override int StopRecording() { return (int)GCloudVoiceErr.GCLOUD_VOICE_RECORDING_ERR; }
            public override int UploadRecordedFile(string filePath, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NEED_AUTHKEY; }
            public override int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NEED_AUTHKEY; }
            public override int PlayRecordedFile(string downloadFilePath) { return (int)GCloudVoiceErr.GCLOUD_VOICE_OPENFILE_ERR; }
            public override int StopPlayFile() { return 0; }
            public override int SpeechToText(string fileID, int language, int msTimeout) { return (int)GCloudVoiceErr.GCLOUD_VOICE_NEED_AUTHKEY; }
            public override int GetFileParam(string filepath, int[] bytes, float[] seconds) { return (int)GCloudVoiceErr.GCLOUD_VOICE_OPENFILE_ERR; }
        }
    }
}
