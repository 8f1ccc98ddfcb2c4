/*
 * Lists voice error codes, with 0 for success and failures grouped in blocks starting at 0x1001,
 * 0x2001, 0x3001, 0x5001, 0x6001, 0x7001 and 0x8001; a member without a value takes the previous
 * value plus one.
 */
namespace gcloud_voice
{
    public enum GCloudVoiceErr
    {
        GCLOUD_VOICE_SUCC,
        /// <summary>
        /// Implicit members count up from here, so GCLOUD_VOICE_POLL_MSG_PARSE_ERR is 4107 and the
        /// explicit 4108 on the next member continues the run; inserting a member mid-block would
        /// shift every later implicit value.
        /// </summary>
        GCLOUD_VOICE_PARAM_NULL = 4097, // 0x00001001
        GCLOUD_VOICE_NEED_SETAPPINFO,
        GCLOUD_VOICE_INIT_ERR,
        GCLOUD_VOICE_RECORDING_ERR,
        GCLOUD_VOICE_POLL_BUFF_ERR,
        GCLOUD_VOICE_MODE_STATE_ERR,
        GCLOUD_VOICE_PARAM_INVALID,
        GCLOUD_VOICE_OPENFILE_ERR,
        GCLOUD_VOICE_NEED_INIT,
        GCLOUD_VOICE_ENGINE_ERR,
        GCLOUD_VOICE_POLL_MSG_PARSE_ERR,
        GCLOUD_VOICE_POLL_MSG_NO = 4108, // 0x0000100C
        GCLOUD_VOICE_REALTIME_STATE_ERR = 8193, // 0x00002001
        GCLOUD_VOICE_JOIN_ERR,
        GCLOUD_VOICE_QUIT_ROOMNAME_ERR,
        GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR,
        GCLOUD_VOICE_CREATE_ROOM_ERR,
        GCLOUD_VOICE_NO_ROOM = 8198, // 0x00002006
        GCLOUD_VOICE_QUIT_ROOM_ERR,
        GCLOUD_VOICE_AUTHKEY_ERR = 12289, // 0x00003001
        GCLOUD_VOICE_PATH_ACCESS_ERR,
        GCLOUD_VOICE_PERMISSION_MIC_ERR,
        GCLOUD_VOICE_NEED_AUTHKEY,
        GCLOUD_VOICE_UPLOAD_ERR,
        GCLOUD_VOICE_HTTP_BUSY,
        GCLOUD_VOICE_DOWNLOAD_ERR,
        GCLOUD_VOICE_SPEAKER_ERR,
        GCLOUD_VOICE_TVE_PLAYSOUND_ERR,
        GCLOUD_VOICE_AUTHING,
        GCLOUD_VOICE_LIMIT,
        /// <summary>
        /// The internal block holds three codes, 20481 to 20483, and no block starts at 0x4001.
        /// </summary>
        GCLOUD_VOICE_INTERNAL_TVE_ERR = 20481, // 0x00005001
        GCLOUD_VOICE_INTERNAL_VISIT_ERR,
        GCLOUD_VOICE_INTERNAL_USED,
        GCLOUD_VOICE_BADSERVER = 24577, // 0x00006001
        GCLOUD_VOICE_STTING = 28673, // 0x00007001
        GCLOUD_VOICE_CHANGE_ROLE = 32769, // 0x00008001
        GCLOUD_VOICE_CHANGING_ROLE,
        GCLOUD_VOICE_NOT_IN_ROOM
    }
}
