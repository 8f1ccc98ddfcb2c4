/*
 * Connects Unity's frame loop and platform SDK callbacks to the rest of the game. As a
 * MonoBehaviour, its Update and OnDestroy raise two static UnityEvents that any code can subscribe
 * to. The OnSdk* methods and the two policy and real-name methods log their JSON string and pass
 * it unchanged to the Lua function of the same name under SDKMgr. SWEnvironment reads an integer
 * from the Android activity once and caches it.
 */
using UnityEngine;

namespace calrivio
{
	internal class PlatformSdkCallback : MonoBehaviour
    {
        /// <summary>
        /// -1 means not yet read; any other value is the cached result.
        /// </summary>
        private static int sSWInterflowEnvironment = -1;

        /// <summary>
        /// SWENVIRONMENT_DEFAULT is the value SWEnvironment caches when the activity lookup is
        /// skipped or fails.
        /// </summary>
        public const int SWENVIRONMENT_DEFAULT = 0;
        public const int SWENVIRONMENT_EXPERIENCE = 1;
        public const int SWENVIRONMENT_CLOUD = 2;

		/// <summary>
		/// The events are static, so listeners stay attached across instances of this component,
		/// and every live instance raises them.
		/// </summary>
		public static UnityEngine.Events.UnityEvent onUpdate { get { return m_OnUpdate; } }
		public static UnityEngine.Events.UnityEvent onDestroy { get { return m_OnDestroy; } }
		private static UnityEngine.Events.UnityEvent m_OnUpdate = new UnityEngine.Events.UnityEvent();
		private static UnityEngine.Events.UnityEvent m_OnDestroy = new UnityEngine.Events.UnityEvent();


        #region UnityEvent

        void OnDestroy()
        {
			try	{
				// Exceptions from listeners are caught and dropped so they don't escape into
				// Unity's message call.
				m_OnDestroy.Invoke();
			} catch(System.Exception) {}
        }

        void Update()
        {
			try	{
				// Runs every frame while the component is enabled; listener exceptions are
				// discarded the same way.
				m_OnUpdate.Invoke();
			} catch(System.Exception) {}
        }

        #endregion

        #region SDK Callback for Lua

        /// <summary>
        /// Login success JSON goes to Lua as is. A missing Lua function or an error inside it is
        /// logged here rather than thrown back to the caller.
        /// </summary>
        void OnSdkLoginSuccess(string json){
			calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLoginSuccess : " + json);

			try	{
				LuaHelper.INVOKE("SDKMgr.OnSdkLoginSuccess").Call<string>(json);
			} catch(System.Exception ex) {
				calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLoginSuccess EXCEPTION!");
			}
        }


        void OnSdkLoginFail(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLoginFail : " + json);

			try	{
				LuaHelper.INVOKE("SDKMgr.OnSdkLoginFail").Call<string>(json);
			} catch(System.Exception ex) {
				calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLoginFail EXCEPTION!");
			}
        }

        void OnSdkLogout(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLogout : " + json);

			try	{
				LuaHelper.INVOKE("SDKMgr.OnSdkLogout").Call<string>(json);
			} catch(System.Exception ex) {
				calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLogout EXCEPTION!");
			}
        }

        /// <summary>
        /// Pay results are split into success, cancel, fail and unknown, each with its own Lua
        /// handler.
        /// </summary>
        void OnSdkPaySuccess(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPaySuccess : " + json);

			try	{
				LuaHelper.INVOKE("SDKMgr.OnSdkPaySuccess").Call<string>(json);
			} catch(System.Exception ex) {
				calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPaySuccess EXCEPTION!");
			}
        }

        void OnSdkPayCancel(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPayCancel : " + json);

			try	{
				LuaHelper.INVOKE("SDKMgr.OnSdkPayCancel").Call<string>(json);
			} catch(System.Exception ex) {
				calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPayCancel EXCEPTION!");
			}
        }

		void OnSdkPayFail(string json){
			calrivioLogUtil.GLog ("C# PlatformSdkCallback.OnSdkPayFail : " + json);

			try {
				LuaHelper.INVOKE ("SDKMgr.OnSdkPayFail").Call<string> (json);
			} catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# PlatformSdkCallback.OnSdkPayFail EXCEPTION!");
			}
		}

		void OnSdkPayUnknown(string json){
			calrivioLogUtil.GLog ("C# PlatformSdkCallback.OnSdkPayUnknown : " + json);

			try {
				LuaHelper.INVOKE ("SDKMgr.OnSdkPayUnknown").Call<string> (json);
			} catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# PlatformSdkCallback.OnSdkPayUnknown EXCEPTION!");
			}
		}

        /// <summary>
        /// Exit results are only logged and are not forwarded to Lua.
        /// </summary>
        void OnSdkExitSuccess(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkExitSuccess : " + json);
        }

        void OnSdkExitFail(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkExitFail : " + json);
        }

        void OnRealNameResult(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnRealNameResult : " + json);

            try
            {
			    LuaHelper.INVOKE("SDKMgr.OnRealNameResult").Call<string>(json);
		    }
            catch (System.Exception ex)
            {
			    calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnRealNameResult EXCEPTION!");
            }
        }

        void OnPriPolicyAgreed(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnPriPolicyAgreed : " + json);

            try
            {
                LuaHelper.INVOKE("SDKMgr.OnPriPolicyAgreed").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnPriPolicyAgreed EXCEPTION!");
            }
        }

        void OnPriPolicyRefused(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnPriPolicyRefused : " + json);

            try
            {
                LuaHelper.INVOKE("SDKMgr.OnPriPolicyRefused").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnPriPolicyRefused EXCEPTION!");
            }
        }

        /// <summary>
        /// Writes the given text straight to the game log.
        /// </summary>
        void OnWriteLogMessage(string msg)
        {
            calrivioLogUtil.GLog(msg);
        }

        public static void DoUpdateBegin()
        {
        }

        public static void DoUpdateEnd()
        {
        }

        public static void DoUpdateError()
        {
        }

        #endregion

        #region SW Environment

        public static int SWEnvironment
        {
            get
            {
                // The value is cached after the first read, including the default from a skipped
                // or failed read.
                if (sSWInterflowEnvironment != -1) return sSWInterflowEnvironment;
                // Set before the lookup so that any early return or exception leaves the default
                // cached and the lookup is not retried.
                sSWInterflowEnvironment = SWENVIRONMENT_DEFAULT;
                try
                {
                    // The activity is consulted only when this flag reads exactly "1".
                    if (AppReviewCheck.GetValue("ISHUNWANSDK") != "1")
                    {
                        return sSWInterflowEnvironment;
                    }
                    AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                    // If the activity reference is null or the static field is missing, the
                    // exception is logged and the value stays at the default.
                    sSWInterflowEnvironment = activity.GetStatic<int>("sSWInterflowEnvironment");
                    calrivioLogUtil.GLog("sSWInterflowEnvironment := {0}", sSWInterflowEnvironment);
                }
                catch (System.Exception ex)
                {
					UnityEngine.Debug.LogException(ex);
                }
                return sSWInterflowEnvironment;
            }
        }

        #endregion


    }
}
