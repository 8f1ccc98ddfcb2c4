/*
 * Static wrappers that pass login, logout, server, role, level, payment and event reports from C#
 * to named Java methods on the Android activity object held in
 * calrivioLuaAndroid.unityPlayerActivity. Each wrapper follows the same steps: cast the shared
 * activity to AndroidJavaObject, log an error and return if that gives null, otherwise call one
 * Java method by its string name with string arguments. Any thrown exception is logged and
 * swallowed rather than passed to the caller. No state is kept here, and callers get no return
 * value or success signal, so the activity reference must be set before these calls do anything.
 */
using System;
using UnityEngine;

public static class LpPlatformSDK
{
    public static void SdkLogin()
    {
        // The "as" cast gives null both when the activity is unset and when it is not an
        // AndroidJavaObject, so both cases take the early return below.
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkLogin calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            // AndroidJavaObject.Call finds the Java method by name and argument types at runtime,
            // so a missing or mismatched method throws here and is caught below instead of
            // reaching the caller.
            androidObj.Call("LPLogin");
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkLogin EXCEPTION!");
        }
    }

    public static void SdkLogout()
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkLogout calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            androidObj.Call("LPLogout");
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkLogout EXCEPTION!");
        }
    }

    public static void SdkSaveServerInfo(string serverCode, string level, string roleId, string roleName)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkSaveServerInfo calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            // All four values go across as strings in this order, so the Java method must take
            // four String parameters in the same order.
            androidObj.Call("LPSaveServerInfo", serverCode, level, roleId, roleName);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkSaveServerInfo EXCEPTION!");
        }
    }

    public static void SdkPPP(string itemCode, string param, string passport, string serverCode, string roleId)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkPPP calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            androidObj.Call("LPPay", itemCode, param);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkPPP EXCEPTION!");
        }
    }

    public static void SdkSubmitEvent(string data)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkSubmitEvent calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            // The data string is passed through unchanged as the single argument.
            androidObj.Call("LPSubmitEvent", data);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkSubmitEvent EXCEPTION!");
        }
    }

    public static void SdkUpdateLevel(string level, string serverCode, string roleId)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkUpdateLevel calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            // The Java method name differs from the C# wrapper name, and the arguments go in the
            // order level, serverCode, roleId.
            androidObj.Call("LPUpLevel", level, serverCode, roleId);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkUpdateLevel EXCEPTION!");
        }
    }

    public static void SdkCreateRole(string roleId, string serverCode)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkUpdateLevel calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            // Arguments go in the order roleId, then serverCode.
            androidObj.Call("LPCreateRole", roleId, serverCode);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkUpdateLevel EXCEPTION!");
        }
    }

    public static void SdkTutorialComplete(string passport, string serverCode, string roleId)
    {
        var androidObj = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (androidObj == null)
        {
            calrivioLogUtil.GError("C# LpPlatformSDK.SdkUpdateLevel calrivioLuaAndroid.unityPlayerActivity is null");
            return;
        }

        try
        {
            androidObj.Call("LPCreateRole", passport, serverCode, roleId);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# LpPlatformSDK.SdkUpdateLevel EXCEPTION!");
        }
    }

    public static void SdkJiaZanBefore()
    {
    }

    public static void SdkJiaZanAfter()
    {
    }
}
