/*
 * Calls the platform SDK bindings from Lua off Android and checks that they give empty, false or
 * nil values without throwing. It also checks that logins reach the Lua SDKMgr table. It then
 * sends callbacks through the PlatformSdkCallback object and checks that a Lua handler raising an
 * error does not stop the test. A second test adds and removes Lua handlers on web view events
 * through the binding.
 */
using System;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class PlatformSdkTests
    {
        [Fact]
        public void SdkCallsFromLuaAnswerUnavailableOffAndroidAndLoginsReachSdkMgr()
        {
            BaseHelper.Init();
            var go = GameHost.Client().gameObject;
            var sdkObject = new GameObject("PlatformSdkCallback");
            // The callback type is found by name in the SDK's assembly.
            sdkObject.AddComponent(typeof(NiPlatformSDK).Assembly.GetType("calrivio.PlatformSdkCallback"));
            try
            {
                LuaState L = LuaHelper.GetLuaState();
                // The pay handler raises an error if it is ever called, so none of the pay calls
                // may report success.
                L.DoString(@"
                    logins = {}
                    SDKMgr = {
                        OnSdkLoginSuccess = function(json) table.insert(logins, json) end,
                        OnSdkPaySuccess = function(json) error('paid without a store') end,
                        OnSdkLogout = function(json) error('script fault ' .. json) end,
                    }
                    calrivio.NiPlatformSDK.SdkInit()
                    calrivio.NiPlatformSDK.SdkLogin()
                    calrivio.NiPlatformSDK.SdkPPP(1, 2, 'u', 60, 'gem', 'order-1', 'sign', 'gem60')
                    calrivio.QtPlatformSDK.SdkLogin()
                    calrivio.QtPlatformSDK.SdkPPP('{}')
                    LpPlatformSDK.SdkLogin()
                    LpPlatformSDK.SdkPPP('gem', 'p', 'pass', 's1', 'r1')
                    ids = '[' .. calrivioLuaAndroid.ANDROID_ID .. calrivioLuaAndroid.DeviceId_IMEI .. ']'
                    flags = tostring(calrivio.NiPlatformSDK.Sdk_isEmulator()) .. tostring(calrivioLuaAndroid.assetExists('a.txt'))
                    activity = tostring(calrivioLuaAndroid.unityPlayerActivity)
                    calrivio.QH360PcPlatformSDK.SdkLogin('|')
                    QQGamePcPlatformSDK.Login()");
                Assert.Equal("[]", L["ids"]);
                Assert.Equal("falsefalse", L["flags"]);
                Assert.Equal("nil", L["activity"]);
                string[] args = Environment.GetCommandLineArgs();
                // Two logins are expected to have reached SDKMgr during the chunk.
                Assert.Equal(2L, Convert.ToInt64(L.GetTable("logins").Length));
                // The first login carries the command line as JSON: the argument count, and the
                // arguments after the program name joined by '|'.
                Assert.Equal(LitJson.JsonMapper.ToJson(new { dLen = args.Length, dMsg = string.Join("|", args, 1, args.Length - 1) }), GameConnectionTests.Eval(L, "logins[1]"));

                // the Java side reports through UnitySendMessage; a failing Lua handler does not escape
                sdkObject.SendMessage("OnSdkLoginSuccess", "{\"uid\":\"7\"}");
                // The logout handler raises a Lua error, yet SendMessage must return and the next
                // check must still run.
                sdkObject.SendMessage("OnSdkLogout", "{}");
                Assert.Equal("{\"uid\":\"7\"}", GameConnectionTests.Eval(L, "logins[3]"));
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(sdkObject);
                UnityEngine.Object.DestroyImmediate(go);
            }
        }

        [Fact]
        public void WebViewPageEventsReachLuaHandlersAddedAndRemovedThroughTheBinding()
        {
            var L = BoundLua.New();
            try
            {
                L.DoString(@"
                    go = UnityEngine.GameObject.New('TestWeb')
                    local view = go:AddComponent(typeof(UniWebView))
                    pages = ''
                    local started = function(v, url) pages = pages .. 'started ' .. url .. ';' end
                    view.OnPageStarted = view.OnPageStarted + started
                    view.OnPageErrorReceived = view.OnPageErrorReceived + function(v, code, msg) pages = pages .. 'error ' .. code .. ';' end
                    view:Load('http://127.0.0.1/a')
                    view.OnPageStarted = view.OnPageStarted - started
                    view:Load('http://127.0.0.1/b')
                    UnityEngine.Object.DestroyImmediate(go)", "test");
                // Only the first load reports started, because that handler is removed before the
                // second load, and both loads report error code -1.
                Assert.Equal("started http://127.0.0.1/a;error -1;error -1;", L["pages"]);
            }
            finally
            {
                L.Dispose();
            }
        }
    }
}
