/*
 * Bridges the game to a PC platform SDK that is reached only through reflection, and forwards
 * login data to Lua. The login id, key and pipe name come from the command line as comma-separated
 * key=value pairs. Login packs the id and key into JSON for the Lua function
 * SDKMgr.OnSdkLoginSuccess. The STUB_ methods look up static methods on m_SdkType by name, cache
 * each MethodInfo, and log any failure instead of throwing. Incoming messages reach OnReceiveMsg
 * through the nested handler class and are dispatched by command code. An accepted new connection
 * relaunches the executable with the same key=value format for the new pipe.
 */
using System;
using System.Reflection;

using UnityEngine;
using LuaInterface;

public static class QQGamePcPlatformSDK
{
    /// <summary>
    /// Set by Init so that repeated calls return at once.
    /// </summary>
    private static bool ms_Inited    = false;

    private static string openID     = string.Empty;
    private static string openKey    = string.Empty;
    private static string pipeName   = string.Empty;

    private static Assembly m_SdkDll = null;
    private static Type     m_SdkType = null;

    /// <summary>
    /// Each MethodInfo is resolved on the first call of its stub and reused afterwards.
    /// </summary>
    private static System.Reflection.MethodInfo stub_SetCallbackObject  = null;
    private static System.Reflection.MethodInfo stub_CreatePipe         = null;
    private static System.Reflection.MethodInfo stub_UpdateMsg          = null;
    private static System.Reflection.MethodInfo stub_DestroyPipe        = null;
    private static System.Reflection.MethodInfo stub_SendMsg            = null;

    #region stub functions
    static bool STUB_SetCallbackObject(object o)
    {
        // Without an SDK type every stub does nothing, and the stubs that return bool report
        // false.
        if (m_SdkType == null) return false;
        try
        {
            if (stub_SetCallbackObject == null) stub_SetCallbackObject = m_SdkType.GetMethod("SetCallbackObject", BindingFlags.Public | BindingFlags.Static);
            // The method is static, so the target is null and the SDK's bool result is unboxed. A
            // missing method or a thrown exception ends in the catch and yields false.
            return (bool)stub_SetCallbackObject.Invoke(null, new object[] { o });
        }
        catch (System.Exception ex)
        {
			UnityEngine.Debug.LogException(ex);
        }
        return false;
    }

    static bool STUB_CreatePipe(string pipeName)
    {
        if (m_SdkType == null) return false;
        try
        {
            if (stub_CreatePipe == null) stub_CreatePipe = m_SdkType.GetMethod("CreatePipe", BindingFlags.Public | BindingFlags.Static);
            return (bool)stub_CreatePipe.Invoke(null, new object[] { pipeName });
        }
        catch (System.Exception ex)
        {
			UnityEngine.Debug.LogException(ex);
        }
        return false;
    }

    static void STUB_UpdateMsg()
    {
        if (m_SdkType == null) return;
        try
        {
            if (stub_UpdateMsg == null) stub_UpdateMsg = m_SdkType.GetMethod("UpdateMsg", BindingFlags.Public | BindingFlags.Static);
            stub_UpdateMsg.Invoke(null, null);
        }
        catch (System.Exception ex)
        {
			UnityEngine.Debug.LogException(ex);
        }
    }

    static void STUB_DestroyPipe()
    {
        if (m_SdkType == null) return;
        try
        {
            if (stub_DestroyPipe == null) stub_DestroyPipe = m_SdkType.GetMethod("DestroyPipe", BindingFlags.Public | BindingFlags.Static);
            stub_DestroyPipe.Invoke(null, null);
        }
        catch (System.Exception ex)
        {
			UnityEngine.Debug.LogException(ex);
        }
    }

    static void STUB_SendMsg(int cmd, byte[] data)
    {
        if (m_SdkType == null) return;
        try
        {
            if (stub_SendMsg == null) stub_SendMsg = m_SdkType.GetMethod("SendMsg", BindingFlags.Public | BindingFlags.Static);
            stub_SendMsg.Invoke(null, null);
        }
        catch (System.Exception ex)
        {
			UnityEngine.Debug.LogException(ex);
        }
    }
    #endregion


    public static void Init(string parntPath, string dllName, string sdkName)
    {
        if (ms_Inited) return;
        ms_Inited = true;
    }

    #region comman line parser
    private static bool ParseCommandLine()
    {
        string[] arr = System.Environment.GetCommandLineArgs();
        // Reads the second command-line argument, such as "ID=a,Key=k,PROCPARA=p", with ','
        // between pairs and '=' between key and value. With fewer than two arguments the index
        // throws.
        SDPropertyMap props = new SDPropertyMap(arr[1],',','=');

        openID = props["ID"];
        openKey = props["Key"];
        pipeName = props["PROCPARA"];

        // Only the id and pipe name are logged, not the key.
        calrivioLogUtil.GLog("QQGamePcPlatformSDK.ParseCommandLine : {0} , {1}", openID, pipeName);

        // The parse counts as successful only when all three values are non-empty.
        if (string.IsNullOrEmpty(openID) || string.IsNullOrEmpty(openKey) || string.IsNullOrEmpty(pipeName))
        {
            return false;
        }
        return true;
    }

    public static string GetOpenID()
    {
        return openID;
    }

    public static string GetOpenKey()
    {
        return openKey;
    }

    public static void Login()
    {
        try
        {
            // Builds an object with the keys openID and openKey, for example
            // {"openID":"a","openKey":"k"}.
            LitJson.JsonData jsonObject = new LitJson.JsonData();
            jsonObject.SetJsonType(LitJson.JsonType.Object);
            jsonObject["openID"] = openID;
            jsonObject["openKey"] = openKey;

            string jsonData = jsonObject.ToJson();
            calrivioLogUtil.GLog("QQGamePcPlatformSDK.Login :" + openID);

            // Hands login success straight to Lua; an exception from the lookup or the Lua call is
            // logged and not rethrown.
            calrivio.LuaHelper.INVOKE("SDKMgr.OnSdkLoginSuccess").Call<string>(jsonData);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLoginSuccess EXCEPTION!");
        }
    }
    #endregion

    #region stuff

    [NoToLua]
    internal static void OnUpdate()
    {
    }

    [NoToLua]
    internal static void OnDestroy()
    {
    }

    #endregion

    #region event handler

    [NoToLua]
    internal static void OnReceiveMsg(int cmd, byte[] data)
    {
        // The payload is decoded as ASCII only for the log line; the handlers below receive the
        // raw bytes.
        string text = System.Text.ASCIIEncoding.ASCII.GetString(data);
        calrivioLogUtil.GLog("OnReceiveMsg : {0} , {1} ", cmd, text);

        // Codes other than 3, 4, 11 and 12 are logged and otherwise ignored.
        switch (cmd)
        {
            case 3: OnBossKey(data); break;
            case 4: OnBringToTop(); break;
            case 11: OnNewConnectionAccepted(data); break;
            case 12: OnNewConnectionRefused(); break;
        }
    }

    [NoToLua]
    internal static void OnConnectionBroken()
    {
    }

    public static void ReqestNewConnection()
    {
    }

    public static void GameExit()
    {
    }

    private static void OnBringToTop()
    {
    }

    private static void OnBossKey(byte[] data)
    {
        // Needs at least four bytes in the payload, read in the machine's byte order.
        int show = BitConverter.ToInt32(data, 0);
    }

    private static void OnNewConnectionAccepted(byte[] data)
    {
        string newPipieName = System.Text.ASCIIEncoding.ASCII.GetString(data);
        // Rebuilds the same key=value string that ParseCommandLine reads, dropping the payload's
        // last character. For id "a", key "k" and payload "p2" plus one trailing byte, the result
        // is "ID=a,Key=k,PROCPARA=p2". An empty payload makes Substring throw.
        string paraNew = "ID=" + openID +
                         ",Key=" + openKey +
                         ",PROCPARA=" + newPipieName.Substring(0, newPipieName.Length-1);

        // The first command-line argument is used as the executable to start again.
        string process = System.Environment.GetCommandLineArgs()[0];

        System.Diagnostics.Process gameClient = new System.Diagnostics.Process();

        gameClient.StartInfo.FileName = process;
        gameClient.StartInfo.Arguments = paraNew;
        // Starts the new client without waiting for it; this process keeps running.
        gameClient.Start();
    }

    private static void OnNewConnectionRefused()
    {
    }
    #endregion

    /// <summary>
    /// Gives the static handlers an instance form, for callers that need an object exposing these
    /// two methods.
    /// </summary>
    internal class QQGameMsgHandler
    {
        public void OnReceiveMsg(int cmd, byte[] data)
        {
            QQGamePcPlatformSDK.OnReceiveMsg(cmd, data);
        }

        public void OnConnectionBroken()
        {
            QQGamePcPlatformSDK.OnConnectionBroken();
        }
    }

}
