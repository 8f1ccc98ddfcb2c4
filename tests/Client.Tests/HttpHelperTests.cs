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
    public class HttpHelperTests
    {
        [Fact]
        public void LuaGetsAndPostsThroughTheHttpHelper()
        {
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "hello.txt"), "hi there");
            var server = new StandInServer.GameServers(root).Start(0, 0, 0);
            LuaState L = BoundLua.New();
            try
            {
                var worker = BackgroundWorker.Me;
                // tostring turns a nil result or error into "nil", so each entry shows which side
                // was set.
                L.DoString("url = 'http://127.0.0.1:" + server.HttpPort + @"'
                    local C = require 'calrivio.CLuaConnection'
                    local WWWForm = require 'UnityEngine.WWWForm'
                    got = {}
                    C.SendHttpMessage(url .. '/hello.txt', nil, function(t, e) got.get = tostring(t) .. '|' .. tostring(e) end)
                    C.SendHttpMessage(url .. '/missing.txt', nil, function(t, e) got.miss = tostring(t) .. '|' .. tostring(e) end)
                    local form = WWWForm.New()
                    form:AddField('role', 'r 1')
                    form:AddField('n', 7)
                    C.SendHttpMessage(url .. '/pay/notify', form, function(t, e) got.post = tostring(t) .. '|' .. tostring(e) end)");
                // Polls at most 300 times, with each pass sleeping 10 ms and running one frame.
                for (int i = 0; i < 300; i++)
                {
                    L.DoString("__done = got.get ~= nil and got.miss ~= nil and got.post ~= nil");
                    if ((bool)L["__done"]) break;
                    Thread.Sleep(10);
                    EngineLoop.RunFrame(0.01f);
                }
                Assert.Equal("hi there|nil", (string)L["got.get"]);
                Assert.StartsWith("nil|", (string)L["got.miss"]);
                Assert.Contains("404", (string)L["got.miss"]);
                Assert.EndsWith("|nil", (string)L["got.post"]);
                Assert.True(server.Posts.TryDequeue(out var post));
                Assert.Equal("/pay/notify", post.Path);
                // Form fields are encoded in the order they were added, with the space sent as '+'
                // and the number 7 as "7": role=r+1&n=7.
                Assert.Equal("role=r+1&n=7", Encoding.UTF8.GetString(post.Body));
            }
            finally
            {
                // The LuaState is disposed before the server stops and the folder is deleted.
                L.Dispose();
                server.Stop();
                Directory.Delete(root, true);
            }
        }
    }
}
