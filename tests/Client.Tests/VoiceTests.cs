/*
 * Drives the voice SDK from Lua: callbacks are registered, Init with a nil app id and SetMode
 * before Init both fail, then Init succeeds twice. Raise fires the engine's private event
 * delegates by reflection as the service's later answers, and the Lua log shows each callback
 * fired once.
 */
using System;
using System.Reflection;
using gcloud_voice;
using LuaInterface;
using Xunit;

namespace Client.Tests
{
    public class VoiceTests
    {
        /// <summary>
        /// Looks up the non-public instance field on the engine's runtime type and invokes its
        /// delegate. A null field value (no handler attached) is skipped, while a wrong name
        /// throws.
        /// </summary>
        static void Raise(IGCloudVoice engine, string evt, params object[] args)
        {
            var d = (Delegate)engine.GetType().GetField(evt, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            d?.DynamicInvoke(args);
        }

        [Fact]
        public void LuaDrivesVoiceEngineAndGetsEachCompletionOnce()
        {
            LuaState L = BoundLua.New();
            try
            {
                L.DoString(@"
                    local sdk = calrivio.gcloud_voice_sdk
                    log = {}
                    sdk.GCloudVoiceSDK.onError = function(code, tag) table.insert(log, code .. ' ' .. tag) end
                    sdk.RealTimeVoice.onJoinRoomComplete = function(succ, room, id) table.insert(log, tostring(succ) .. ' ' .. room .. ' ' .. id) end
                    sdk.OffLineVoice.onSpeechToText = function(succ, id, text) table.insert(log, tostring(succ) .. ' ' .. id .. ' ' .. tostring(text)) end
                    failedInit = tostring(sdk.GCloudVoiceSDK.Init(nil, 'key', 'open', 'udp://127.0.0.1:1')) .. tostring(sdk.GCloudVoiceSDK.SetMode(1))
                    init = tostring(sdk.GCloudVoiceSDK.Init('app', 'key', 'open', 'udp://127.0.0.1:1')) .. tostring(sdk.GCloudVoiceSDK.Init('app', 'key', 'open', 'udp://127.0.0.1:1'))
                    calls = tostring(sdk.GCloudVoiceSDK.SetMode(1)) .. tostring(sdk.RealTimeVoice.JoinTeamRoom('team')) .. tostring(sdk.OffLineVoice.UploadRecord('/tmp/test.dat'))");
                Assert.Equal("falsefalse", L["failedInit"]);
                Assert.Equal("truetrue", L["init"]);
                // JoinTeamRoom and UploadRecord fail after Init, and the upload's failure reaches
                // onError, which gives the log its first entry.
                Assert.Equal("truefalsefalse", L["calls"]);

                // the voice service answers later through the engine's events
                IGCloudVoice engine = GCloud();
                Raise(engine, "OnJoinRoomComplete", IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC, "team", 7);
                // A timeout code arrives in Lua as succ false, and the null text arrives as nil.
                Raise(engine, "OnSpeechToText", IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_TIMEOUT, "f1", null);
                L.DoString("all = table.concat(log, ',')");
                Assert.Equal("1 UploadRecord_return_GCLOUD_VOICE_NEED_AUTHKEY,true team 7,false f1 nil", L["all"]);
            }
            finally
            {
                // The handlers are static and hold functions of L, so they are cleared before L is
                // disposed.
                calrivio.gcloud_voice_sdk.GCloudVoiceSDK.onError = null;
                calrivio.gcloud_voice_sdk.RealTimeVoice.onJoinRoomComplete = null;
                calrivio.gcloud_voice_sdk.OffLineVoice.onSpeechToText = null;
                L.Dispose();
            }
        }

        static IGCloudVoice GCloud()
        {
            return gcloud_voice.GCloudVoice.GetEngine();
        }
    }
}
