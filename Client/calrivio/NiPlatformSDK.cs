/*
 * Bridges game code to an Android platform SDK through Unity's JNI wrappers, with static calls for
 * login, logout, payment, device and user identifiers, event tracking, privacy-policy dialogs,
 * real-name authentication and permission queries. On first use of either private property,
 * initAndroid loads two Java classes, an SDK class chosen by PlatformSdkCallback.SWEnvironment and
 * a helper class, and either may end up null. Most public methods branch the same way: when the
 * helper class loaded they call the helper or the Unity player activity, otherwise they fall back
 * to static calls on the SDK class. The Java calls sit inside try/catch blocks that log through
 * calrivioLogUtil and return an empty string, 0 or false instead of rethrowing. Java callbacks
 * reach Unity through UnitySendMessage on the object "MainObject".
 */
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    using System;

    public static class NiPlatformSDK
    {
        /// <summary>
        /// Environment codes exchanged with the activity's Q1SetEnvironment and Q1GetEnvironment.
        /// Only ENV_DEBUG (4) is used in this class, and -1 is sent in place of any member to turn
        /// debug off.
        /// </summary>
        public enum Environment
        {
            ENV_PRO         = 0,
            ENV_EA          = 1,
            ENV_SA          = 2,
            ENV_REVIEW      = 3,
            ENV_DEBUG       = 4,
            ENV_TULONG      = 5,
            ENV_DALDENIX    = 6,
            ENV_ALVITIA     = 7,
        };

        /// <summary>
        /// Makes initAndroid load the classes once per process. It is set before loading, so a
        /// failed load is not retried and the matching field stays null for the rest of the run.
        /// </summary>
        private static bool m_bAndroidInited = false;

        /// <summary>
        /// SDK class handle used on the fallback path. It is null before initAndroid runs or when
        /// its constructor threw.
        /// </summary>
        private static AndroidJavaClass m_Q1SDK;

        /// <summary>
        /// Helper class handle. Whether it is non-null decides which branch nearly every public
        /// method takes, so loading it changes the behaviour of the whole class.
        /// </summary>
        private static AndroidJavaClass m_Q1SDKHelper;
        /// <summary>
        /// Loads both Java classes lazily. Each load has its own try/catch, so a missing SDK class
        /// does not stop the helper from loading, and the reverse holds too.
        /// </summary>
        private static void initAndroid()
        {
            if (m_bAndroidInited)
                return;

            // The flag is set before either load is attempted, so a throwing constructor cannot
            // cause repeated attempts on later property reads.
            m_bAndroidInited = true;

            // SwSDK优先于Q1SDK
            try
            {
                // An SWEnvironment of 2 selects the alternative SDK class, and any other value,
                // such as 0 or 1, loads the default one. The check runs only once, so changing
                // SWEnvironment after the first property access has no effect.
                if (PlatformSdkCallback.SWEnvironment == 2)
                    m_Q1SDK = new AndroidJavaClass("com.lwsy.sw.SWQ1PlatformSDK");
                else
                    m_Q1SDK = new AndroidJavaClass("com.q1.sdk.Q1PlatformSDK");
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# NiPlatformSDK.initAndroid EXCEPTION!");
                m_Q1SDK = null;
            }

            // 管理端
            try
            {
                m_Q1SDKHelper = new AndroidJavaClass("com.glacier.lwsy.rel.Q1SdkHelper");
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# NiPlatformSDK.initAndroid EXCEPTION!");
                m_Q1SDKHelper = null;
            }
        }
        /// <summary>
        /// Reading this property, or Q1SdkHelper, performs the one-time load of both classes. No
        /// separate init call is needed before the public methods are used.
        /// </summary>
        private static AndroidJavaClass Q1SDK
        {
            get
            {
                initAndroid();
                return m_Q1SDK;
            }
        }

        /// <summary>
        /// Callers test this for null to pick the helper branch. Each read goes through
        /// initAndroid, which is a flag check after the first call.
        /// </summary>
        private static AndroidJavaClass Q1SdkHelper
        {
            get
            {
                initAndroid();
                return m_Q1SDKHelper;
            }
        }

        /// <summary>
        /// Always returns an empty string in this class and makes no Java call.
        /// </summary>
        public static string iOS_NiSdk_Pid()
        {
            return string.Empty;
        }

        /// <summary>
        /// Registers a Q1IDAuthCallback on the SDK class, but only when the helper class is absent.
        /// With the helper present it returns at once, so no auth listener is registered from here.
        /// </summary>
        public static void SdkInit()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                return;
            }
            // A null SDK class here means its load failed in initAndroid. The method only logs,
            // and later auth results will not be relayed.
            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkInit Q1SDK is null");
                return;
            }
            try
            {
                calrivioLogUtil.GLog("C# Q1SDK.setQ1AuthListener");
                // The proxy instance implements the Java auth-listener interface. Results arrive
                // later on Unity's side as OnRealNameResult messages to MainObject.
                q1sdk.CallStatic("setQ1AuthListener", new object[] { new Q1IDAuthCallback() });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkInit EXCEPTION!");
            }
        }

        /// <summary>
        /// Calls the activity's Q1Login directly, whichever SDK class loaded. A null activity only
        /// logs and returns.
        /// </summary>
        public static void SdkLogin()
        {
            // The as cast gives null when unityPlayerActivity is not an AndroidJavaObject, and
            // that case is handled like a missing activity.
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkLogin calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call("Q1Login");
                return;
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkLogin EXCEPTION!");
                return;
            }
        }

        /// <summary>
        /// Same pattern as SdkLogin, but invokes Q1SwitchAccount on the activity.
        /// </summary>
        public static void SdkSwitchAccount()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkSwitchAccount calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call("Q1SwitchAccount");
                return;
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkSwitchAccount EXCEPTION!");
                return;
            }
        }

        /// <summary>
        /// With the helper class present, logout goes through the activity's Q1Logout; otherwise it
        /// uses the SDK class's static logout.
        /// </summary>
        public static void SdkLogout()
        {
            // On the helper branch a null activity returns without trying the SDK class, so at
            // most one logout route is attempted per call.
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                if (activity == null)
                {
                    calrivioLogUtil.GError("C# Q1PlatformSDK.SdkLogout calrivioLuaAndroid.unityPlayerActivity is null");
                    return;
                }
                try
                {
                    activity.Call("Q1Logout");
                    return;
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkLogout EXCEPTION!");
                    return;
                }
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkLogout Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("logout");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkLogout EXCEPTION!");
            }
        }

        /// <summary>
        /// Starts a payment by calling the activity's Q1ZF with seven arguments, in the order
        /// GameID, ServerID, UserID, PayNum, OrderItem, OrderNo, OrderSign. Unity derives the Java
        /// method signature from the boxed argument types, so the int and string types here must
        /// match the Java method.
        /// </summary>
        public static void SdkPPP(int GameID, int ServerID, string UserID, int PayNum, string OrderItem, string OrderNo, string OrderSign, string ProductID)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkPPP : GameID := " + GameID + " , ServerID := " + ServerID +
                " , UserID := " + UserID + " , PayNum := " + PayNum +
                " , OrderItem := " + OrderItem + " , OrderNo := " + OrderNo + " , OrderSign := " + OrderSign +
                " , ProductID := " + ProductID);

            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkPay calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call("Q1ZF", GameID, ServerID, UserID, PayNum, OrderItem, OrderNo, OrderSign);
                return;
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkPay EXCEPTION!");
            }
        }

        /// <summary>
        /// Returns the device identifier from the helper's getUuid or the SDK's uuid. An exception
        /// on the helper branch is logged and falls through to the empty-string return; it does not
        /// try the SDK class.
        /// </summary>
        public static string Sdk_uuid()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    // The empty object array passes no Java arguments and is the same as calling
                    // with no params.
                    return (NiPlatformSDK.Q1SdkHelper.CallStatic<string>("getUuid", new object[0]));
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_uuid EXCEPTION!");
                }
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_uuid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                return q1sdk.CallStatic<string>("uuid");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_uuid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// The helper returns a string directly, while the SDK class returns an int that is
        /// converted to text, so a pid of 12 becomes "12". A failure on either branch gives an
        /// empty string.
        /// </summary>
        public static string Sdk_Pid()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return (NiPlatformSDK.Q1SdkHelper.CallStatic<string>("getPid", new object[0]));
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                }
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // CallStatic<int> asks Java for an int return type, so the SDK's pid method must
                // return an int for the lookup to match.
                return (q1sdk.CallStatic<int>("pid").ToString());
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// The helper branch has no recommender value and returns an empty string. The SDK branch
        /// converts its int result to text, for example 305 becomes "305". A missing value and a
        /// failed call both return "", so callers cannot tell them apart.
        /// </summary>
        public static string Sdk_RecommendUserId()
        {
            if (Q1SdkHelper != null)
            {
                // 管理端无
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                int recommender = q1sdk.CallStatic<int>("recommender");
                return recommender.ToString();
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Same pattern as Sdk_RecommendUserId, reading the SDK's puid int and returning it as
        /// text. The helper branch always gives "".
        /// </summary>
        public static string Sdk_Puid()
        {
            if (Q1SdkHelper != null)
            {
                // 管理端无
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                int puid = q1sdk.CallStatic<int>("puid");
                return puid.ToString();
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads getRadid from the helper or radid from the SDK class. Both already return strings,
        /// so nothing is converted.
        /// </summary>
        public static string Sdk_Radid()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return (NiPlatformSDK.Q1SdkHelper.CallStatic<string>("getRadid", new object[0]));
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_Radid EXCEPTION!");
                }
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                return (q1sdk.CallStatic<string>("radid"));
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads getRsid from the helper or rsid from the SDK class, returning "" on a null class
        /// or an exception.
        /// </summary>
        public static string Sdk_Rsid()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return (NiPlatformSDK.Q1SdkHelper.CallStatic<string>("getRsid", new object[0]));
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_Rsid EXCEPTION!");
                }
                return string.Empty;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_Rsid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                return (q1sdk.CallStatic<string>("rsid"));
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_Rsid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// On the helper branch the environment is set through the activity: true sends ENV_DEBUG
        /// (4) and false sends -1. The fallback branch passes the bool straight to the SDK's
        /// setDebug. Failures are only logged.
        /// </summary>
        public static void SdkSetDebug(bool isDebug)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkSetDebug : " + isDebug);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                    if (activity == null)
                    {
                        calrivioLogUtil.GError("C# Q1PlatformSDK.SdkStartEventReport calrivioLuaAndroid.unityPlayerActivity is null");
                        return;
                    }
                    try
                    {
                        // The conditional expression has type int, so Q1SetEnvironment is looked
                        // up with an int parameter.
                        activity.Call("Q1SetEnvironment", isDebug ? (int)Environment.ENV_DEBUG : -1);
                        return;
                    }
                    catch (Exception exception)
                    {
                        calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
                    }
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkSetDebug EXCEPTION!");
                    return;
                }
            }
            else
            {
                AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
                if (q1sdk == null)
                {
                    calrivioLogUtil.GError("C# Q1PlatformSDK.SdkSetDebug Q1SDK is null");
                    return;
                }
                try
                {
                    q1sdk.CallStatic("setDebug", new object[] { isDebug });
                }
                catch (Exception exception1)
                {
                    calrivioLogUtil.GException(exception1, "C# Q1PlatformSDK.SdkSetDebug EXCEPTION!");
                }
            }

            return;
        }

        /// <summary>
        /// On the helper branch debug is reported only when the activity's Q1GetEnvironment equals
        /// 4, so any other code, including -1 after SdkSetDebug(false), gives false. If that call
        /// throws, control leaves both try blocks and reaches the final return false.
        /// </summary>
        public static bool SdkIsDebug()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                    if (activity == null)
                    {
                        calrivioLogUtil.GError("C# Q1PlatformSDK.SdkStartEventReport calrivioLuaAndroid.unityPlayerActivity is null");
                        return false;
                    }
                    try
                    {
                        return ((int) Environment.ENV_DEBUG) == activity.Call<int>("Q1GetEnvironment");
                    }
                    catch (Exception exception)
                    {
                        calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
                    }
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkSetDebug EXCEPTION!");
                    return false;
                }
            }
            else
            {
                // The fallback branch reads the SDK's own isDebug flag rather than an environment
                // code.
                AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
                if (q1sdk == null)
                {
                    calrivioLogUtil.GError("C# Q1PlatformSDK.SdkGetDebug Q1SDK is null");
                    return false;
                }
                try
                {
                    return q1sdk.CallStatic<bool>("isDebug");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Q1GetDebug EXCEPTION!");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Attaches extra data to a role. The helper branch passes roleId as a string to the
        /// activity's Q1SetExtraData, while the fallback passes it as an int to the SDK's
        /// setExtraData, so the two Java methods are matched by different signatures.
        /// </summary>
        public static void SdkSetExtraData(int roleId, string extraData)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkSetExtraData : roleId := " + roleId + " , extraData := " + extraData);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                    if (activity == null)
                    {
                        calrivioLogUtil.GError("C# Q1PlatformSDK.SdkStartEventReport calrivioLuaAndroid.unityPlayerActivity is null");
                        return;
                    }
                    try
                    {
                        activity.Call("Q1SetExtraData", roleId.ToString(), extraData);
                        return;
                    }
                    catch (Exception exception)
                    {
                        calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
                    }
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkSetDebug EXCEPTION!");
                    return;
                }
            }
            else
            {
                AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
                if (q1sdk == null)
                {
                    calrivioLogUtil.GError("C# Q1PlatformSDK.SdkSetExtraData Q1SDK is null");
                    return;
                }
                try
                {
                    q1sdk.CallStatic("setExtraData", new object[] { roleId, extraData });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkSetExtraData EXCEPTION!");
                }
            }

            return;
        }

        /// <summary>
        /// Sends a launch-stage event as an (action, msg) pair, through trackStartEvent on the
        /// helper or startEvent on the SDK class. When the helper exists, the SDK class is never
        /// tried.
        /// </summary>
        private static void SdkAndroid_SdkStartEventReport(string action, string msg)
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("trackStartEvent", new object[] { action, msg });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkStartEventReport Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("startEvent", new object[] { action, msg });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
            }
        }

        /// <summary>
        /// Forwards the event to the SDK first and then, for the three update actions, also
        /// notifies PlatformSdkCallback. Action strings other than "updateBegin", "updateEnd" and
        /// "updateError" are only forwarded.
        /// </summary>
        public static void SdkStartEventReport(string action, string msg)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkStartEventReport : action := " + action + " , msg := " + msg);

            SdkAndroid_SdkStartEventReport(action, msg);

            // Callback exceptions are caught separately, so a failing PlatformSdkCallback handler
            // cannot skip the SDK report, which has already been sent.
            try
            {
                switch (action)
                {
                    case "updateBegin":
                        PlatformSdkCallback.DoUpdateBegin();
                        break;
                    case "updateEnd":
                        PlatformSdkCallback.DoUpdateEnd();
                        break;
                    case "updateError":
                        PlatformSdkCallback.DoUpdateError();
                        break;
                }
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "SdkStartEventReport for PlatformSdkCallback raise Exception!");
            }
        }

        /// <summary>
        /// Reports a user event. The argument order and types differ between the two branches, so
        /// each Java call is built separately.
        /// </summary>
        public static void SdkUserEventReport(string action, int serverId, int actorId, string actorName, int actorLevel, string user, string msg)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkUserEventReport : action := " + action +
                " , serverId := " + serverId +
                " , actorId := " + actorId +
                " , actorName := " + actorName +
                " , actorLevel := " + actorLevel +
                " , user := " + user +
                " , msg := " + msg);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    // Helper order is serverId, user, actorId as a string, actorName, actorLevel,
                    // action, msg. For example, actorId 1001 is sent as "1001" here but stays an
                    // int on the SDK branch.
                    NiPlatformSDK.Q1SdkHelper.CallStatic("trackUserEvent", new object[] { serverId, user, actorId.ToString(), actorName, actorLevel, action, msg });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkUserEventReport Q1SDK is null");
                return;
            }
            try
            {
                // SDK order is serverId, actorId as an int, actorName, actorLevel, user, action,
                // msg, so user moves after the level.
                q1sdk.CallStatic("userEvent", new object[] { serverId, actorId, actorName, actorLevel, user, action, msg });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
            }
        }

        /// <summary>
        /// Reports role creation. The helper's trackCreateRole takes (serverID, user, roleID as a
        /// string, roleName, level), while the SDK's roleCreate takes (serverID, roleID as an int,
        /// roleName, level, user).
        /// </summary>
        public static void SdkRoleCreateInfo(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkRoleCreateInfo : serverID := " + serverID +
                " , roleID := " + roleID +
                " , roleName := " + roleName +
                " , level := " + level +
                " user := " + user);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("trackCreateRole", new object[] { serverID, user, roleID.ToString(), roleName, level });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleCreateInfo Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("roleCreate", new object[] { serverID, roleID, roleName, level, user });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkRoleCreateInfo EXCEPTION!");
            }
        }

        /// <summary>
        /// Reports role login with the same argument layouts as SdkRoleCreateInfo, using
        /// trackRoleLogin on the helper or roleLogin on the SDK class.
        /// </summary>
        public static void SdkRoleLoginInfo(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkRoleLoginInfo : serverID := " + serverID +
                " , roleID := " + roleID +
                " , roleName := " + roleName +
                " , level := " + level +
                " user := " + user);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("trackRoleLogin", new object[] { serverID, user, roleID.ToString(), roleName, level });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleLoginInfo Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("roleLogin", new object[] { serverID, roleID, roleName, level, user });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkRoleLoginInfo EXCEPTION!");
            }
        }

        /// <summary>
        /// Reports a level-up with the same argument layouts as SdkRoleCreateInfo, using
        /// trackLevelUp or levelUp. It logs with GLog rather than DLog.
        /// </summary>
        public static void SdkRoleLevelUp(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkRoleLevelUp : serverID := " + serverID +
                " , roleID := " + roleID +
                " , roleName := " + roleName +
                " , level := " + level +
                " user := " + user);

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("trackLevelUp", new object[] { serverID, user, roleID.ToString(), roleName, level });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleLevelUp Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("levelUp", new object[] { serverID, roleID, roleName, level, user });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
            }
        }

        /// <summary>
        /// Checks for an emulator through the helper's isSimulator or the SDK's isEmulator. Any
        /// failure returns false, the same value as a real-device answer.
        /// </summary>
        public static bool Sdk_isEmulator()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return NiPlatformSDK.Q1SdkHelper.CallStatic<bool>("isSimulator");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return false;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_isEmulator Q1SDK is null");
                return false;
            }
            try
            {
                return q1sdk.CallStatic<bool>("isEmulator");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return false;
            }
        }

        /// <summary>
        /// The helper's openLink receives the url plus a fixed true flag, while the SDK's openUrl
        /// takes the url alone.
        /// </summary>
        public static void Sdk_openUrl(string url)
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("openLink", new object[] { url, true });
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.openUrl Q1SDK is null");
                return;
            }
            try
            {
                q1sdk.CallStatic("openUrl", new object[] { url });
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.openUrl EXCEPTION!");
            }
        }

        /// <summary>
        /// Reads the real-name auth state from getIdAuth on whichever class is active. A missing
        /// SDK class or an exception returns 0, so callers cannot tell a failure from a genuine 0
        /// result.
        /// </summary>
        public static int Sdk_IdAuthValue()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return NiPlatformSDK.Q1SdkHelper.CallStatic<int>("getIdAuth");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return 0;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_realNameValue Q1SDK is null");
                return 0;
            }
            try
            {
                return q1sdk.CallStatic<int>("getIdAuth");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_realNameValue EXCEPTION!");
                return 0;
            }
        }

        /// <summary>
        /// Reports whether a named optional feature exists, in three stages. Permission features
        /// are probed on the activity by JNI method lookup. If the activity is null or the name is
        /// something else, the helper branch answers from a fixed list, and otherwise the SDK class
        /// is probed for static methods. Unknown names return false.
        /// </summary>
        public static bool Sdk_supportFeature(string feature)
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity != null)
            {
                if (feature == "GetPermissionState")
                {
                    // The string array builds a signature with one string parameter, and the
                    // generic form adds a string return; GoToSetPermission below is looked up with
                    // a void return. A zero method id is taken as absent.
                    return AndroidJNIHelper.GetMethodID<string>(activity.GetRawClass(), "GetPermissionState", new System.String[] { System.String.Empty }, false) != IntPtr.Zero;
                }
                else if (feature == "GoToSetPermission")
                {
                    return AndroidJNIHelper.GetMethodID(activity.GetRawClass(), "GoToSetPermission", new System.String[] { System.String.Empty }, false) != IntPtr.Zero;
                }
            }

            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                
                try
                {
                    // The helper branch treats exactly these four names as supported, without
                    // probing. "switchAccount" can only be true on this branch, and the permission
                    // names fall to false here when the activity was null.
                    if (feature == "openPriPolicy" || feature == "showChannelPriPolicyHint" || feature == "showChannelPriPolicy" || feature == "switchAccount")
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_realNameValue EXCEPTION!");
                    return false;
                }
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk != null)
            {
                
                try
                {
                    if (feature == "openPriPolicy")
                    {
                        // isStatic is true, so these lookups probe static methods on the SDK
                        // class. The empty object array gives a no-argument signature.
                        return AndroidJNIHelper.GetMethodID(q1sdk.GetRawClass(), "openPriPolicy", new object[] { }, true) != IntPtr.Zero;
                    }
                    if (feature == "showChannelPriPolicyHint")
                    {
                        // The proxy instance only supplies the parameter type for the signature
                        // lookup. It is not handed to Java here.
                        return AndroidJNIHelper.GetMethodID(q1sdk.GetRawClass(), "showChannelPriPolicyHint", new object[] { new NiPlatformSDK.PriPolicyCallback("com.q1.sdk.callback.IQ1PriPolicyCallback") }, true) != IntPtr.Zero;
                    }
                    if (feature == "showChannelPriPolicy")
                    {
                        return AndroidJNIHelper.GetMethodID(q1sdk.GetRawClass(), "showChannelPriPolicy", new object[] { }, true) != IntPtr.Zero;
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_realNameValue EXCEPTION!");
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the privacy policy. The helper branch uses showPrivacyPolicyView, the same call
        /// Sdk_showChannelPriPolicy makes on that branch.
        /// </summary>
        public static void Sdk_openPriPolicy()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("showPrivacyPolicyView");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_openPriPolicy Q1SDK is null");
                return;
            }

            try
            {
                calrivioLogUtil.GLog("sdk.CallStatic(openPriPolicy)");
                q1sdk.CallStatic("openPriPolicy");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_openPriPolicy EXCEPTION!");
            }
        }

        /// <summary>
        /// Asks whether the privacy prompt should be shown, through shouldShowChannelPrivacyPolicy
        /// on the helper or shouldShowPriPolicy on the SDK class. Any failure gives false.
        /// </summary>
        public static bool Sdk_shouldShowPriPolicy()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    return NiPlatformSDK.Q1SdkHelper.CallStatic<bool>("shouldShowChannelPrivacyPolicy");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return false;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_shouldShowPriPolicy Q1SDK is null");
                return false;
            }

            try
            {
                return q1sdk.CallStatic<bool>("shouldShowPriPolicy");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_shouldShowPriPolicy EXCEPTION!");
                return false;
            }
        }

        /// <summary>
        /// Java interface proxy for privacy-policy results. The constructor takes the Java
        /// interface name, so the same class can implement whichever interface each SDK branch
        /// expects. Both callbacks relay to Unity by UnitySendMessage to MainObject, with an empty
        /// payload.
        /// </summary>
        [NoToLua]
        public class PriPolicyCallback : AndroidJavaProxy
        {
            public System.Action m_OnAgreed;
            public System.Action m_OnRefused;
            public PriPolicyCallback(string javaClass = "com.q1.sdk.callback.IQ1PriPolicyCallback") : base(javaClass)
            {
            }
            /// <summary>
            /// Invoked from Java through the proxy. Sending a Unity message makes the
            /// OnPriPolicyAgreed handler on MainObject run on Unity's main thread instead of the
            /// Java calling thread.
            /// </summary>
            public void onAgreed()
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    jc.CallStatic("UnitySendMessage", "MainObject", "OnPriPolicyAgreed", string.Empty);
                }
            }

            /// <summary>
            /// Mirrors onAgreed but sends OnPriPolicyRefused.
            /// </summary>
            public void onRefused()
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    jc.CallStatic("UnitySendMessage", "MainObject", "OnPriPolicyRefused", string.Empty);
                }
            }
        }

        /// <summary>
        /// Shows the channel privacy hint. The helper branch passes a proxy built for the helper's
        /// callback interface, and the fallback passes one built for the SDK's interface. Both
        /// report back through the same OnPriPolicyAgreed and OnPriPolicyRefused messages.
        /// </summary>
        public static void Sdk_showChannelPriPolicyHint()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("showChannelPrivacyPolicy", new NiPlatformSDK.PriPolicyCallback("com.q1.sdk.callback.PrivacyPolicyCallback"));
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_showChannelPriPolicyHint Q1SDK is null");
                return;
            }
            try
            {
                calrivioLogUtil.GLog("sdk.CallStatic(showChannelPriPolicyHint)");
                // A fresh proxy is made on each call, and the interface name given must match the
                // Java parameter type of showChannelPriPolicyHint for the call to resolve.
                NiPlatformSDK.PriPolicyCallback mycb = new NiPlatformSDK.PriPolicyCallback("com.q1.sdk.callback.IQ1PriPolicyCallback");
                q1sdk.CallStatic("showChannelPriPolicyHint", mycb);
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_showChannelPriPolicyHint EXCEPTION!");
            }
        }

        /// <summary>
        /// The helper branch reuses showPrivacyPolicyView, while the SDK branch calls
        /// showChannelPriPolicy with no arguments and no callback.
        /// </summary>
        public static void Sdk_showChannelPriPolicy()
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("showPrivacyPolicyView");
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_showChannelPriPolicy Q1SDK is null");
                return;
            }
            try
            {
                calrivioLogUtil.GLog("sdk.CallStatic(showChannelPriPolicy)");
                q1sdk.CallStatic("showChannelPriPolicy");
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_showChannelPriPolicy EXCEPTION!");
            }
        }

        /// <summary>
        /// Requests the ID-auth view and passes closable through. The helper branch returns false
        /// whether or not idAuth succeeded; only the SDK branch returns true, and only after its
        /// call completes without an exception.
        /// </summary>
        public static bool Sdk_OpenAuthView(bool closable)
        {
            if (NiPlatformSDK.Q1SdkHelper != null)
            {
                try
                {
                    NiPlatformSDK.Q1SdkHelper.CallStatic("idAuth", closable);
                }
                catch (Exception exception)
                {
                    calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
                }
                return false;
            }

            AndroidJavaObject q1sdk = NiPlatformSDK.Q1SDK;
            if (q1sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_OpenAuthView Q1SDK is null");
                return false;
            }
            try
            {
                calrivioLogUtil.GLog("sdk.CallStatic(idAuth," + closable.ToString() + ")");
                q1sdk.CallStatic("idAuth", closable);
                return true;
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# Q1PlatformSDK.Sdk_OpenAuthView EXCEPTION!");
                return false;
            }
        }

        /// <summary>
        /// Proxy for the SDK's ID-auth listener, registered by SdkInit. Success and failure both
        /// send OnRealNameResult to MainObject with a small JSON body whose result field is "succ"
        /// or "cancel". The int passed to onAuthSuccess is not forwarded.
        /// </summary>
        [NoToLua]
        public class Q1IDAuthCallback : AndroidJavaProxy
        {
            public Q1IDAuthCallback() : base("com.q1.sdk.callback.IQ1IDAuthCallback")
            {
            }
            public void onAuthSuccess(int paramInt)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    jc.CallStatic("UnitySendMessage", "MainObject", "OnRealNameResult", "{\"result\":\"succ\"}");
                }
            }

            public void onAuthFail()
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    jc.CallStatic("UnitySendMessage", "MainObject", "OnRealNameResult", "{\"result\":\"cancel\"}");
                }
            }
        }

        /// <summary>
        /// Calls the activity's GetPermissionState with the permission name and returns its string.
        /// A null activity or an exception gives "". Sdk_supportFeature("GetPermissionState") can
        /// be used first to check that the activity has the method.
        /// </summary>
        public static string GetPermissionState(string permissionStr)
        {
            calrivioLogUtil.GLog("C# Call NiPlatformSDK.GetPermissionState ");

            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# NiPlatformSDK.GetPermissionState calrivioLuaAndroid.unityPlayerActivity is null");
                return string.Empty;
            }
            try
            {
                return activity.Call<string>("GetPermissionState", permissionStr);
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# NiPlatformSDK.GetPermissionState EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Calls the activity's GoToSetPermission with the permission string. Nothing is returned,
        /// and errors are only logged.
        /// </summary>
        public static void GoToSetPermission(string permissionStr)
        {
            calrivioLogUtil.GLog("C# Call NiPlatformSDK.GoToSetPermission ");

            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# NiPlatformSDK.GoToSetPermission calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call("GoToSetPermission", permissionStr);
            }
            catch (Exception exception)
            {
                calrivioLogUtil.GException(exception, "C# NiPlatformSDK.GoToSetPermission EXCEPTION!");
            }
        }

        /// <summary>
        /// Only writes jsonStr to the log. No SDK or activity call is made, so the event goes
        /// nowhere else.
        /// </summary>
        public static void ReportJsonDataEvent(string action, string jsonStr)
        {
            calrivioLogUtil.GLog("C# Call NiPlatformSDK.ReportJsonDataEvent action:  jsonStr :" + jsonStr);
        }

        /// <summary>
        /// Only logs the given id. Nothing is stored or sent to the SDK.
        /// </summary>
        public static void setUserId(string userId)
        {
            calrivioLogUtil.GLog("C# Call NiPlatformSDK.setUserId userId: " + userId);
        }
    }
}
