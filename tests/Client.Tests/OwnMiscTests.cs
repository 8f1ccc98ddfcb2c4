using System;
using System.Collections.Generic;
using System.IO;
using calrivio;
using calrivio.protocol;
using GAMESTORY;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class OwnMiscTests
    {
        static FieldDescriptor Field(string name, CPP_TYPE type, int count = 0, string lenField = "", string structType = "")
        {
            var f = new FieldDescriptor { name = name, cpp_type = (int)type, count = count, array_len_field = lenField, struct_type = structType };
            f.ARRAY = count > 0 || lenField != "";
            return f;
        }

        [Fact]
        public void ProtocolDescriptorsEncodeAndDecodeAMessage()
        {
            var sub = new StructDescriptor { name = "OwnMiscSub", fields = new[] { Field("a", CPP_TYPE.CPPTYPE_INT64), Field("b", CPP_TYPE.CPPTYPE_FLOAT) } };
            sub.MODE = (int)PROTOCOL_MODE.MODE_ARRAY;
            var name = Field("name", CPP_TYPE.CPPTYPE_INT8, 8);
            name.STRING = true;
            var msg = new StructDescriptor
            {
                name = "OwnMiscMsg",
                fields = new[]
                {
                    Field("id", CPP_TYPE.CPPTYPE_INT32), Field("flag", CPP_TYPE.CPPTYPE_BOOL), Field("pos", CPP_TYPE.CPPTYPE_POINT3D),
                    Field("count", CPP_TYPE.CPPTYPE_UINT16), Field("items", CPP_TYPE.CPPTYPE_INT16, 0, "count"), name,
                    Field("sub", CPP_TYPE.CPPTYPE_STRUCT, 0, "", "OwnMiscSub"),
                }
            };
            var gp = new GlobalProtocol();
            gp.StructMap[sub.name] = sub;
            gp.StructMap[msg.name] = msg;
            var w = ByteBuffer.CreateWriter();
            gp.SaveToBinary(w, true);
            byte[] desc = w.ToBytes();
            ByteBuffer.Release(w);
            ProtocolCenter.LoadProtocolFromBytes(desc);
            StructDescriptor loaded = ProtocolCenter.FindStructDescriptor("OwnMiscMsg");
            Assert.Equal(7, loaded.fields.Length);
            Assert.True(loaded.fields[5].STRING);
            Assert.Equal((int)PROTOCOL_MODE.MODE_ARRAY, ProtocolCenter.FindStructDescriptor("OwnMiscSub").MODE);

            StructInfo head = ProtocolCenter.GetMessageHeadStructInfo();
            Assert.Equal((int)MESSAGE_INFO.MESSAGE_INFO_MAX, head.members.Length);
            Assert.Equal("SrcEndPoint", head.members[0].desc.name);
            Assert.Equal(1, head.members[1].offset);
            Assert.Equal(4, head.members[(int)MESSAGE_INFO.KEY_ACTION].offset);

            var L = new LuaInterface.LuaState();
            try
            {
                L.Start();
                L.DoString("protos = { [30] = { [7] = 'OwnMiscMsg' } } " +
                    "m = { MESSAGE_HEAD = { DestEndPoint = 1, SrcEndPoint = 2, KeyModule = 30, KeyAction = 7 }, " +
                    "MESSAGE_BODY = { id = -5, flag = true, pos = { x = 1, y = 2, z = 3 }, count = 2, items = { 10, -20 }, name = 'abc', sub = { a = 123456789012, b = 1.5 } } }");
                ProtocolCenter.FillModuleKeyList(L.GetTable("protos"));
                Assert.Equal("OwnMiscMsg", ProtocolCenter.FindStructName(30, 7));
                SGameMsgHead h;
                byte[] packet = ProtocolCenter.FromLuaTable(L.GetTable("m"), out h);
                Assert.NotNull(packet);
                // [u16 length][6-byte head][4 id][1 flag][12 pos][2 count][2*2 items][8 name][8 a][4 b]
                Assert.Equal(2 + 6 + 4 + 1 + 12 + 2 + 4 + 8 + 8 + 4, packet.Length);
                Assert.Equal(packet.Length - 2, BitConverter.ToUInt16(packet, 0));

                byte[] data = new byte[packet.Length - 2];
                Array.Copy(packet, 2, data, 0, data.Length);
                int offset = 6;
                LuaInterface.LuaDLL.lua_createtable(L.nativePointer, 0, 7);
                Assert.True(ProtocolCenter.DeserializeImpl(L, data, ref offset, loaded, L.LuaGetTop()));
                Assert.Equal(data.Length, offset);
                LuaInterface.LuaDLL.lua_setglobal(L.nativePointer, "d");
                L.DoString("r = table.concat({ d.id, tostring(d.flag), d.pos.x, d.pos.z, d.count, d.items[1], d.items[2], d.name, tostring(d.sub[1]), d.sub[2] }, ',')");
                Assert.Equal("-5,true,1,3,2,10,-20,abc,123456789012,1.5", L["r"] as string);
            }
            finally
            {
                L.Dispose();
            }
        }

        [Fact]
        public void LocalizationTableRoundTrips()
        {
            var src = new Dictionary<string, string> { { "Start", "开始" }, { "a\\nb", "x\\ny" }, { "", "empty" } };
            byte[] bytes = Localization.SaveToBytes(src);
            var items = new List<LocalizeItem>();
            Localization.LoadFromBytes(bytes, items);
            Assert.Equal(3, items.Count);
            Assert.Equal("Start", items[0].srcText);
            Assert.Equal("开始", items[0].dstText);
            Assert.Equal("x\\ny", items[1].dstText);
            Assert.Equal(0, items[2].SrcLen);
            Assert.Equal(1, BitConverter.ToInt32(bytes, 0));
        }

        [Fact]
        public void StoryCurveTrackGivesPositionsOverTime()
        {
            var mgr = PlayStoryCurveManager.inst;
            mgr.Clear();
            int id = mgr.CreateNewTrack(Vector3.zero);
            Assert.True(mgr.AppendNodeToCurrentTrack(new Vector3(10, 0, 0)));
            PlayStoryCurveTrack track = mgr.GetTrackByID(id);
            Assert.Equal(2, track.NodeCount);
            CurveNode begin = track.getCurveNodeFromIndex(0);
            Assert.Equal(PlayStoryCurveNodeType.emNode_Start, begin.NodeType);
            Assert.Equal(PlayStoryCurveTrackType.emBezierCubicRight, begin.CurveInfo.CurveType);
            Assert.Equal(2, begin.Ctrl.Count);
            Assert.Same(begin, begin.Ctrl[0].fatherNode);
            Assert.Same(track, begin.Ctrl[0].fatherTrack);

            PSCurveInfo start = mgr.getCurveInfoFromCurveTrackTime(id, 0);
            Assert.Equal(0f, start.pos.x, 3);
            PSCurveInfo mid = mgr.getCurveInfoFromCurveTrackTime(id, 1500);
            Assert.Equal(5f, mid.pos.x, 3);
            Assert.Equal(-3.75f, mid.pos.z, 3);
            float level = 0, vertical = 0;
            mgr.changeDirToAngle(mid.dir, ref level, ref vertical);
            Assert.Equal(90f, level, 2);
            PSCurveInfo end = mgr.getCurveInfoFromCurveTrackTime(id, 5000);
            Assert.Equal(10f, end.pos.x, 3);

            // a stay of 1000 at the first node delays the travel
            mgr.SetTrackData(id, 0, 3000, 1000);
            Assert.Equal(0f, mgr.getCurveInfoFromCurveTrackTime(id, 900).pos.x, 3);
            Assert.Equal(4000, track.getCurveNodeFromIndex(1).StartTime);

            mgr.SetSelect(begin);
            mgr.AddCtrl();
            Assert.Equal(PlayStoryCurveTrackType.emBezierQuadRight, begin.CurveInfo.CurveType);
            Assert.Equal(3, begin.Ctrl.Count);
            mgr.DelCtrl();
            Assert.Equal(PlayStoryCurveTrackType.emBezierCubicRight, begin.CurveInfo.CurveType);
            begin.ResetCtrl();

            int copy = mgr.CloneNewTrack(track);
            Assert.Equal(-3.75f, mgr.getCurveInfoFromCurveTrackTime(copy, 2500).pos.z, 3);
            mgr.GetTrackByID(copy).MoveTrackWithDir(new Vector3(0, 7, 2));
            Assert.Equal(2f, mgr.getCurveInfoFromCurveTrackTime(copy, 0).pos.z, 3);
            mgr.SetSelect(track.getCurveNodeFromIndex(1));
            mgr.DeleteSelectedNode();
            Assert.Equal(1, track.NodeCount);
            Assert.Empty(begin.Ctrl);
            mgr.Clear();
        }

        [Fact]
        public void OctahedronSphereAndNodePath()
        {
            var root = new GameObject("root");
            var child = new GameObject("child");
            child.transform.SetParent(root.transform);
            child.AddComponent<MeshFilter>();
            child.AddComponent<DrawOctahedronSphere>().DrawSphere(2, 3f);
            Mesh mesh = child.GetComponent<MeshFilter>().sharedMesh;
            Assert.Equal(66, mesh.vertexCount);
            Assert.Equal(8 * 16 * 3, mesh.triangles.Length);
            foreach (Vector3 v in mesh.vertices)
                Assert.Equal(3f, v.magnitude, 3);
            Assert.Equal("root/child", child.transform.GetNodePath());
            UnityEngine.Object.DestroyImmediate(root);
        }
    }
}
