/*
 * Holds plain field records for downloaded and pre-update files, and a WebClient whose requests
 * time out. WebClientTimeOut overrides GetWebRequest so each request it creates gets mTimeOut as
 * its Timeout in milliseconds. That is 5000 unless another value is passed to the constructor.
 */
using System;
    using System.Net;

namespace calrivio
{
    internal class DownloadedFile
    {
        public string path;
        public DateTime downTime;
        public uint version;
        public bool isPreUpdate;
    }
    internal class PreUpdateFile
    {
        public string path;
        public string pos;
        public string target;
        public string pkg;
        public int version;
        public int pid;
        public string zip;
        public string zhash;
        public int zsize;
        public string hash;
        public int size;
        public int tryCount;
        public bool full;

    }
    internal class WebClientTimeOut : WebClient
    {
        private int mTimeOut = 5000;

        public WebClientTimeOut()
        {
        }
        public WebClientTimeOut(int timeOut)
        {
            mTimeOut = timeOut;
        }
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = mTimeOut;
            return request;
        }
    }
}
