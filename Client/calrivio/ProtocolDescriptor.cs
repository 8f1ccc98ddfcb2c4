/*
 * Describes a protocol schema of constants, enums, typedefs and structs made of fields, and stores
 * it in a binary form through ByteBuffer, where each LoadFromBinary reads values in the same order
 * its SaveToBinary writes them. FieldDescriptor packs array, string, bytes and vector-unpack
 * options into bit flags and caches Lua registry refs for the key strings it pushes.
 * StructDescriptor.Initialized decides whether a struct has a variable size by checking its fields
 * and, recursively, nested structs found through ProtocolCenter, and builds a StructInfo only for
 * fixed-size ones. GlobalProtocol holds the descriptors and can save or load just the structs, and
 * the ToString methods render declaration text.
 */
using System.Collections.Generic;
using System;
using System.Text;
using LuaInterface;

namespace calrivio
{
    namespace protocol
    {
        /// <summary>
        /// 一个描述符表示一个 某个类型的 变量
        /// </summary>
        public class FieldDescriptor
        {
            /// <summary>
            /// _file, _type and _dim are not part of the binary form, so they do not survive a
            /// SaveToBinary and LoadFromBinary round trip.
            /// </summary>
            public string _file = "";
            public string _type = "";
            public string _dim = "";
            public string name = "";
            /// <summary>
            /// Compared against FieldType constants such as FieldType.TypeStruct; it stays -1 until
            /// loaded or set.
            /// </summary>
            public int cpp_type = -1;
            public string struct_type = "";
            /// <summary>
            /// A non-empty value on an ARRAY field makes the containing struct dynamic in
            /// StructDescriptor.Initialized.
            /// </summary>
            public string array_len_field = "";  // 动态长度数组的 大小字段

            /// <summary>
            /// One cached Lua registry ref per key variant that PushName can push; -2 marks a slot
            /// with no ref yet, since only values of 0 or more are reused.
            /// </summary>
            [NonSerialized]
            public int[] lua_ref = {-2,-2,-2};   // 可能有3个 类型. 
            /// <summary>
            /// Pushes this field's key string onto the Lua stack, creating a registry ref on first
            /// use and reusing it on later calls. For a non-array V3UNPACK field, index 0, 1 and 2
            /// push name_x, name_y and name_z; in every other case the index only picks the cache
            /// slot and the plain name is pushed. Index must be 0 to 2 or the lua_ref access
            /// throws.
            /// </summary>
            public void PushName(LuaState ls, int index = 0)
            {
                if (lua_ref[index] >= 0)
                {
                    ls.LuaGetRef(lua_ref[index]);
                    return;
                }
                IntPtr L = ls.nativePointer;
                string s_field = name;

                if (V3UNPACK && !ARRAY)
                {
                    switch (index)
                    {
                        case 0: s_field += "_x"; break;
                        case 1: s_field += "_y"; break;
                        case 2: s_field += "_z"; break;
                    }
                }

                LuaDLL.lua_pushstring(L, s_field);
                int t = LuaDLL.lua_gettop(L);
                // The string is duplicated so toluaL_ref can take the copy into the registry, and
                // settop back to t then leaves exactly one string on the stack as the pushed
                // result.
                LuaDLL.lua_pushvalue(L, LuaDLL.abs_index(L, -1));
                lua_ref[index] = LuaDLL.toluaL_ref(L);
                LuaDLL.lua_settop(L, t);
            }

            /// <summary>
            /// Reads name, cpp_type, flag, count, struct_type and array_len_field in that order,
            /// matching SaveToBinary; changing one side requires the same change on the other.
            /// </summary>
            public void LoadFromBinary(ByteBuffer reader)
            {
                name = reader.ReadString();
                cpp_type = reader.ReadInt();
                flag = reader.ReadUInt();
                count = reader.ReadInt();
                struct_type = reader.ReadString();
                array_len_field = reader.ReadString();
            }
            public void SaveToBinary(ByteBuffer writer)
            {
                writer.WriteString(name);
                writer.WriteInt(cpp_type);
                writer.WriteUInt(flag);
                writer.WriteInt(count);
                writer.WriteString(struct_type);
                writer.WriteString(array_len_field);
            }

            /// <summary>
            /// Option bits addressed by index through CoreUtility: 0 is ARRAY, 1 is STRING, 2 is
            /// BYTES and 3 is V3UNPACK.
            /// </summary>
            public uint flag;
            public bool ARRAY
            {
                get{
                    return CoreUtility.MaskTst(flag, 0);
                }
                set{
                    if(value)
                        flag = CoreUtility.MaskSet(flag, 0);
                    else
                        flag = CoreUtility.MaskClr(flag, 0);
                }
            }
            public bool STRING
            {
                get{
                    return CoreUtility.MaskTst(flag, 1);
                }
                set{
                    if(value) {
                        // Setting STRING clears BYTES first, and setting BYTES clears STRING, so
                        // the setters keep the two exclusive; the calls do not loop because
                        // clearing takes the branch that only masks the bit off.
                        BYTES = false;
                        flag = CoreUtility.MaskSet(flag, 1);
                    }
                    else
                        flag = CoreUtility.MaskClr(flag, 1);
                    
                }
            }
            public bool BYTES
            {
                get{
                    return CoreUtility.MaskTst(flag, 2);
                }
                set{
                    if(value) {
                        STRING = false;
                        flag = CoreUtility.MaskSet(flag, 2);
                    }
                    else
                        flag = CoreUtility.MaskClr(flag, 2);
                }
            }
            public bool V3UNPACK
            {
                get{
                    return CoreUtility.MaskTst(flag, 3);
                }
                set{
                    flag = value ? CoreUtility.MaskSet(flag, 3): CoreUtility.MaskClr(flag, 3);
                }
            }

            /// <summary>
            /// Fixed array length; when it is 0, ToString shows array_len_field as the length
            /// instead.
            /// </summary>
            public int count;
            public int idxLength;
            /// <summary>
            /// Builds one indented declaration line, for example an ARRAY field pos with count 3
            /// and V3UNPACK renders as "    &lt;type&gt; pos[3]{x,y,z};", while a non-array
            /// V3UNPACK field v renders its name as "v_x,v_y,v_z".
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("    ");
                if (cpp_type != FieldType.TypeStruct)
                {
                    sb.Append(FieldType.ToString(cpp_type));
                }
                else
                {
                    sb.Append("struct ");
                    sb.Append(struct_type);
                }

                sb.Append(" ");
                sb.Append(name);
                if (ARRAY)
                {
                    sb.Append("[");
                    if (count != 0)
                    {
                        sb.Append(count);
                    }
                    else
                    {
                        sb.Append(array_len_field);
                    }
                    sb.Append("]");
                    if (V3UNPACK)
                    {
                        sb.Append("{x,y,z}");
                    }
                }
                else if(V3UNPACK)
                {
                    sb.Append("_x,");
                    sb.Append(name);
                    sb.Append("_y,");
                    sb.Append(name);
                    sb.Append("_z");
                }
                if (STRING)
                {
                    sb.Append(" = string");
                }
                else if (BYTES)
                {
                    sb.Append(" = bytes");
                }
                sb.Append(";");

                return sb.ToString();
            }

        }
        /// <summary>
        /// 一个自定义结构定义
        /// </summary>
        public class StructDescriptor
        {
            public string _file = "";
            public string name = "";
            public uint flag;
            /// <summary>
            /// True when any bit of mask f is set, not only when all of them are.
            /// </summary>
            public bool GetFlag(uint f)
            {
                return (flag & f) != 0;
            }
            public void SetFlag( uint f , bool enable )
            {
                if( enable )
                    flag |= f;
                else
                    flag &= ~f;
            }
            /// <summary>
            /// The low four bits of flag; the setter keeps the upper bits and stores value &amp;
            /// 15, so flag 0x31 with MODE = 2 becomes 0x32.
            /// </summary>
            public int MODE
            {
                get{
                    return (int)(flag & 15u);
                }
                set{
                    flag = (uint)((flag & ~15u) + (value & 15));
                }
            }

            public FieldDescriptor[] fields;

            /// <summary>
            /// Created by Initialized only once the struct is known to be fixed-size; it stays null
            /// for dynamic structs or while the decision is pending.
            /// </summary>
            public StructInfo mInfo;

            public bool mIsDynamic;

            /// <summary>
            /// Set once Initialized has reached a decision; it stays false while a nested struct
            /// type is still unknown, so a later call can retry.
            /// </summary>
            public bool mInitialized;

            // 这是用来访问字符索引的 lua 数组
            [NonSerialized]
            public LuaTable mNameMap;    

            /// <summary>
            /// Reads name, flag, a field count and then that many fields; a count of 0 yields an
            /// empty array.
            /// </summary>
            public void LoadFromBinary( ByteBuffer reader)
            {
                name = reader.ReadString();
                flag = reader.ReadUInt();
                int count = reader.ReadInt();
                fields = new FieldDescriptor[count];
                for (int i = 0; i < count; i++)
                {
                    fields[i] = new FieldDescriptor();
                    fields[i].LoadFromBinary(reader);
                }
            }
            public void SaveToBinary(ByteBuffer writer)
            {
                writer.WriteString(name);
                writer.WriteUInt(flag);
                // A null fields array is written as count 0, so it reads back as an empty array
                // rather than null.
                if (fields == null || fields.Length == 0)
                {
                    writer.WriteInt(0);
                }
                else
                {
                    writer.WriteInt(fields.Length); 
                }

                for(int i = 0; fields != null && i < fields.Length ; i++ )
                {
                    fields[i].SaveToBinary(writer);
                }
            }

            /// <summary>
            /// Scans fields in order; the first array with a length field or struct field whose
            /// descriptor is dynamic ends the scan with mIsDynamic true, even if an earlier struct
            /// type was unknown, because the unknown flag is only checked after a full scan. Only a
            /// complete scan with every nested type found marks the struct fixed and builds mInfo.
            /// </summary>
            public void Initialized()
            {
                if (mInitialized)
                    return;

                bool unsed = false;
                
                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i].ARRAY && ( !string.IsNullOrEmpty( fields[i].array_len_field) ))
                    {
                        mIsDynamic = true;
                        mInitialized = true;
                        return;
                    }

                    if (fields[i].cpp_type == FieldType.TypeStruct)
                    {
                        StructDescriptor another = ProtocolCenter.FindStructDescriptor(fields[i].struct_type);
                        if (another != null)
                        {
                            // Nested structs are initialized before their mIsDynamic is read, so
                            // it reflects their own fields.
                            if (!another.mInitialized)
                                another.Initialized();
                            if (another.mIsDynamic)
                            {
                                mIsDynamic = true;
                                mInitialized = true;
                                return;
                            }
                        }
                        else
                        {
                            // 还没有解析过的类型,暂时不作决定
                            unsed = true;
                        }
                    }
                }

                // mInitialized stays false so a call made after the missing struct is registered
                // can finish the decision.
                if( unsed )
                {
                    return;
                }

                mIsDynamic = false;
                mInitialized = true;

                mInfo = new StructInfo(fields);
            }

            /// <summary>
            /// The header shows "csharp" only when MODE is 2 and padding otherwise, then the source
            /// file, then one line per field.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("struct ");
                sb.Append(name);
                sb.Append(" : ");
                if(MODE == 2)
                {
                    sb.Append("csharp");
                }
                else
                {
                    sb.Append("      ");
                }

                sb.Append(" //  infile : ");
                sb.AppendLine(_file);

                for (int i = 0; i < fields.Length; i++)
                {
                    sb.AppendLine(fields[i].ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 变量定义时的别名简化类型
        /// </summary>
        public class TypedefDescriptor
        {
            /// <summary>
            /// _file is not written by SaveToBinary and is only used by ToString.
            /// </summary>
            public string _file;
            public string name;
            public string type;

            public void LoadFromBinary(ByteBuffer reader)
            {
                name = reader.ReadString();
                type = reader.ReadString();
            }
            public void SaveToBinary(ByteBuffer writer)
            {
                writer.WriteString(name);
                writer.WriteString(type);
            }

            public override string ToString()
            {
                return "typedef " + type +" " + name + " ;   // infile : " + _file;
            }
        };

        public class GlobalProtocol
        {
            public List< ConstValueDescriptor > ConstValueList = new List<ConstValueDescriptor>();
            public List< EnumDescriptor> EnumList = new List<EnumDescriptor>();
            /// <summary>
            /// Both maps are keyed by name, so when loading, an entry whose name already exists
            /// replaces the earlier one.
            /// </summary>
            public Dictionary<string, TypedefDescriptor> TypedefMap = new Dictionary<string, TypedefDescriptor>();
            public Dictionary<string,StructDescriptor> StructMap = new Dictionary<string,StructDescriptor>();

            /// <summary>
            /// Returns null when no struct has that name.
            /// </summary>
            public StructDescriptor FindStructDescriptor(string name)
            {
                StructDescriptor desc;
                StructMap.TryGetValue(name, out desc);
                return desc;
            }

            /// <summary>
            /// A leading bool tells whether only the struct section follows; otherwise constants,
            /// enums and typedefs come first, each as a count and then its entries. Entries are
            /// added to the existing collections, so loading twice accumulates constants and enums
            /// while same-named typedefs and structs are overwritten.
            /// </summary>
            public void LoadFromBinary(ByteBuffer reader)
            {
                bool only_struct = reader.ReadBool();
                if (!only_struct)
                {
                    int count = reader.ReadInt();

                    for (int i = 0; i < count; i++)
                    {
                        ConstValueDescriptor val = new ConstValueDescriptor();
                        val.LoadFromBinary(reader);

                        ConstValueList.Add(val);
                    }

                    count = reader.ReadInt();
                    for (int i = 0; i < count; i++)
                    {
                        EnumDescriptor val = new EnumDescriptor();
                        val.LoadFromBinary(reader);

                        EnumList.Add(val);
                    }

                    count = reader.ReadInt();
                    for (int i = 0; i < count; i++)
                    {
                        TypedefDescriptor val = new TypedefDescriptor();
                        val.LoadFromBinary(reader);

                        TypedefMap[val.name] = val;
                    }
                }

                int num = reader.ReadInt();
                for (int i = 0; i < num; i++)
                {
                    StructDescriptor val = new StructDescriptor();
                    val.LoadFromBinary(reader);
                    StructMap[val.name] = val;
                }
            }
            /// <summary>
            /// When only_struct is true the constant, enum and typedef sections are left out
            /// entirely rather than written as zero counts, which is how LoadFromBinary expects
            /// them.
            /// </summary>
            public void SaveToBinary(ByteBuffer writer, bool only_struct)
            {
                writer.WriteBool(only_struct);
                if( !only_struct )
                {
                    writer.WriteInt(ConstValueList.Count);
                    for (int i = 0; i < ConstValueList.Count; i++)
                    {
                        ConstValueList[i].SaveToBinary(writer);
                    }

                    writer.WriteInt(EnumList.Count);
                    for (int i = 0; i < EnumList.Count; i++)
                    {
                        EnumList[i].SaveToBinary(writer);
                    }

                    writer.WriteInt(TypedefMap.Count);
                    foreach (TypedefDescriptor val in TypedefMap.Values)
                    {
                        val.SaveToBinary(writer);
                    }
                }

                writer.WriteInt(StructMap.Count);

                // Structs are written in dictionary enumeration order, which need not match the
                // order they were loaded or added in.
                foreach (StructDescriptor desc in StructMap.Values)
                {
                    desc.SaveToBinary(writer);
                }
            }

        }
    }
}
