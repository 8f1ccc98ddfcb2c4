/*
 * Wraps calls into the Android activity that Unity hosts: login, logout, payment, account centre,
 * extra data, exit, real-name status, an auth window, a store page and account switching. Each
 * method reads the activity object held by the Android helper class, logs and returns if it is
 * null, and invokes a Java method on it by name. That call sits inside a try/catch that logs any
 * exception. SdkRealNameValue is the only method that returns a value.
 */
using System;

using UnityEngine;

namespace calrivio
{
	public static class QtPlatformSDK
    {
        #region QtSDK

		public static void SdkInit()
        {
        }

        public static void SdkLogin()
        {

			// The as cast yields null both when the activity is unset and when it is not an
			// AndroidJavaObject; both cases are logged and skipped.
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkLogin calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				// Calls the activity's Java method by name; a missing method or a Java exception
				// arrives here as a C# exception.
				unityPlayerActivity.Call ("U8Login");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkLogin EXCEPTION!");
			}
        }

        public static void SdkLogout()
        {
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkLogout calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				unityPlayerActivity.Call ("U8Logout");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkLogout EXCEPTION!");
			}
        }

        public static void SdkPPP(string payJsonStr)
		{
			calrivioLogUtil.GLog ("C# QtPlatformSDK.SdkPPP : payJsonStr := " + payJsonStr);

			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkPay calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				// The payment JSON string is passed to Java unchanged; this method doesn't parse
				// it.
				unityPlayerActivity.Call ("U8Pay", payJsonStr);
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkPay EXCEPTION!");
			}
        }
		
        public static void SdkShowAccountCenter()
        {
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkShowAccountCenter calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				unityPlayerActivity.Call ("U8ShowAccountCenter");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkShowAccountCenter EXCEPTION!");
			}
        }



		public static void PerformFeature(string feature) {

			try {
				calrivioLogUtil.GLog ("QtPlatformSDK(C#).PerformFeature " + feature);

				AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
				if (unityPlayerActivity == null) {
					calrivioLogUtil.GError ("QtPlatformSDK(C#).PerformFeature unityPlayerActivity is null");
					return;
				}

				AndroidJavaClass u8AdImpClass = new AndroidJavaClass ("com.u8.sdk.plugin.U8SpecialInterface");
				if (u8AdImpClass == null) {
					calrivioLogUtil.GError ("QtPlatformSDK(C#).PerformFeature not found U8SpecialInterface");
					return;
				}
				// Obtains the Java singleton through its static getInstance, then passes it the
				// activity along with the feature name.
				AndroidJavaObject u8AdImp = u8AdImpClass.CallStatic<AndroidJavaObject> ("getInstance");

				if (u8AdImp == null) {
					calrivioLogUtil.GError ("QtPlatformSDK(C#).PerformFeature U8SpecialInterface instance is null");
					return;
				}

				u8AdImp.Call ("performFeature", unityPlayerActivity, feature);

			}
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "QtPlatformSDK(C#).PerformFeature Exception.");
			}

		}

        public static void SdkSubmitExtraData(string dataStr){
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkSubmitExtraData calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				unityPlayerActivity.Call ("U8SubmitExtraData", dataStr);
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkSubmitExtraData EXCEPTION!");
			}
        }

        public static void SdkExit()
		{
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkExit calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				unityPlayerActivity.Call ("U8Exit");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkExit EXCEPTION!");
			}
        }

        public static int SdkRealNameValue()
        {
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkRealNameValue calrivioLuaAndroid.unityPlayerActivity is null");
				// Returns 0 both when the activity is missing and when the call throws, so callers
				// can't tell those cases from a Java result of 0.
				return 0;
			}

			try {
				return unityPlayerActivity.Call<int> ("U8RealNameValue");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkRealNameValue EXCEPTION!");
				return 0;
			}
        }

        public static void SdkOpenU8AuthWindow()
        {
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkOpenU8AuthWindow calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				unityPlayerActivity.Call ("openU8AuthWindow");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkOpenU8AuthWindow EXCEPTION!");
			}
        }
		public static void SdkOpenMarket(string appPkg, string marketPkg) {
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkOpenMarket calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				// The Java intent is built only outside the editor; in the editor the method
				// returns after the activity check.
				if (! Application.isEditor) {
					AndroidJavaClass activityClass = new AndroidJavaClass ("android.content.Intent");
					AndroidJavaObject aj = new AndroidJavaObject ("android.content.Intent");
					// Intent setters return the intent itself, which is why they are called with
					// an AndroidJavaObject result that is then ignored.
					aj.Call<AndroidJavaObject> ("setAction", activityClass.GetStatic<string> ("ACTION_VIEW"));

					AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
					AndroidJavaObject uriJavaCls = uriClass.CallStatic <AndroidJavaObject> ("parse", "market://details?id=" + appPkg);
					aj.Call<AndroidJavaObject> ("setData", uriJavaCls);
					// Restricts the intent to the given store app; if no activity can handle it,
					// the Java error is caught and logged below.
					aj.Call<AndroidJavaObject> ("setPackage", marketPkg);
					unityPlayerActivity.Call ("startActivity", aj);
				}
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkOpenMarket EXCEPTION!");
			}
		}

		public static void SdkSwitchLogin()
		{
			AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
			if (unityPlayerActivity == null) {
				calrivioLogUtil.GError ("C# U8PlatformSDK.SdkSwitchLogin calrivioLuaAndroid.unityPlayerActivity is null");
				return;
			}

			try {
				// Asks the Java side to switch accounts, with the same null and exception handling
				// as the other calls.
				unityPlayerActivity.Call ("U8SwitchLogin");
			} 
			catch (System.Exception ex) {
				calrivioLogUtil.GException (ex, "C# U8PlatformSDK.SdkSwitchLogin EXCEPTION!");
			}
		}
		#endregion
    }
}
