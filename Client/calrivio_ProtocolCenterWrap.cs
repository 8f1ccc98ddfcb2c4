/*
 * Exposes the static members of calrivio.ProtocolCenter to Lua as the library ProtocolCenter. It
 * covers protocol loading from a callback or a byte buffer, a string-to-string conversion, filling
 * a Lua table with module keys, the message-head StructInfo and two static variables. Every
 * function checks its exact argument count before reading anything. Lua must therefore call these
 * with a dot, because colon syntax adds an extra argument and fails the check. Exceptions thrown
 * inside ProtocolCenter reach Lua as errors through toluaL_exception.
 */
using LuaInterface;

public class calrivio_ProtocolCenterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A static library has no constructor or instances, so all members below live in one table
		// and take no self argument.
		L.BeginStaticLibs("ProtocolCenter");
		L.RegFunction("LoadProtocol", LoadProtocol);
		L.RegFunction("LoadProtocolFromBytes", LoadProtocolFromBytes);
		L.RegFunction("ProtocolToLuaString", ProtocolToLuaString);
		L.RegFunction("FillModuleKeyList", FillModuleKeyList);
		L.RegFunction("GetMessageHeadStructInfo", GetMessageHeadStructInfo);
		L.RegFunction("CheckBreakedString", CheckBreakedString);
		L.RegVar("ProtocolLuaParseList", get_ProtocolLuaParseList, set_ProtocolLuaParseList);
		L.RegVar("sMsgHeadInfo", get_sMsgHeadInfo, set_sMsgHeadInfo);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadProtocol(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua function at slot 1 is wrapped as a System.Action and handed to LoadProtocol.
			// This wrapper pushes nothing back and returns 0.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 1);
			calrivio.ProtocolCenter.LoadProtocol(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadProtocolFromBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckByteBuffer turns the Lua value at slot 1 into a byte[], and the whole buffer is
			// passed on.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			calrivio.ProtocolCenter.LoadProtocolFromBytes(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ProtocolToLuaString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = calrivio.ProtocolCenter.ProtocolToLuaString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FillModuleKeyList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// LuaTable is a handle to the caller's own table, so entries FillModuleKeyList writes
			// are visible to the Lua caller after return, even though nothing is pushed.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
			calrivio.ProtocolCenter.FillModuleKeyList(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMessageHeadStructInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.StructInfo o = calrivio.ProtocolCenter.GetMessageHeadStructInfo();
			// PushObject hands Lua a reference to the returned StructInfo rather than converting
			// its fields.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckBreakedString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			// The Lua number is cast to int, which truncates toward zero; 3.7 becomes 3 and -3.7
			// becomes -3. The same applies to slot 3.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			calrivio.ProtocolCenter.CheckBreakedString(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ProtocolLuaParseList(System.IntPtr L)
	{
		try
		{
			string[] ret = calrivio.ProtocolCenter.ProtocolLuaParseList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ProtocolLuaParseList(System.IntPtr L)
	{
		try
		{
			// A variable setter receives the new value in slot 2; slot 1 is not read. Assignment
			// replaces the whole array reference on ProtocolCenter.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			calrivio.ProtocolCenter.ProtocolLuaParseList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sMsgHeadInfo(System.IntPtr L)
	{
		try
		{
			calrivio.StructInfo ret = calrivio.ProtocolCenter.sMsgHeadInfo;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sMsgHeadInfo(System.IntPtr L)
	{
		try
		{
			// CheckObject with an explicit type raises a Lua error when slot 2 is not a
			// StructInfo.
			calrivio.StructInfo arg0 = (calrivio.StructInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.StructInfo));
			calrivio.ProtocolCenter.sMsgHeadInfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
