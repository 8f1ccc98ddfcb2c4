/*
 * Callback signature that receives an integer error code together with its message text.
 */
namespace calrivio.gcloud_voice_sdk
{
    public delegate void OnError(int errorCode, string errorMsg);
}
