/*
 * Routes incoming network messages to Lua callbacks. Callbacks sit in mEventCalls under a ulong
 * key built from source endpoint, destination endpoint, module and action. The first Subscribe for
 * a key registers OnMessageProcess with NetMessageDispatcher.Me. Later subscriptions for that key
 * only add to its list. When a message arrives, OnMessageProcess runs the callbacks stored under
 * the exact key and then those stored under the key with both endpoints set to 0, passing each
 * callback the raw buffer and the body offset. The remaining private methods walk
 * protocol.StructDescriptor field lists to find wire sizes and push decoded field values onto a
 * Lua stack, sharing the sLengths scratch array.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace calrivio
{
    /// <summary>
    /// 消息管理器, 负责驱动回调
    /// </summary>
    public class NetMessageProcessor
    {
        //--------------------------------------
        // Public Methods
        //--------------------------------------
        /// <summary>
        /// 处理lua层发过来的添加回调
        /// </summary>
        /// <param name="action"></param>
        /// <param name="callback"></param>
        public void Subscribe(int src, int dest, int module, int action, LuaFunction callback)
        {
            // The same GetKey combination is used in OnMessageProcess, so a callback is found only
            // if all four values here match what the header carries or match the zero-endpoint
            // form.
            ulong key = NetMessageDispatcher.GetKey(src, dest, module, action);
            List<LuaFunction> list;
            // Only a key that has no list yet triggers Register, so the dispatcher holds one
            // OnMessageProcess registration per key however many Lua callbacks share it.
            if (!mEventCalls.TryGetValue(key, out list))
            {
                NetMessageDispatcher.Me.Register(src, dest, module, action, OnMessageProcess);
                list = new List<LuaFunction>();
                mEventCalls.Add(key, list);
            }
            // Nothing checks for duplicates, so a callback subscribed twice is also called twice
            // per message.
            list.Add(callback);
        }
        /// <summary>
        /// 处理lua层发过来的移除回调
        /// </summary>
        /// <param name="action"></param>
        /// <param name="callback"></param>
        public void Unsubscribe(int src, int dest, int module, int action, LuaFunction callback)
        {
            ulong key = NetMessageDispatcher.GetKey(src, dest, module, action);
            List<LuaFunction> list;
            // An unknown key is ignored. A known key keeps its list and its dispatcher
            // registration even after its last callback is removed, so a later Subscribe for that
            // key will not call Register again.
            if (!mEventCalls.TryGetValue(key, out list))
            {
                return;
            }
            // List.Remove drops only the first matching entry, so a callback added twice needs two
            // Unsubscribe calls.
            list.Remove(callback);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Init sets up none of this class's own state; it only triggers
            // EntityMessageProcessor's registration.
            calrivio.EntityMessageProcessor.Register();
        }

        /// <summary>
        /// The dispatcher calls this for each key registered in Subscribe; buff holds the message
        /// and offset is where the part passed on to Lua begins.
        /// </summary>
        private void OnMessageProcess(SGameMsgHead head, byte[] buff, int offset)
        {
            ulong key = NetMessageDispatcher.GetKey(head.SrcEndPoint, head.DestEndPoint, head.KeyModule, head.KeyAction);
            List<LuaFunction> list;
            if (mEventCalls.TryGetValue(key, out list))
            {
                Call(list, head.KeyModule, head.KeyAction, buff, offset);
            }
            // Callbacks subscribed with src and dest of 0 receive the message from any endpoint
            // pair, after the exact-match ones. When the header's endpoints are themselves both 0,
            // this key equals the first one and that list runs a second time.
            key = NetMessageDispatcher.GetKey(0, 0, head.KeyModule, head.KeyAction);
            if (mEventCalls.TryGetValue(key, out list))
            {
                Call(list, head.KeyModule, head.KeyAction, buff, offset);
            }
        }

        private void Call(List<LuaFunction> calls, ushort module, ushort action, byte[] buff, int offset)
        {
            // Count is reread on each pass, so a Lua callback that subscribes to the same key
            // during dispatch does not throw: the new entry is called in this same pass. A removal
            // during dispatch shifts later entries down, so one of them can be skipped.
            for (int i = 0; i < calls.Count; ++i)
            {
                LuaCallForParams(calls[i], module, action, buff, offset);
            }
        }

        /// <summary>
        /// Each callback gets two arguments, the byte buffer and the offset. module and action are
        /// accepted but not pushed.
        /// </summary>
        private void LuaCallForParams(LuaFunction call, ushort module, ushort action, byte[] buf, int offset)
        {
            LuaState l = call.GetLuaState();
            // A callback whose Lua state is gone or already closed is skipped silently instead of
            // being called.
            if (l == null || l.nativePointer == System.IntPtr.Zero)
            {
                return;
            }
            // BeginPCall places the function on the stack and returns the base index that PCall
            // needs; the two pushes after it become the call's arguments.
            int s = call.BeginPCall();
            l.PushByteBuffer(buf);
            l.LuaPushNumber(offset);
            try
            {
                l.PCall(2, s);
            }
            catch (Exception e)
            {
                // EndPCall runs on both the error path and the normal path so the stack is
                // restored. The exception is logged and not rethrown, so the remaining callbacks
                // in Call still run.
                call.EndPCall();
                UnityEngine.Debug.LogException(e);
                return;
            }
            call.EndPCall();
        }

        private int PushParam(LuaState L, ushort module, ushort action, byte[] buf, int offset)
        {
            return 0;
        }

        /// <summary>
        /// Decodes one struct starting at offset by pushing its fields in declaration order onto L.
        /// It returns how many Lua values were pushed, which can differ from the field count
        /// because arrays push one value per element and strings or byte blobs push one value in
        /// all.
        /// </summary>
        private int PushParams(LuaState L, protocol.StructDescriptor desc, byte[] buf, int offset)
        {
            int[] datalens = null;
            int i;
            for (i = 0; i < desc.fields.Length; i++)
            {
                // First pass: for each array whose length comes from another field, that length is
                // read before any offset moves. GetFieldValue therefore measures from the start of
                // the struct.
                if (desc.fields[i].ARRAY && desc.fields[i].count <= 0 && !string.IsNullOrEmpty(desc.fields[i].array_len_field))
                {
                    if (null == datalens)
                    {
                        // sLengths is reused across calls and grows only when a struct has more
                        // fields than it holds. Slots for fixed-size or scalar fields keep stale
                        // values, which PushArray ignores for such fields.
                        if (null == sLengths || sLengths.Length < desc.fields.Length)
                        {
                            sLengths = new int[desc.fields.Length];
                        }
                        datalens = sLengths;
                    }
                    datalens[i] = GetFieldValue(desc.fields[i].array_len_field, desc, buf, offset);
                }
            }
            int ret = 0;
            for (int j = 0; j < desc.fields.Length; ++j)
            {
                protocol.FieldDescriptor field = desc.fields[j];
                if (field.ARRAY)
                {
                    // When no field needs a read length, datalens stays null and -1 is passed;
                    // PushArray then takes the field's own count instead.
                    ret += PushArray(L, field, null == datalens ? -1 : datalens[j], buf, ref offset);
                }
                else
                {
                    ret += PushValue(L, field, buf, ref offset);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the field at offset as an int, for use as an array length. Wider and floating
        /// types are narrowed by the cast. Types with no case here, such as bool, Vector3 and
        /// struct, give 0. BitConverter follows the machine's byte order, so on a little-endian
        /// host the UInt16 bytes 05 00 give 5.
        /// </summary>
        private int ParseValue(int type, byte[] buf, int offset)
        {
            switch (type)
            {
                case protocol.FieldType.TypeInt:
                    {
                        return BitConverter.ToInt32(buf, offset);
                    }
                case protocol.FieldType.TypeUInt:
                    {
                        return (int)BitConverter.ToUInt32(buf, offset);
                    }
                case protocol.FieldType.TypeByte:
                    {
                        return buf[offset];
                    }
                case protocol.FieldType.TypeInt16:
                    {
                        return BitConverter.ToInt16(buf, offset);
                    }
                case protocol.FieldType.TypeUInt16:
                    {
                        return BitConverter.ToUInt16(buf, offset);
                    }
                case protocol.FieldType.TypeInt64:
                    {
                        return (int)BitConverter.ToInt64(buf, offset);
                    }
                case protocol.FieldType.TypeUInt64:
                    {
                        return (int)BitConverter.ToUInt64(buf, offset);
                    }
                case protocol.FieldType.TypeFloat:
                    {
                        return (int)BitConverter.ToSingle(buf, offset);
                    }
                case protocol.FieldType.TypeDouble:
                    {
                        return (int)BitConverter.ToDouble(buf, offset);
                    }

            }
            return 0;
        }
        /// <summary>
        /// Byte width of a scalar type as it appears on the wire. Any type without a case,
        /// including struct, gives 0, so callers measure struct fields with GetStructSize instead.
        /// </summary>
        private int GetTypeSize(int type)
        {
            switch (type)
            {
                case protocol.FieldType.TypeInt:
                    {
                        return 4;
                    }
                case protocol.FieldType.TypeUInt:
                    {
                        return 4;
                    }
                case protocol.FieldType.TypeByte:
                    {
                        return 1;
                    }
                case protocol.FieldType.TypeInt16:
                    {
                        return 2;
                    }
                case protocol.FieldType.TypeUInt16:
                    {
                        return 2;
                    }
                case protocol.FieldType.TypeInt64:
                    {
                        return 8;
                    }
                case protocol.FieldType.TypeUInt64:
                    {
                        return 8;
                    }
                case protocol.FieldType.TypeFloat:
                    {
                        return 4;
                    }
                case protocol.FieldType.TypeDouble:
                    {
                        return 8;
                    }

                case protocol.FieldType.TypeBool:
                    {
                        return 1;
                    }
            }
            return 0;
        }
        /// <summary>
        /// Computes a struct's wire size by walking its fields in order, advancing offset so that
        /// nested structs and length lookups read at the right place. For example, fields Int a,
        /// Double b and a fixed Byte array of 4 give 4 + 8 + 4 = 16.
        /// </summary>
        private int GetStructSize(string struct_type, byte[] buf, int offset)
        {
            int size = 0;
            protocol.StructDescriptor desc = ProtocolCenter.FindStructDescriptor(struct_type);
            for (int i = 0; i < desc.fields.Length; ++i)
            {
                protocol.FieldDescriptor field = desc.fields[i];
                if (field.ARRAY)
                {
                    int count = field.count;
                    // A count of 0 with a length field means the length is read from the buffer. A
                    // resulting count of 0 adds nothing.
                    if (0 == count && !string.IsNullOrEmpty(field.array_len_field))
                    {
                        count = GetFieldValue(field.array_len_field, desc, buf, offset);
                    }
                    if (0 != count)
                    {
                        if (field.cpp_type == protocol.FieldType.TypeStruct)
                        {
                            // Struct elements can each vary in size, so every element is measured
                            // separately at its own offset rather than multiplying.
                            for (int j = 0; j < count; ++j)
                            {
                                int sz = GetStructSize(field.struct_type, buf, offset);
                                offset += sz;
                                size += sz;
                            }
                        }
                        else
                        {
                            int sz = GetTypeSize(field.cpp_type);
                            size += sz * count;
                            offset += sz * count;
                        }
                    }
                }
                else
                {
                    if (field.cpp_type == protocol.FieldType.TypeStruct)
                    {
                        int sz = GetStructSize(field.struct_type, buf, offset);
                        size += sz;
                        offset += sz;
                    }
                    else
                    {
                        int sz = GetTypeSize(field.cpp_type);
                        size += sz;
                        offset += sz;
                    }
                }
            }
            return size;
        }
        /// <summary>
        /// Finds the field called name by skipping the fields before it according to their sizes,
        /// and returns its value through ParseValue. For fields Byte kind and UInt16 n, asking for
        /// "n" skips 1 byte and reads a UInt16 at offset + 1. If no field has that name, the result
        /// is 0.
        /// </summary>
        private int GetFieldValue(string name, protocol.StructDescriptor desc, byte[] buf, int offset)
        {
            int count = 0;
            for (int i = 0; i < desc.fields.Length; ++i)
            {
                protocol.FieldDescriptor field = desc.fields[i];
                // The name is checked before the field is skipped, so only fields declared before
                // the target affect the offset that is read.
                if (field.name == name)
                {
                    return ParseValue(field.cpp_type, buf, offset);
                }

                if (field.ARRAY)
                {
                    if (0 == field.count && !string.IsNullOrEmpty(field.array_len_field))
                    {
                        count = GetFieldValue(field.array_len_field, desc, buf, offset);
                    }
                    else
                    {
                        count = field.count;
                    }
                    if (0 != count)
                    {
                        if (field.cpp_type == protocol.FieldType.TypeStruct)
                        {
                            for (int j = 0; j < count; ++j)
                            {
                                offset += GetStructSize(field.struct_type, buf, offset);
                            }
                        }
                        else
                        {
                            offset += count * GetTypeSize(field.cpp_type);
                        }
                    }
                }
                else
                {
                    if (field.cpp_type == protocol.FieldType.TypeStruct)
                    {
                        offset += GetStructSize(field.struct_type, buf, offset);
                    }
                    else
                    {
                        offset += GetTypeSize(field.cpp_type);
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Pushes one scalar, Vector3 or nested struct value and moves offset past it. It returns 1
        /// when something was pushed and 0 for an unknown type or a struct descriptor that is not
        /// found, leaving offset unchanged in those cases.
        /// </summary>
        private int PushValue(LuaState L, protocol.FieldDescriptor field, byte[] buf, ref int offset)
        {
            switch (field.cpp_type)
            {
                case protocol.FieldType.TypeInt:
                    {
                        L.LuaPushInteger(System.BitConverter.ToInt32(buf, offset));
                        offset += 4;
                    }
                    break;
                case protocol.FieldType.TypeUInt:
                    {
                        // UInt is pushed as a Lua number instead of an integer, so values above
                        // int's range keep their magnitude.
                        L.LuaPushNumber(System.BitConverter.ToUInt32(buf, offset));
                        offset += 4;
                    }
                    break;
                case protocol.FieldType.TypeByte:
                    {
                        L.LuaPushInteger(buf[offset]);
                        offset += 1;
                    }
                    break;
                case protocol.FieldType.TypeInt16:
                    {
                        L.LuaPushInteger(System.BitConverter.ToInt16(buf, offset));
                        offset += 2;
                    }
                    break;
                case protocol.FieldType.TypeUInt16:
                    {
                        L.LuaPushInteger(System.BitConverter.ToUInt16(buf, offset));
                        offset += 2;
                    }
                    break;
                case protocol.FieldType.TypeInt64:
                    {
                        // 64-bit values go through the general Push overload rather than
                        // LuaPushNumber.
                        L.Push(System.BitConverter.ToInt64(buf, offset));
                        offset += 8;
                    }
                    break;
                case protocol.FieldType.TypeUInt64:
                    {
                        L.Push(System.BitConverter.ToUInt64(buf, offset));
                        offset += 8;
                    }
                    break;
                case protocol.FieldType.TypeBool:
                    {
                        L.LuaPushBoolean(System.BitConverter.ToBoolean(buf, offset));
                        offset += 1;
                    }
                    break;
                case protocol.FieldType.TypeFloat:
                    {
                        L.LuaPushNumber(System.BitConverter.ToSingle(buf, offset));
                        offset += 4;
                    }
                    break;
                case protocol.FieldType.TypeDouble:
                    {
                        L.LuaPushNumber(System.BitConverter.ToDouble(buf, offset));
                        offset += 8;
                    }
                    break;
                case protocol.FieldType.TypeVector3:
                    {
                        float x = BitConverter.ToSingle(buf, offset);
                        float y = BitConverter.ToSingle(buf, offset + 4);
                        float z = BitConverter.ToSingle(buf, offset + 8);
                        LuaDLL.tolua_pushvec3(L.nativePointer, x, y, z);
                        // A Vector3 is three consecutive floats, x, y and z, taking 12 bytes.
                        offset += 12;
                    }
                    break;
                case protocol.FieldType.TypeStruct:
                    {
                        LuaTable tbl = LuaTableExtension.CreateLuaTable(L, 0, 0);
                        // 然后创建结构体
                        protocol.StructDescriptor new_desc = ProtocolCenter.FindStructDescriptor(field.struct_type);
                        if (null == new_desc)
                        {
                            return 0;
                        }
                        // DeSerialize works on a copy of the offset. The real offset is then
                        // advanced by GetStructSize measured from the struct's start.
                        int struct_offset = offset;
                        calrivio.ProtocolCenter.DeSerialize(buf, ref struct_offset, new_desc, tbl);
                        tbl.Push();
                        offset += GetStructSize(field.struct_type, buf, offset);
                    }
                    break;
                default:
                    {
                        return 0;
                    }
            }
            return 1;
        }
        /// <summary>
        /// count is used only for arrays whose length was read from another field. A positive
        /// field.count, or the absence of a length field, overrides it. A count of 0 pushes nothing
        /// and leaves offset where it was.
        /// </summary>
        private int PushArray(LuaState L, protocol.FieldDescriptor field, int count, byte[] buf, ref int offset)
        {
            if (field.count > 0 || string.IsNullOrEmpty(field.array_len_field))
            {
                count = field.count;
            }
            if (0 == count)
            {
                return 0;
            }
            switch (field.cpp_type)
            {
                case protocol.FieldType.TypeInt:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushInteger(System.BitConverter.ToInt32(buf, offset));
                            offset += 4;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeUInt:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushNumber(System.BitConverter.ToUInt32(buf, offset));
                            offset += 4;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeByte:
                    {
                        // A byte array marked STRING becomes one UTF-8 string of count bytes. One
                        // marked BYTES becomes one copied byte buffer. Either way the method
                        // returns 1, not count.
                        if (field.STRING)
                        {
                            L.LuaPushString(CoreUtility.Utf8BytesToStringSafe(buf, offset, count));
                            offset += count;
                            return 1;
                        }
                        else if (field.BYTES)
                        {
                            byte[] value = new byte[count];
                            Array.Copy(buf, offset, value, 0, count);

                            L.PushByteBuffer(value);
                            offset += count;
                            return 1;
                        }
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushInteger(buf[offset + i]);
                        }
                        offset += count;
                        return count;
                    }
                case protocol.FieldType.TypeInt16:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushInteger(BitConverter.ToInt16(buf, offset));
                            offset += 2;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeUInt16:
                    {
                        // A UInt16 array marked STRING holds count two-byte units, so 5 units
                        // consume 10 bytes and push a single string.
                        if (field.STRING)
                        {
                            L.LuaPushString(CoreUtility.UniBytesToStringSafe(buf, offset, 2 * count));
                            offset += 2 * count;
                            return 1;
                        }

                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushInteger(BitConverter.ToUInt16(buf, offset));
                            offset += 2;
                        }
                        return count;

                    }
                case protocol.FieldType.TypeInt64:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.Push(System.BitConverter.ToInt64(buf, offset));
                            offset += 8;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeUInt64:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.Push(System.BitConverter.ToUInt64(buf, offset));
                            offset += 8;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeBool:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushBoolean(System.BitConverter.ToBoolean(buf, offset));
                            offset += 1;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeFloat:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushNumber(System.BitConverter.ToSingle(buf, offset));
                            offset += 4;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeDouble:
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            L.LuaPushNumber(System.BitConverter.ToDouble(buf, offset));
                            offset += 8;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeVector3:
                    {
                        IntPtr ptr = L.nativePointer;
                        for (int i = 0; i < count; ++i)
                        {
                            float x = BitConverter.ToSingle(buf, offset);
                            float y = BitConverter.ToSingle(buf, offset + 4);
                            float z = BitConverter.ToSingle(buf, offset + 8);
                            LuaDLL.tolua_pushvec3(ptr, x, y, z);
                            offset += 12;
                        }
                        return count;
                    }
                case protocol.FieldType.TypeStruct:
                    {
                        protocol.StructDescriptor desc = ProtocolCenter.FindStructDescriptor(field.struct_type);
                        if (null == desc)
                        {
                            return 0;
                        }
                        int ret = 0;
                        // DeSerialize advances offset itself. Elements it reports as failed are
                        // not pushed and not counted, so ret can be less than count.
                        for (int i = 0; i < count; ++i)
                        {
                            LuaTable tbl = LuaTableExtension.CreateLuaTable(L, 0, 0);
                            bool result = ProtocolCenter.DeSerialize(buf, ref offset, desc, tbl);
                            if (result)
                            {
                                tbl.Push();
                                ++ret;
                            }
                        }
                        return ret;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Holds one callback list per subscribed key; lists are created in Subscribe and never
        /// removed from the dictionary.
        /// </summary>
        Dictionary<ulong, List<LuaFunction>> mEventCalls = new Dictionary<ulong, List<LuaFunction>>();

        #region 临时内存
        // 参数个数缓存
        private int[] sLengths = null;
        #endregion
        #region 单实例

        /// <summary>
        /// 单件实例
        /// </summary>
        public static NetMessageProcessor Me
        {
            // The instance is created lazily on first access and then reused, so every
            // subscription and dispatch goes through the same mEventCalls.
            get
            {
                if (sInstance == null)
                {
                    sInstance = new NetMessageProcessor();
                }
                return sInstance;
            }
        }
        /// <summary>
        /// 单件实例
        /// </summary>
        static NetMessageProcessor sInstance = null;
        #endregion
    }
}
