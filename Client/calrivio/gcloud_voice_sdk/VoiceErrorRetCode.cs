/*
 * Holds a single code with value 1, so the default value 0 matches no named member.
 */
namespace calrivio.gcloud_voice_sdk
{
    public enum VoiceErrorRetCode
    {
        ApplyMessageKey = 1
    }
}
