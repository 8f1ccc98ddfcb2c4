/*
 * Exposes a PC platform SDK entry point to Lua. The working part is SdkLogin, which packs the
 * process's command-line arguments into JSON and hands them to the Lua function
 * SDKMgr.OnSdkLoginSuccess.
 */
using System;

using UnityEngine;
using LuaInterface;

namespace calrivio
{
    public static class QH360PcPlatformSDK
    {
        private static bool ms_Inited = false;

        private static void Init(string parntPath, string dllName, string sdkName)
        {
            // Guard so that initialisation runs once per process.
            if (ms_Inited) return;        ms_Inited = true;
        }

        [NoToLua]
        internal static void OnDestyor()
        {

        }
        public static object OnAssemblyFunction(string functionName, object[] values)
        {
            object result = null;
           
            // Returns null after logging it; SdkPay discards the result.
            calrivioLogUtil.GLog("OnAssemblyFunction : result222 :" + result);
            return result;
        }

        public static object OnAssemblyFunction_Mandatory(string functionName, object[] values)
        {
            object result = null;
           
            calrivioLogUtil.GLog("OnAssemblyFunction_Mandatory : result :" + result);
            return result;

        }
        public static void SdkInit(string parntPath, string dllName, string sdkName)
        {
            Init(parntPath, dllName, sdkName);
            calrivioLogUtil.GLog("SdkInit ");

        }
        public static void SdkLogin(string sMark)
        {
            calrivioLogUtil.GLog("SdkLogin ");
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // Element 0 is the executable path, so joining starts at index 1 and sMark goes only
            // between arguments.
            string[] arr = System.Environment.GetCommandLineArgs();
            int strLenth = arr.Length;
            for (int i = 1; i < strLenth; i++)
            {
                strBuilder.Append(arr[i]);
                if (i < strLenth - 1)
                {
                    strBuilder.Append(sMark);
                }
            }
            
            LitJson.JsonData jsonObject = new LitJson.JsonData();
            jsonObject.SetJsonType(LitJson.JsonType.Object);
            // dLen is the full argument count including the executable. Arguments "game.exe", "a",
            // "b" with sMark "|" give dLen 3 and dMsg "a|b". With no extra arguments, dMsg is
            // empty.
            jsonObject["dLen"] = strLenth;
            jsonObject["dMsg"] = strBuilder.ToString();


            string jsonData = jsonObject.ToJson();
            calrivioLogUtil.GLog("QQGamePcPlatformSDK.Login :" + jsonData);
            // There is no try/catch here, so a failure in the Lua call reaches the caller.
            LuaHelper.INVOKE("SDKMgr.OnSdkLoginSuccess").Call<string>(jsonData);
        }
        public static void SdkPay(string url)
        {
            OnAssemblyFunction("SdkPay", new object[] { url });
        }
        public static int UserAuthentic()
        {
            return 0;
        }
        public static void Launch360Game()
        {
        }
    }
}
