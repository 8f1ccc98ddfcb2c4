/*
 * Resolves the client's service endpoints. Initialize loads a bundled entry list, then a cached
 * downloaded copy whose keys override it, then fetches the service document named by the "entry"
 * key. That fetch is local when the address is not an http, https or ftp URL, and otherwise goes
 * over HTTP with retries and a backup address. Keys from that document go into mEntries, and
 * GetEntry serves them, falling back to the "default" map when a key is missing or empty.
 * Completion sets the static IsInitialized flag and fires OnInitalizeFinish, which runs any
 * registered Lua callbacks.
 */
using UnityEngine;
using UnityEngine.Events;
using LitJson;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;
using LuaInterface;

namespace calrivio
{
    public class EntryService
    {
        /// <summary>
        /// Built from the const file name, which is already set during static initialization;
        /// Initialize reads this file, OnEntryConfigDownload writes it and clearEntryConfig deletes
        /// it.
        /// </summary>
        [FixedField]
        public static string sEntryListPath = Application.persistentDataPath + "/" + entrylist_json;

        /// <summary>
        /// Created on first access and kept afterwards; Initialize must still be called on it
        /// before any entry is loaded.
        /// </summary>
        public static EntryService Me
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new EntryService();
                }
                return mInstance;
            }
        }

        const string entrylist_json = "entrylist.json";

        /// <summary>
        /// Bundled values load before the cached file, so the cached file replaces them key by key.
        /// LoadEntryService needs serviceEntry from one of the two sources. When the service
        /// document comes over the network, IsInitialized only turns true later, in a callback.
        /// </summary>
        public void Initialize()
        {
            mDebugMode = false;
            IsInitialized = false;
            InitDefaultEntry();

            // A malformed file is logged and skipped; the reader is closed either way.
            if (File.Exists(sEntryListPath))
            {
                TextReader reader = new StreamReader(sEntryListPath);
                try
                {
                    JsonData json = JsonMapper.ToObject(reader);
                    GetEntryJson(json);
                }
                catch (Exception e)
                {
                    calrivioLogUtil.GException(e, "Load " + entrylist_json + " EXCEPTION!");
                }
                finally
                {
                    reader.Close();
                }
            }

            LoadEntryService();
        }

		/// <summary>
		/// Non-object JSON is ignored. Each key that is present replaces the current value, and
		/// absent keys keep earlier values. A "default" object replaces the whole defaults map
		/// rather than merging into it. LitJson's string cast throws InvalidCastException for
		/// non-string values.
		/// </summary>
		void GetEntryJson(JsonData json)
        {
            if (json.GetJsonType() != JsonType.Object)
                return;

            if (json.Keys.Contains("entry"))
            {
                this.mEntryService = (string)json["entry"];
                Debug.Log("entry:" + this.mEntryService);
            }

            if (json.Keys.Contains("entrybak"))
            {
                this.mEntryBak = (string)json["entrybak"];
                Debug.Log("entry bak:" + this.mEntryBak);
            }

            if (json.Keys.Contains("debug"))
            {
                // Only the text "false", in any letter case, turns debug off: "False" gives off,
                // while "0" or "no" turn it on.
                this.mDebugMode = string.Compare((string)json["debug"], "false", true) != 0;
            }

            if (json.Keys.Contains("default"))
            {
                this.mDefaults = new Dictionary<string, string>();
                JsonData child = json["default"];
                foreach (string k in child.Keys)
                {
                    this.mDefaults.Add(k, (string)child[k]);
                }
            }
        }

        /// <summary>
        /// The reply only goes to the cache file through OnEntryConfigDownload, so the running
        /// service keeps its current values until the next Initialize.
        /// </summary>
        public void downloadEntryConfig(string url)
        {
            CLuaConnection.SendHttpMessage(url, null, OnEntryConfigDownload);
        }

		public void clearEntryConfig()
		{
			if (File.Exists(sEntryListPath))
            {
                File.Delete(sEntryListPath);
            }
		}
		
        /// <summary>
        /// On error the cached file is left as it was. On success the whole reply replaces the file
        /// without being parsed, so malformed content is only met at the next Initialize, which
        /// logs it and skips it.
        /// </summary>
        void OnEntryConfigDownload(string text, string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                //线上也不应该中断。否则会导致网络请求失败时无法进入游戏
                return;
            }

            TextWriter writer = new StreamWriter(sEntryListPath);
            writer.Write(text);
            writer.Close();
        }

        void LoadEntryService()
        {
            if (!(serviceEntry.Length >= 8 && serviceEntry.Substring(0, 8) == "https://") && !(serviceEntry.Length >= 7 && serviceEntry.Substring(0, 7) == "http://") && !(serviceEntry.Length >= 6 && serviceEntry.Substring(0, 6) == "ftp://"))
            {
                byte[] raw = GResources.LoadBinary(serviceEntry);
                if (raw != null)
                {
                    string text = Encoding.UTF8.GetString(raw);
                    LoadServiceEntries(JsonMapper.ToObject(text));
                    return;
                }
            }

            CoreUtility.CheckNetworkReachableAsync(delegate (bool succ)
            {
                if (succ)
                {
                    CLuaConnection.SendHttpMessage(serviceEntry, null, OnServiceLoaded);
                }
                else
                {
                    // Confirm retries through ReLoadEntryService; cancel marks the app as quitting
                    // and exits.
                    ClientHelper.ShowConfirmWindow(Localization.Convert("网络不可以连接，是否需要重试？"), new Action(OnNetworkOK), new Action(OnNetworkCancel));
                    Debug.LogError("网络无法联接！(Network Invalid!)");
                }
            });
        }

        private void OnNetworkOK()
        {
            ReLoadEntryService();
        }

        private void OnNetworkCancel()
        {
            CoreUtility.SetAppQuiting();
            Application.Quit();
        }

        /// <summary>
        /// With mLoadCount starting at 0, failures at counts 0–2 re-request the primary address.
        /// Counts 3–5 use the backup when it is set, else the primary, and each attempt adds one.
        /// At 6 the user is prompted. The count is never reset, so once it reaches 6 every later
        /// failure prompts at once, including after a user retry.
        /// </summary>
        void OnServiceLoaded(string text, string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                if (mLoadCount >= 6)
                {
                    ClientHelper.ShowConfirmWindow(Localization.Convert("网络不可以连接，是否需要重试？"), new Action(OnNetworkOK), new Action(OnNetworkCancel));

                    Debug.LogError("网络连接超时！(Network connection timeout!)");
                }
                else if (mLoadCount >= 3 && !string.IsNullOrEmpty(serviceEntryBak))
                {
                    CLuaConnection.SendHttpMessage(serviceEntryBak, null, OnServiceLoaded);
                    mLoadCount++;
                    Debug.Log("超时，使用备用地址重连，Cnt = " + mLoadCount);
                }
                else
                {
                    CLuaConnection.SendHttpMessage(serviceEntry, null, OnServiceLoaded);
                    mLoadCount++;
                    Debug.Log("超时，重连，Cnt = " + mLoadCount);
                }
            }
            else
            {
                LoadServiceEntries(JsonMapper.ToObject(text));
            }
        }

        /// <summary>
        /// Keys under "entry" are merged into mEntries, replacing keys with the same name and
        /// keeping the others. A non-object root logs an error, and IsInitialized stays false with
        /// no event fired. This is the only place that sets IsInitialized and fires
        /// OnInitalizeFinish, and both happen after the entries are stored, so listeners can read
        /// them.
        /// </summary>
        void LoadServiceEntries(JsonData json)
        {
            if (json.GetJsonType() != JsonType.Object)
            {
                Debug.LogError("格式错误！");
                return;
            }

            JsonData entries = json["entry"];
            if (entries != null)
            {
                foreach (string k in entries.Keys)
                {
                    mEntries[k] = (string)entries[k];
                }
            }

            if (json.Keys.Contains("debug"))
            {
                this.mDebugMode = string.Compare((string)json["debug"], "false", true) != 0;
            }

            calrivioLogUtil.GLog("EntryService.LoadServiceEntries_OnInitalizeFinish");
            IsInitialized = true;
            OnInitalizeFinish.Invoke();
        }

        /// <summary>
        /// Runs the Lua callbacks in order when initialization finishes. A snapshot is iterated,
        /// so a callback may remove itself from inside its call.
        /// </summary>
        void InitFinishLuaCall()
        {
            // A null list means no function was added, or all were removed.
            if (mFinishedCallbacks == null || mFinishedCallbacks.Count == 0)
            {
                return;
            }

            foreach (var action in mFinishedCallbacks.ToArray())
            {
                calrivioLogUtil.GInfo("entryservice initialize finished call");
                action.Call();
            }
        }

        /// <summary>
        /// InitFinishLuaCall is hooked to OnInitalizeFinish only when the list is created, so it is
        /// registered once however many functions are added.
        /// </summary>
        public void AddFinishedCallback(LuaFunction func)
        {
            calrivioLogUtil.GInfo("Add entryservice callback ...");

            if (mFinishedCallbacks == null)
            {
                mFinishedCallbacks = new List<LuaFunction>();
                OnInitalizeFinish.AddListener(InitFinishLuaCall);
            }

            mFinishedCallbacks.Add(func);
        }

        /// <summary>
        /// Removes the first matching entry. When the list empties, the listener is unhooked and
        /// the list dropped, so a later Add registers it again. func is disposed in every case, so
        /// the caller must not call it afterwards.
        /// </summary>
        public void RemoveFinishedCallback(LuaFunction func)
        {
            calrivioLogUtil.GInfo("Remove entryservice callback...");

            mFinishedCallbacks.Remove(func);

            if (mFinishedCallbacks.Count == 0)
            {
                OnInitalizeFinish.RemoveListener(InitFinishLuaCall);
                mFinishedCallbacks = null;
            }

            func.Dispose();
        }

        /// <summary>
        /// When the network is reachable it reloads at once. Otherwise it waits 0.5 s on a
        /// BackgroundWorker coroutine and calls LoadEntryService, which checks reachability again
        /// and prompts if it still fails.
        /// </summary>
        void ReLoadEntryService()
        {
            CoreUtility.CheckNetworkReachableAsync(delegate (bool succ)
            {
                if (succ)
                {
                    LoadEntryService();
                }
                else
                {
                    BackgroundWorker.Me.StartCoroutine(DelayToLoadEntryService());
                }
            });
        }

        System.Collections.IEnumerator DelayToLoadEntryService()
        {
            yield return new WaitForSeconds(0.5f);
            LoadEntryService();
        }

        /// <summary>
        /// Tries three sources in order and stops at the first that returns bytes: the BundlePost
        /// file through GResources, the "entrylist" bytes resource, then entrylist.json through
        /// GResources. Only the first attempt is inside try/catch, and an exception there is logged
        /// before the next source is tried.
        /// </summary>
        void InitDefaultEntry()
        {
            byte[] raw = null;

            try
            {
                raw = GResources.LoadBinary("BundlePost/entrylist.json");
                if (raw != null)
                {
                    string text = Encoding.UTF8.GetString(raw);
                    GetEntryJson(JsonMapper.ToObject(text));
                    calrivioLogUtil.GLog("LoadBinary BundlePost/entrylist.json succeed!");
                    return;
                }
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "LoadBinary BundlePost/entrylist.json EXCEPTION!");
            }

            raw = CoreUtility.LoadBytesResource("entrylist");
            if (raw != null)
            {
                string text = Encoding.UTF8.GetString(raw);
                GetEntryJson(JsonMapper.ToObject(text));
                return;
            }

            raw = GResources.LoadBinary(entrylist_json);
            if (raw != null)
            {
                string text = Encoding.UTF8.GetString(raw);
                GetEntryJson(JsonMapper.ToObject(text));
            }
        }

        /// <summary>
        /// Lazily retries loading defaults. If no source defines "default", the result is "".
        /// </summary>
        string GetDefaultEntry(string key)
        {
            if (mDefaults == null)
            {
                // This re-runs GetEntryJson on bundled data, so it also resets entry, entrybak and
                // debug to their bundled values wherever those keys are present.
                InitDefaultEntry();
            }
            if (mDefaults != null && mDefaults.ContainsKey(key))
            {
                return mDefaults[key];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// A missing key and a null or empty value both fall back to the defaults. For example,
        /// with mEntries["home"] = "" the result is defaults["home"], or "" when that key is absent
        /// too.
        /// </summary>
        public string GetEntry(string key)
        {
            if (!mEntries.ContainsKey(key))
            {
                return GetDefaultEntry(key);
            }
            else
            {
                string value = mEntries[key];
                if (string.IsNullOrEmpty(value))
                {
                    return GetDefaultEntry(key);
                }
                return value;
            }
        }
        public string serviceEntry { get { return mEntryService; } }
        public string serviceEntryBak { get { return mEntryBak; } }
        public string serverlist
        {
            get
            {
                // Any review state other than 2 returns AppReviewCheck's list instead of the
                // "serverlist" entry.
                if (AppReviewCheck.appReviewState != 2)
                {
                    return AppReviewCheck.appReviewServerList;
                }
                else
                {
                    return GetEntry("serverlist");
                }
            }
        }
        public string serverlist_bak { get { return GetEntry("serverlist_bak"); } }
        public string announcement { get { return GetEntry("announcement"); } }
        public string announcement_bak { get { return GetEntry("announcement_bak"); } }
        public string game_entry { get { return GetEntry("game_entry"); } }
        public string game_entry_bak { get { return GetEntry("game_entry_bak"); } }
        public string update_entry { get { return GetEntry("update_entry"); } }
        public string update_entry_bak { get { return GetEntry("update_entry_bak"); } }
        public string logservice { get { return GetEntry("logservice"); } }
        public string home { get { return GetEntry("home"); } }
        public bool debug_mode { get { return mDebugMode; } }

        /// <summary>
        /// Static, so its listeners outlive any single instance, and Initialize does not clear
        /// them.
        /// </summary>
        public static readonly UnityEvent OnInitalizeFinish = new UnityEvent();
        public static bool IsInitialized = false;

        Dictionary<string, string> mDefaults;
        string mEntryService;
        string mEntryBak;
        Dictionary<string, string> mEntries = new Dictionary<string, string>();
        static EntryService mInstance = null;
        /// <summary>
        /// Counts HTTP retries of the service document across calls; it starts at 0 and only grows.
        /// </summary>
        int mLoadCount;
        bool mDebugMode;
        /// <summary>
        /// Non-null exactly when it holds at least one function and InitFinishLuaCall is registered
        /// on OnInitalizeFinish.
        /// </summary>
        List<LuaFunction> mFinishedCallbacks = null;
    }
}
