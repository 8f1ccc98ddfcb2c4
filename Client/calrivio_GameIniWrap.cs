/*
 * Binds calrivio.GameIni into Lua as class GameIni, registered with its TSingleton base, so
 * scripts can construct it, open it and read or write string and integer entries. Register must
 * run on the LuaState before scripts use the class table. Each callback reads its arguments off
 * the Lua stack with the instance in slot 1, calls the matching GameIni method and pushes at most
 * one result. SetString, SetInt, GetInt and GetString pick between two GameIni overloads by stack
 * size, 3 or 4, and any other count raises a Lua error.
 */
using LuaInterface;

public class calrivio_GameIniWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket the RegFunction calls. New maps to the constructor
		// wrapper, and __tostring maps to the shared ToLua conversion.
		L.BeginClass(typeof(calrivio.GameIni), typeof(calrivio.TSingleton<calrivio.GameIni>), "GameIni");
		L.RegFunction("Open", Open);
		L.RegFunction("OpenFile", OpenFile);
		L.RegFunction("SetString", SetString);
		L.RegFunction("SetInt", SetInt);
		L.RegFunction("GetInt", GetInt);
		L.RegFunction("GetString", GetString);
		L.RegFunction("New", _Createcalrivio_GameIni);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method when the build is compiled ahead
	/// of time.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_GameIni(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs, so GameIni.New(x) takes the throw branch.
			// Each call makes a fresh object with new, whatever the TSingleton base provides.
			if (count == 0)
			{
				calrivio.GameIni obj = new calrivio.GameIni();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.GameIni.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Open(System.IntPtr L)
	{
		try
		{
			// Open takes only the instance, so it must be called as ini:Open(). Passing any extra
			// argument fails CheckArgsCount.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
			obj.Open();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenFile(System.IntPtr L)
	{
		try
		{
			// Slot 1 must hold the GameIni instance and slot 2 the file name, which is read as a
			// string and passed on unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OpenFile(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetString(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three slots mean the instance plus two strings. Four slots mean the instance plus
			// three strings, so the four-slot form carries one extra leading string.
			if (count == 3)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetString(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.SetString(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GameIni.SetString");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checknumber yields a double and the cast truncates toward zero, so 7.9
				// arrives as 7 and -2.5 as -2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetInt(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetInt(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GameIni.SetInt");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The int result goes back through lua_pushinteger, and returning 1 tells Lua that
				// one value is left for it.
				int o = obj.GetInt(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int o = obj.GetInt(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GameIni.GetInt");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetString(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				// The string from GetString is pushed with lua_pushstring, and returning 1 reports
				// that single result.
				string o = obj.GetString(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4)
			{
				calrivio.GameIni obj = (calrivio.GameIni)LuaInterface.ToLua.CheckObject<calrivio.GameIni>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				string o = obj.GetString(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Counts other than 3 or 4 land here; for example, ini:GetString("a") has 2 slots.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GameIni.GetString");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from GameIni go to toluaL_exception, so they surface as Lua errors
			// instead of escaping into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
