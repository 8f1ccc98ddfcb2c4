/*
 * Collects runtime statistics on a MonoBehaviour singleton and draws the enabled ones with IMGUI:
 * frame rate, Lua-to-C# call counts, network bytes and message counts, and a Lua GC count. Static
 * hooks such as LuaCallCSharp, NetworkRecved and NetworkSended add to static fields from any
 * caller. Update closes a window every m_UpdateInterval seconds: it stores the window's FPS in a
 * ring buffer and clears those accumulators, so OnGUI and PrintNetwork report only the current
 * window. Update also passes an Escape press to Lua once per press, and TestInstantiateCost is a
 * separate tool that times prefab instantiation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using calrivio;

public class calrivioStatistics : TMonoSingleton<calrivioStatistics>
{
    //统计在一个时间段内平均的特定事件发生次数（除以按照上面配置的统计频率间隔时间内收到的Update消息）
    [NoToLuaAttribute]
    public float m_UpdateInterval = 0.5f;
    /// <summary>
    /// Starts at 0, so the first window is measured from startup.
    /// </summary>
    float m_LastResetTime;
    /// <summary>
    /// Counts Update calls in the current window; OnGUI divides by it to get per-frame figures.
    /// </summary>
    int m_Frames = 0;
    [NoToLuaAttribute]
    public bool m_ShowFPS = false;
    float m_FPS = 0.0f;
    /// <summary>
    /// Holds the FPS of the last 10 windows; Start seeds every slot with 25.
    /// </summary>
    float[] m_FPS_RingBuffer = new float[FPS_RING_BUFFER_LEN];
    const int FPS_RING_BUFFER_LEN = 10;
    /// <summary>
    /// Index of the slot written most recently; Update advances it before writing.
    /// </summary>
    int m_FPS_RingIndex = 0;
    [FixedField]
    bool IsEscaping = false;

    bool m_Show_DeviceInfo = false;
    bool m_auto_setting = false;
    public DeviceLevelDefine.CheckType m_QualitySetting_Depend = DeviceLevelDefine.CheckType.Default;

    [UnityEngine.SerializeField]
    public bool m_Auto_Setting
    {
        get { return m_auto_setting; }

        // Quality is changed only on a false-to-true change, so setting true again does not run
        // the check again. The callback turns the int result into a QualityLevel.
        set
        {
            if (value && !m_auto_setting)
            {
                var checker = m_QualitySetting_Depend;
                QualityCheckHelper.ChangeQualitySetting(checker, (int qua) => QualityInfluenceable.ChangeQualityLevel((QualityLevel)qua));
            }
            m_auto_setting = value;
        }
    }

    [NoToLuaAttribute]
    public bool m_ShowLuaCallCSharp = false;
    [NoToLuaAttribute]
    public bool m_ShowNetwork = false;
    /// <summary>
    /// These accumulators are static, so the network hooks work without an instance; Update resets
    /// them at the end of each window.
    /// </summary>
    static float m_NetworkRecvedLength = 0f;
    static float m_NetworkSendedLength = 0f;
    static List<SGameMsgHead> m_NetworkRecvedMsg = new List<SGameMsgHead>();
    static float m_NetworkRecvedCount = 0f;
    static float m_NetworkSendedCount = 0f;
    static List<SGameMsgHead> m_NetworkSendedMsg = new List<SGameMsgHead>();
    [NoToLuaAttribute]
    public bool m_ShowLuaGC = false;
    int m_LuaGCCount = 0;
    /// <summary>
    /// Call counts keyed "Class.method" for the current window, kept as floats so OnGUI can divide
    /// them into per-frame rates.
    /// </summary>
    static Dictionary<string, float> LuaCallCSharpMap = new Dictionary<string, float> ();

    /// <summary>
    /// When Me tests false these getters return false and the setters do nothing; the same holds
    /// for the three properties below.
    /// </summary>
    public static bool showFPS
    {
        get { return TMonoSingleton<calrivioStatistics>.Me && TMonoSingleton<calrivioStatistics>.Me.m_ShowFPS; }
        set { if (TMonoSingleton<calrivioStatistics>.Me) TMonoSingleton<calrivioStatistics>.Me.m_ShowFPS = value; }
    }
    public static bool showLuaCallCSharp
    {
        get { return TMonoSingleton<calrivioStatistics>.Me && TMonoSingleton<calrivioStatistics>.Me.m_ShowLuaCallCSharp; }
        set { if (TMonoSingleton<calrivioStatistics>.Me) TMonoSingleton<calrivioStatistics>.Me.m_ShowLuaCallCSharp = value; }
    }
    public static bool showLuaGC
    {
        get { return TMonoSingleton<calrivioStatistics>.Me && TMonoSingleton<calrivioStatistics>.Me.m_ShowLuaGC; }
        set { if (TMonoSingleton<calrivioStatistics>.Me) TMonoSingleton<calrivioStatistics>.Me.m_ShowLuaGC = value; }
    }
    public static bool showNetwork
    {
        get { return TMonoSingleton<calrivioStatistics>.Me && TMonoSingleton<calrivioStatistics>.Me.m_ShowNetwork; }
        set { if (TMonoSingleton<calrivioStatistics>.Me) TMonoSingleton<calrivioStatistics>.Me.m_ShowNetwork = value; }
    }
    /// <summary>
    /// Averages all 10 slots, seeds included: after one window at 60 FPS the result is (9×25+60)/10
    /// = 28.5.
    /// </summary>
    public static float averageFPS
    {
        get
        {
            if (null == TMonoSingleton<calrivioStatistics>.Me) return 0f;
            float result = 0f;
            for (int i = 0; i < calrivioStatistics.FPS_RING_BUFFER_LEN; i++)
                result += TMonoSingleton<calrivioStatistics>.Me.m_FPS_RingBuffer[i];
            result /= calrivioStatistics.FPS_RING_BUFFER_LEN;
            return result;
        }
    }
    public static float maxFPS
    {
        get
        {
            if (null == TMonoSingleton<calrivioStatistics>.Me) return 0f;
            return Mathf.Max(TMonoSingleton<calrivioStatistics>.Me.m_FPS_RingBuffer);
        }
    }

    void Start()
    {
        for (int i = 0; i < FPS_RING_BUFFER_LEN; i++)
        {
            //初始化的帧率差一点，否则第一帧的时候估计会从1-60。
            m_FPS_RingBuffer[i] = 25;
        }

        // Set in Start, so the debug-build flag overrides any value for m_ShowFPS serialized in
        // the inspector.
        m_ShowFPS = CoreUtility.isDebugBuild;
    }

    [NoToLuaAttribute]
    public static void LuaCallCSharp( string method )
    {
        if (LuaCallCSharpMap.ContainsKey(method))
        {
            LuaCallCSharpMap[method] += 1;
        }
        else
        {
            LuaCallCSharpMap[method] = 1;
        }
    }

    [NoToLuaAttribute]
    public static void GenLuaCallCSharpStatisticsCode(System.Text.StringBuilder sb, string className, string name)
    {
        sb.AppendFormat("\t\tcalrivioStatistics.LuaCallCSharp( \"{0}.{1}\" );\r\n", className, name);
    }

    [NoToLuaAttribute]
    public static void NetworkRecved(int len, SGameMsgHead msgHead)
    {
        // The message head is also kept, so PrintNetwork can group the window's messages by
        // protocol.
        m_NetworkRecvedCount++;
        m_NetworkRecvedLength += len;
        m_NetworkRecvedMsg.Add(msgHead);
    }

    [NoToLuaAttribute]
    public static void NetworkSended(int len, SGameMsgHead msgHead)
    {
        m_NetworkSendedCount++;
        m_NetworkSendedLength += len;
        m_NetworkSendedMsg.Add(msgHead);
    }

    void OnGUI()
    {
        if (m_ShowFPS)
        {
            int visEntity = 0;
            // Only entities whose LiteMode is false are counted as visible; the label shows this
            // count over the total.
            int allEntity = EntityManager.Me.AllEntityCount;
            EntityManager.Me.ForeachEntities((entityView) =>
            {
                if (!entityView.LiteMode)
                {
                    visEntity++;
                }
                return true;
            });
            // Frame time in milliseconds, e.g. 50 FPS gives 20.0 ms. The floor of 0.00001 keeps
            // the division finite when m_FPS is 0.
            float ms = 1000.0f / Mathf.Max(m_FPS, 0.00001f);
            string text = string.Format("{0:f1} ms, {1:f2} FPS : {2:F2} ( {3} / {4} )  {5}",
                ms, m_FPS, averageFPS, visEntity, allEntity, AssetDownloadThread.Me.GetAssetText());
            GUI.Label(new Rect(300, 5.0f, 600, 60), text);
        }

        // The device-info toggle appears only while automatic quality setting is on.
        if (m_Auto_Setting)
        {
            m_Show_DeviceInfo = GUI.Toggle(new Rect(0f, 0f, 200f, 20f), m_Show_DeviceInfo, "ShowDeviceInfo");
            if (m_Show_DeviceInfo)
            {
                GUIStyle tsytle = new GUIStyle();
                tsytle.normal.textColor = Color.black;

                GUI.Label(new Rect(300, 50, 450, 600), QualityCheckHelper.GetCheckDesc(m_QualitySetting_Depend), tsytle);
            }
        }

        if (m_ShowLuaCallCSharp)
        {
            List<KeyValuePair<string, float>> tempList = new List<KeyValuePair<string, float>>();
            foreach (KeyValuePair<string, float> pair in LuaCallCSharpMap)
            {
                tempList.Add(pair);
            }

            tempList.Sort(delegate(KeyValuePair<string, float> v0, KeyValuePair<string, float> v1)
                    {
                        return  v1.Value.CompareTo(v0.Value);
                    });

            // Shows at most 20 methods, the most-called first, and fewer if fewer were called.
            for (int i = 0; i < 20; ++i)
            {
                if (i >= tempList.Count)
                {
                    break;
                }

                // Count divided by m_Frames is calls per frame in the current window.
                GUI.Label(new Rect(20, 50 + i * 32, 1600, 32), tempList[i].Key + " : " + (tempList[i].Value / m_Frames));
            }
        }

        if(m_ShowNetwork)
        {
            // Bytes per frame are shown as KB: 12000 bytes over 30 frames gives 0.400, and 60
            // messages give 2.00 per frame.
            GUI.Label(new Rect(Screen.width - 400, 50, 400, 40), string.Format("Recv : {0}KB/{1}", (0.001f * m_NetworkRecvedLength / m_Frames).ToString("F3"), (m_NetworkRecvedCount / m_Frames).ToString("F2")));
            GUI.Label(new Rect(Screen.width - 400, 100, 400, 40), string.Format("Send : {0}KB/{1}", (0.001f * m_NetworkSendedLength / m_Frames).ToString("F3"), (m_NetworkSendedCount / m_Frames).ToString("F2")));
        }

        if(m_ShowLuaGC)
        {
            // The int is formatted with F3, so 2048 shows as 2048.000.
            GUI.Label(new Rect(Screen.width - 400, 150, 400, 40), string.Format("LuaMem : {0}KB", m_LuaGCCount.ToString("F3")));
        }
    }

    void Update()
    {
        // Measure average frames per second
        m_Frames++;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > m_LastResetTime + m_UpdateInterval)
        {
            // E.g. 31 frames over 0.52 s gives about 59.6 FPS; a window closes on the first frame
            // past the interval, so it is usually slightly longer than the interval.
            m_FPS = m_Frames / (timeNow - m_LastResetTime);
            m_FPS_RingIndex = (m_FPS_RingIndex + 1) % FPS_RING_BUFFER_LEN;
            m_FPS_RingBuffer[m_FPS_RingIndex] = m_FPS;
            m_LastResetTime = timeNow;
            m_Frames = 0;

            // The call counts, Lua GC count and network counters are all reset or resampled here,
            // so each shown value covers only one window.
            LuaCallCSharpMap.Clear();

            // The Lua state may not exist yet, and then the previous GC count is kept.
            if (null != LuaHelper.GetLuaState())
            {
                m_LuaGCCount = LuaDLL.lua_getgccount(LuaHelper.GetLuaState().nativePointer);
            }

            m_NetworkSendedCount = 0; m_NetworkSendedLength = 0; m_NetworkSendedMsg.Clear();
            m_NetworkRecvedCount = 0; m_NetworkRecvedLength = 0; m_NetworkRecvedMsg.Clear();
        }

        // Edge-triggered: Exit is invoked on the frame Escape goes down, and the flag is cleared
        // only once the key is released.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (!IsEscaping)
            {
                IsEscaping = true;
                LuaHelper.INVOKE("SDKMgr.Exit").Call();
            }
        }
        else if (IsEscaping)
        {
            IsEscaping = false;
        }
    }

    public static void PrintNetwork()
    {
        // Each message is keyed by its protocol descriptor's name, or by "module_action" when no
        // named descriptor exists. The output follows dictionary order, not count order.
        Dictionary<string, int> dict = new Dictionary<string, int>();   // Msg => Count

        for (int i = 0; i < m_NetworkRecvedMsg.Count; ++i)
        {
            var sd = ProtocolCenter.FindProtocolDescriptor(m_NetworkRecvedMsg[i].KeyModule, m_NetworkRecvedMsg[i].KeyAction);
            var msgstr = m_NetworkRecvedMsg[i].KeyModule.ToString() + "_" + m_NetworkRecvedMsg[i].KeyAction.ToString();
            if( sd != null && !string.IsNullOrEmpty(sd.name) )
            {
                msgstr = sd.name;
            }

            if (dict.ContainsKey(msgstr))
            {
                dict[msgstr]++;
            }
            else
            {
                dict[msgstr] = 1;
            }
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (var kvp in dict)
        {
            sb.AppendLine(kvp.Key + " := " + kvp.Value.ToString());
        }

        Debug.Log("Network Recved Message In Last Seconds : \n" + sb.ToString());


        dict.Clear();
        for (int i = 0; i < m_NetworkSendedMsg.Count; ++i)
        {
            var sd = ProtocolCenter.FindProtocolDescriptor(m_NetworkSendedMsg[i].KeyModule, m_NetworkSendedMsg[i].KeyAction);
            var msgstr = m_NetworkSendedMsg[i].KeyModule.ToString() + "_" + m_NetworkSendedMsg[i].KeyAction.ToString();
            if (sd != null && !string.IsNullOrEmpty(sd.name))
            {
                msgstr = sd.name;
            }

            if (dict.ContainsKey(msgstr))
            {
                dict[msgstr]++;
            }
            else
            {
                dict[msgstr] = 1;
            }
        }

        sb = new System.Text.StringBuilder();
        foreach(var kvp in dict)
        {
            sb.AppendLine(kvp.Key + " := " + kvp.Value.ToString());
        }

        Debug.Log("Network Sended Message In Last Seconds : \n" + sb.ToString());
    }

    public static void TestInstantiateCost(string folder, string outfile)
    {
        // Loads every effect prefab found under folder asynchronously and times its instantiation
        // in the load callback; the CSV is written only after every path has added a row.
        var paths = AssetBundleManager.GetFiles(folder, AssetBundleManager.GetFilesMode.EffectPrefab);
        if (null == paths || 0 == paths.Count)
        {
            calrivioLogUtil.UnityLog("can't found effect paths");
            return;
        }

        var logs = new List<string>();

        foreach (var path in paths)
        {
            GResources.LoadAsync(path, typeof(GameObject), (p, asset, ud) =>
            {
                var poAsset = asset.GetUnityAsset<GameObject>();
                if (null == poAsset)
                {
                    // A path whose asset is not a GameObject gets -1 in both cost columns.
                    logs.Add(path + ",-1,-1\n");
                }
                else
                {
                    // Twenty copies are timed together and the total is divided by n, so 0.1 s for
                    // all copies is logged as 5.000 ms each.
                    int n = 20;
                    var insts = new GameObject[n];
                    var cost1 = Time.realtimeSinceStartup;
                    for (int i = 0; i < n; i++)
                    {
                        insts[i] = GameObject.Instantiate(poAsset);
                    }
                    var cost2 = Time.realtimeSinceStartup;
                    for (int i = 0; i < n; i++)
                    {
                        // Unity's Destroy defers the real destruction until later in the frame, so
                        // the second figure times the Destroy calls themselves.
                        GameObject.Destroy(insts[i]);
                    }
                    var cost3 = Time.realtimeSinceStartup;

                    logs.Add(string.Format("{0},{1:F3},{2:F3}\n", path, (cost2 - cost1) * 1000 / n, (cost3 - cost2) * 1000 / n));
                }

                // Rows arrive in load-completion order. The file is written once the row count
                // matches the path count, with the header put at the front.
                if (logs.Count == paths.Count)
                {
                    logs.Insert(0, "Path,InstantiateCost(ms),DestroyCost(ms)\n");
                    System.IO.File.WriteAllText(calrivioLogUtil.LogFolder + outfile, string.Join(string.Empty, logs.ToArray()));
                    calrivioLogUtil.UnityLog("TestInstantiateCost( "+ folder + " , " + outfile + " ) finished!");
                }
            });
        }
    }
}
