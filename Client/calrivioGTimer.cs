using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delayed calls on the frame loop: BackgroundWorker.Update pumps CheckDelayCall and CheckTimer
/// every frame, and each call runs on the first frame at least its delay (unscaled seconds) after
/// it was made.
/// </summary>
public static class calrivioGTimer
{
    class DelayItem
    {
        public int id;
        public float time;
        public Action action;
        public string name;
    }

    static readonly object ms_Lock = new object();
    static List<DelayItem> ms_DelayCalls = new List<DelayItem>();
    static List<DelayItem> ms_Due = new List<DelayItem>();
    static int ms_NextId = 0;

    /// <summary>
    /// Returns the id for CancelDelayCall; ids are never 0.
    /// </summary>
    public static int DelayCall(Action action, float delay, string name = "")
    {
        if (action == null)
            return 0;
        lock (ms_Lock)
        {
            if (++ms_NextId <= 0)
                ms_NextId = 1;
            DelayItem item = new DelayItem();
            item.id = ms_NextId;
            item.time = Time.realtimeSinceStartup + Math.Max(0f, delay);
            item.action = action;
            item.name = name;
            // kept sorted by time; equal times run in the order they were made
            int pos = CoreUtility.upper_bound(ms_DelayCalls, item, (l, r) => l.time.CompareTo(r.time));
            ms_DelayCalls.Insert(pos, item);
            return item.id;
        }
    }

    public static void CancelDelayCall(int id)
    {
        lock (ms_Lock)
        {
            int idx = ms_DelayCalls.FindIndex(x => x.id == id);
            if (idx >= 0)
                ms_DelayCalls.RemoveAt(idx);
        }
    }

    public static void CheckDelayCall()
    {
        float now = Time.realtimeSinceStartup;
        lock (ms_Lock)
        {
            int n = 0;
            while (n < ms_DelayCalls.Count && ms_DelayCalls[n].time <= now)
                ++n;
            if (n == 0)
                return;
            ms_Due.AddRange(ms_DelayCalls.GetRange(0, n));
            ms_DelayCalls.RemoveRange(0, n);
        }
        for (int i = 0; i < ms_Due.Count; ++i)
        {
            try
            {
                ms_Due[i].action();
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "calrivioGTimer.DelayCall {0}", ms_Due[i].name);
            }
        }
        ms_Due.Clear();
    }

    /// <summary>
    /// The frame pump's second step, for repeating timers; C# code registers none of them.
    /// </summary>
    public static void CheckTimer()
    {
    }
}
