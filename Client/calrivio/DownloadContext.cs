/*
 * Tracks one running download: its file, web request, last sample time, amount downloaded, speed
 * and status.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace calrivio
{
    public class DownloadContext
    {
        public DownloadFile file;
        public UnityWebRequest request;
        public DateTime prevTime;
        public uint downloded;
        public float speed;
        public eDownloadStatus status;
    }
}
