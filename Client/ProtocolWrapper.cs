/*
 * Exposes binary decoding routines to Lua scripts through the tolua binding layer, over three
 * kinds of source: a shared message array with a base offset, Lua strings holding raw bytes, and
 * handle-addressed XBuffer cursors. Register builds the nested Lua modules, and each native
 * callback reads its arguments from the Lua stack, decodes values with BitConverter or Marshal and
 * pushes the results back. The message readers depend on static state set beforehand by SetBuffer
 * or SetOffset, and most return the next offset so Lua can chain reads. The XBuffer readers keep
 * their own position and raise a Lua error instead of reading past the declared length.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using LuaInterface;
using calrivio;
using calrivio.protocol;

public class ProtocolWrapper {
	/// <summary>
	/// Scratch array reused by the Lua-string readers through GetByteBuffer; it only grows and is
	/// overwritten on every call that uses it.
	/// </summary>
	static byte[] s_buf;
	/// <summary>
	/// Message bytes read by GetValue, ReadValue, ReadStruct and the Msg* readers; it must be set
	/// through SetBuffer before any of them runs.
	/// </summary>
	static byte[] s_MsgBuf;
	/// <summary>
	/// Added to every offset the message readers receive, so Lua offsets are relative to this point
	/// in s_MsgBuf rather than to the start of the array.
	/// </summary>
	static int base_offset;
	/// <summary>
	/// Opens the root, "calrivio" and "calrivio.protocol" modules in that order. The first
	/// EndModule closes only "protocol", so the later ReadInt etc. land in "calrivio" and bind the
	/// Lua-string readers, while the same names inside "protocol" bind the Msg* readers. The final
	/// two EndModule calls close "calrivio" and the root, and the Begin/End calls must stay
	/// balanced.
	/// </summary>
	public static void Register(LuaState ls) {
		ls.BeginModule (null);
		ls.BeginModule ("calrivio");
		ls.BeginModule ("protocol");
		ls.RegFunction ("GetValue", GetValue);
		ls.RegFunction ("SetOffset", SetOffset);
		ls.RegFunction ("ReadInt", MsgReadInt);
		ls.RegFunction ("ReadUInt", MsgReadUInt);
		ls.RegFunction ("ReadByte", MsgReadByte);
		ls.RegFunction ("ReadInt16", MsgReadInt16);
		ls.RegFunction ("ReadUInt16", MsgReadUInt16);
		ls.RegFunction ("ReadInt64", MsgReadInt64);
		ls.RegFunction ("ReadUInt64", MsgReadUInt64);
		ls.RegFunction ("ReadFloat", MsgReadFloat);
		ls.RegFunction ("ReadDouble", MsgReadDouble);
		ls.RegFunction ("ReadBool", MsgReadBool);
		ls.RegFunction ("ReadVector3", MsgReadVector3);
		ls.EndModule ();
		ls.RegFunction ("ReadInt", ReadInt);
		ls.RegFunction ("ReadUInt", ReadUInt);
		ls.RegFunction ("ReadByte", ReadByte);
		ls.RegFunction ("ReadInt16", ReadInt16);
		ls.RegFunction ("ReadUInt16", ReadUInt16);
		ls.RegFunction ("ReadInt64", ReadInt64);
		ls.RegFunction ("ReadUInt64", ReadUInt64);
		ls.RegFunction ("ReadFloat", ReadFloat);
		ls.RegFunction ("ReadDouble", ReadDouble);
		ls.RegFunction ("ReadBool", ReadBool);
		ls.RegFunction ("ReadVector3", ReadVector3);
		ls.RegFunction ("GetTestBuffer", GetTestBuffer);
		// XBuffer is registered as a class inside "calrivio"; its functions take a numeric handle
		// as their first argument, not an object instance.
		ls.BeginClass (typeof(XBuffer), typeof(System.Object), "XBuffer");
		ls.RegFunction ("CreateBuffer", CreateBuffer);
		ls.RegFunction ("CloseBuffer", CloseBuffer);
		ls.RegFunction ("ReadInt", XReadInt);
		ls.RegFunction ("ReadUInt", XReadUInt);
		ls.RegFunction ("ReadInt16", XReadInt16);
		ls.RegFunction ("ReadUInt16", XReadUInt16);
		ls.RegFunction ("ReadInt64", XReadInt64);
		ls.RegFunction ("ReadUInt64", XReadUInt64);
		ls.RegFunction ("ReadFloat", XReadFloat);
		ls.RegFunction ("ReadDouble", XReadDouble);
		ls.RegFunction ("ReadByte", XReadByte);
		ls.RegFunction ("ReadBool", XReadBool);
		ls.RegFunction ("ReadBytes", XReadBytes);
		ls.RegFunction ("ReadAString", XReadAString);
		ls.RegFunction ("ReadUString", XReadUString);
		ls.RegFunction ("ReadVector3", XReadVector3);
		ls.RegFunction ("GetPosition", XGetPosition);
		ls.RegFunction ("SetPosition", XSetPosition);
		ls.RegFunction ("GetLength", XGetLength);
		ls.RegFunction ("Skip", XSkip);
		ls.RegFunction ("PeekByte", XPeekByte);
		ls.RegFunction ("PeekBytes", XPeekBytes);
		ls.EndClass ();
		ls.EndModule ();
		ls.EndModule ();
	}

	/// <summary>
	/// Replaces the message array and base offset together; later message reads use the new array,
	/// and offsets already held by Lua scripts become relative to the new base.
	/// </summary>
	public static void SetBuffer(byte[] buf, int baseOffset) {
		s_MsgBuf = buf;
		base_offset = baseOffset;
	}
	/// <summary>
	/// Builds 2048 consecutive Int32 values 0 to 2047 with BinaryWriter, which writes
	/// little-endian, giving an 8192-byte buffer for exercising the readers from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTestBuffer(System.IntPtr L) {
		MemoryStream stream = new MemoryStream ();
		BinaryWriter binaryWriter = new BinaryWriter (stream);
		for (int i=0; i<2048; ++i) {
			binaryWriter.Write (i);
		}
		byte[] buffer = stream.ToArray ();
		ToLua.PushByteBuffer (L, buffer);
		return 1;
	}
	/// <summary>
	/// Creates an XBuffer view and returns its numeric handle. Argument 1 is either an existing
	/// handle, giving a sub-view over the same array, or a byte buffer. The optional argument 2 is
	/// a skip count that moves the origin forward and shrinks the length by the same amount, and
	/// the optional argument 3 replaces the length. Example: a 100-byte buffer with skip 10 gives
	/// origin 10 and length 90; adding a length of 20 gives origin 10 and length 20. A nil in
	/// either optional slot leaves that value unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateBuffer(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(CreateBuffer).");
		}
		byte[] buf;
		int origin = 0;
		int length = 0;
		LuaTypes luatype = LuaDLL.lua_type (L, 1);
		// A number in slot 1 is treated as a handle, so the new view inherits the parent's array,
		// origin and length before the skip and length arguments are applied.
		if (luatype == LuaTypes.LUA_TNUMBER) {
			XBuffer xx = XBuffer.CheckBuffer (L, 1);
			buf = xx.mBuf;
			origin = xx.mOrigin;
			length = xx.mLength;
		} else {
			buf = ToLua.CheckByteBuffer (L, 1);
			length = buf.Length;
		}
		if (count > 1) {
			if (LuaDLL.lua_type (L, 2) != LuaTypes.LUA_TNIL) {
				int skip = LuaDLL.luaL_checkinteger (L, 2);
				origin += skip;
				length -= skip;
			}
		}
		if (count > 2) {
			if (LuaDLL.lua_type (L, 3) != LuaTypes.LUA_TNIL) {
				length = LuaDLL.luaL_checkinteger (L, 3);
			}
		}
		XBuffer x = new XBuffer (buf, origin, length);
		// The handle is stored on the object and also returned to Lua, which passes it back to
		// every XBuffer function and to CloseBuffer.
		x.mHandle = XBuffer.CreateHandle (x);
		LuaDLL.lua_pushnumber (L, x.mHandle);
		return 1;
	}
	/// <summary>
	/// Takes exactly one handle, converts it to uint and hands it to XBuffer.CloseBuffer; other
	/// calls given that handle later must not expect it to resolve to this view.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseBuffer(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		uint handle = (uint)LuaDLL.luaL_checknumber (L, 1);
		XBuffer.CloseBuffer (handle);
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XGetPosition(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		LuaDLL.lua_pushinteger (L, x.mPos);
		return 1;
	}
	/// <summary>
	/// Moves the cursor to an absolute position within the view. A position equal to mLength is
	/// accepted and leaves nothing to read; any later read of one or more bytes then raises a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XSetPosition(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int pos = LuaDLL.luaL_checkinteger (L, 2);
		if (pos > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.SetPosition out of buffer.");
		}
		x.mPos = pos;
		return 0;
	}
	/// <summary>
	/// Advances the cursor by a relative amount. The target may equal mLength, but not go past it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XSkip(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int offset = LuaDLL.luaL_checkinteger (L, 2);
		if (x.mPos + offset > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.Skip out of buffer.");
		}
		x.mPos += offset;
		return 0;
	}
	/// <summary>
	/// Copies the requested number of bytes starting at the cursor into a new byte buffer without
	/// moving the cursor, so a later read sees the same bytes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XPeekBytes(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int length = LuaDLL.luaL_checkinteger (L, 2);
		if (x.mPos + length > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.PeekBytes out of buffer.");
		}
		byte[] buf = new byte[length];
		Array.Copy (x.mBuf, x.mPos + x.mOrigin, buf, 0, length);
		ToLua.PushByteBuffer (L, buf);
		return 1;
	}
	/// <summary>
	/// Returns the byte at the cursor as an integer without advancing; it fails when the cursor is
	/// already at mLength.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XPeekByte(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 1 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.PeekByte out of buffer.");
		}
		LuaDLL.lua_pushinteger (L, x.mBuf [x.mOrigin + x.mPos]);
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XGetLength(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		LuaDLL.lua_pushinteger (L, x.mLength);
		return 1;
	}
	/// <summary>
	/// Each XBuffer reader uses the same pattern: check that mPos plus the value's width fits
	/// within mLength, decode at mOrigin + mPos with BitConverter in the host byte order, push the
	/// value and then advance mPos by the width. The cursor only moves after a successful push, so
	/// a failed read leaves it unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadInt(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 4 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadInt out of buffer.");
		}
		int val = BitConverter.ToInt32 (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushinteger (L, val);
		x.mPos += 4;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadUInt(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 4 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadUInt out of buffer.");
		}
		var val = BitConverter.ToUInt32 (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushnumber (L, (double)val);
		x.mPos += 4;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadInt16(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 2 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadInt16 out of buffer.");
		}
		short val = BitConverter.ToInt16 (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushinteger (L, val);
		x.mPos += 2;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadUInt16(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 2 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadUInt16 out of buffer.");
		}
		var val = BitConverter.ToUInt16 (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushinteger (L, val);
		x.mPos += 2;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadInt64(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 8 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadInt64 out of buffer.");
		}
		var val = BitConverter.ToInt64 (x.mBuf, x.mOrigin + x.mPos);
		ToLua.Push(L, val);
		x.mPos += 8;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadUInt64(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 8 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadUInt64 out of buffer.");
		}
		var val = BitConverter.ToUInt64 (x.mBuf, x.mOrigin + x.mPos);
		ToLua.Push (L, val);
		x.mPos += 8;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadFloat(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 4 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadFloat out of buffer.");
		}
		float val = BitConverter.ToSingle (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushnumber (L, val);
		x.mPos += 4;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadDouble(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 8 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadDouble out of buffer.");
		}
		double val = BitConverter.ToDouble (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushnumber (L, val);
		x.mPos += 8;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadBool(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 1 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadBool out of buffer.");
		}
		var val = BitConverter.ToBoolean (x.mBuf, x.mOrigin + x.mPos);
		LuaDLL.lua_pushboolean (L, val);
		x.mPos += 1;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadByte(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 1 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadByte out of buffer.");
		}
		var val = x.mBuf[x.mOrigin + x.mPos];
		LuaDLL.lua_pushinteger (L, val);
		x.mPos += 1;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadBytes(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int size = LuaDLL.luaL_checkinteger (L, 2);
		if (x.mPos + size > x.mLength) {
			return LuaDLL.luaL_throw (L, string.Format("XBuffer.ReadBytes out of buffer(length={0}).", size));
		}

		byte[] buf = new byte[size];
		Array.Copy (x.mBuf, x.mPos + x.mOrigin, buf, 0, size);
		ToLua.PushByteBuffer (L, buf);
		x.mPos += size;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadVector3(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 1);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		if (x.mPos + 12 > x.mLength) {
			return LuaDLL.luaL_throw (L, "XBuffer.ReadVector3 out of buffer.");
		}

		float val0 = BitConverter.ToSingle (x.mBuf, x.mOrigin + x.mPos);
		float val1 = BitConverter.ToSingle (x.mBuf, x.mOrigin + x.mPos+4);
		float val2 = BitConverter.ToSingle (x.mBuf, x.mOrigin + x.mPos+8);

		LuaDLL.tolua_pushvec3 (L, val0, val1, val2);
		x.mPos += 12;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadAString(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int length = LuaDLL.luaL_checkinteger (L, 2);
		if (x.mPos + length > x.mLength) {
			return LuaDLL.luaL_throw (L, string.Format("XBuffer.ReadAString out of buffer(length={0}).", length));
		}
		var val = CoreUtility.Utf8BytesToStringSafe (x.mBuf, x.mOrigin + x.mPos, length);
		LuaDLL.lua_pushstring (L, val);
		x.mPos += length;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XReadUString(System.IntPtr L) {
		ToLua.CheckArgsCount (L, 2);
		XBuffer x = XBuffer.CheckBuffer (L, 1);
		int length = LuaDLL.luaL_checkinteger (L, 2);
		if (x.mPos + length > x.mLength) {
			return LuaDLL.luaL_throw (L, string.Format("XBuffer.ReadUString out of buffer(length={0}).", length));
		}
		length *= 2;
		if (x.mPos + length > x.mLength) {
			length = x.mLength - x.mPos;
		}
		var val = CoreUtility.UniBytesToStringSafe (x.mBuf, x.mOrigin + x.mPos, length);
		LuaDLL.lua_pushstring (L, val);
		x.mPos += length;
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Index(System.IntPtr L) {
		ProtocolMsg msg = (ProtocolMsg)ToLua.CheckObject<ProtocolMsg>(L, 1);
		string readType = LuaDLL.lua_tostring (L, 2);
		return msg.Push(L, readType);
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOffset(System.IntPtr L) {
		base_offset = (int)LuaDLL.luaL_checkinteger (L, 1);
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetValue(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		int offset = LuaDLL.luaL_checkinteger (L, 1) + base_offset;
		int msgType = LuaDLL.luaL_checkinteger (L, 2);
		int strType = 0;
		int size= 1;
		// A nil in slot 3 or 4 is treated as absent, so callers can pass nil for the mode and
		// still give a count.
		if (count > 2 && !LuaDLL.lua_isnil (L, 3)) {
			strType = LuaDLL.luaL_checkinteger (L, 3);
		}
		if (count > 3 && !LuaDLL.lua_isnil (L, 4)) {
			size = LuaDLL.luaL_checkinteger (L, 4);
		}
		switch ((ProtocolType)msgType) {
		case ProtocolType.TYPE_INT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushinteger (L, BitConverter.ToInt32 (s_MsgBuf, offset));
				offset += 4;
			}
			return size;
		case ProtocolType.TYPE_UINT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToUInt32 (s_MsgBuf, offset));
				offset += 4;
			}
			return size;
		case ProtocolType.TYPE_STRING:
			// Mode 0 pushes each byte as its own integer, mode 1 decodes size bytes as one UTF-8
			// string, and mode 2 pushes the raw bytes as one Lua string. Any other mode pushes
			// nothing and returns 0.
			if (strType == 0) {
				for (int i = 0; i < size; ++i) {
					LuaDLL.lua_pushinteger (L, s_MsgBuf [offset + i]);
				}
				return size;
			} else if (strType == 1) {
				LuaDLL.lua_pushstring (L, CoreUtility.Utf8BytesToStringSafe (s_MsgBuf, offset, size));
				return 1;
			} else if (strType == 2) {	//byte array
				byte[] tmp = new byte[size];
				Array.Copy (s_MsgBuf, offset, tmp, 0, size);
				LuaDLL.lua_pushlstring (L, tmp, size);
				return 1;
			}
			return 0;
		case ProtocolType.TYPE_SHORT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushinteger (L, BitConverter.ToInt16 (s_MsgBuf, offset));
				offset += 2;
			}
			return size;
		case ProtocolType.TYPE_USHORT:
			// With mode 1 the count is taken as two-byte units, so size 4 decodes 8 bytes as one
			// string.
			if (strType == 0) {
				for (int i = 0; i < size; ++i) {
					LuaDLL.lua_pushinteger (L, BitConverter.ToUInt16 (s_MsgBuf, offset));
					offset += 2;
				}
				return size;
			} else if (strType == 1) {
				LuaDLL.lua_pushstring (L, CoreUtility.UniBytesToStringSafe (s_MsgBuf, offset, size * 2));
				return 1;
			}
			return 0;
		case ProtocolType.TYPE_LONG:
			for (int i = 0; i < size; ++i) {
				ToLua.Push (L, BitConverter.ToInt64 (s_MsgBuf, offset));
				offset += 8;
			}
			return size;
		case ProtocolType.TYPE_ULONG:
			for (int i = 0; i < size; ++i) {
				ToLua.Push (L, BitConverter.ToUInt64 (s_MsgBuf, offset));
				offset += 8;
			}
			return size;
		case ProtocolType.TYPE_BOOL:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushboolean (L, BitConverter.ToBoolean (s_MsgBuf, offset));
				offset += 1;
			}
			return size;
		case ProtocolType.TYPE_FLOAT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, offset));
				offset += 4;
			}
			return size;
		case ProtocolType.TYPE_DOUBLE:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToDouble (s_MsgBuf, offset));
				offset += 8;
			}
			return size;
		// Vector
		case ProtocolType.TYPE_VECTOR3:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, offset));
				LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, offset+4));
				LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, offset+8));
				offset += 12;
			}
			return size*3;
		default:
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadValue(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(calrivio.ReadValue)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int msgType = LuaDLL.luaL_checkinteger (L, 2);
		int strType = 0;
		int size = 1;
		if (count > 2 && !LuaDLL.lua_isnil (L, 3)) {
			strType = LuaDLL.luaL_checkinteger (L, 3);
		}
		if (count > 3 && !LuaDLL.lua_isnil (L, 4)) {
			size = LuaDLL.luaL_checkinteger (L, 4);
		}
		switch ((ProtocolType)msgType) {
		case ProtocolType.TYPE_INT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushinteger (L, BitConverter.ToInt32 (s_MsgBuf, base_offset+offset));
				offset += 4;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_UINT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToUInt32 (s_MsgBuf, offset+base_offset));
				offset += 4;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_STRING:
			if (strType == 0) {
				for (int i = 0; i < size; ++i) {
					LuaDLL.lua_pushinteger (L, s_MsgBuf [base_offset+offset + i]);
				}
				// Each byte advances the offset by one, so the next offset is offset plus the
				// count.
				LuaDLL.lua_pushinteger (L, offset + size);
				return size+1;
			} else if (strType == 1) {
				LuaDLL.lua_pushstring (L, CoreUtility.Utf8BytesToStringSafe (s_MsgBuf, base_offset+offset, size));
				LuaDLL.lua_pushinteger (L, offset + size);
				return 2;
			} else if (strType == 2) {	//byte array
				byte[] tmp = new byte[size];
				Array.Copy (s_MsgBuf, base_offset+offset, tmp, 0, size);
				LuaDLL.lua_pushlstring (L, tmp, size);
				LuaDLL.lua_pushinteger (L, offset + size);
				return 2;
			}
			return 0;
		case ProtocolType.TYPE_SHORT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushinteger (L, BitConverter.ToInt16 (s_MsgBuf, base_offset+offset));
				offset += 2;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_USHORT:
			if (strType == 0) {
				for (int i = 0; i < size; ++i) {
					LuaDLL.lua_pushinteger (L, BitConverter.ToUInt16 (s_MsgBuf, offset+base_offset));
					offset += 2;
				}
				LuaDLL.lua_pushinteger (L, offset);
				return size+1;
			} else if (strType == 1) {
				LuaDLL.lua_pushstring (L, CoreUtility.UniBytesToStringSafe (s_MsgBuf, offset+base_offset, size * 2));
				// The next offset moves by two bytes per unit, matching the size*2 bytes decoded.
				LuaDLL.lua_pushinteger (L, offset + size*2);
				return 2;
			}
			return 0;
		case ProtocolType.TYPE_LONG:
			for (int i = 0; i < size; ++i) {
				ToLua.Push (L, BitConverter.ToInt64 (s_MsgBuf, offset+base_offset));
				offset += 8;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_ULONG:
			for (int i = 0; i < size; ++i) {
				ToLua.Push (L, BitConverter.ToUInt64 (s_MsgBuf, offset+base_offset));
				offset += 8;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_BOOL:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushboolean (L, BitConverter.ToBoolean (s_MsgBuf, offset+base_offset));
				offset += 1;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_FLOAT:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, offset+base_offset));
				offset += 4;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		case ProtocolType.TYPE_DOUBLE:
			for (int i = 0; i < size; ++i) {
				LuaDLL.lua_pushnumber (L, BitConverter.ToDouble (s_MsgBuf, offset+base_offset));
				offset += 8;
			}
			LuaDLL.lua_pushinteger (L, offset);
			return size+1;
		default:
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadStruct(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 2) {
			LuaDLL.luaL_throw (L, "Invalid argument count(ReadStruct).");
		}
		string structName = ToLua.CheckString(L, 1);
		// The offset is turned into an absolute position here, and the base is subtracted again
		// before it is returned, so Lua only ever sees relative offsets.
		int offset = LuaDLL.luaL_checkinteger (L, 2) + base_offset;
		bool isPure = LuaDLL.luaL_checkboolean (L, 3);
		StructDescriptor desc = ProtocolCenter.FindStructDescriptor (structName);
		if (desc == null) {
			return LuaDLL.luaL_throw (L, "Invalid struct name(ReadStruct).");
		}
		// The table is sized for the descriptor's field count and left on top of the stack, and
		// its index is passed so ProtocolCenter.ReadStruct can write fields into it.
		LuaDLL.lua_createtable (L, desc.fields.Length, 0);
		if (!ProtocolCenter.ReadStruct (desc, s_MsgBuf, ref offset, LuaDLL.lua_gettop (L), isPure)) {
			LuaDLL.lua_pop (L, 1);
			return 0;
		}
		LuaDLL.lua_pushinteger (L, offset-base_offset);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadInt(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadInt)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = 1;
		if (count > 1 && !LuaDLL.lua_isnil (L, 2)) {
			size = LuaDLL.luaL_checkinteger (L, 2);
		}
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushinteger (L, BitConverter.ToInt32 (s_MsgBuf, base_offset+offset));
			offset += 4;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadUInt(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadUInt)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = 1;
		if (count > 1 && !LuaDLL.lua_isnil (L, 2)) {
			size = LuaDLL.luaL_checkinteger (L, 2);
		}
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushnumber (L, BitConverter.ToUInt32 (s_MsgBuf, base_offset+offset));
			offset += 4;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadByte(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadByte)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = 1;
		if (count > 1 && !LuaDLL.lua_isnil (L, 2)) {
			size = LuaDLL.luaL_checkinteger (L, 2);
		}
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushinteger (L, s_MsgBuf [base_offset+offset + i]);
		}
		LuaDLL.lua_pushinteger (L, offset + size);
		return size + 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadString(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count != 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadString)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = LuaDLL.luaL_checkinteger (L, 2);
		LuaDLL.lua_pushstring (L, CoreUtility.Utf8BytesToStringSafe (s_MsgBuf, base_offset+offset, size));
		LuaDLL.lua_pushinteger (L, offset + size);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadInt64(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadInt64)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			ToLua.Push (L, BitConverter.ToInt64 (s_MsgBuf, base_offset+offset));
			offset += 8;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadUInt64(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadUInt64)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			ToLua.Push (L, BitConverter.ToUInt64 (s_MsgBuf, base_offset+offset));
			offset += 8;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadInt16(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadInt16)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1;
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushinteger (L, BitConverter.ToInt16 (s_MsgBuf, base_offset+offset));
			offset += 2;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadUInt16(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadUInt16)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1;
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushinteger (L, BitConverter.ToUInt16 (s_MsgBuf, base_offset+offset));
			offset += 2;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadUString(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count != 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadUString)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = LuaDLL.luaL_checkinteger (L, 2);

		LuaDLL.lua_pushstring (L, CoreUtility.UniBytesToStringSafe (s_MsgBuf, offset+base_offset, size * 2));
		LuaDLL.lua_pushinteger (L, offset + size*2);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadFloat(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadFloat)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushnumber (L, BitConverter.ToSingle (s_MsgBuf, base_offset+offset));
			offset += sizeof(float);
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadDouble(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadDouble)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushnumber (L, BitConverter.ToDouble (s_MsgBuf, base_offset+offset));
			offset += 8;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadBool(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadBool)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			LuaDLL.lua_pushboolean (L, BitConverter.ToBoolean (s_MsgBuf, base_offset+offset));
			offset += sizeof(bool);
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MsgReadVector3(System.IntPtr L) {
		int count = LuaDLL.lua_gettop (L);
		if (count < 1 || count > 2) {
			return LuaDLL.luaL_throw (L, "Invalid argument count(MsgReadVector3)");
		}
		int offset = LuaDLL.luaL_checkinteger (L, 1);
		int size = (count > 1 && !LuaDLL.lua_isnil (L, 2) ? LuaDLL.luaL_checkinteger (L, 2) : 1);
		for (int i = 0; i < size; ++i) {
			float v0 = BitConverter.ToSingle (s_MsgBuf, base_offset+offset);
			float v1 = BitConverter.ToSingle (s_MsgBuf, base_offset+offset+4);
			float v2 = BitConverter.ToSingle (s_MsgBuf, base_offset+offset+8);
			LuaDLL.tolua_pushvec3(L, v0, v1, v2);
			offset += sizeof(float)*3;
		}
		LuaDLL.lua_pushinteger (L, offset);
		return size + 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Release(System.IntPtr L) {
		ProtocolMsg msg = (ProtocolMsg)ToLua.CheckObject<ProtocolMsg>(L, 1);
		ProtocolMsg.Release(msg);
		return 0;
	}
	/// <summary>
	/// Returns the shared scratch array, grown by doubling from 256 until it holds size bytes.
	/// Example: size 600 with no array yet gives 256, then 512, then 1024. It never shrinks, may be
	/// longer than requested and keeps old contents, so callers use only the first size bytes and
	/// must not keep it across calls. A size of zero or less returns the current array or a new
	/// 256-byte one.
	/// </summary>
	static byte[] GetByteBuffer(int size) {
		int capacity = 256;
		if (s_buf != null) {
			capacity = s_buf.Length;
		}
		while (size > capacity) {
			capacity *= 2;
		}
		if (s_buf == null) {
			s_buf = new byte[ capacity];
		} else if (capacity > s_buf.Length) {
			s_buf = new byte[ capacity ];
		}
		return s_buf;
	}
	/// <summary>
	/// size is a long, so offset + size is computed in 64 bits and cannot wrap for large or doubled
	/// sizes. Example: len 10, offset 6, size 4 gives 10 &lt;= 10 and passes, while offset 7 fails.
	/// </summary>
	static bool InRange(int len, int offset, long size) {
		return offset >= 0 && size >= 0 && offset + size <= len;
	}
	/// <summary>
	/// The Lua-string readers take a string as raw bytes and a zero-based byte offset, read through
	/// the string's native pointer, and return the value and the offset just past it. The pointer
	/// is only used during the call, while the string is still on the stack in slot 1. A
	/// non-numeric offset converts to 0 through lua_tointeger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadInt(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 4)) {
			return LuaDLL.luaL_throw (L, "ReadInt out of buffer.");
		}
		LuaDLL.lua_pushinteger(L, Marshal.ReadInt32(buf, offset));
		LuaDLL.lua_pushinteger(L, offset+4);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadUInt(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 4)) {
			return LuaDLL.luaL_throw (L, "ReadUInt out of buffer.");
		}
		// Reinterpreting the signed read as uint and pushing a double keeps values such as
		// 0xFFFFFFFF as 4294967295 instead of -1.
		LuaDLL.lua_pushnumber(L, (uint)Marshal.ReadInt32(buf, offset));
		LuaDLL.lua_pushinteger(L, offset+4);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadByte(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 1)) {
			return LuaDLL.luaL_throw (L, "ReadByte out of buffer.");
		}
		LuaDLL.lua_pushnumber(L, Marshal.ReadByte(buf, offset));
		LuaDLL.lua_pushinteger(L, offset+1);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadInt16(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 2)) {
			return LuaDLL.luaL_throw (L, "ReadInt16 out of buffer.");
		}
		LuaDLL.lua_pushnumber(L, Marshal.ReadInt16(buf, offset));
		LuaDLL.lua_pushinteger(L, offset+2);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadUInt16(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 2)) {
			return LuaDLL.luaL_throw (L, "ReadUInt16 out of buffer.");
		}
		LuaDLL.lua_pushnumber(L, (UInt16) Marshal.ReadInt16(buf, offset));
		LuaDLL.lua_pushinteger(L, offset+2);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadInt64(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 8)) {
			return LuaDLL.luaL_throw (L, "ReadInt64 out of buffer.");
		}
		ToLua.Push (L, Marshal.ReadInt64 (buf, offset));
		LuaDLL.lua_pushinteger(L, offset+8);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadUInt64(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 8)) {
			return LuaDLL.luaL_throw (L, "ReadUInt64 out of buffer.");
		}
		ToLua.Push (L, (UInt64)Marshal.ReadInt64 (buf, offset));
		LuaDLL.lua_pushinteger(L, offset+8);
		return 2;
	}

	/// <summary>
	/// Marshal has no float reader, so the four bytes are copied into the scratch array and decoded
	/// with BitConverter in the host byte order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadFloat(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, sizeof(float))) {
			return LuaDLL.luaL_throw (L, "ReadFloat out of buffer.");
		}
		byte[] tmp = GetByteBuffer(sizeof(float));
		for (int i = 0; i < sizeof(float); ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		LuaDLL.lua_pushnumber(L, BitConverter.ToSingle(tmp, 0));
		LuaDLL.lua_pushinteger(L, offset+4);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadDouble(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, sizeof(double))) {
			return LuaDLL.luaL_throw (L, "ReadDouble out of buffer.");
		}
		byte[] tmp = GetByteBuffer(sizeof(double));
		for (int i = 0; i < sizeof(double); ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		LuaDLL.lua_pushnumber(L, BitConverter.ToDouble(tmp, 0));
		LuaDLL.lua_pushinteger(L, offset+8);
		return 2;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadBool(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, 1)) {
			return LuaDLL.luaL_throw (L, "ReadBool out of buffer.");
		}
		byte val = Marshal.ReadByte (buf, offset);
		LuaDLL.lua_pushboolean(L, val != 0);
		LuaDLL.lua_pushinteger(L, offset+1);
		return 2;
	}

	/// <summary>
	/// All 12 bytes are copied first so the three floats can be decoded from scratch offsets 0, 4
	/// and 8.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadVector3(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		if (!InRange(len, offset, sizeof(float)*3)) {
			return LuaDLL.luaL_throw (L, "ReadVector3 out of buffer.");
		}
		byte[] tmp = GetByteBuffer(sizeof(float)*3);
		int i;
		for (i = 0; i < sizeof(float)*3; ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		float val0 = BitConverter.ToSingle(tmp, 0);
		float val1 = BitConverter.ToSingle(tmp, 4);
		float val2 = BitConverter.ToSingle(tmp, 8);
		LuaDLL.tolua_pushvec3 (L, val0, val1, val2);
		LuaDLL.lua_pushinteger(L, offset+12);
		return 2;
	}

	/// <summary>
	/// Argument 3 is a byte count. When it is zero or negative the range check is skipped, the copy
	/// loop does nothing and Math.Max passes 0 to the decoder, so an empty string is returned; the
	/// next offset is still offset plus size, so a negative size moves it backwards.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadString(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		int size = LuaDLL.lua_tointeger(L, 3);

		if (size > 0 && !InRange(len, offset, size)) {
			return LuaDLL.luaL_throw (L, "ReadString out of buffer.");
		}
		byte[] tmp = GetByteBuffer(size);
		for (int i = 0; i < size; ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		LuaDLL.lua_pushstring(L, Encoding.UTF8.GetString(tmp, 0, Math.Max(size, 0)));
		LuaDLL.lua_pushinteger(L, offset+size);
		return 2;
	}

	/// <summary>
	/// Argument 3 counts UTF-16 code units, which Encoding.Unicode decodes as little-endian; the
	/// byte count is size*2, and the range check widens it to long before doubling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadUString(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		int size = LuaDLL.lua_tointeger(L, 3);

		if (size > 0 && !InRange(len, offset, (long)size * 2)) {
			return LuaDLL.luaL_throw (L, "ReadUString out of buffer.");
		}
		byte[] tmp = GetByteBuffer(size*2);
		for (int i = 0; i < size*2; ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		LuaDLL.lua_pushstring(L, Encoding.Unicode.GetString(tmp, 0, Math.Max(size*2, 0)));
		LuaDLL.lua_pushinteger(L, offset+size*2);
		return 2;
	}

	/// <summary>
	/// Returns the bytes as a Lua string of exactly size bytes, using only the front of the
	/// possibly longer scratch array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadBytes(System.IntPtr L) {
		int len;
		IntPtr buf = LuaDLL.tolua_tolstring(L, 1, out len);
		int offset = LuaDLL.lua_tointeger(L, 2);
		int size = LuaDLL.lua_tointeger(L, 3);

		if (size > 0 && !InRange(len, offset, size)) {
			return LuaDLL.luaL_throw (L, "ReadBytes out of buffer.");
		}
		byte[] tmp = GetByteBuffer(size);
		for (int i = 0; i < size; ++i) {
			tmp[i] = Marshal.ReadByte (buf, offset+i);
		}
		LuaDLL.tolua_pushlstring (L, tmp, Math.Max(size, 0));
		LuaDLL.lua_pushinteger(L, offset+size);
		return 2;
	}
}
