using System;
using System.IO;
using System.Threading;
using calrivio;
using calrivio.protocol;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class GameConnectionTests
    {
        /// <summary>
        /// A field with a count above zero is marked as an array. The array-length and struct-type
        /// names are left as empty strings, so the field is a plain scalar or a fixed-length array.
        /// </summary>
        static FieldDescriptor Field(string name, CPP_TYPE type, int count = 0)
        {
            var f = new FieldDescriptor { name = name, cpp_type = (int)type, count = count, array_len_field = "", struct_type = "" };
            f.ARRAY = count > 0;
            return f;
        }

        /// <summary>
        /// Each struct is keyed by its name, so a repeated name keeps the last one. The map is
        /// saved to a binary buffer and handed to ProtocolCenter. The writer is released only after
        /// ToBytes has copied its contents.
        /// </summary>
        internal static void LoadProtocols(params StructDescriptor[] structs)
        {
            var gp = new GlobalProtocol();
            foreach (var s in structs)
                gp.StructMap[s.name] = s;
            var w = ByteBuffer.CreateWriter();
            gp.SaveToBinary(w, true);
            ProtocolCenter.LoadProtocolFromBytes(w.ToBytes());
            ByteBuffer.Release(w);
        }

        /// <summary>
        /// The expression is assigned to the global __eval and then read back. Each call overwrites
        /// __eval, and expr must be a valid Lua expression.
        /// </summary>
        internal static object Eval(LuaState L, string expr)
        {
            L.DoString("__eval = " + expr);
            return L["__eval"];
        }

        /// <summary>
        /// Each pass sleeps 10 ms and runs one 0.01 s frame, stopping once Net.got holds count
        /// entries or after frames passes. It never fails by itself, so callers assert afterwards,
        /// and the global Net.got must already exist.
        /// </summary>
        static void Pump(LuaState L, int count, int frames = 300)
        {
            for (int i = 0; i < frames && Convert.ToInt32(Eval(L, "#Net.got")) < count; i++)
            {
                Thread.Sleep(10);
                EngineLoop.RunFrame(0.01f);
            }
        }

        // The game's Lua client as the program joins it (BaseHelper, BackgroundWorker pumping the network) and the stand-in server.
        static void WithClient(Action<LuaState, StandInServer.GameServers> test)
        {
            // Each run gets its own temporary folder for the server to serve from, and the tests
            // read the actual TCP port back from server.TcpPort.
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            var server = new StandInServer.GameServers(root).Start(0, 0, 0);
            BaseHelper.Init();
            var worker = BackgroundWorker.Me;
            var go = GameHost.Client().gameObject;
            try
            {
                test(LuaHelper.GetLuaState(), server);
            }
            finally
            {
                // Receiving is turned back on before the client object is destroyed, because a
                // test may leave it off.
                CLuaConnection.SetReceive(true);
                UnityEngine.Object.DestroyImmediate(go);
                server.Stop();
                // The folder is deleted only after the server that serves from it has stopped.
                Directory.Delete(root, true);
            }
        }

        static void LoadChatAndPing(LuaState L)
        {
            var name = Field("name", CPP_TYPE.CPPTYPE_INT8, 6);
            name.STRING = true;
            LoadProtocols(new StructDescriptor { name = "TestChat", fields = new[] { Field("id", CPP_TYPE.CPPTYPE_INT32), name } },
                new StructDescriptor { name = "TestPing", fields = new[] { Field("tick", CPP_TYPE.CPPTYPE_INT32), Field("seq", CPP_TYPE.CPPTYPE_INT8) } });
            // Module and action keys are filled only while 213/7 has no struct name, so a repeated
            // call within the process leaves the map as it is.
            if (ProtocolCenter.FindStructName(213, 7) == "")
                ProtocolCenter.FillModuleKeyList(Eval(L, "{ [213] = { [7] = 'TestChat' }, [5] = { [13] = 'TestPing' } }") as LuaTable);
        }

        [Fact]
        public void LuaConnectionSendsFramedMessageAndDispatchesEchoAndPingToLua()
        {
            WithClient((L, server) =>
            {
                LoadChatAndPing(L);
                // a body shorter than its layout gives no table
                ProtocolCenter.ToLuaTable(new byte[] { 2, 1, 213, 0, 7, 0, 42, 0 }, out _, out LuaTable part, out _, out _, out _);
                Assert.Null(part);
                L.DoString(@"
                    CLuaConnection = require 'calrivio.CLuaConnection'
                    Net = { got = {} }
                    function Net.OnConnected(ip, port)
                        Net.connected = ip .. ':' .. port
                        local head = { DestEndPoint = 1, SrcEndPoint = 2, KeyModule = 213, KeyAction = 7 }
                        Net.conn:SendMessage({ MESSAGE_HEAD = head, MESSAGE_BODY = { id = 42, name = 'hello' } })
                        Net.conn:SendMessage({ MESSAGE_HEAD = { DestEndPoint = 0, SrcEndPoint = 0, KeyModule = 5, KeyAction = 13 },
                            MESSAGE_BODY = { tick = 99, seq = 3 } })
                        CLuaConnection.SetReceive(false)
                    end
                    function Net.OnRecv(module, action, t, raw)
                        if module == 213 then table.insert(Net.got, module .. '/' .. action .. ' ' .. t.id .. ' ' .. t.name)
                        else table.insert(Net.got, 'ping ' .. t.tick .. ' ' .. t.seq) end
                    end
                    Net.conn = CLuaConnection.New(Net)");
                // Connect returns true straight away, and OnConnected runs later on a frame.
                // Pump(L, 1) waits for the first reply, which shows the connection is up.
                Assert.Equal(true, Eval(L, "Net.conn:Connect('127.0.0.1', " + server.TcpPort + ")"));
                Pump(L, 1);
                Assert.Equal("127.0.0.1:" + server.TcpPort, Eval(L, "Net.connected"));
                // while receiving is held only the gateway ping answer (immediate queue) reaches Lua
                Thread.Sleep(100);
                // Only five frames are allowed here, because the echo must not arrive while
                // receiving is off. Net.got is expected to stay at one entry.
                Pump(L, 2, 5);
                Assert.Equal("ping 99 3", Eval(L, "Net.got[1]"));
                Assert.Equal(1L, Convert.ToInt64(Eval(L, "#Net.got")));
                L.DoString("CLuaConnection.SetReceive(true)");
                Pump(L, 2);
                Assert.Equal("213/7 42 hello", Eval(L, "Net.got[2]"));
                Assert.True(server.Messages.TryDequeue(out byte[] chat));
                // The expected length is 16 bytes: a 6-byte head followed by the 4-byte int32 id
                // and the 6-byte name field.
                Assert.Equal(6 + 4 + 6, chat.Length);
                // Only the first ten bytes are compared, covering the head and the id. The name
                // bytes after them are left unchecked.
                Assert.Equal(new byte[] { 2, 1, 213, 0, 7, 0, 42, 0, 0, 0 }, chat[..10]);

                L.DoString("Net.conn:Close()");
                // Close clears valid synchronously, without needing a frame.
                Assert.Equal(false, Eval(L, "Net.conn.valid"));
            });
        }

        [Fact]
        public void ClosingOneConnectionLeavesTheOtherReadingSeveralMessagesAtOnce()
        {
            // A raw listener on an OS-chosen loopback port acts as the peer for Net.b. The test
            // writes bytes to it by hand.
            var peer = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            peer.Start();
            WithClient((L, server) =>
            {
                LoadChatAndPing(L);
                L.DoString(@"
                    CLuaConnection = require 'calrivio.CLuaConnection'
                    Net = { got = {} }
                    function Net.OnRecv(module, action, t) table.insert(Net.got, t.id .. ' ' .. t.name) end
                    Net.a = CLuaConnection.New({})
                    Net.b = CLuaConnection.New(Net)
                    Net.a:Connect('127.0.0.1', " + server.TcpPort + @")
                    Net.b:Connect('127.0.0.1', " + ((System.Net.IPEndPoint)peer.LocalEndpoint).Port + ")");
                // The accept is bounded at 5 s so that a failed connect cannot hang the test.
                var accept = peer.AcceptSocketAsync();
                Assert.True(accept.Wait(5000));
                using var socket = accept.Result;
                // Nothing is expected in Net.got yet, so this just runs up to 20 frames to let
                // both connections settle.
                Pump(L, 1, 20);
                L.DoString("Net.a:Close()");
                byte[] one = StandInServer.GameServers.Frame(new byte[] { 1, 5, 213, 0, 7, 0, 1, 0, 0, 0, 104, 105, 0, 0, 0, 0 });
                byte[] two = StandInServer.GameServers.Frame(new byte[] { 1, 5, 213, 0, 7, 0, 2, 0, 0, 0, 121, 111, 0, 0, 0, 0 });
                // Both frames go out in a single Send, so the client has to split two messages out
                // of one read. The assertions expect them dispatched in the order they were sent.
                socket.Send([.. one, .. two]);
                Pump(L, 2);
                Assert.Equal("1 hi", Eval(L, "Net.got[1]"));
                Assert.Equal("2 yo", Eval(L, "Net.got[2]"));
                L.DoString("Net.b:Close()");
            });
            peer.Stop();
        }

        [Fact]
        public void ConnectFailureAndServerCloseReachLuaAndDropTheConnection()
        {
            // A listener is started and stopped at once to get a port that was just free. A
            // connect to that port is then refused.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            WithClient((L, server) =>
            {
                L.DoString(@"
                    CLuaConnection = require 'calrivio.CLuaConnection'
                    Net = { got = {} }
                    function Net.OnConnected(ip, port) table.insert(Net.got, 'connected') end
                    function Net.OnError(code) table.insert(Net.got, 'error ' .. code) end
                    function Net.OnClose() table.insert(Net.got, 'close') end
                    Net.conn = CLuaConnection.New(Net)
                    Net.conn:Connect('127.0.0.1', " + closedPort + ")");
                Pump(L, 1);
                // The refused connect reaches OnError with code 1 and never calls OnConnected.
                Assert.Equal("error 1", Eval(L, "Net.got[1]"));
                Assert.Equal(false, Eval(L, "Net.conn.isConnected"));
                // The same connection object is reused for a successful connect after the failure.
                L.DoString("Net.conn:Connect('127.0.0.1', " + server.TcpPort + ")");
                Pump(L, 2);
                Assert.Equal("connected", Eval(L, "Net.got[2]"));
                // Stopping the server closes the socket from the far side. The client must turn
                // that into OnClose and drop the connection.
                server.Stop();
                Pump(L, 3);
                Assert.Equal("close", Eval(L, "Net.got[3]"));
                Assert.Equal(false, Eval(L, "Net.conn.valid"));
            });
        }

        [Fact]
        public void ReconnectFromLuaCloseHandlerKeepsTheNewConnection()
        {
            // This listener is never accepted from, but the OS still completes the TCP connect, so
            // the reconnect succeeds.
            var peer = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            peer.Start();
            WithClient((L, server) =>
            {
                L.DoString(@"
                    CLuaConnection = require 'calrivio.CLuaConnection'
                    Net = { got = {} }
                    function Net.OnConnected(ip, port) table.insert(Net.got, 'connected') end
                    function Net.OnClose()
                        table.insert(Net.got, 'close')
                        Net.conn:Connect('127.0.0.1', " + ((System.Net.IPEndPoint)peer.LocalEndpoint).Port + @")
                    end
                    Net.conn = CLuaConnection.New(Net)
                    Net.conn:Connect('127.0.0.1', " + server.TcpPort + ")");
                Pump(L, 1);
                server.Stop();
                // The expected order is connected to the server, then close, then connected to the
                // peer. The reconnect runs inside OnClose.
                Pump(L, 3);
                Assert.Equal("close", Eval(L, "Net.got[2]"));
                Assert.Equal("connected", Eval(L, "Net.got[3]"));
                // The connection opened from inside the close handler must survive the teardown of
                // the old one.
                Assert.Equal(true, Eval(L, "Net.conn.valid"));
                L.DoString("Net.conn:Close()");
            });
            peer.Stop();
        }
    }
}
