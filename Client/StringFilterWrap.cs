/*
 * Binds the static StringFilter methods to a Lua table of the same name. Each callback checks the
 * argument count and reads arguments by stack position. It then calls StringFilter and pushes the
 * return value followed by any out values, returning how many it pushed. Methods with out
 * parameters still count one Lua slot for each out parameter, so Lua callers pass a placeholder
 * there whose value is never read. Exceptions are turned into Lua errors.
 */
using LuaInterface;

public class StringFilterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("StringFilter");
		L.RegFunction("Add", Add);
		L.RegFunction("AddkeyList", AddkeyList);
		L.RegFunction("DeleteKey", DeleteKey);
		L.RegFunction("DeleteKeyList", DeleteKeyList);
		L.RegFunction("ExistKeyWord", ExistKeyWord);
		L.RegFunction("FilterKeyWord", FilterKeyWord);
		L.RegFunction("FilterKeyWordResult", FilterKeyWordResult);
		L.RegFunction("Filter", Filter);
		L.RegFunction("FilterForLv", FilterForLv);
		L.RegFunction("CustomFilter", CustomFilter);
		L.RegFunction("FilterResult", FilterResult);
		L.RegFunction("CheckMoreSpaceStr", CheckMoreSpaceStr);
		L.RegFunction("CheckSpaceNum", CheckSpaceNum);
		L.RegFunction("FilterContinuityNumber", FilterContinuityNumber);
		L.RegFunction("ReadFileSync", ReadFileSync);
		L.RegFunction("LoadKeywordWithLevel", LoadKeywordWithLevel);
		L.RegFunction("CopyGameIniToPersistentDataPath", CopyGameIniToPersistentDataPath);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Callbacks that have no result return 0, so the Lua caller receives nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			StringFilter.Add(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddkeyList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua table at position 1 is read as a string array and handed whole to
			// AddkeyList.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			StringFilter.AddkeyList(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			StringFilter.DeleteKey(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteKeyList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			StringFilter.DeleteKeyList(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExistKeyWord(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = StringFilter.ExistKeyWord(arg0);
			// The bool result is pushed as a Lua boolean, so it arrives as true or false rather
			// than as a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterKeyWord(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = StringFilter.FilterKeyWord(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterKeyWordResult(System.IntPtr L)
	{
		try
		{
			// Two arguments are counted, but only position 1 is read. Position 2 stands for the
			// out string, which comes back as the second Lua value after the bool.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1;
			bool o = StringFilter.FilterKeyWordResult(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.LuaDLL.lua_pushstring(L, arg1);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Filter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = StringFilter.Filter(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterForLv(System.IntPtr L)
	{
		try
		{
			// Four slots are counted, but positions 3 and 4 only hold the places of the out int
			// and the out string and are never read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2;
			string arg3;
			string o = StringFilter.FilterForLv(arg0, arg1, out arg2, out arg3);
			// Results come back in the order string, int, string: the return value, then the two
			// out values.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			LuaInterface.LuaDLL.lua_pushinteger(L, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, arg3);
			return 3;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CustomFilter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Position 2 must be a Lua function; it is passed to CustomFilter as a LuaFunction
			// reference, not converted to a delegate.
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			StringFilter.CustomFilter(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterResult(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2;
			int arg3;
			// Unlike FilterForLv, the out values here are a string and then an int, so Lua
			// receives string, string, integer.
			string o = StringFilter.FilterResult(arg0, arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			LuaInterface.LuaDLL.lua_pushstring(L, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, arg3);
			return 3;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckMoreSpaceStr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The Lua number is cast to int, which drops any fraction toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = StringFilter.CheckMoreSpaceStr(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckSpaceNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int o = StringFilter.CheckSpaceNum(arg0);
			// The int count comes back to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterContinuityNumber(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count alone: 3 means no trailing string, and 4
			// means one is passed at position 4. In both forms position 3 only holds the place of
			// the out int and is never read.
			if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2;
				string o = StringFilter.FilterContinuityNumber(arg0, arg1, out arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				// Both overloads return two Lua values: the filtered string and the out int.
				LuaInterface.LuaDLL.lua_pushinteger(L, arg2);
				return 2;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2;
				string arg3 = LuaInterface.ToLua.CheckString(L, 4);
				string o = StringFilter.FilterContinuityNumber(arg0, arg1, out arg2, arg3);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg2);
				return 2;
			}
			else
			{
				// Any other count, such as 2 when the placeholder is left out, raises a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: StringFilter.FilterContinuityNumber");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFileSync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both positions must be Lua tables of strings; the two arrays go to ReadFileSync in
			// the same order.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			StringFilter.ReadFileSync(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadKeywordWithLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The level is truncated to int in the same way as the other numeric arguments in this
			// wrapper.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			StringFilter.LoadKeywordWithLevel(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyGameIniToPersistentDataPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Position 1 is read as a byte buffer and position 2 as a string, and both go to
			// CopyGameIniToPersistentDataPath.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			StringFilter.CopyGameIniToPersistentDataPath(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
