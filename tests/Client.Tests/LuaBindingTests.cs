/*
 * Checks what a bound LuaState reaches. It exercises eager and lazily loaded wrappers, C# events
 * with Lua listeners, C# exceptions surfacing as Lua errors with chunk and line, Unity object
 * creation and destruction, and params arguments taken from the remaining Lua arguments.
 */
using System;
using calrivio;
using Xunit;

namespace Client.Tests
{
    public class LuaBindingTests
    {
        const string Chunk = @"
eager = calrivio.EntryService.Me.serviceEntry == calrivio.EntryService.Me.serviceEntry and calrivio.Localization ~= nil
lazyBefore = rawget(_G, 'calrivioZipFile') == nil
count = calrivioZipFile.New().Count
hits = 0
calrivio.EntryService.OnInitalizeFinish:AddListener(function() hits = hits + 1 end)
ok, err = pcall(function()
    local z = calrivioZipFile.New('not a zip')
end)
go = UnityEngine.GameObject.New('testgo')
copy = UnityEngine.Object.Instantiate(go)
names = go.name .. ',' .. copy.name
UnityEngine.Object.DestroyImmediate(copy)
";

        [Fact]
        public void BoundStateReachesWrapsLoadsPreloadsCallsLuaDelegatesRaisesCSharpErrorsAndReachesUnityObjects()
        {
            var L = BoundLua.New();
            try
            {
                L.DoString(Chunk, "test");
                Assert.Equal(true, L["eager"]);
                Assert.Equal(true, L["lazyBefore"]);
                Assert.Equal(0L, Convert.ToInt64(L["count"]));
                // The event is invoked twice, so the Lua listener should count 2 hits.
                EntryService.OnInitalizeFinish.Invoke();
                EntryService.OnInitalizeFinish.Invoke();
                Assert.Equal(2L, Convert.ToInt64(L["hits"]));
                Assert.Equal(false, L["ok"]);
                Assert.Contains("test:8:", (string)L["err"]);
                Assert.Equal("testgo,testgo(Clone)", L["names"]);
                // After DestroyImmediate the copy still exists as a Lua value, but it compares
                // equal to null through Unity's overloaded == operator.
                Assert.True((UnityEngine.Object)L["copy"] == null);
            }
            finally
            {
                // The event is static and shared with other tests, so its listeners are removed.
                EntryService.OnInitalizeFinish.RemoveAllListeners();
                L.Dispose();
            }
        }

        [Fact]
        public void ParamsParameterTakesEveryRemainingLuaArgument()
        {
            var lines = new System.Collections.Generic.List<string>();
            // Log lines are captured through Unity's log event, and the hook is removed in
            // finally.
            UnityEngine.Application.LogCallback hook = (msg, stack, type) => lines.Add(msg);
            UnityEngine.Application.logMessageReceived += hook;
            var L = BoundLua.New();
            try
            {
                L.DoString(@"
                    calrivioLogUtil.GLog('test text')
                    calrivioLogUtil.GLog('test a {0} {1}', 1, 'x')
                    calrivioLogUtil.GError('test e')
                    go = UnityEngine.GameObject.New('testp', typeof(UnityEngine.Camera), typeof(UnityEngine.Canvas))", "testp");
                Assert.Contains(lines, l => l.EndsWith("[LOG] test text"));
                // The format string is filled from the trailing Lua arguments: 'test a {0} {1}'
                // with 1 and 'x' gives "test a 1 x".
                Assert.Contains(lines, l => l.EndsWith("[LOG] test a 1 x"));
                Assert.Contains(lines, l => l.EndsWith("[ERROR] test e"));
                var go = (UnityEngine.GameObject)L["go"];
                // Both component types passed after the name land on the new object.
                Assert.NotNull(go.GetComponent<UnityEngine.Camera>());
                Assert.NotNull(go.GetComponent<UnityEngine.Canvas>());
                UnityEngine.Object.DestroyImmediate(go);
            }
            finally
            {
                UnityEngine.Application.logMessageReceived -= hook;
                L.Dispose();
            }
        }
    }
}
