using System;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
    using CString = calrivio.ClientHelper;

    /// <summary>
    /// Single hidden persistent object that drives network dispatch, timers, power save, status and
    /// download updates each frame.
    /// </summary>
    public class BackgroundWorker : MonoBehaviour
    {
        private static BackgroundWorker ms_me;

        private float m_LastInputActionTime = 0;
        private bool m_autoSleepState = false;

        private bool m_bIsPause = false;

        /// <summary>
        /// Static, so its default value before the first check counts as a change and the first
        /// call always notifies Lua.
        /// </summary>
        private static ScreenOrientation m_lastDeviceOrientation;

        public static ScreenOrientation CheckScreenOrientation()
        {
            ScreenOrientation device_orientation = UnityEngine.Screen.orientation;
            if (m_lastDeviceOrientation != device_orientation)
            {
                m_lastDeviceOrientation = device_orientation;
                calrivioLogUtil.GLog("Change DeviceOrientation := " + m_lastDeviceOrientation.ToString());
                const string LUA_FUNC_NAME = "ApplicationUtil.OnScreenOrientationChanged";
                LuaFunction OnScreenOrientationChangedFunc = LuaHelper.INVOKE(LUA_FUNC_NAME);
                OnScreenOrientationChangedFunc.Call((int)m_lastDeviceOrientation);
            }
            return m_lastDeviceOrientation;
        }

        /// <summary>
        /// Lazily creates the worker; Awake runs during AddComponent and sets ms_me before
        /// GetComponent returns.
        /// </summary>
        public static BackgroundWorker Me
        {
            get
            {
                if (null == ms_me)
                {
                    GameObject go = new GameObject("_BackgroundWorker", typeof(BackgroundWorker));
                    if (UnityEngine.Application.isPlaying)       //playmode
                    {
                        // Kept across scene loads and hidden only in play mode, so edit-mode
                        // objects are not leaked into saved scenes.
                        go.hideFlags = HideFlags.HideAndDontSave;
                        DontDestroyOnLoad(go);
                    }
                    ms_me = go.GetComponent<BackgroundWorker>();
                }

                return ms_me;
            }
        }

        public Boolean IsPause { get { return m_bIsPause; } }

        private void Awake()
        {
            ms_me = this;
            UnityPath.Init();

            TSingletonX<calrivio.CConnectionManager>.CreateSingleton();

            Debug.Log(gameObject.name);
        }

        void Start()
        {
            // Disabling vSync lets the target frame rate setting govern the frame rate.
            QualitySettings.vSyncCount = 0;

            Application.lowMemory += new Application.LowMemoryCallback(OnLowMemoryCallback);

            CheckScreenOrientation();

            calrivioLogUtil.GLog("bundle id : " + Application.identifier);
            calrivioLogUtil.GLog("sandbox path : " + Application.persistentDataPath);
        }

        void OnDestroy()
        {
            // Removing a new delegate instance works because delegate equality compares the target
            // method.
            Application.lowMemory -= new Application.LowMemoryCallback(OnLowMemoryCallback);

            calrivio.StatusMonitor.Me.OnDestroy();
        }

        /// <summary>
        /// Static so the quit sequence can be called from outside; download threads are told to
        /// stop before Lua is notified.
        /// </summary>
        public static void _OnApplicationQuit()
        {
            //audio
            AudioListener.volume = 0;

            //core util
            CoreUtility.StopPreupdate();
            CoreUtility.SetAppQuiting();
            if (calrivio.HttpDownloadThread.IsRunning)
                calrivio.HttpDownloadThread.Exit = true;

            if(CoreUtility.IsMiniClient())
                AssetDownloadThread.Me.Stop();

            LuaFunction luaF = LuaHelper.INVOKE("ApplicationUtil.OnApplicationQuit");
            luaF.Call();
        }

        void OnApplicationPause(bool bPause)
        {
            Debug.LogFormat("-|-|-|-|-|-|-| OnApplicationPause, bPause = {0}", bPause);
            m_bIsPause = bPause;
            if (m_bIsPause)
            {
                const string LUA_FUNC_NAME = "ApplicationUtil.OnApplicationPause";
                LuaFunction OnApplicationPause = LuaHelper.INVOKE(LUA_FUNC_NAME);
                OnApplicationPause.Call();

                calrivio.EntityUtil.SendEventToPlayer((int)calrivio.EntityMessage.EntityCommand_LeavePause, null);
            }
            else
            {
                const string LUA_FUNC_NAME = "ApplicationUtil.OnApplicationResume";
                LuaFunction OnApplicationResume = LuaHelper.INVOKE(LUA_FUNC_NAME);
                OnApplicationResume.Call();

                calrivio.EntityUtil.SendEventToPlayer((int)calrivio.EntityMessage.EntityCommand_LeaveResume, null);
            }
        }

        void Update()
        {
            //network
            if (TSingletonX<CConnectionManager>.Me != null)
                TSingletonX<CConnectionManager>.Me.DispatchNetwork();

            XEntityView.update();

            calrivioGTimer.CheckDelayCall();
            calrivioGTimer.CheckTimer();

            float time = UnityEngine.Time.realtimeSinceStartup;
            // Any held or newly pressed key or button counts as input and resets the idle timer.
            var anyOneClick = Input.anyKey || Input.anyKeyDown;
            if (anyOneClick)
            {
                m_LastInputActionTime = time;
            }

            TSingleton<LongRunningExecutor>.Me.Update(); //处理长期耗时的工作

            //call tiny entityUpdate
            TSingleton<EntityManager>.Me.TickAllTinyEntity();

            //update entity view
            TSingleton<EntityManager>.Me.UpdateEntityViewCache();

            //power save
            ProcessPowerSave(time, anyOneClick);

            calrivio.StatusMonitor.Me.Update();

            //更新prefab 会先调用updatemanifast,要先放前面
            if (CoreUtility.IsMiniClient())
            {
                calrivio.AssetDownloadThread.Me.Update();
            }

            if (calrivio.HttpDownloadThread.IsStarted)
            {
                calrivio.HttpDownloadThread.Me.Update();
            }
            calrivioLogUtil.Update();

            CheckScreenOrientation();
        }

        /// <summary>
        /// Fires the sleep callback only on state changes: once after autoSleepTime seconds without
        /// input and once on the next input.
        /// </summary>
        void ProcessPowerSave(float now, bool hasAction)
        {
            if (hasAction)
            {
                if (m_autoSleepState)
                {
                    m_autoSleepState = false;
                    if (null != CoreUtility.onAutoSleepStateChanged)
                        CoreUtility.onAutoSleepStateChanged(m_autoSleepState);
                }
            }
            else if (!m_autoSleepState && now - m_LastInputActionTime > CoreUtility.autoSleepTime)
            {
                m_autoSleepState = true;
                if (null != CoreUtility.onAutoSleepStateChanged)
                    CoreUtility.onAutoSleepStateChanged(m_autoSleepState);
            }
        }

        void LateUpdate()
        {
            if (UnityEngine.Application.isPlaying)
            {
                // Time scale is reapplied every frame after updates, so direct changes to
                // Time.timeScale elsewhere last at most one frame.
                UpdateTimeScale();
            }
        }

        public static void UpdateTimeScale()
        {
            Time.timeScale = calrivio.ClientHelper.GetTimeScale();
        }

        static void OnLowMemoryCallback()
        {
            calrivioLogUtil.UnityLog("OnLowMemoryCallback");
            LuaState ls = calrivio.LuaHelper.GetLuaState();
            if (null != ls)
            {
                // Collecting twice lets objects freed by finalizers in the first pass be reclaimed
                // in the second.
                ls.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
                ls.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
            }

            GResources.UnloadUnusedAssets(false);

            GC.Collect();
        }
    }

}
