/*
 * Publishes calrivioLogUtil's static members to Lua as a static library. Lua calls them with dot
 * syntax and no instance sits on the stack, so argument slots start at 1. Fixed-arity wrappers
 * first check the exact argument count. The format-style wrappers instead read the stack height
 * with lua_gettop and pack every argument after the format string into an object array for the
 * params parameter. Any result is pushed and counted in the return value, and every exception goes
 * to toluaL_exception, so none leaves through the native call.
 */
using LuaInterface;

public class calrivioLogUtilWrap
{
	/// <summary>
	/// BeginStaticLibs and EndStaticLibs bracket the registration; the functions and variables
	/// added between them are attached to the calrivioLogUtil library.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("calrivioLogUtil");
		L.RegFunction("CheckLogThread", CheckLogThread);
		L.RegFunction("Update", Update);
		L.RegFunction("GetTimeFormatString", GetTimeFormatString);
		L.RegFunction("BuildStack", BuildStack);
		L.RegFunction("GDebug", GDebug);
		L.RegFunction("GInfo", GInfo);
		L.RegFunction("GLog", GLog);
		L.RegFunction("GWarning", GWarning);
		L.RegFunction("GError", GError);
		L.RegFunction("GEmphasis", GEmphasis);
		L.RegFunction("GException", GException);
		L.RegFunction("Log", Log);
		L.RegFunction("LogException", LogException);
		L.RegFunction("SLog", SLog);
		L.RegFunction("SError", SError);
		L.RegFunction("SException", SException);
		L.RegFunction("DLog", DLog);
		L.RegFunction("DDebug", DDebug);
		L.RegFunction("DError", DError);
		L.RegFunction("UnityLog", UnityLog);
		L.RegFunction("UnityDLog", UnityDLog);
		L.RegFunction("UnityDLogFormat", UnityDLogFormat);
		// LogLevel can be set from Lua. LogFolder and LogFile have no setter, so they are
		// read-only.
		L.RegVar("LogLevel", get_LogLevel, set_LogLevel);
		L.RegVar("LogFolder", get_LogFolder, null);
		L.RegVar("LogFile", get_LogFile, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckLogThread(System.IntPtr L)
	{
		try
		{
			// Expects zero arguments: calling with any argument fails the check, and the catch
			// block reports the failure.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivioLogUtil.CheckLogThread();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			// Works like CheckLogThread: it takes no arguments and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivioLogUtil.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimeFormatString(System.IntPtr L)
	{
		try
		{
			// Takes one string and pushes the returned string as the single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = calrivioLogUtil.GetTimeFormatString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BuildStack(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber gives a double and the int cast truncates toward zero, so 2.9
			// becomes 2 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = calrivioLogUtil.BuildStack(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GDebug(System.IntPtr L)
	{
		try
		{
			// lua_gettop is the argument count: for GDebug("{0} hp {1}", name, hp) it is 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Packs count - 1 values starting at slot 2 (here name and hp) into the params array.
			// When only the format string is given, the array is empty.
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GDebug(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GInfo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GInfo(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GLog(System.IntPtr L)
	{
		try
		{
			// GLog, like GInfo, GWarning and GError, has the same variadic shape as GDebug. A
			// first argument that is not a string fails CheckString.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GLog(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GWarning(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GWarning(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GError(System.IntPtr L)
	{
		try
		{
			// Each wrapper has its own try block, so a bad argument fails only this one call.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GError(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GEmphasis(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.GEmphasis(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GException(System.IntPtr L)
	{
		try
		{
			// The exception is in slot 1 and the format in slot 2, so the params start at slot 3
			// and number count - 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// CheckObject with typeof(Exception) requires a C# exception object; a Lua string does
			// not satisfy it.
			System.Exception arg0 = (System.Exception)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Exception));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			object[] arg2 = LuaInterface.ToLua.ToParamsObject(L, 3, count - 2);
			calrivioLogUtil.GException(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Log(System.IntPtr L)
	{
		try
		{
			// Log takes exactly one string and no format arguments, unlike GLog.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioLogUtil.Log(arg0);
			return 0;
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
			// The argument order is message then exception, the reverse of GException and
			// SException.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Exception arg1 = (System.Exception)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Exception));
			calrivioLogUtil.LogException(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SLog(System.IntPtr L)
	{
		try
		{
			// SLog and SError use the same variadic packing.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.SLog(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SError(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.SError(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SException(System.IntPtr L)
	{
		try
		{
			// SException checks for exactly two arguments, so it has no params part, unlike
			// GException.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Exception arg0 = (System.Exception)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Exception));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivioLogUtil.SException(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DLog(System.IntPtr L)
	{
		try
		{
			// DLog and DError accept a single string, while DDebug between them is variadic.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioLogUtil.DLog(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DDebug(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.DDebug(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DError(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The count check rejects extra arguments, so Lua must format the message before
			// calling.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioLogUtil.DError(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityLog(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioLogUtil.UnityLog(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityDLog(System.IntPtr L)
	{
		try
		{
			// UnityLog and UnityDLog take one string; UnityDLogFormat is their variadic form.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioLogUtil.UnityDLog(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityDLogFormat(System.IntPtr L)
	{
		try
		{
			// Packs the same way as GDebug: the arguments from slot 2 onward become the format
			// arguments.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
			calrivioLogUtil.UnityDLogFormat(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogLevel(System.IntPtr L)
	{
		try
		{
			// The eLogLevel enum value is pushed as one result.
			calrivio.eLogLevel ret = calrivioLogUtil.LogLevel;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Library getters have no instance to report, so the plain toluaL_exception overload,
			// without a field message, is used.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LogLevel(System.IntPtr L)
	{
		try
		{
			// As in the instance setters, the new value is read from slot 2, and CheckObject
			// requires an eLogLevel value.
			calrivio.eLogLevel arg0 = (calrivio.eLogLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.eLogLevel));
			calrivioLogUtil.LogLevel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogFolder(System.IntPtr L)
	{
		try
		{
			// The folder path is pushed as a Lua string; no argument is read.
			string ret = calrivioLogUtil.LogFolder;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogFile(System.IntPtr L)
	{
		try
		{
			// Also read-only: no setter was registered for LogFile.
			string ret = calrivioLogUtil.LogFile;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
