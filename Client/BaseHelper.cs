/*
 * Sets up the client side at startup and connects it to a Lua client and the mini-client asset
 * download. Init runs once: it registers the client, the resource loader and the helper
 * singletons, and points the DelegateHelper hooks at DelegateFactory. The instance methods pass
 * through to a static ILuaClient that SetLuaClient supplies, and they return null or an empty
 * result until it does. StartMiniClient runs RunMiniClient as a coroutine. The coroutine fetches
 * versionlist.json, resolves a compatible channel id, builds the asset list URL and starts
 * AssetDownloadThread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using LitJson;
using calrivio;

public class BaseHelper : ILuaConst
{
    public string GetOSDir() {
        return LuaConst.osDir;
    }

    public string GetResDir(){
        return LuaConst.luaResDir;
    }

    public bool isOpenDebugger(){
        return LuaConst.openLuaDebugger;
    }

    /// <summary>
    /// Returns null until SetLuaClient has supplied a client, so callers must check the result.
    /// </summary>
    public LuaState GetLuaState()
    {
        if(m_LuaClient != null)
        {
            return m_LuaClient.GetMainState();
        }
        return null;
    }

    public LuaFunction GetGlobalMethod(string methodName)
    {
        if(m_LuaClient != null)
        {
            return m_LuaClient.GetGlobalMethod(methodName);
        }
        return null;
    }

    /// <summary>
    /// Does nothing when there is no client or main state; otherwise it calls the Lua global
    /// ShowConfirmWindow with both titles and callbacks and a trailing true.
    /// </summary>
    public void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel)
    {
        LuaState lua = null;
        if (m_LuaClient == null || (lua = m_LuaClient.GetMainState()) == null)
        {
            return;
        }

        lua.Call("ShowConfirmWindow", msg, titleOK, cbOK, titleCancel, cbCancel, true);
    }

    /// <summary>
    /// Without a client it returns a new empty calrivioLuaInvoker rather than null.
    /// </summary>
    public calrivioLuaInvoker INVOKE(string funcName)
    {
        if(m_LuaClient == null)
        {
            return new calrivioLuaInvoker();
        }
        return m_LuaClient.INVOKE(funcName);
    }

    /// <summary>
    /// Keyed on ClientHelper.Instance, which Init sets first, so any later Init call returns at
    /// once.
    /// </summary>
    public static bool Initialized
    {
        get
        {
            return ClientHelper.Instance != null;
        }
    }

    /// <summary>
    /// Shared by every BaseHelper instance, including the one Init gives to LuaHelper.
    /// </summary>
    private static ILuaClient m_LuaClient;
    public static void SetLuaClient(ILuaClient luaClient){
        m_LuaClient = luaClient;
    }

    public static void Init(){
        if(Initialized)
        {
            return;
        }

        calrivioLogUtil.GInfo("persistentDataPath=" + Application.persistentDataPath);
        calrivioLogUtil.GInfo("streamingAssetsPath=" + Application.streamingAssetsPath);

        // The client and resource loader come first; LuaHelper then gets a BaseHelper whose calls
        // reach the static Lua client.
        ClientHelper.Instance = new RocketClient();
        GResources.Initalize(new AssetReleaseLoader());
        LuaHelper.luaConst = new BaseHelper();

        // Each delegate is created once, kept in a static field, and then assigned to its
        // DelegateHelper hook.
        if(mg == null)
        {
            mg = new DelegateHelper.DelegateCreator(DelegateFactory.CreateDelegate);
        }
        DelegateHelper.callCreator = mg;

        if(mh == null)
        {
            mh = new DelegateHelper.DelegateObjCreator(DelegateFactory.CreateDelegate);
        }
        DelegateHelper.callCreatorLua = mh;

        if(mi == null)
        {
            mi = new DelegateHelper.DelegateRemoveCall(DelegateFactory.RemoveDelegate);
        }
        DelegateHelper.callRemove = mi;

        if(mj == null)
        {
            mj = new DelegateHelper.DelegateRemoveCall(DelegateFactory.RemoveDelegate);
        }
        DelegateHelper.callRemove = mj;

        AdorningClientHelper.Instance = new AdorningClient();
        FXMakerHelper.Instance = new FXMakerClient();
        WindowHelper.Instance = new UIWindowClient();
        RocketEffectHelper.Instance = new RocketEffectClient();
        EnvironmentHelper.Instance = new ClientEnironment();
        QualitySettingHelper.Instance = new ClientQualitySetting();
        NavGraphHelper.Instance = new NavGraphClient();
        calrivioLogUtil.CheckLogThread();
    }
    private static DelegateHelper.DelegateCreator mg;

    private static DelegateHelper.DelegateObjCreator mh;

    private static DelegateHelper.DelegateRemoveCall mi;

    private static DelegateHelper.DelegateRemoveCall mj;
    /// <summary>
    /// Sets the download thread's data paths, then runs RunMiniClient as a coroutine on
    /// BackgroundWorker.
    /// </summary>
    public static void StartMiniClient()
    {
        calrivio.AssetDownloadThread miniClient = calrivio.AssetDownloadThread.Me;
        miniClient.PersistentDataPath = Application.persistentDataPath;
        miniClient.StreamingAssetsPath = Application.streamingAssetsPath;
        BackgroundWorker.Me.StartCoroutine(RunMiniClient());
    }

    public static IEnumerator RunMiniClient()
    {
        calrivioLogUtil.GLog("Start MiniClient ...");
        // 1. 下载最新的versionlist文件
        string url = EntryService.Me.game_entry + "versionlist.json";
        calrivioLogUtil.GLog("load versionlist : {0}", url);
        string cur_url = url;
        string contents = null;
        int times = 0;
        // Makes up to 3 attempts back to back; if all fail, contents stays null, the channel
        // lookup is skipped and compid stays equal to pid.
        while(true)
        {
            var www = new UnityEngine.Networking.UnityWebRequest(cur_url);
            www.downloadHandler = new UnityEngine.Networking.DownloadHandlerBuffer();
            yield return www.SendWebRequest();
            if (!www.isNetworkError && !www.isHttpError)
            {
                contents = www.downloadHandler.text;
                break;
            }
            ++times;
            if (times >= 3)
            {
                break;
            }
        }

        // 2. 查询自身真正的pid，以处理个别渠道有多个渠道pid的情况
        int pid = CoreUtility.GetChannelId();
        calrivioLogUtil.GLog("Pid={0}", pid);

        int compid = pid;
        if (!string.IsNullOrEmpty(contents))
        {
            var jd = JsonMapper.ToObject(contents);
            // Every entry whose channel equals pid is checked, so the last match wins. compid is
            // the segment before the final slash: an entry ending in /android/123/ gives 123, and
            // a non-numeric segment makes TryParse set compid to 0.
            for (int i = 0; i < jd.Count; ++i)
            {
                if ((int)jd[i]["channel"] == pid)
                {
                    string game_entry = (string)jd[i]["game"];
                    if (!string.IsNullOrEmpty(game_entry))
                    {
                        int b = game_entry.LastIndexOf('/');
                        if (b > 0)
                        {
                            int a = game_entry.LastIndexOf('/', b - 1);
                            if (a > 0)
                            {
                                int.TryParse(game_entry.Substring(a + 1, b - a - 1), out compid);
                                calrivioLogUtil.GLog("Compatible Pid : {0}", compid);
                            }
                        }
                    }
                }
            }
        }

        // 3. 从兼容版客户端就可以下载最新资源了
        var miniClient = calrivio.AssetDownloadThread.Me;
        // The URL uses pid for an entry override and compid for the default path.
        miniClient.UrlFiles = GetMiniClientAssetsUrl(compid, pid);

        // 如果登录界面还没显示出来，暂时不下载
        var luaClient = m_LuaClient as calrivioLuaClient;
        // If the login window has not loaded, the download starts paused and a timer clears Pause
        // after the 5f delay; Start still runs right away.
        if (null != luaClient && !luaClient.LoginWindowLoaded)
        {
            miniClient.Pause = true;
            calrivioGTimer.DelayCall(() =>
            {
                miniClient.Pause = false;
            }, 5f, string.Empty);
        }

        miniClient.Start();
    }

    /// <summary>
    /// Reads version from the Resources asset game, or from game.json through AssetBundleManager
    /// when that asset is missing or empty. version stays empty if neither yields data or the JSON
    /// has no version key.
    /// </summary>
    private static string GetMiniClientAssetsUrl(int compid, int pid)
    {
        string version = string.Empty;
        byte[] buffer = null;
        var textAsset = Resources.Load<TextAsset>("game");
        if(textAsset == null || textAsset.bytes == null || textAsset.bytes.Length == 0)
        {
            buffer = AssetBundleManager.ReadAssets("game.json");
        }
        else
        {
            buffer = textAsset.bytes;
        }
        JsonData content;
        if(buffer != null)
        {
            content = JsonMapper.ToObject(System.Text.Encoding.UTF8.GetString(buffer));
            if (content.Keys.Contains("version"))
            {
                version = content["version"].ToString();
            }
            calrivioLogUtil.GLog("version = {0}", version);
        }

        // An entry named mini_assets_ plus pid overrides the default path, with [version] replaced
        // by the version read above.
        string game_entry = EntryService.Me.GetEntry("mini_assets_" + pid);
        if (!string.IsNullOrEmpty(game_entry))
        {
            game_entry = game_entry.Replace("[version]", version);
            return game_entry;
        }

        game_entry = EntryService.Me.game_entry;  // 更新地址

        string formatter = game_entry;
        // Default path: compid 7 and version 1.2 give game_entry +
        // android/7/assets/1.2/assets.json; an empty version drops that segment.
        game_entry = formatter + "android/" + compid + "/";
        if (string.IsNullOrEmpty(version))
        {
            return game_entry + "assets/assets.json";
        }
        else
        {
            return game_entry + "assets/" + version + "/assets.json";
        }
    }
}
