/*
 * Reads typed fields out of a shared byte buffer according to a struct layout and pushes them onto
 * a Lua stack. StructInfo holds each member's descriptor with its byte offset and byte size, where
 * -1 marks a value that is only known once the message's own data is read, such as variable-length
 * arrays or structs without a fixed size. ProtocolMsg wraps a buffer plus a base offset and
 * fetches its StructInfo from ProtocolCenter by name on first use. When a member with an unknown
 * offset is first touched, it clones that shared layout and fills in offsets from the actual data.
 * Array, string, byte and nested-struct values are cached per member index, so repeated pushes
 * reuse the same Lua table, string or child message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;
using calrivio;
using UnityEngine;

namespace calrivio
{
	/// <summary>
	/// One field's descriptor with its byte offset from the start of the struct and its byte size;
	/// -1 in either means not yet known.
	/// </summary>
	public class MemberInfo
	{
		public calrivio.protocol.FieldDescriptor desc;
		public int offset = -1;
		public int size = -1;
	}

	public class StructInfo
	{
		public MemberInfo[] members;
		/// <summary>
		/// Name-to-index map, built only when there are five or more members; smaller structs are
		/// searched linearly in GetMember, and Dictionary.Add throws on a duplicate name.
		/// </summary>
		public Dictionary<string, int> indices;

		/// <summary>
		/// Lays members out back to back in descriptor order. A member of unknown size keeps its
		/// own offset, but every later member gets offset -1. Example: int, byte array sized by a
		/// length field, int gives offsets 0, 4, -1 and sizes 4, -1, 4.
		/// </summary>
		public StructInfo(calrivio.protocol.FieldDescriptor[] fields)
		{
			members = new MemberInfo[fields.Length];
			if (fields.Length >= 5)
				indices = new Dictionary<string, int>();

			int offset = 0;
			for (int i = 0; i < fields.Length; ++i)
			{
				calrivio.protocol.FieldDescriptor desc = fields[i];
				members[i] = new MemberInfo();
				members[i].desc = desc;
				members[i].offset = offset;
				members[i].size = GetFieldSize(desc);
				if (indices != null)
					indices.Add(desc.name, i);
				if (offset >= 0)
				{
					if (members[i].size >= 0)
						offset += members[i].size;
					else
						offset = -1;
				}
			}
		}

		/// <summary>
		/// Creates empty slots for a layout built by hand; each index must be filled through
		/// SetMember before GetSize or GetMember reads it.
		/// </summary>
		public StructInfo(int count)
		{
			members = new MemberInfo[count];
			if (count >= 5)
				indices = new Dictionary<string, int>();
		}

		void SetMember(int index, string name, int type)
		{
			var mi = new MemberInfo();
			mi.desc = new calrivio.protocol.FieldDescriptor();
			mi.desc.cpp_type = type;
			mi.desc.name = name;
			members[index] = mi;
			if (indices != null)
				indices.Add(name, index);
		}

		/// <summary>
		/// A length above 1 marks the member as an array. Offset -1 means derive it from the
		/// previous member, so members must be set in index order; an unset previous slot makes
		/// this return false. A positive cbSize overrides the element size, otherwise GetFieldSize
		/// computes it.
		/// </summary>
		bool UpdateMember(int index, int offset, int length, int cbSize)
		{
			var info = members[index];
			if (length > 1)
			{
				info.desc.ARRAY = true;
				info.desc.count = length;
			}

			// 指定了偏移值
			if (offset != -1)
				info.offset = offset;
			else
			{
				// 前一位变长，则这成员位置也变长
				if (index > 0)
				{
					var prev = members[index - 1];
					if (prev == null)
						return false;
					// Example: a previous member at offset 4 with size 8 gives 12; if either
					// previous value is unknown, this offset is -1 as well.
					info.offset = prev.offset >= 0 && prev.size >= 0 ? prev.offset + prev.size : -1;
				}
				// 没有前一位，是第一个成员，偏移为0
				else
					info.offset = 0;
			}

			if (cbSize > 0)
			{
				if (info.desc.ARRAY)
				{
					// 可变长度定义的数组，数组大小为预留尺寸
					if (info.desc.count == 0 && !string.IsNullOrEmpty(info.desc.array_len_field))
						info.size = -1;
					else
						info.size = info.desc.count * cbSize;
				}
				else
					info.size = cbSize;
			}
			else
				info.size = GetFieldSize(info.desc);
			return true;
		}

		public bool SetMember(int index, string name, int type, int offset, int length, int cbSize)
		{
			SetMember(index, name, type);
			return UpdateMember(index, offset, length, cbSize);
		}

		public bool SetMember(int index, string name, string structName, int offset, int length, int cbSize)
		{
			SetMember(index, name, calrivio.protocol.FieldType.TypeStruct);
			members[index].desc.struct_type = structName;
			return UpdateMember(index, offset, length, cbSize);
		}

		/// <summary>
		/// Returns -1, or another negative value, when the size depends on the data or the named
		/// struct has no precomputed layout.
		/// </summary>
		int GetFieldSize(calrivio.protocol.FieldDescriptor desc)
		{
			if (desc.ARRAY)
			{
				// 已知定长数组
				if (desc.count == 0 && !string.IsNullOrEmpty(desc.array_len_field))
					return -1;

				if (desc.cpp_type == calrivio.protocol.FieldType.TypeStruct)
				{
					if (string.IsNullOrEmpty(desc.struct_type))
						return -1;
					int size = GetStructSize(desc.struct_type);
					if (size >= 0)
						return size * desc.count;
				}
				// Reached for a struct array whose element size is unknown; GetTypeSize returns -1
				// for structs, so the product stays negative.
				return GetTypeSize(desc.cpp_type) * desc.count;
			}

			// 非数组类型，单独的结构型
			if (desc.cpp_type == calrivio.protocol.FieldType.TypeStruct)
			{
				if (string.IsNullOrEmpty(desc.struct_type))
					return -1;
				return GetStructSize(desc.struct_type);
			}
			return GetTypeSize(desc.cpp_type);
		}

		/// <summary>
		/// Fixed byte widths per type code; Vector3 is three 4-byte floats, and struct, string and
		/// unknown codes give -1.
		/// </summary>
		public static int GetTypeSize(int type)
		{
			switch (type)
			{
				case calrivio.protocol.FieldType.TypeInt:
					return 4;
				case calrivio.protocol.FieldType.TypeUInt:
					return 4;
				case calrivio.protocol.FieldType.TypeByte:
					return 1;
				case calrivio.protocol.FieldType.TypeInt16:
					return 2;
				case calrivio.protocol.FieldType.TypeUInt16:
					return 2;
				case calrivio.protocol.FieldType.TypeInt64:
					return 8;
				case calrivio.protocol.FieldType.TypeUInt64:
					return 8;
				case calrivio.protocol.FieldType.TypeBool:
					return 1;
				case calrivio.protocol.FieldType.TypeFloat:
					return 4;
				case calrivio.protocol.FieldType.TypeDouble:
					return 8;
				case calrivio.protocol.FieldType.TypeVector3:
					return 12;
			}
			return -1;
		}

		int GetStructSize(string name)
		{
			// Uses the registered descriptor's precomputed layout; -1 if the struct is not
			// registered or has no layout.
			calrivio.protocol.StructDescriptor desc = ProtocolCenter.FindStructDescriptor(name);
			if (desc == null)
				return -1;
			if (desc.mInfo == null)
				return -1;
			return desc.mInfo.GetSize();
		}

		public int GetSize()
		{
			// The struct ends where its last member ends, e.g. offset 12 plus size 4 gives 16;
			// this needs at least one member and is -1 while the last member is unresolved.
			var mi = members[members.Length - 1];
			return mi == null || mi.offset < 0 || mi.size < 0 ? -1 : mi.offset + mi.size;
		}

		public MemberInfo GetMember(string name, out int idx)
		{
			if (indices == null)
			{
				for (int i = 0; i < members.Length; ++i)
				{
					if (members[i].desc.name == name)
					{
						idx = i;
						return members[i];
					}
				}
				idx = -1;
				return null;
			}
			// A missing name yields null with idx -1 on both lookup paths.
			if (!indices.TryGetValue(name, out idx))
			{
				idx = -1;
				return null;
			}
			return members[idx];
		}
	}

	public class ProtocolMsg
	{
		public static void Release(ProtocolMsg msg)
		{
		}

		private byte[] mBuf;
		private string mName;
		/// <summary>
		/// Shared layout from ProtocolCenter until InitializeStructInfo replaces it with a private
		/// clone; mOwnInfo records that the clone exists.
		/// </summary>
		private StructInfo mInfo;

		/// <summary>
		/// mCached and the arrays below are indexed by member index, sized to the member count, and
		/// allocated on demand; mCached marks which slot already holds a value.
		/// </summary>
		private bool[] mCached;
		private string[] mStrings;
		private byte[][] mBuffs;
		private LuaTable[] mTables;
		private ProtocolMsg[] mChild;
		/// <summary>
		/// Maps a native string pointer passed from Lua to a member index, so the name is not
		/// marshalled again on each access.
		/// </summary>
		private Dictionary<IntPtr, int> mStrPtrs;
		/// <summary>
		/// Absolute position of this struct inside mBuf; all member offsets are added to it.
		/// </summary>
		private int mOffset = -1;
		private bool mOwnInfo;

		public ProtocolMsg(string name, byte[] buf, int offset)
		{
			mName = name;
			mBuf = buf;
			mOffset = offset;
		}

		public ProtocolMsg(byte[] buf, int offset)
		{
			mBuf = buf;
			mOffset = offset;
		}

		public ProtocolMsg(StructInfo info, byte[] buf, int offset)
		{
			mInfo = info;
			mBuf = buf;
			mOffset = offset;
		}

		//获取数字型（返回值就是记录字段个数）
		public double GetNumber(string field)
		{
			// Numeric read by field name; types not handled by GetNumber(int, int) come back as 0.
			if (mInfo == null)
				mInfo = ProtocolCenter.GetStructInfo(mName);
			int index = 0;
			MemberInfo mi = mInfo.GetMember(field, out index);
			// 为成员计算相关信息
			if (mi.offset == -1)
			{
				// InitializeStructInfo swaps in a cloned layout, so the member is read again by
				// index from the new layout.
				InitializeStructInfo();
				mi = mInfo.members[index];
			}
			return GetNumber(mi.desc.cpp_type, mi.offset);
		}

		/// <summary>
		/// Shared scratch buffer for names that ANSI marshalling could not return.
		/// </summary>
		private static byte[] s_buf;

		// 用字段名推送到堆栈上，用以在LUA脚本中获取值
		public int Push(IntPtr L, IntPtr str, int len)
		{
			// Returns the number of values pushed, 0 or 1, and pushes nothing when the struct name
			// has no registered layout.
			if (mInfo == null)
			{
				mInfo = ProtocolCenter.GetStructInfo(mName);
				if (mInfo == null)
					return 0;
			}
			// 根据模板获取成员
			int index;
			MemberInfo mi = GetMember(str, out index, len);
			// 按类型推送值到堆栈上
			return PushField(L, index, mi);
		}

		MemberInfo GetMember(IntPtr str, out int index, int len)
		{
			if (mStrPtrs == null)
				mStrPtrs = new Dictionary<IntPtr, int>();
			// Clears the cache once it holds more entries than there are members, which bounds its
			// growth when Lua passes new string pointers.
			if (mStrPtrs.Count > mInfo.members.Length)
				mStrPtrs.Clear();
			
			// The key is the pointer, not the text, so a hit depends on Lua passing the same
			// pointer for the same name.
			if (!mStrPtrs.TryGetValue(str, out index))
			{
				// 从非托管内存创建一个字符串
				string name = Marshal.PtrToStringAnsi(str, len);
				if (name == null)
				{
					if (s_buf == null)
						s_buf = new byte[256];
					Marshal.Copy(str, s_buf, 0, len);
					name = Encoding.UTF8.GetString(s_buf);
				}
				// 根据模板获取成员
				var ret = mInfo.GetMember(name, out index);
				// Only names that resolve to a member are cached.
				if (ret != null)
					mStrPtrs.Add(str, index);
				return ret;
			}
			return mInfo.members[index];
		}

		public int Push(IntPtr L, string field)
		{
			if (mInfo == null)
			{
				mInfo = ProtocolCenter.GetStructInfo(mName);
				if (mInfo == null)
					return 0;
			}
			// 根据模板获取成员
			int index;
			MemberInfo mi = mInfo.GetMember(field, out index);
			// 按类型推送值到堆栈上
			return PushField(L, index, mi);
		}

		int PushField(IntPtr L, int index, MemberInfo mi)
		{
			// An unknown field pushes nothing.
			if (mi == null)
				return 0;
			// 为成员计算相关信息
			if (mi.offset == -1)
			{
				InitializeStructInfo();
				mi = mInfo.members[index];
			}

			// Arrays of every element type go through PushArray, which caches the result.
			if (mi.desc.ARRAY)
				return PushArray(L, mi, index);

			switch (mi.desc.cpp_type)
			{
				case calrivio.protocol.FieldType.TypeInt:
					LuaDLL.lua_pushinteger(L, BitConverter.ToInt32(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeUInt:
					// UInt32 is pushed as a Lua number, while 64-bit values go through ToLua.Push.
					LuaDLL.lua_pushnumber(L, BitConverter.ToUInt32(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeByte:
					LuaDLL.lua_pushinteger(L, mBuf[mOffset + mi.offset]);
					break;
				case calrivio.protocol.FieldType.TypeInt16:
					LuaDLL.lua_pushinteger(L, BitConverter.ToInt16(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeUInt16:
					LuaDLL.lua_pushinteger(L, BitConverter.ToUInt16(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeInt64:
					ToLua.Push(L, BitConverter.ToInt64(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeUInt64:
					ToLua.Push(L, BitConverter.ToUInt64(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeBool:
					LuaDLL.lua_pushboolean(L, BitConverter.ToBoolean(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeFloat:
					LuaDLL.lua_pushnumber(L, BitConverter.ToSingle(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeDouble:
					LuaDLL.lua_pushnumber(L, BitConverter.ToDouble(mBuf, mOffset + mi.offset));
					break;
				case calrivio.protocol.FieldType.TypeVector3:
					// A Vector3 is read as three consecutive floats at +0, +4 and +8.
					float x = BitConverter.ToSingle(mBuf, mOffset + mi.offset);
					float y = BitConverter.ToSingle(mBuf, mOffset + mi.offset + 4);
					float z = BitConverter.ToSingle(mBuf, mOffset + mi.offset + 8);
					LuaDLL.tolua_pushvec3(L, x, y, z);
					break;
				case calrivio.protocol.FieldType.TypeStruct:
					return PushStruct(L, index, mi);
				default:
					// String, invalid and unknown codes push nothing.
					return 0;
			}
			return 1;
		}

		public bool CreateMember(int count)
		{
			// Replaces any layout with an empty one of count slots; the SetMember overloads return
			// false until this has been called.
			mInfo = new StructInfo(count);
			return true;
		}

		public bool SetMember(int index, string name, int type, int offset = -1, int length = -1)
		{
			if (mInfo == null)
				return false;
			// A cbSize of -1 makes the size come from the type code.
			return mInfo.SetMember(index, name, type, offset, length, -1);
		}

		public bool SetMember(int index, string name, string structName, int offset = -1, int count = -1)
		{
			if (mInfo == null)
				return false;
			return mInfo.SetMember(index, name, structName, offset, count, -1);
		}

		public bool SetMember(int index, string name, StructInfo info, int offset = -1, int count = -1)
		{
			if (mInfo == null)
				return false;
			// The element size comes from the given StructInfo. The child message is created at
			// the member's absolute offset and cached, so later pushes return that child.
			if (!mInfo.SetMember(index, name, calrivio.protocol.FieldType.TypeStruct, offset, count, info.GetSize()))
				return false;
			CreateStruct(index, new ProtocolMsg(info, mBuf, mInfo.members[index].offset + mOffset));
			return true;
		}

		public MemberInfo GetMemberInfo(int index)
		{
			return mInfo.members[index];
		}

		public ProtocolMsg GetStructMember(int index)
		{
			// Returns the cached child if present, otherwise creates one named by struct_type at
			// the member's absolute offset and caches it.
			if (mCached != null && mCached[index])
				return mChild[index];
			MemberInfo mi = mInfo.members[index];
			return CreateStruct(index, new ProtocolMsg(mi.desc.struct_type, mBuf, mi.offset + mOffset));
		}

		int PushArray(IntPtr L, MemberInfo mi, int index)
		{
			// A cached byte or UInt16 STRING returns its string, a cached byte BYTES member
			// returns its copy, and any other cached array pushes the same Lua table.
			if (mCached != null && mCached[index])
			{
				if (mi.desc.cpp_type == calrivio.protocol.FieldType.TypeByte)
				{
					if (mi.desc.STRING)
					{
						LuaDLL.lua_pushstring(L, mStrings[index]);
						return 1;
					}
					if (mi.desc.BYTES)
					{
						LuaDLL.lua_pushlstring(L, mBuffs[index], mBuffs[index].Length);
						return 1;
					}
				}
				else if (mi.desc.cpp_type == calrivio.protocol.FieldType.TypeUInt16)
				{
					if (mi.desc.STRING)
					{
						LuaDLL.lua_pushstring(L, mStrings[index]);
						return 1;
					}
				}
				
				mTables[index].Push();
				return 1;
			}

			if (mCached == null)
				mCached = new bool[mInfo.members.Length];

			int count = mi.desc.count;

			// 已知定长数组
			if (count == 0 && !string.IsNullOrEmpty(mi.desc.array_len_field))
			{
				// For a data-dependent count, the count is read from the length field. Nothing is
				// pushed if it is negative or if count elements of at least one byte each would
				// pass the buffer end. Example: 10 ints with 30 bytes left need 40, so this
				// returns 0.
				count = (int)GetNumber(mi.desc.array_len_field);
				int avail = mBuf.Length - mOffset - mi.offset;
				int cbElem = Math.Max(StructInfo.GetTypeSize(mi.desc.cpp_type), 1);
				if (count < 0 || (long)count * cbElem > avail)
					return 0;
			}

			switch (mi.desc.cpp_type)
			{
				case calrivio.protocol.FieldType.TypeInt:
					return CacheTable(index, CreateNumberTable(mi.offset, count, 4,
						(byte[] buf, int offset) => { return BitConverter.ToInt32(buf, offset); }));
				case calrivio.protocol.FieldType.TypeUInt:
					return CacheTable(index, CreateNumberTable(mi.offset, count, 4,
						(byte[] buf, int offset) => { return BitConverter.ToUInt32(buf, offset); }));
				case calrivio.protocol.FieldType.TypeInt16:
					return CacheTable(index, CreateNumberTable(mi.offset, count, 2,
						(byte[] buf, int offset) => { return BitConverter.ToInt16(buf, offset); }));
				case calrivio.protocol.FieldType.TypeUInt16:
					// UInt16 STRING arrays are decoded as UTF-16, and byte STRING arrays as UTF-8;
					// byte BYTES arrays are copied raw.
					if (mi.desc.STRING)
						return CacheString(L, index, CreateUnicodeString(mi.offset, count));
					return CacheTable(index, CreateNumberTable(mi.offset, count, 2,
						(byte[] buf, int offset) => { return BitConverter.ToUInt16(buf, offset); }));
				case calrivio.protocol.FieldType.TypeByte:
					if (mi.desc.STRING)
						return CacheString(L, index, CreateUTFString(mi.offset, count));
					if (mi.desc.BYTES)
						return CacheBytes(L, index, mi.offset, count);
					return CacheTable(index, CreateNumberTable(mi.offset, count, 1,
						(byte[] buf, int offset) => { return buf[offset]; }));
				case calrivio.protocol.FieldType.TypeInt64:
					return CacheTable(index, CreateInt64Table(mi.offset, count));
				case calrivio.protocol.FieldType.TypeUInt64:
					return CacheTable(index, CreateUint64Table(mi.offset, count));
				case calrivio.protocol.FieldType.TypeFloat:
					return CacheTable(index, CreateNumberTable(mi.offset, count, 4,
						(byte[] buf, int offset) => { return BitConverter.ToSingle(buf, offset); }));
				case calrivio.protocol.FieldType.TypeDouble:
					return CacheTable(index, CreateNumberTable(mi.offset, count, 8,
						(byte[] buf, int offset) => { return BitConverter.ToDouble(buf, offset); }));
				case calrivio.protocol.FieldType.TypeBool:
					return CacheTable(index, CreateBoolTable(mi.offset, count));
				case calrivio.protocol.FieldType.TypeStruct:
					return CacheTable(index, CreateStructTable(L, mi.offset, count, mi.desc.struct_type));
			}
			return 0;
		}

		int CacheTable(int index, LuaTable t)
		{
			// A null table, for example from an unregistered struct name, pushes nothing and
			// caches nothing.
			if (t == null)
				return 0;
			if (mTables == null)
				mTables = new LuaTable[mInfo.members.Length];
			mTables[index] = t;
			mCached[index] = true;
			t.Push();
			return 1;
		}

		int CacheString(IntPtr L, int index, string v)
		{
			if (mStrings == null)
				mStrings = new string[mInfo.members.Length];
			mStrings[index] = v;
			mCached[index] = true;
			LuaDLL.lua_pushstring(L, v);
			return 1;
		}

		int CacheBytes(IntPtr L, int index, int offset, int len)
		{
			if (mBuffs == null)
				mBuffs = new byte[mInfo.members.Length][];
			// Copies the bytes out of mBuf so the cached array does not depend on later changes to
			// the buffer.
			mBuffs[index] = new byte[len];
			Array.Copy(mBuf, mOffset + offset, mBuffs[index], 0, len);
			mCached[index] = true;
			LuaDLL.lua_pushlstring(L, mBuffs[index], len);
			return 1;
		}

		// 创建数值表
		LuaTable CreateNumberTable(int offset, int count, int cbSize, ConvertCall convert)
		{
			// Table keys start at 0, and every element is converted to double by the delegate.
			LuaTable t = LuaHelper.GetLuaState().CreateLuaTable();
			offset += mOffset;
			for (int i = 0; i < count; ++i)
			{
				t.SetNumberI(i, convert(mBuf, offset));
				offset += cbSize;
			}
			return t;
		}

		// 创建UTF16字符串
		string CreateUnicodeString(int offset, int count)
		{
			// count is in UTF-16 code units, so the byte length is count * 2.
			return CoreUtility.UniBytesToStringSafe(mBuf, mOffset + offset, count * 2);
		}

		// 创建UTF8字符串
		string CreateUTFString(int offset, int count)
		{
			return CoreUtility.Utf8BytesToStringSafe(mBuf, mOffset + offset, count);
		}

		// 创建int64表
		LuaTable CreateInt64Table(int offset, int count)
		{
			LuaTable t = LuaHelper.GetLuaState().CreateLuaTable();
			for (int i = 0; i < count; ++i)
			{
				t.SetLongI(i, BitConverter.ToInt64(mBuf, mOffset + offset));
				offset += 8;
			}
			return t;
		}

		// 创建uint64表
		LuaTable CreateUint64Table(int offset, int count)
		{
			LuaTable t = LuaHelper.GetLuaState().CreateLuaTable();
			for (int i = 0; i < count; ++i)
			{
				t.SetULongI(i, BitConverter.ToUInt64(mBuf, mOffset + offset));
				offset += 8;
			}
			return t;
		}
		
		// 创建布尔表
		LuaTable CreateBoolTable(int offset, int count)
		{
			LuaTable t = LuaHelper.GetLuaState().CreateLuaTable();
			for (int i = 0; i < count; ++i)
			{
				t.SetBooleanI(i, BitConverter.ToBoolean(mBuf, mOffset + offset));
				offset += 1;
			}
			return t;
		}
		
		// 创建结构表
		LuaTable CreateStructTable(IntPtr L, int offset, int count, string structName)
		{
			// Each element becomes a child message at a running offset advanced by that element's
			// size, so elements with data-dependent members can differ in length. The table stays
			// pushed while filling so lua_rawseti at -2 targets it, then it is popped; keys start
			// at 0.
			var desc = ProtocolCenter.FindStructDescriptor(structName);
			if (desc == null)
				return null;
			var t = LuaHelper.GetLuaState().CreateLuaTable();
			t.Push();
			for (int i = 0; i < count; ++i)
			{
				var msg = new ProtocolMsg(desc.name, mBuf, mOffset + offset);
				if (msg.mInfo == null)
					msg.mInfo = ProtocolCenter.GetStructInfo(desc.name);
				// An element whose size is unknown resolves its layout from its own bytes before
				// the offset advances.
				if (msg.mInfo.GetSize() < 0)
					msg.InitializeStructInfo();
				offset += msg.mInfo.GetSize();
				ToLua.PushObject(L, msg);
				LuaDLL.lua_rawseti(L, -2, i);
			}
			LuaDLL.lua_pop(L, 1);
			return t;
		}

		int PushStruct(IntPtr L, int index, MemberInfo mi)
		{
			// A cached child is pushed again, so Lua gets the same object on every access.
			if (mCached != null && mCached[index])
			{
				ToLua.PushObject(L, mChild[index]);
				return 1;
			}
			var child = CreateStruct(index,
				new ProtocolMsg(mi.desc.struct_type, mBuf, mOffset + mi.offset));
			ToLua.PushObject(L, child);
			return 1;
		}

		ProtocolMsg CreateStruct(int index, ProtocolMsg msg)
		{
			// Stores the child for this index and marks it cached, replacing any previous child.
			if (mCached == null)
				mCached = new bool[mInfo.members.Length];

			if (mChild == null)
				mChild = new ProtocolMsg[mInfo.members.Length];
			mChild[index] = msg;
			mCached[index] = true;
			return mChild[index];
		}

		public double GetNumber(int type, int offset)
		{
			// The offset is relative to the message start. Int64, UInt64, Bool, Vector3 and other
			// codes return 0.
			switch (type)
			{
				case calrivio.protocol.FieldType.TypeInt:
					return BitConverter.ToInt32(mBuf, mOffset + offset);
				case calrivio.protocol.FieldType.TypeUInt:
					return BitConverter.ToUInt32(mBuf, mOffset + offset);
				case calrivio.protocol.FieldType.TypeByte:
					return mBuf[mOffset + offset];
				case calrivio.protocol.FieldType.TypeInt16:
					return BitConverter.ToInt16(mBuf, mOffset + offset);
				case calrivio.protocol.FieldType.TypeUInt16:
					return BitConverter.ToUInt16(mBuf, mOffset + offset);
				case calrivio.protocol.FieldType.TypeFloat:
					return BitConverter.ToSingle(mBuf, mOffset + offset);
				case calrivio.protocol.FieldType.TypeDouble:
					return BitConverter.ToDouble(mBuf, mOffset + offset);
			}
			return 0;
		}

		private static StructInfo CloneInfo(StructInfo src)
		{
			// Copies offsets and sizes into new MemberInfo objects but shares the descriptor
			// objects, so resolving offsets here leaves the shared layout untouched.
			var info = new StructInfo(src.members.Length);
			for (int i = 0; i < src.members.Length; ++i)
			{
				var m = new MemberInfo();
				m.desc = src.members[i].desc;
				m.offset = src.members[i].offset;
				m.size = src.members[i].size;
				info.members[i] = m;
				if (info.indices != null)
					info.indices.Add(m.desc.name, i);
			}
			return info;
		}

		void InitializeStructInfo()
		{
			// Clones once so that data-derived offsets stay private to this message.
			if (!mOwnInfo)
			{
				mInfo = CloneInfo(mInfo);
				mOwnInfo = true;
			}
			// Walks the members with a running offset. Resolved members only advance it; the
			// others are sized from the data. Example: int (0, 4), byte array (4, -1) with length
			// 6, int (-1, 4) becomes offsets 0, 4, 10.
			int offset = 0;
			for (int i = 0; i < mInfo.members.Length; ++i)
			{
				var mi = mInfo.members[i];
				if (mi.offset >= 0 && mi.size >= 0)
				{
					offset += mi.size;
					continue;
				}
				InitMemberInfo(mi, offset);
				offset += mi.size;
			}
		}

		void InitMemberInfo(MemberInfo mi, int offset)
		{
			// Reads the element count from the named length field when the array is data-sized; an
			// existing offset is kept, and only a missing one takes the running offset.
			int count = 1;
			if (mi.desc.ARRAY)
			{
				count = mi.desc.count;
				// 已知定长数组
				if (count == 0 && !string.IsNullOrEmpty(mi.desc.array_len_field))
					count = (int)GetNumber(mi.desc.array_len_field);
			}
			
			if (mi.desc.cpp_type != calrivio.protocol.FieldType.TypeStruct)
				mi.size = count * StructInfo.GetTypeSize(mi.desc.cpp_type);
			else
			{
				var sd = ProtocolCenter.FindStructDescriptor(mi.desc.struct_type);
				if (!sd.mInitialized)
					sd.Initialized();
				// Uses the nested struct's fixed size times the count; without one, each element
				// is measured from the data at successive offsets.
				if (sd.mInfo != null)
					mi.size = sd.mInfo.GetSize() * count;
				else
				{
					// 需要重新计算大小
					mi.size = 0;
					// 考虑结构型数组
					for (int i = 0; i < count; ++i)
						mi.size += CalcStructSize(sd, offset + mi.size);
				}
			}

			// 如果没有偏移，则只能使用参数中的偏移
			if (mi.offset < 0)
				mi.offset = offset;
		}

		// 动态计算成员描述中给出的结构的大小
		int CalcStructSize(calrivio.protocol.StructDescriptor desc, int offset)
		{
			// Records where each field starts inside this struct, so a later array's length field
			// can be read from the data at offset plus that start; only earlier fields are
			// searched.
			int size = 0;
			int[] starts = new int[desc.fields.Length];
			for (int n = 0; n < desc.fields.Length; ++n)
			{
				var d = desc.fields[n];
				starts[n] = size;
				// 已知定长数组
				int count = 1;
				if (d.ARRAY)
				{
					// 已知定长数组
					count = d.count;
					if (count == 0 && !string.IsNullOrEmpty(d.array_len_field))
					{
						for (int j = 0; j < n; ++j)
						{
							if (desc.fields[j].name == d.array_len_field)
								count = (int)GetNumber(desc.fields[j].cpp_type, offset + starts[j]);
						}
					}
				}

				if (d.cpp_type != calrivio.protocol.FieldType.TypeStruct)
					size += StructInfo.GetTypeSize(d.cpp_type) * count;
				else
				{
					var sd = ProtocolCenter.FindStructDescriptor(d.struct_type);
					// Fields naming an unregistered struct add no size.
					if (sd == null)
						continue;
					if (sd.mInitialized)
						sd.Initialized();
					if (sd.mInfo != null)
						size += sd.mInfo.GetSize() * count;
					else
					{
						for (int i = 0; i < count; ++i)
						{
							size += CalcStructSize(sd, offset + size);
						}
					}
				}
			}
			return size;
		}

		/// <summary>
		/// Reads one element at an absolute buffer offset and returns it as a double.
		/// </summary>
		delegate double ConvertCall(byte[] buf, int offset);

	}

}
