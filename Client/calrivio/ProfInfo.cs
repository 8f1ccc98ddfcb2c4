/*
 * Profiling helpers built around ProfMonitor.Me. ProfLog is meant for using blocks: when the
 * monitor is enabled, it calls Begin on construction and End on Dispose. ProfNode and StatNode
 * hold timing data, and the two comparers sort them by total, largest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class ProfLog : IDisposable
    {
        private string mName;
        private int mDeepth;
        private bool mUsed;
        private bool mIsRoot;

        /// <summary>
        /// mUsed is fixed here, so toggling the monitor mid-scope never leads to an End without a
        /// matching Begin.
        /// </summary>
        public ProfLog(string name, bool isRoot)
        {
            mUsed = ProfMonitor.Me.enabled;
            mIsRoot = isRoot;
            if (mUsed)
            {
                mName = name;
                ProfMonitor.Me.Begin(mName);
                // Depth after Begin, compared in Dispose to detect a scope that was already
                // closed.
                mDeepth = ProfMonitor.Me.deepth;
            }
        }
        
        public ProfLog(string fmt, params object[] args)
        {
            mUsed = ProfMonitor.Me.enabled;
            mIsRoot = false;
            if (mUsed)
            {
                mName = string.Format(fmt, args);
                ProfMonitor.Me.Begin(mName);
                mDeepth = ProfMonitor.Me.deepth;
            }
        }

        /// <summary>
        /// Passes false, which Dispose ignores, so End runs only on an explicit Dispose.
        /// </summary>
        ~ProfLog()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || !mUsed)
            {
                return;
            }
            // A monitor depth below this scope's means the scope was already ended, so only a
            // warning is logged.
            if (mDeepth > ProfMonitor.Me.deepth)
            {
                Debug.LogWarning(string.Format("ProfLog Error: *{0}* IS ENDED.", mName));
                return;
            }
            ProfMonitor.Me.End(mName, mIsRoot);
        }
    }

    public class ProfNode
    {
        public Dictionary<string, ProfNode> childs;
        public string name;
        public ProfNode parent;

        public double max;
        public double min;
        public double total;

        public long beg;
        public int count;
    }

    public class StatNode
    {
        public string name;
        public double max;
        public double min;
        public double total;
        public int times;
        public bool enter;
    }

    public class ProfInfo
    {
        public ProfNode root;
        public ProfNode cur;
        public float mPrevOutput;
    }

    public class ProfNodeCompare : IComparer<ProfNode>
    {
        /// <summary>
        /// Comparing b to a gives descending order by total.
        /// </summary>
        public int Compare(ProfNode a, ProfNode b)
        {
            return b.total.CompareTo(a.total);
        }
    }

    public class StatNodeCompare : IComparer<StatNode>
    {
        public int Compare(StatNode a, StatNode b)
        {
            return b.total.CompareTo(a.total);
        }
    }
}
