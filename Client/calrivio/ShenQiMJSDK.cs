/*
 * Declares the static class ShenQiMJSDK, which has no members.
 */
namespace calrivio
{
    public static class ShenQiMJSDK
    {
    }
}
