/*
 * Describes a file to fetch: candidate urls with counters, a local path, plain and zipped hashes,
 * a finish callback, priority, retries and result flags.
 */
namespace calrivio
{
    public struct DownloadUri
    {
        public string url;
        public int count;
        /// <summary>
        /// The counter starts at zero for a new url.
        /// </summary>
        public DownloadUri(string uri)
        {
            this.url = uri;
            count = 0;
        }
    }
    public class DownloadFile
    {
        public DownloadUri[] Urls;
        public string PathName;
        public string hash;
        public string zhash;
        public DownloadCallback cbFinished;
        public int Priority;
        public int TryCount;
        public bool Ziped;
        public eDownloadResult Result;
        public bool Downloaded;
        public bool idle;
    }
}
