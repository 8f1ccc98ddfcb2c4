/*
 * Numbers modes from 1, so RealTime is 1 here while GCloudVoiceMode.RealTime is 0.
 */
namespace calrivio.gcloud_voice_sdk
{
    public enum VoiceMode
    {
        RealTime = 1,
        Messages,
        Translation
    }
}
