using System;
using System.Collections.Generic;
using System.Text;
using calrivioLog;
using UnityEngine;
using UnityEngine.Events;

using LuaInterface;
using Object = UnityEngine.Object;
using LitJson;

namespace calrivio
{
    /// <summary>
    /// Tracks whether this build is still under store review. The state only moves to DONE once,
    /// and a build that is found not to be under review stores its version in PlayerPrefs so later
    /// launches skip the remote request.
    /// </summary>
    public static class AppReviewCheck
    {
        public const int APPREVIEW_STATE_CHECKING = 0;
        public const int APPREVIEW_STATE_DOING = 1;
        public const int APPREVIEW_STATE_DONE = 2;
        private const string PLAYER_PREF_APPREVIEW_STATE = "PLAYER_PREF_APPREVIEW_STATE";

        private static string mAppReviewUrl = null;
        private static string mAppReviewServerList = null;
        private static StringDictionary mAppReviewConfig = null;
        private static int mAppReviewRequestRetryCount = 0;
        /// <summary>
        /// Starts at CHECKING. It becomes DOING while the remote list says this build is under
        /// review, or after a failed request off Android, and DONE otherwise.
        /// </summary>
        [FixedField]private static int mAppReviewState = APPREVIEW_STATE_CHECKING;
        public static readonly UnityEvent OnAppReviewChecked = new UnityEvent();

        private static Dictionary<string, string> m_RenameFileMap = new Dictionary<string, string>();
        private static bool m_useRenameFile = false;

        // 满足application version 和 ticks 的检查  
        [NoToLuaAttribute]
        public static bool CheckGlobalState()
        {
            return System.DateTime.Now.Ticks < 1;
        }


        public static int appReviewState { get { return mAppReviewState; } }
        [NoToLuaAttribute]
        public static string appReviewServerList { get { return mAppReviewServerList; } }

        public static string GetValue(string key)
        {
            // Returns null when no config is loaded. It returns an empty string when the key
            // lookup throws.
            if(mAppReviewConfig == null)
            {
                return null;
            }
            try
            {
                return mAppReviewConfig[key];
            }
            catch (Exception ex)
            {

                calrivioLogUtil.SException(ex, "AppReviewCheck.GetValue");
                return "";
            }
        }

        public static void LoadAppReview()
        {
            // The config is read only once. If it fails, the check still runs with a null request
            // URL.
            if (mAppReviewConfig == null &&!LoadAppReviewConfig())
            {
                calrivioLogUtil.GError("LoadAppReviewConfig Failed");
            }

            CheckAppReview();
        }

        static void CheckAppReview()
        {
            // Once DONE in this session, listeners are not invoked again.
            if (mAppReviewState == APPREVIEW_STATE_DONE)
            {
                return;
            }

            // Each new check gets a fresh budget of timeout retries.
            mAppReviewRequestRetryCount = 0;

            mAppReviewState = AppReviewCheck.APPREVIEW_STATE_CHECKING;
            // Only iOS and Android builds go through store review, so other platforms are treated
            // as done straight away.
            if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
            {
                mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DONE;
            }
            else
            {
                if (AppReviewCheck.GetValue("NO_APP_REVIEW_CHECK") == "true")
                {
                    mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DONE;
                }
                else
                {
                    string CurrentAppVersion = UnityEngine.Application.version;
                    string savedAppVer = UnityEngine.PlayerPrefs.GetString(PLAYER_PREF_APPREVIEW_STATE, "");


                    calrivioLogUtil.GLog("LoadAppReview before check , App := " + Application.identifier + " , SaveData := " + savedAppVer + " , AppVer := " + CurrentAppVersion);

                    // The saved version is written only after the server reports this version as
                    // not under review. A matching value means the check already passed for this
                    // exact build.
                    if (savedAppVer == CurrentAppVersion)
                    {
                        mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DONE;
                    }
                }
            }

            if (mAppReviewState == AppReviewCheck.APPREVIEW_STATE_DONE)
            {
                calrivioLogUtil.GLog("LoadAppReview before check , mAppReviewState := APPREVIEW_STATE_DONE ");
                AppReviewCheck.OnAppReviewChecked.Invoke();
                return;
            }

            CLuaConnection.SendHttpMessage(mAppReviewUrl, null, OnAppReviewLoaded);
        }

        static void OnAppReviewLoaded(string text, string err)
        {
            calrivioLogUtil.GLog("OnAppReviewLoaded_text := " + text);

            // Any reply, including an error, leaves CHECKING. The state stays DOING unless a
            // branch below changes it.
            mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DOING;

            if (!string.IsNullOrEmpty(err))
            {
                calrivioLogUtil.GError("OnAppReviewLoaded receive http error : " + err);

                // Only errors whose text contains "timeout" are retried. With the counter starting
                // at 0, the request is resent after the first and second timeouts and the third
                // gives up, so there are three attempts in total.
                if(err.Contains("timeout"))
                {
                    mAppReviewRequestRetryCount++;
                    if (mAppReviewRequestRetryCount < 3)
                    {
                        mAppReviewState = AppReviewCheck.APPREVIEW_STATE_CHECKING;

                        calrivioLogUtil.GError("mAppReviewRequestRetryCount := " + mAppReviewRequestRetryCount);

                        CLuaConnection.SendHttpMessage(mAppReviewUrl, null, OnAppReviewLoaded);
                        return;    
                    }
                    
                }
                
                // On a failed request, Android is treated as not under review, while iOS stays
                // DOING and keeps the renamed assets.
                if(Application.platform == RuntimePlatform.Android)
                {
                    mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DONE;
                }

                AppReviewCheck.OnAppReviewChecked.Invoke();
                return;
            }
            try
            {
                JsonData jsonobj = JsonMapper.ToObject(text);
                // A root that is not an array leaves the state at DOING.
                if (jsonobj.GetJsonType() != JsonType.Array)
                {
                    calrivioLogUtil.GError("OnAppReviewLoaded json root is not array : " + jsonobj.GetJsonType());
                    AppReviewCheck.OnAppReviewChecked.Invoke();
                    return;
                }

                string appid = Application.identifier;
                string appver = Application.version;

                bool appreview = false;
                for (int i = 0; i < jsonobj.Count; i++)
                {
                    JsonData tbl = jsonobj[i];
                    // A build counts as under review only when both the identifier and the version
                    // match one entry. An entry without "appid" or "appver" throws and lands in
                    // the catch below, which leaves the state at DOING.
                    if (appid == tbl["appid"].ToString() && appver == tbl["appver"].ToString())
                    {
                        appreview = true;
                        break;
                    }
                }
                if (appreview)
                {
                    mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DOING;
                    calrivioLogUtil.GLog("OnAppReviewLoaded : isreviewing := true");
                }
                else
                {
                    mAppReviewState = AppReviewCheck.APPREVIEW_STATE_DONE;
                    calrivioLogUtil.GLog("OnAppReviewLoaded : isreviewing := false");

                    // A failure to persist is ignored. The state is still DONE for this session,
                    // and the check simply repeats on the next launch.
                    try
                    {
                        UnityEngine.PlayerPrefs.SetString(PLAYER_PREF_APPREVIEW_STATE, appver);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (System.Exception e)
            {
                calrivioLogUtil.GError("OnAppReviewLoaded parse json raise exception : " + e.Message);
            }

            // Listeners are invoked exactly once per reply, including after a parse exception.
            AppReviewCheck.OnAppReviewChecked.Invoke();
        }

        static bool LoadAppReviewConfig()
        {
            TextAsset cfgAsset = null;
            try
            {
                cfgAsset = Resources.Load<TextAsset>("AppReviewConfig");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.SException(ex, "Load AppReviewConfig FAILED! ");
            }

            if (null == cfgAsset || string.IsNullOrEmpty(cfgAsset.text))
            {
                return false;
            }

            mAppReviewConfig = new StringDictionary();
            // Lines are "key=value". Splitting on both CR and LF with empty entries removed
            // handles either line ending.
            string[] lines = cfgAsset.text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; ++i)
            {
                string[] kv = lines[i].Split(new char[] { '=' });
                // A line with a second '=' splits into more than two parts and is skipped, so
                // values cannot contain '='.
                if (kv.Length != 2)
                {
                    calrivioLogUtil.GLog("AppReviewConfig line format error : " + lines[i]);
                    continue;
                }

                // A later duplicate key overwrites the earlier one.
                mAppReviewConfig[kv[0].Trim()] = kv[1].Trim();
            }

            // Both keys are read with the indexer, so a missing key yields null rather than
            // throwing.
            mAppReviewUrl = mAppReviewConfig["AppReviewUrl"];
            calrivioLogUtil.GLog("mAppReviewUrl : " + mAppReviewUrl);
            mAppReviewServerList = mAppReviewConfig["AppReviewServerList"];
            calrivioLogUtil.DLog("mAppReviewServerList : " + mAppReviewServerList);
            return true;
        }

        [NoToLuaAttribute]
        public static void LoadRenameFileMap()
        {
            // The map and flag are cleared first, so every early return leaves renaming off.
            m_useRenameFile = false;
            m_RenameFileMap.Clear();

            if (mAppReviewConfig == null)
            {
                return;
            }
            string s = GetValue("RenameFileMap");
            if (string.IsNullOrEmpty(s))
            {
                return;
            }

            // Only "true" (any case) turns this on.
            m_useRenameFile = string.Compare(GetValue("UseRenameFile"), "true", true) == 0;
            try
            {
                TextAsset tb = Resources.Load<TextAsset>("RenameFileMap");
                if (null == tb)
                {
                    return;
                }

                string csvdata = tb.text;
                if (string.IsNullOrEmpty(csvdata))
                {
                    return;
                }

                JsonData jsonobj = JsonMapper.ToObject(csvdata);
                if (jsonobj.GetJsonType() != JsonType.Array)
                {
                    return;
                }

                for (int i = 0; i < jsonobj.Count; i++)
                {
                    var jsonkv = jsonobj[i];
                    // An entry without "src" or "dst" throws. The catch then keeps only the pairs
                    // read before it.
                    string src = (string)jsonkv["src"];
                    string dst = (string)jsonkv["dst"];
                    m_RenameFileMap[src] = dst;
                }
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "LoadRenameFileMap Raise EXCEPTION! : ");
            }
        }

        // Application.identifier 对应 appid + appver 的客户端，请求 rename 后的资产
        public static string RenameAsset(string name)
        {
            // Renaming applies while review is not DONE, or when UseRenameFile forces it even
            // after review. Names missing from the map pass through unchanged.
            if (AppReviewCheck.appReviewState != AppReviewCheck.APPREVIEW_STATE_DONE
                || AppReviewCheck.useRenameFile)
            {
                string renameResultData = null;
                if (m_RenameFileMap.TryGetValue(name, out renameResultData))
                {
                    calrivioLogUtil.UnityDLog("RenmaeAsset : " + name + " -> " + renameResultData);
                    return renameResultData;
                }
            }
            return name;
        }

        // 是否存在 rename 文件   
        public static bool hasRenameAsset { get { return AppReviewCheck.appReviewState != AppReviewCheck.APPREVIEW_STATE_DONE ? m_RenameFileMap.Count > 0 : false; } }
        public static bool useRenameFile { get { return m_useRenameFile && m_RenameFileMap.Count > 0; } }
    }
}
