/*
 * Exposes calrivio.ByteBuffer to Lua as a class named ByteBuffer, used for writing and reading
 * typed binary values. Buffers come from New or from the static CreateWriter and CreateReader
 * factories, and are given up through the static Release or the instance Dispose and Close.
 * Instance calls use colon syntax, so the buffer is argument 1 and values start at argument 2.
 * Each typed Write converts a Lua number or string to the matching C# type before the call, and
 * each Read pushes its result back in a form Lua can hold. Capacity and Position can be set from
 * Lua; the other properties are read-only.
 */
using LuaInterface;

public class calrivio_ByteBufferWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// No base type is given, so ByteBuffer is registered without a parent class.
		L.BeginClass(typeof(calrivio.ByteBuffer), null, "ByteBuffer");
		// CreateWriter, CreateReader and Release are static, so Lua calls them with a dot and they
		// read their arguments from slot 1. Every other function expects a buffer in slot 1.
		L.RegFunction("CreateWriter", CreateWriter);
		L.RegFunction("CreateReader", CreateReader);
		L.RegFunction("Release", Release);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Close", Close);
		L.RegFunction("FillZeroBytes", FillZeroBytes);
		L.RegFunction("WriteBool", WriteBool);
		L.RegFunction("WriteByte", WriteByte);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteUInt", WriteUInt);
		L.RegFunction("WriteInt16", WriteInt16);
		L.RegFunction("WriteUInt16", WriteUInt16);
		L.RegFunction("WriteInt64", WriteInt64);
		L.RegFunction("WriteUInt64", WriteUInt64);
		L.RegFunction("WriteFloat", WriteFloat);
		L.RegFunction("WriteDouble", WriteDouble);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("WriteACharString", WriteACharString);
		L.RegFunction("WriteUCharString", WriteUCharString);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteVector3", WriteVector3);
		L.RegFunction("Seek", Seek);
		L.RegFunction("ReadBool", ReadBool);
		L.RegFunction("ReadByte", ReadByte);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadUInt", ReadUInt);
		L.RegFunction("ReadInt16", ReadInt16);
		L.RegFunction("ReadUInt16", ReadUInt16);
		L.RegFunction("ReadInt64", ReadInt64);
		L.RegFunction("ReadUInt64", ReadUInt64);
		L.RegFunction("ReadFloat", ReadFloat);
		L.RegFunction("ReadDouble", ReadDouble);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("ReadACharString", ReadACharString);
		L.RegFunction("ReadUCharString", ReadUCharString);
		L.RegFunction("ReadVector3", ReadVector3);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("Peek", Peek);
		L.RegFunction("ToBytes", ToBytes);
		L.RegFunction("Flush", Flush);
		L.RegFunction("New", _Createcalrivio_ByteBuffer);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Entries with a null setter are read-only from Lua; only Capacity and Position also take
		// a setter.
		L.RegVar("CanRead", get_CanRead, null);
		L.RegVar("CanSeek", get_CanSeek, null);
		L.RegVar("CanWrite", get_CanWrite, null);
		L.RegVar("Capacity", get_Capacity, set_Capacity);
		L.RegVar("Length", get_Length, null);
		L.RegVar("Position", get_Position, set_Position);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets IL2CPP and other AOT builds hand this static method to native Lua as a
	/// callback; the int returned is the number of results pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_ByteBuffer(System.IntPtr L)
	{
		try
		{
			// New has two shapes: no arguments, or a byte array followed by two numbers. Counts of
			// 1, 2, or 4 and above reach the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.ByteBuffer obj = new calrivio.ByteBuffer();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				// Slot 1 is read as a byte array. The two numbers after it are truncated to int
				// and passed straight to the constructor.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				calrivio.ByteBuffer obj = new calrivio.ByteBuffer(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.ByteBuffer.New");
			}
		}
		catch (System.Exception e)
		{
			// A C# exception from the constructor becomes a Lua error instead of escaping into the
			// native Lua call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateWriter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Takes no arguments, so Lua calls it as ByteBuffer.CreateWriter().
			calrivio.ByteBuffer o = calrivio.ByteBuffer.CreateWriter();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateReader(System.IntPtr L)
	{
		try
		{
			// Because CreateReader is static, the count includes only real arguments. A count of 1
			// is the bytes alone, 2 adds one number and 3 adds two, and each count maps to the C#
			// overload with the same number of parameters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				calrivio.ByteBuffer o = calrivio.ByteBuffer.CreateReader(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				calrivio.ByteBuffer o = calrivio.ByteBuffer.CreateReader(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				calrivio.ByteBuffer o = calrivio.ByteBuffer.CreateReader(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// A count of 0 or more than 3 ends here as a Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.ByteBuffer.CreateReader");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Release takes the buffer as an ordinary argument, as ByteBuffer.Release(buf), and
			// uses the non-generic CheckObject with an explicit type. A value of any other type
			// raises a Lua error.
			calrivio.ByteBuffer arg0 = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.ByteBuffer));
			calrivio.ByteBuffer.Release(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Dispose and Close below are instance calls on the buffer itself, made as
			// buf:Dispose() or buf:Close().
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FillZeroBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The count is truncated to int before FillZeroBytes sees it, so 3.5 asks for 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FillZeroBytes(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Only a Lua boolean passes this check; numbers such as 0 or 1 are rejected rather
			// than converted.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.WriteBool(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The double from Lua is cast to byte: 65 stays 65 and 65.8 becomes 65. Under C#'s
			// unchecked conversion rules, a value outside 0 to 255 has no defined result.
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteByte(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Fractions are dropped toward zero, so 7.9 is written as 7.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// A uint can take values up to 4294967295, beyond int's range. Negative Lua numbers
			// have no defined uint result under the same conversion rules.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt16(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The short cast keeps values from -32768 to 32767 unchanged and drops fractions
			// toward zero.
			short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt16(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt16(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Values from 0 to 65535 pass through unchanged.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUInt16(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// tolua_checkint64 reads a 64-bit integer instead of a double, so values beyond 2^53
			// need not be rounded on the way in.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteInt64(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The signed value is reinterpreted as unsigned. In an unchecked context, -1 becomes
			// 18446744073709551615, so values above long.MaxValue can be passed from Lua in their
			// negative two's-complement form.
			ulong arg0 = (ulong)LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteUInt64(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Narrowing to float keeps about 7 significant digits, so 0.1 is stored as
			// 0.100000001490116.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// luaL_checknumber already yields a double, so the Lua number reaches WriteDouble with
			// full precision.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WriteString(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteACharString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// WriteACharString and WriteUCharString below share one shape: the buffer, a string
			// and a number truncated to int, passed through unchanged.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteACharString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUCharString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteUCharString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Slot 2 is read as a byte array and slot 3 as an int, and both go to WriteBytes
			// together.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteBytes(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteVector3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// ToVector3 converts the Lua value in slot 2 into a UnityEngine.Vector3. That is a
			// struct, so WriteVector3 receives a copy.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.WriteVector3(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Seek(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Seek takes two numbers, both truncated to int.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int o = obj.Seek(arg0, arg1);
			// Seek's int result is returned to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			bool o = obj.ReadBool();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			byte o = obj.ReadByte();
			// The byte widens to int when pushed, so Lua receives a value from 0 to 255.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			int o = obj.ReadInt();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			uint o = obj.ReadUInt();
			// The uint is pushed as a Lua number, a double, which holds every uint value exactly,
			// so 4000000000 arrives unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt16(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			short o = obj.ReadInt16();
			// The short widens with its sign kept, so a stored -2 arrives as -2.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt16(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			ushort o = obj.ReadUInt16();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			long o = obj.ReadInt64();
			// The long is pushed through ToLua.Push's 64-bit overload instead of lua_pushnumber,
			// so it is not first converted to a double.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			ulong o = obj.ReadUInt64();
			// Uses the ulong overload of ToLua.Push, with no conversion to long or double at this
			// point.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			float o = obj.ReadFloat();
			// The float widens to double when pushed, so a stored 0.1f shows in Lua as
			// 0.100000001490116 rather than 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			double o = obj.ReadDouble();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			string o = obj.ReadString();
			// The string result is returned to Lua as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadACharString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The single numeric argument is truncated to int before the call; ReadUCharString
			// below takes the same form.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.ReadACharString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUCharString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.ReadUCharString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadVector3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			UnityEngine.Vector3 o = obj.ReadVector3();
			// The Vector3 result goes back through ToLua.Push's Vector3 overload.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The count is truncated to int, and the byte array that ReadBytes returns is pushed
			// back as one value.
			byte[] o = obj.ReadBytes(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Peek(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Peek's int result is pushed as a Lua integer. This wrapper does not change Position
			// itself.
			int o = obj.Peek();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// The byte array from ToBytes is returned to Lua as a single value.
			byte[] o = obj.ToBytes();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Flush(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject<calrivio.ByteBuffer>(L, 1);
			// Flush takes only the buffer and returns nothing to Lua.
			obj.Flush();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanRead(System.IntPtr L)
	{
		object o = null;

		try
		{
			// o is kept outside the try so the catch can fall back to the nil-value message when
			// slot 1 held nothing. ToObject does no type check, so an object of another type fails
			// at the cast.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			bool ret = obj.CanRead;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanRead on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanSeek(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			// Like CanRead and CanWrite, this is read on every access and has no setter.
			bool ret = obj.CanSeek;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanSeek on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanWrite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			bool ret = obj.CanWrite;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanWrite on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			// Capacity is an int and goes back as a Lua integer.
			int ret = obj.Capacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			// The new capacity is truncated to int first, so 1024.7 sets 1024.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Capacity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Capacity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Length(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			// Length is a long and is pushed with the 64-bit Push overload, as Position is below.
			long ret = obj.Length;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Length on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			long ret = obj.Position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ByteBuffer obj = (calrivio.ByteBuffer)o;
			// The new position is read with tolua_checkint64, matching the property's long type
			// without a truncating double cast.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.Position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}
}
