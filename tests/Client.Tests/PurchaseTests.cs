/*
 * Drives the in-game purchase path from Lua end to end. A script stubs the SDKMgr pay callbacks
 * and calls the platform SDK entry points and the Apple store listener. The test then checks which
 * callback fires, what PurchaseRecorder keeps for a fresh instance, and what the local HTTP server
 * receives. A store purchase is reported as success only after the test marks it paid and the
 * notify server accepts the check key. Pump runs frames until the asynchronous callbacks arrive.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class PurchaseTests
    {
        [Fact]
        public void PurchaseFromLuaComesBackUnpaidUnlessTheTestPaysAndTheServerConfirms()
        {
            // A fresh directory per run, named by a GUID in N format (32 hex digits), so no files
            // from an earlier run are read.
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // The notify file is in place before the server starts. Later notifies succeed with
            // check key TestKEY and come back unknown with OTHER.
            File.WriteAllText(Path.Combine(root, "notify"), "ok:TestKEY");
            var server = new StandInServer.GameServers(root).Start(0, 0, 0);
            BaseHelper.Init();
            var worker = BackgroundWorker.Me;
            var go = GameHost.Client().gameObject;
            try
            {
                LuaState L = LuaHelper.GetLuaState();
                L.DoString(@"
                    results = {}
                    local function keep(kind) return function(json) table.insert(results, kind .. ' ' .. json) end end
                    SDKMgr = { OnSdkPaySuccess = keep('success'), OnSdkPayFail = keep('fail'), OnSdkPayUnknown = keep('unknown') }
                    calrivio.NiPlatformSDK.SdkPPP(1, 2, 'u1', 60, 'gem60', 'order-0', 'sign', 'gem60')
                    LpPlatformSDK.SdkPPP('gem60', 'p', 'pass', 's1', 'r1')
                    calrivio.QtPlatformSDK.SdkPPP('{""productid"":""gem60""}')
                    store = Unity3DAppleStoreListener.Me
                    store:InitlializeStore({ 'gem60', 'gem300' })
                    store:InitProduct('gem60', 'g1', 'u1', 'a1', 'order-1', 'sign')
                    store:InitProduct('gem999', 'g1', 'u1', 'a1', 'order-2', 'sign')");
                // Only two callbacks have landed when DoString returns: the first reports unpaid
                // and the second a failure. The unpaid gem60 order-1 leaves no record.
                Assert.Equal(2L, Convert.ToInt64(GameConnectionTests.Eval(L, "#results")));
                Assert.Contains("unpaid", (string)GameConnectionTests.Eval(L, "results[1]"));
                Assert.StartsWith("fail ", (string)GameConnectionTests.Eval(L, "results[2]"));
                Assert.Null(PurchaseRecorder.Me.QueryData("gem60", "order-1"));

                // only the test's own call pays; a wrong check key leaves the order recorded and unknown
                AppleAppStore.SetPaidForTest("gem300", "receipt-1");
                L.DoString("store.purchaseNotifyUrl = 'http://127.0.0.1:" + server.HttpPort + "/notify' store.notifyCheckKey = 'OTHER' " +
                    "store:InitProduct('gem300', 'g1', 'u1', 'a1', 'order-3', 'sign3')");
                // The notify post is asynchronous, so frames run until a third result appears.
                Pump(L, 3);
                Assert.StartsWith("unknown ", (string)GameConnectionTests.Eval(L, "results[3]"));
                PurchaseRecorder.PurchaseRecordData kept = PurchaseRecorder.Me.QueryData("gem300", "order-3");
                Assert.Equal("receipt-1", kept.receipt);
                // the kept order survives a restart whole, sign included, to be notified again
                PurchaseRecorder.PurchaseRecordData reloaded = new PurchaseRecorder().QueryData("gem300", "order-3");
                Assert.Equal(("receipt-1", "sign3", "u1"), (reloaded.receipt, reloaded.sign, reloaded.userid));
                // Removed so that the success case below starts with no kept order.
                PurchaseRecorder.Me.RemoveData(kept);

                AppleAppStore.SetPaidForTest("gem300", "receipt-2");
                L.DoString("store.notifyCheckKey = 'TestKEY' store:InitProduct('gem300', 'g1', 'u1', 'a1', 'order-4', 'sign4')");
                Pump(L, 4);
                Assert.StartsWith("success ", (string)GameConnectionTests.Eval(L, "results[4]"));
                Assert.Null(PurchaseRecorder.Me.QueryData("gem300", "order-4"));
                // The earlier post is discarded; the second one's body carries receipt=receipt-2
                // from order-4.
                Assert.True(server.Posts.TryDequeue(out _));
                Assert.True(server.Posts.TryDequeue(out var post));
                Assert.Contains("receipt=receipt-2", Encoding.UTF8.GetString(post.Body));
            }
            finally
            {
                // Unity3DAppleStoreListener.Me outlives this test, so the URL and key set from Lua
                // are cleared for later tests.
                Unity3DAppleStoreListener.Me.purchaseNotifyUrl = null;
                Unity3DAppleStoreListener.Me.notifyCheckKey = null;
                UnityEngine.Object.DestroyImmediate(go);
                server.Stop();
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// Runs up to 300 rounds of a 10 ms sleep plus a 0.01 s frame and stops once results holds
        /// count entries. After about 3 seconds it returns without failing and leaves the caller's
        /// assertion to report the miss.
        /// </summary>
        static void Pump(LuaState L, int count)
        {
            for (int i = 0; i < 300 && Convert.ToInt32(GameConnectionTests.Eval(L, "#results")) < count; i++)
            {
                Thread.Sleep(10);
                EngineLoop.RunFrame(0.01f);
            }
        }
    }
}
