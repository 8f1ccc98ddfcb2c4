/*
 * Registers test descriptors for a message with a counted array, fixed-width narrow and wide
 * strings, and a fixed array of array-mode structs. It maps module 31, action 2 to that message.
 * It then encodes Lua tables into framed packets and decodes them back into the Lua global d. The
 * first test checks sizes, head bytes, values that round-trip, unpacked vectors, the Lua buffer
 * wrapper and 64-bit precision. The second checks that missing, short, oversized or truncated data
 * fails.
 */
using System;
using calrivio;
using calrivio.protocol;
using LuaInterface;
using Xunit;

namespace Client.Tests
{
    public class ProtocolCodecTests
    {
        static FieldDescriptor Field(string name, CPP_TYPE type, int count = 0, string lenField = "", string structType = "", bool str = false)
        {
            var f = new FieldDescriptor { name = name, cpp_type = (int)type, count = count, array_len_field = lenField, struct_type = structType };
            // A field counts as an array when it has a fixed count or names a length field.
            f.ARRAY = count > 0 || lenField != "";
            f.STRING = str;
            return f;
        }

        static void Load()
        {
            var sub = new StructDescriptor { name = "TestSub", fields = new[] { Field("a", CPP_TYPE.CPPTYPE_INT64), Field("b", CPP_TYPE.CPPTYPE_FLOAT) } };
            // Array-mode structs decode to positional tables, so the tests read them by index.
            sub.MODE = (int)PROTOCOL_MODE.MODE_ARRAY;
            var pos = new StructDescriptor { name = "TestPos", fields = new[] { Field("v", CPP_TYPE.CPPTYPE_FLOAT), Field("tag", CPP_TYPE.CPPTYPE_INT8) } };
            // V3UNPACK makes the float field three floats wide, decoded as a vector with x, y and
            // z.
            pos.fields[0].V3UNPACK = true;
            pos.MODE = (int)PROTOCOL_MODE.MODE_ARRAY;
            GameConnectionTests.LoadProtocols(sub, pos,
                new StructDescriptor
                {
                    name = "TestMsg",
                    fields = new[]
                    {
                        Field("id", CPP_TYPE.CPPTYPE_INT32), Field("n", CPP_TYPE.CPPTYPE_UINT16), Field("items", CPP_TYPE.CPPTYPE_INT16, 0, "n"),
                        Field("name", CPP_TYPE.CPPTYPE_INT8, 6, str: true), Field("wname", CPP_TYPE.CPPTYPE_UINT16, 3, str: true),
                        Field("subs", CPP_TYPE.CPPTYPE_STRUCT, 2, "", "TestSub"),
                    }
                });
        }

        static LuaState NewState()
        {
            LuaState L = BoundLua.New();
            L.DoString("protos = { [31] = { [2] = 'TestMsg' } }");
            // each test fills the map again, as the logic layer does after a reload
            ProtocolCenter.FillModuleKeyList(L.GetTable("protos"));
            return L;
        }

        static byte[] Encode(LuaState L, string body)
        {
            L.DoString("m = { MESSAGE_HEAD = { DestEndPoint = 3, SrcEndPoint = 4, KeyModule = 31, KeyAction = 2 }, MESSAGE_BODY = " + body + " }");
            SGameMsgHead head;
            return ProtocolCenter.FromLuaTable(L.GetTable("m"), out head);
        }

        static bool Decode(LuaState L, byte[] data, string msg = "TestMsg")
        {
            // Offset 6 skips the message head, because callers pass data that starts after the
            // 2-byte length.
            int offset = 6;
            // A fresh table on the stack receives the fields, and its stack index is passed as the
            // target before it is stored as d.
            LuaDLL.lua_createtable(L.nativePointer, 0, 6);
            bool ok = ProtocolCenter.DeserializeImpl(L, data, ref offset, ProtocolCenter.FindStructDescriptor(msg), L.LuaGetTop());
            LuaDLL.lua_setglobal(L.nativePointer, "d");
            return ok;
        }

        [Fact]
        public void LuaMessageIsFramedEncodedAndDecodedBackByItsDescriptor()
        {
            Load();
            LuaState L = NewState();
            try
            {
                Assert.Equal("TestMsg", ProtocolCenter.FindStructName(31, 2));
                byte[] packet = Encode(L, "{ id = -9, n = 2, items = { 300, -4 }, name = 'abc', wname = '你好', subs = { { a = 1, b = 0.5 }, { a = 2, b = 1.5 } } }");
                // [u16 length][head 6][id 4][n 2][items 2*2][name 6][wname 3*2][subs 2*(8+4)]
                Assert.Equal(2 + 6 + 4 + 2 + 4 + 6 + 6 + 24, packet.Length);
                // The length prefix counts everything after itself.
                Assert.Equal(packet.Length - 2, BitConverter.ToUInt16(packet, 0));
                // The head begins with source 4 and destination 3, one byte each, followed by
                // module 31 and action 2 as little-endian 16-bit values.
                Assert.Equal(new byte[] { 4, 3, 31, 0, 2, 0 }, packet[2..8]);
                Assert.True(Decode(L, packet[2..]));
                L.DoString("r = table.concat({ d.id, d.n, d.items[1], d.items[2], d.name, d.wname, tostring(d.subs[2][1]), d.subs[2][2] }, ',')");
                Assert.Equal("-9,2,300,-4,abc,你好,2,1.5", L["r"]);

                // an unpacked vector in an array-mode struct keeps all three floats in its slot
                byte[] v = new byte[6 + 13];
                for (int i = 0; i < 3; i++)
                    BitConverter.TryWriteBytes(new Span<byte>(v, 6 + 4 * i, 4), i + 1.5f);
                v[18] = 9;
                Assert.True(Decode(L, v, "TestPos"));
                L.DoString("r = table.concat({ d[1].x, d[1].y, d[1].z, d[2] }, ',')");
                Assert.Equal("1.5,2.5,3.5,9", L["r"]);

                // a Lua buffer over received bytes from an offset ends where they end, and peeks without moving
                ProtocolWrapper.Register(L);
                L.DoString("local X = calrivio.XBuffer local h = X.CreateBuffer('abcdef', 2) r = table.concat({ X.GetLength(h), X.PeekByte(h), X.ReadByte(h) }, ',') X.CloseBuffer(h)");
                // Starting at offset 2 of 'abcdef' leaves 4 bytes, and both peek and read give 99,
                // so the peek did not advance.
                Assert.Equal("4,99,99", L["r"]);

                // a 64-bit field read from the message buffer keeps every digit
                ProtocolWrapper.SetBuffer(BitConverter.GetBytes((1L << 53) + 1), 0);
                L.DoString("r = tostring(calrivio.protocol.ReadInt64(0))");
                Assert.Equal("9007199254740993", L["r"]);
            }
            finally
            {
                L.Dispose();
            }
        }

        [Fact]
        public void BadMessagesFailInsteadOfGivingAShiftedPacket()
        {
            Load();
            LuaState L = NewState();
            try
            {
                // a missing struct array fails like a short one, instead of leaving the packet shorter than its layout
                Assert.Null(Encode(L, "{ id = 1, n = 0, name = 'x', wname = 'y' }"));
                Assert.Null(Encode(L, "{ id = 1, n = 0, name = 'x', wname = 'y', subs = { { a = 1, b = 2 } } }"));
                // a body too long for the 16-bit length field fails too, instead of a wrapped length
                Assert.Null(Encode(L, "{ id = 1, n = 40000, items = {}, name = 'x', wname = 'y', subs = { { a = 1, b = 2 }, { a = 3, b = 4 } } }"));
                // The slice drops the length prefix so that the bytes match what Decode expects.
                byte[] good = Encode(L, "{ id = 1, n = 1, items = { 5 }, name = 'x', wname = 'y', subs = { { a = 1, b = 2 }, { a = 3, b = 4 } } }")[2..];
                Assert.True(Decode(L, good));
                // an array length beyond the received bytes, or a wide string cut short, fails the decode
                byte[] bad = (byte[])good.Clone();
                // Byte 10 is the low byte of n, after the 6 head bytes and the 4 bytes of id, and
                // 200 items would need 400 bytes that are not there.
                bad[10] = 200;
                Assert.False(Decode(L, bad));
                // A cut at 6 + 4 + 2 + 2 + 6 + 4 = 24 bytes ends 4 bytes into the 6-byte wide
                // name.
                Assert.False(Decode(L, good[..(6 + 4 + 2 + 2 + 6 + 4)]));
            }
            finally
            {
                L.Dispose();
            }
        }
    }
}
