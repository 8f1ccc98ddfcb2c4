// Stand-in for Lebian's update SDK (lbsdk): answers as a client without the SDK built in (no update, nothing left to download).
using System;

namespace lbsdk
{
    public static class LebianSdkAgent
    {
        /// <summary>Result passed to queryUpdate's callback when the SDK is not present.</summary>
        public const int NotIntegrated = -2;

        public static bool integrated { get { return false; } }

        public static void queryUpdate(Action<int> callback, string param)
        {
            if (callback != null) callback(NotIntegrated);
        }

        public static bool afterUpdate() { return false; }
        public static bool beginDownload() { return false; }
        public static bool twiceloadIsFinish() { return true; }
        public static bool isDownloadFinished() { return true; }
        public static int singleFileDownload(string url) { return -1; }
    }
}
