/*
 * Hierarchical timing profiler. Begin and End pairs build a per-thread tree of named nodes under a
 * root, and each node accumulates count, total, min and max seconds from Stopwatch ticks. Each
 * thread gets its own tree, keyed by managed thread id and created under a static lock. When End
 * brings the cursor back to the root and outTime seconds have passed, the root is closed and a
 * report is built: an indented tree plus the top entries aggregated by name. The report is
 * appended to a log file and, if a connection is up, sent over TCP, and then all counters reset.
 * Nothing is timed until enabled is set true, which creates the log folder and starts a coroutine
 * that connects to the profiling server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace calrivio
{
    /// <summary>
    /// Prof代码运行性能
    /// </summary>
    public class ProfMonitor
    {
        /// <summary>
        /// The server host comes from config, falling back to a built-in host when the key is
        /// missing.
        /// </summary>
        static string sProfServer = BundlePostConfig.GetValue("ProfServer") ?? "203.0.113.9";
        static int sProfSvrPort = 8002;

        /// <summary>
        /// 单件
        /// </summary>
        public static ProfMonitor Me
        {
            get
            {
                // Lazily created on first access; the instance starts disabled.
                if (sInst == null)
                    return sInst = new ProfMonitor();
                return sInst;
            }
        }

        /// <summary>
        /// 多久输出一次数据
        /// </summary>
        public float outTime
        {
            get { return mOutputTime; }
            set { mOutputTime = value; }
        }

        /// <summary>
        /// 一次输出记录前XX
        /// </summary>
        public int topCount
        {
            get { return mTopCount; }
            set { mTopCount = value; }
        }

        /// <summary>
        /// 是否允许计时
        /// </summary>
        public bool enabled
        {
            get { return mEnable; }
            set
            {
                // Setup runs only on a false-to-true change, and a connect is started only when no
                // socket exists, so toggling does not open duplicate connections.
                if (value && !mEnable)
                {
                    CoreUtility.CheckAndCreateFolder(mLogFolder);
                    if (sUseProfServer && mConnect == null)
                        BackgroundWorker.Me.StartCoroutine(DoConnectProfServer());
                }
                mEnable = value;
            }
        }

        public int deepth
        {
            get { return mDeepth; }
        }

        public string LogFolder
        {
            get { return mLogFolder; }
            set { mLogFolder = value; }
        }

        public static bool UseProfServer
        {
            get { return sUseProfServer; }
            set { sUseProfServer = value; }
        }

        public static string ProfServer
        {
            get { return sProfServer; }
            set { sProfServer = value; }
        }

        public static int ProfServerPort
        {
            get { return sProfSvrPort; }
            set { sProfSvrPort = value; }
        }

        static object sProfLock = new object();
        static bool sUseProfServer = true;
        static ProfMonitor sInst = null;
        /// <summary>
        /// Per-thread trees keyed by ManagedThreadId; created lazily in GetProfInfo.
        /// </summary>
        Dictionary<int, ProfInfo> mRoots;

        float mOutputTime = 60f;
        /// <summary>
        /// Share of the root total below which nodes and name statistics are left out of reports;
        /// 0.00001 is 0.001%.
        /// </summary>
        float mMinUsage = 0.00001f;
        int mTopCount = 20;
        /// <summary>
        /// A single counter shared by all threads, raised in EnterNode and lowered when LeaveNode
        /// moves to a parent.
        /// </summary>
        int mDeepth = 0;
        string mLogFolder = Application.persistentDataPath + "/Logs/";
        string mLogFile = null;
        bool mEnable = false;
        bool mStarted = false;
        Socket mConnect = null;
        /// <summary>
        /// Set by the socket callback and polled by the connect coroutine on the main loop.
        /// </summary>
        bool mProfServerConnected = false;
        /// <summary>
        /// Send gate: set when a connect or send completes and cleared before each BeginSend. A
        /// report produced while the previous send is still pending closes the connection in
        /// writeFile.
        /// </summary>
        bool mProfSended = false;

        public ProfMonitor()
        {
            // mEnable is false at construction time, so this is skipped for the singleton created
            // by Me; the enabled setter creates the log folder and connects when profiling is turned on.
            if (!mEnable)
                return;

            CoreUtility.CheckAndCreateFolder(mLogFolder);
            if(sUseProfServer)
                BackgroundWorker.Me.StartCoroutine(DoConnectProfServer());
        }

        ~ProfMonitor()
        {
            // Closes the socket when the instance is finalized, if it is still connected.
            if (mConnect != null && mConnect.Connected)
                mConnect.Close();
        }

        System.Collections.IEnumerator DoConnectProfServer()
        {
            // Polls every 0.1 s for the callback's flag. On success it sends the device line, and
            // after 20 s it closes and nulls mConnect so a later enable can try again.
            mProfServerConnected = false;
            mConnect = new Socket(AddressFamily.InterNetwork, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            mConnect.BeginConnect(sProfServer, sProfSvrPort, OnConnected, null);

            float begTime = Time.realtimeSinceStartup;
            while(true)
            {
                yield return new WaitForSeconds(0.1f);
                if (mProfServerConnected)
                {
                    SendDeviceName();
                    yield break;
                }

                if (Time.realtimeSinceStartup - begTime >  20)
                {
                    Debug.LogWarning("Connect Profiler Server failed.");
                    mConnect.Close();
                    mConnect = null;
                    break;
                }
            }
        }

        void SendDeviceName()
        {
            IPAddress[] adress = Dns.GetHostAddresses(Dns.GetHostName());
            string localIP = null;
            for (int i = 0; i < adress.Length; i++)
            {
                if (adress[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = adress[i].ToString();
                    break;
                }
            }
            string model = SystemInfo.deviceModel;
            if (localIP != null && !string.IsNullOrEmpty(model))
            {
                string msg = "@out " + localIP + " " + model + "\n";
                mConnect.Send(Encoding.UTF8.GetBytes(msg));
            }
            else
            {
                mConnect.Close();
                mConnect = null;
            }
        }

        void OnConnected(IAsyncResult result)
        {
            // Runs on a socket callback thread; it only sets flags that the coroutine and
            // writeFile read.
            if (mConnect == null || !mConnect.Connected)
                return;

            try
            {
                mConnect.EndConnect(result);
                mProfServerConnected = true;
                mProfSended = true;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        void OnSended(IAsyncResult result)
        {
            if (mConnect == null || !mConnect.Connected)
                return;

            try
            {
                mConnect.EndSend(result);
                // Re-opens the send gate so writeFile may send the next report.
                mProfSended = true;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// 分线程逻辑
        /// </summary>
        ProfInfo GetProfInfo()
        {
            bool locked = false;
            try
            {
                // Waits at most 10 ms for the lock. On timeout or exception null is returned, and
                // Begin and End then skip that call.
                locked = Monitor.TryEnter(sProfLock, 10);
                if (locked)
                {
                    if (mRoots == null)
                    {
                        mRoots = new Dictionary<int, ProfInfo>();
                    }

                    // Trees are keyed by thread, so nodes begun on different threads never nest
                    // into each other.
                    int id = Thread.CurrentThread.ManagedThreadId;
                    ProfInfo pi = null;

                    if (!mRoots.TryGetValue(id, out pi))
                    {
                        pi = InitRoot();
                        mRoots[id] = pi;
                    }

                    return pi;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (locked)
                    Monitor.Exit(sProfLock);
            }
        }

        /// <summary>
        /// 开始一个计时名称
        /// </summary>
        /// <param name="name"></param>
        public void Begin(string name)
        {
            if (!mEnable)
                return;

            // GetNode reuses the current node's child of the same name, so repeated Begin/End
            // pairs at the same place accumulate into one node.
            ProfInfo pi = GetProfInfo();

            ProfNode node = GetNode(pi, name);
            if (node != null)
                EnterNode(pi, node);
        }

        /// <summary>
        /// 开始一个计时名称
        /// </summary>
        /// <param name="fmt"></param>
        /// <param name="args"></param>
        public void Begin(string fmt, params object[] args)
        {
            // The name is formatted before the enabled check, so this overload pays for
            // string.Format even when profiling is off.
            string name = string.Format(fmt, args);
            Begin(name);
        }

        /// <summary>
        /// 结束一个计时名称
        /// 异常方式可能导致结束没有完全，但最终结果会调整栈顶
        /// </summary>
        /// <param name="name"></param>
        public void End(string name, bool isRoot = false)
        {
            if (!mEnable)
                return;

            ProfInfo pi = GetProfInfo();
            if (pi == null || pi.cur == null || pi.root == null)
                return;

            if (string.IsNullOrEmpty(name))
            {
                // An empty name closes whatever node is current, without checking its name.
                LeaveNode(pi, pi.cur);
            }
            else
            {
                // Unwinds nodes left open, with a warning for each, until the named node or the
                // root is current. For example, after Begin A and Begin B, End A warns that B did
                // not end, leaves B, then leaves A.
                while (name != pi.cur.name && pi.cur != pi.root)
                {
                    Debug.LogWarning(string.Format("ProfLog Error: *{0}* NOT END.", pi.cur.name));
                    LeaveNode(pi, pi.cur);
                }

                // If the name is not open at all, the loop stops at the root and nothing more is
                // left.
                if (name == pi.cur.name && pi.cur != pi.root)
                {
                    LeaveNode(pi, pi.cur);
                }
            }

            // With isRoot, each node still open from the cursor upward is logged; the root itself
            // is not, since its parent is null.
            if (isRoot && pi.cur != pi.root)
            {
                ProfNode cur = pi.cur;
                while (cur.parent != null)
                {
                    calrivioLogUtil.Log("Profile Node Not Close: " + cur.name);
                    cur = cur.parent;
                }
            }

            // Output happens only at root level, so a report never cuts through an open
            // measurement.
            if (pi.cur == pi.root && Time.realtimeSinceStartup - pi.mPrevOutput > mOutputTime)
            {
                // Flush closes the root interval, the report is written, and Restart zeroes every
                // node and restarts the root clock.
                Flush(pi);
                WriteProfInfo(pi);

                Restart(pi);

                pi.mPrevOutput = Time.realtimeSinceStartup;
            }
        }

        void WriteProfInfo(ProfInfo pi)
        {
            // No report is written when nothing was begun under the root.
            if (pi.root == null || pi.root.childs.Count == 0)
                return;

            StringBuilder sb = new StringBuilder();
            sb.Append(">> Long Prof Log: ");
            sb.Append(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            // The thread id is printed in decimal and in hex.
            sb.AppendLine(string.Format("at thread: {0}(0x{0:x}) Profile", Thread.CurrentThread.ManagedThreadId));
            sb.AppendLine("++++ name: used(%), {times, total(us)}, {min(us), max(us), avg(us)}");

            // The root total is the 100% reference for every percentage in the report.
            sb.AppendLine(TraceNode(pi.root, "", "", pi.root.total));
            sb.AppendLine(string.Format("++++ The top {0} of maximize function call expended statistics:", mTopCount));

            Dictionary<string, StatNode> statMap = new Dictionary<string, StatNode>();
            foreach (var kv in pi.root.childs)
            {
                statNode(statMap, kv.Value);
            }
            sb.AppendLine(traceStat(statMap, pi.root.total));
            writeFile(sb.ToString());
        }

        /// <summary>
        /// Aggregates nodes by name across the whole tree. The enter flag adds total only at the
        /// outermost occurrence of a name on a path, because nested time is already inside it. For
        /// example, X of 5 ms containing X of 2 ms gives total 5 ms and times 2.
        /// </summary>
        void statNode(Dictionary<string, StatNode> statMap, ProfNode node)
        {
            // Nodes never completed are skipped along with their whole subtree.
            if (node.count == 0)
                return;

            StatNode sn;
            if (!statMap.TryGetValue(node.name, out sn))
            {
                sn = new StatNode();
                sn.name = node.name;
                sn.enter = false;
                sn.total = 0;
                sn.times = 0;
                sn.max = 0;
                sn.min = float.MaxValue;

                statMap.Add(node.name, sn);
            }

            bool statTotal = !sn.enter;
            if (statTotal)
                sn.enter = true;

            if (statTotal)
                sn.total += node.total;
            sn.times += node.count;
            if (node.max > sn.max)
                sn.max = node.max;
            if (node.min < sn.min)
                sn.min = node.min;

            if (node.childs != null)
            {
                foreach(var kv in node.childs)
                {
                    statNode(statMap, kv.Value);
                }
            }

            if (statTotal)
                sn.enter = false;
        }

        string traceStat(Dictionary<string, StatNode> statMap, double ticktotal)
        {
            StringBuilder sb = new StringBuilder();
            List<StatNode> sns = new List<StatNode>();
            foreach (var kv in statMap)
            {
                // Names whose share of the root total is at most mMinUsage are dropped before
                // sorting.
                if (kv.Value.total / ticktotal > mMinUsage)
                    sns.Add(kv.Value);
            }
            sns.Sort(new StatNodeCompare());

            for (int i = 0; i < mTopCount && i < sns.Count; i++)
            {
                StatNode sn = sns[i];
                // Seconds are converted to microseconds, e.g. 0.002 s gives 2000.0; the average is
                // total microseconds divided by times.
                double elapsed = sn.total * 1000 * 1000;
                double min = sn.min * 1000 * 1000;
                double max = sn.max * 1000 * 1000;
                double percent = sn.total / ticktotal * 100.0;
                sb.AppendLine(string.Format("  {0}: \t{1:0.0}%, {{{2}, {3:0.0}}}, {{{4:0.0}, {5:0.0}, {6:0.0}}}",
                    sn.name, percent, sn.times, elapsed, min, max, elapsed / sn.times));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders one line for the node, then recurses into children that completed at least once
        /// and pass the share filter, sorted with ProfNodeCompare. Non-last children get the "|-"
        /// connector and the last gets "'-".
        /// </summary>
        string TraceNode(ProfNode node, string pertab, string tab, double rootTotal)
        {
            StringBuilder sb = new StringBuilder();

            double totalus = node.total * 1000 * 1000;
            double minus = node.min * 1000 * 1000;
            double maxus = node.max * 1000 * 1000;
            // The root always has a count of at least 1 here because Flush runs before the report,
            // so the average does not divide by zero.
            double percent = node.total / rootTotal * 100.0;
            int count = node.count;

            sb.AppendLine(string.Format("{0}{1}{2}: {3:0.0}%, {{{4}, {5:0.0}}}, {{{6:0.0}, {7:0.0}, {8:0.0}}}",
                pertab, tab, node.name, percent, count, totalus, minus, maxus, totalus / count));

            if (node.childs == null || node.childs.Count == 0)
                return sb.ToString();

            List<ProfNode> subs = new List<ProfNode>();
            foreach (var kv in node.childs)
            {
                if (kv.Value == null || kv.Value.count <= 0 || kv.Value.total / rootTotal <= mMinUsage)
                    continue;

                subs.Add(kv.Value);
            }
            subs.Sort(new ProfNodeCompare());

            // Root children get no leading prefix. Deeper levels extend pertab with "| " under a
            // non-last sibling, so the bar continues, or with two spaces under the last one.
            string ntab = tab == "" ? tab : pertab + (tab == "|-" ? "| " : "  ");
            for (int i = 0; i < subs.Count; i++)
            {
                sb.Append(TraceNode(subs[i], ntab, (i != subs.Count - 1) ? "|-" : "'-", rootTotal));
            }

            return sb.ToString();
        }

        ProfInfo InitRoot()
        {
            ProfInfo pi = new ProfInfo();
            // The root's clock starts at creation, and min starts at float.MaxValue so the first
            // sample always becomes the minimum.
            pi.root = new ProfNode()
            {
                name = "Root",
                max = 0,
                min = float.MaxValue,
                count = 0,
                beg = Stopwatch.GetTimestamp(),
                total = 0,
            };
            pi.cur = pi.root;
            pi.mPrevOutput = Time.realtimeSinceStartup;

            return pi;
        }

        string StartLog()
        {
            StringBuilder sb = new StringBuilder();
            // Header prepended once, to the first report written in this session.
            sb.AppendLine(string.Format("======================= Prof Tree Log Start at : {0:yyyy/MM/dd HH:mm:ss} =====================", DateTime.Now));
            sb.AppendLine("++++ Source Name: [0]com.example.game");
            sb.AppendLine();

            return sb.ToString();
        }

        // 分线程逻辑
        ProfNode GetNode(ProfInfo pi, string name)
        {
            // Finds or creates the current node's child by name. A new child has beg 0, marking it
            // as not entered.
            if (pi == null || pi.cur == null)
                return null;

            ProfNode sub;
            if (pi.cur.childs != null)
            {
                if (pi.cur.childs.TryGetValue(name, out sub))
                    return sub;
            }
            else
            {
                pi.cur.childs = new Dictionary<string, ProfNode>();
            }

            sub = new ProfNode()
            {
                parent = pi.cur,
                name = name,
                max = 0,
                min = float.MaxValue,
                count = 0,
                total = 0,
                beg = 0,
            };
            pi.cur.childs.Add(name, sub);

            return sub;
        }

        void EnterNode(ProfInfo pi, ProfNode node)
        {
            // Re-entering a node that is already open overwrites its start stamp.
            node.beg = Stopwatch.GetTimestamp();

            pi.cur = node;
            mDeepth++;
        }

        void LeaveNode(ProfInfo pi, ProfNode node)
        {
            // beg 0 marks a node not entered or already left; a second leave is refused without
            // moving the cursor.
            if (node.beg == 0)
            {
                Debug.LogWarning("Only leave node once.");
                return;
            }

            // Ticks are turned into seconds; for example, 50,000 ticks at a frequency of
            // 10,000,000 Hz gives 0.005 s.
            double elapsed = (Stopwatch.GetTimestamp() - node.beg) / (double)Stopwatch.Frequency;
            if (elapsed > node.max)
                node.max = elapsed;
            if (elapsed < node.min)
                node.min = elapsed;
            node.total += elapsed;
            node.count++;
            node.beg = 0;

            if (node.parent != null)
            {
                // Only non-root nodes move the cursor up; the root stays current.
                pi.cur = node.parent;
                mDeepth--;
            }
            else
            {
                Debug.LogWarning("Can't leave root node.");
            }
        }

        void writeFile(string log)
        {
            // log
            if (!mStarted)
            {
                mStarted = true;
                log = StartLog() + "\n" + log;
            }

            // c/s
            if (mConnect != null && mConnect.Connected)
            {
                // A send starts only when the previous one has completed; otherwise the connection
                // is dropped and later reports go only to the file.
                if (mProfSended)
                {
                    mProfSended = false;
                    log += "\n";
                    byte[] buffer = Encoding.UTF8.GetBytes(log);
                    mConnect.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, OnSended, mConnect);
                }
                else
                {
                    Debug.LogError("Send profile log failed.");
                    mConnect.Close();
                    mConnect = null;
                }
            }

            // file
            if (mLogFile == null)
            {
                DateTime dt = DateTime.Now;
                // The name is fixed at the first write, so later reports append to the same file;
                // {0:00} keeps all digits of the year.
                mLogFile = string.Format("prof{0:00}{1:00}{2:00}_{3:00}{4:00}{5:00}.log",
                    dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            }
            // Encoding.ASCII writes any non-ASCII character in node names as '?'.
            File.AppendAllText(mLogFolder + mLogFile, log, Encoding.ASCII);
        }

        void Flush(ProfInfo pi)
        {
            if (pi.root == null)
                return;

            // Closes the root interval the same way LeaveNode does, but without moving the cursor.
            double elapsed = (Stopwatch.GetTimestamp() - pi.root.beg) / (double)Stopwatch.Frequency;
            if (elapsed > pi.root.max)
                pi.root.max = elapsed;
            if (elapsed < pi.root.min)
                pi.root.min = elapsed;
            pi.root.total += elapsed;
            pi.root.count++;
            pi.root.beg = 0;
        }

        void Restart(ProfInfo pi)
        {
            if (pi.root == null)
                return;

            // Node objects are kept and only zeroed, so names that do not recur stay in the tree
            // with count 0 and are filtered out of later reports.
            pi.cur = pi.root;
            // clear nodes form root
            ResetNode(pi.root);
            // Restarts the root clock so the next interval is measured from now.
            pi.root.beg = Stopwatch.GetTimestamp();
        }

        void ResetNode(ProfNode node)
        {
            // Resets the node and its whole subtree to the same initial values that InitRoot and
            // GetNode use.
            node.max = 0;
            node.min = float.MaxValue;
            node.count = 0;
            node.total = 0;
            node.beg = 0;

            if (node.childs == null)
                return;

            foreach (var kv in node.childs)
            {
                ResetNode(kv.Value);
            }
        }
    }
}
