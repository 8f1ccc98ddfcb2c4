/*
 * Exposes LuaInterface.Debugger to Lua as a static library named "Debugger", with four logging
 * functions and the useLog flag. Each binding reads its arguments from the Lua stack and picks a
 * Debugger overload by argument count and type. It then returns how many results it pushed for
 * Lua. No binding lets a C# exception escape back into native Lua code: each catches it and
 * returns what toluaL_exception gives.
 */
using LuaInterface;

public class LuaInterface_DebuggerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Debugger");
		L.RegFunction("Log", Log);
		L.RegFunction("LogWarning", LogWarning);
		L.RegFunction("LogError", LogError);
		L.RegFunction("LogException", LogException);
		// useLog gets both a getter and a setter, so Lua scripts can read and assign it.
		L.RegVar("useLog", get_useLog, set_useLog);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a callback from native code, which AOT compilation such as
	/// IL2CPP needs; every binding below carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Log(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, and that count selects the
			// branch below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test comes first, so a lone string reaches the string overload rather
			// than the object one.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.Debugger.Log(arg0);
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<object>(L, 1))
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				LuaInterface.Debugger.Log(arg0);
				return 0;
			}
			else if (count >= 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Slots 2 up to count form the params array: Log("{0} {1}", a, b) gives count 3,
				// and 2 values are read starting at slot 2.
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				LuaInterface.Debugger.Log(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached when no argument was passed, or when a lone argument passed neither type
				// check.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaInterface.Debugger.Log");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogWarning(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Unlike Log, a single argument must be a string; CheckString refuses anything else.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.Debugger.LogWarning(arg0);
				return 0;
			}
			else if (count >= 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				LuaInterface.Debugger.LogWarning(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaInterface.Debugger.LogWarning");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogError(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.Debugger.LogError(arg0);
				return 0;
			}
			else if (count >= 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				LuaInterface.Debugger.LogError(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaInterface.Debugger.LogError");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogException(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is allowed, and it must be an Exception object; anything else
			// fails before Debugger is called.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Exception arg0 = (System.Exception)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Exception));
			LuaInterface.Debugger.LogException(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useLog(System.IntPtr L)
	{
		try
		{
			bool ret = LuaInterface.Debugger.useLog;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			// Returns 1 because exactly one value, the boolean, is left on the stack for Lua.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useLog(System.IntPtr L)
	{
		try
		{
			// The new value comes from stack slot 2, not slot 1, and must be a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			LuaInterface.Debugger.useLog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
