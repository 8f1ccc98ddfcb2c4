/*
 * Internal, so usable only inside its assembly; the three states take values 0, 1 and 2.
 */
namespace gcloud_voice
{
    internal enum GCloudVoiceDeviceState
    {
        AUDIO_DEVICE_UNCONNECTED,
        AUDIO_DEVICE_WIREDHEADSET_CONNECTED,
        AUDIO_DEVICE_BULETOOTH_CONNECTED
    }
}
