/*
 * Has no zero member, so default(GCloudVoiceRole) is 0 and matches neither named role.
 */
namespace gcloud_voice
{
    public enum GCloudVoiceRole
    {
        ANCHOR = 1,
        AUDIENCE = 2
    }
}
