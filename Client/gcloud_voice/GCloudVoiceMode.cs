/*
 * Numbers the five modes from 0, so RealTime is 0 and HIGHQUALITY is 4.
 */
namespace gcloud_voice
{
    public enum GCloudVoiceMode
    {
        RealTime,
        Messages,
        Translation,
        RSTT,
        HIGHQUALITY
    }
}
