//********************************************************************
// 文件名(File Name):            SGameMsgHead.cs
// 功能描述(Description):        消息头结构定义
//********************************************************************
using System;
using LuaInterface;

namespace calrivio
{
    #region 消息头结构
    /// <summary>
    /// Message header of six bytes on the wire: source and destination endpoint bytes, then the
    /// module and action as 16-bit values. luaParse is neither read nor written by the methods
    /// below.
    /// </summary>
    public struct SGameMsgHead
    {
        // 源端点
        public Byte SrcEndPoint;
        // 目的地端点
        public Byte DestEndPoint;
        // 关键的模块标记
        public UInt16 KeyModule;
        //关键的操作码
        public UInt16 KeyAction;
        // 是否是lua的消息
        public bool luaParse;

        /// <summary>
        /// Always returns 6, whatever offset is, so callers advance by the header size. The UInt16
        /// fields follow the machine byte order through BitConverter.
        /// </summary>
        public int ReadFromBytes(byte[] bytes, int offset = 0)
        {
            SrcEndPoint = bytes[offset];
            DestEndPoint = bytes[1 + offset];
            KeyModule = BitConverter.ToUInt16(bytes, 2 + offset);
            KeyAction = BitConverter.ToUInt16(bytes, 4 + offset);
            return GetMessgaeHeadSize();
        }
        /// <summary>
        /// The field order here must match WriteToBuffer's for a written header to read back the
        /// same.
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buffer)
        {
            SrcEndPoint = buffer.ReadByte();
            DestEndPoint = buffer.ReadByte();
            KeyModule = buffer.ReadUInt16();
            KeyAction = buffer.ReadUInt16();
        }
        public void WriteToBuffer(calrivio.ByteBuffer buffer)
        {
            buffer.WriteByte(SrcEndPoint);
            buffer.WriteByte(DestEndPoint);
            buffer.WriteUInt16(KeyModule);
            buffer.WriteUInt16(KeyAction);
        }
        public static int GetMessgaeHeadSize()
        {
            return 6;
        }
        #region 为lua服务

        /// <summary>
        /// These are cached Lua registry references to the field-name strings, -1 until their first
        /// use. Being static, they are shared by every header value.
        /// </summary>
        private static int sLuaRefDEP = -1;
        private static int sLuaRefSEP = -1;
        private static int sLuaRefKM = -1;
        private static int sLuaRefKA = -1;

        public void PushDestEndPoint(LuaInterface.LuaState ls, int tbl)
        {
            // After the first call, the key string is fetched from the registry instead of being
            // pushed again. LuaSetTable then assigns the value to that key in the table at index
            // tbl.
            if (sLuaRefDEP > 0)
            {
                ls.LuaGetRef(sLuaRefDEP);
            }
            else
            {
                PushNameValue(ls, "DestEndPoint", ref sLuaRefDEP);
            }
            ls.LuaPushInteger(DestEndPoint);
            ls.LuaSetTable(tbl);
        }
        public void PushSrcEndPoint(LuaInterface.LuaState ls, int tbl)
        {
            if (sLuaRefSEP > 0)
            {
                ls.LuaGetRef(sLuaRefSEP);
            }
            else
            {
                PushNameValue(ls, "SrcEndPoint", ref sLuaRefSEP);
            }
            ls.LuaPushInteger(SrcEndPoint);
            ls.LuaSetTable(tbl);
        }

        public void PushKeyModule(LuaInterface.LuaState ls, int tbl)
        {
            if (sLuaRefKM > 0)
            {
                ls.LuaGetRef(sLuaRefKM);
            }
            else
            {
                PushNameValue(ls, "KeyModule", ref sLuaRefKM);
            }
            ls.LuaPushInteger(KeyModule);
            ls.LuaSetTable(tbl);
        }
        public void PushKeyAction(LuaInterface.LuaState ls, int tbl)
        {
            if (sLuaRefKA > 0)
            {
                ls.LuaGetRef(sLuaRefKA);
            }
            else
            {
                PushNameValue(ls, "KeyAction", ref sLuaRefKA);
            }
            ls.LuaPushInteger(KeyAction);
            ls.LuaSetTable(tbl);
        }
        /// <summary>
        /// Leaves exactly one copy of name on the stack to serve as the table key. The duplicate is
        /// consumed by toluaL_ref, which stores it in the registry and returns the reference, and
        /// settop restores the stack height to the single pushed string.
        /// </summary>
        public static void PushNameValue(LuaInterface.LuaState ls, string name, ref int luaRef)
        {
            System.IntPtr l = ls.nativePointer;
            LuaInterface.LuaDLL.lua_pushstring(l, name);
            int top = LuaInterface.LuaDLL.lua_gettop(l);
            LuaInterface.LuaDLL.lua_pushvalue(l, LuaInterface.LuaDLL.abs_index(l, -1));
            luaRef = LuaInterface.LuaDLL.toluaL_ref(l);
            LuaInterface.LuaDLL.lua_settop(l, top);
        }

        #endregion
    }
    #endregion
}
