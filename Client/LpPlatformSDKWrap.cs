/*
 * Publishes the static LpPlatformSDK calls to Lua as a plain function library with no instances.
 * Every entry first demands an exact argument count and then reads that many strings, in order. It
 * forwards them to the matching static method and returns nothing to Lua. A wrong count, a
 * non-string argument or an exception from the call surfaces as a Lua error.
 */
using LuaInterface;

public class LpPlatformSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs builds a library table rather than a class, so there is no constructor
		// or instance metatable. Lua calls these functions with a dot, as in
		// LpPlatformSDK.SdkLogin().
		L.BeginStaticLibs("LpPlatformSDK");
		L.RegFunction("SdkLogin", SdkLogin);
		L.RegFunction("SdkLogout", SdkLogout);
		L.RegFunction("SdkSaveServerInfo", SdkSaveServerInfo);
		L.RegFunction("SdkPPP", SdkPPP);
		L.RegFunction("SdkSubmitEvent", SdkSubmitEvent);
		L.RegFunction("SdkUpdateLevel", SdkUpdateLevel);
		L.RegFunction("SdkCreateRole", SdkCreateRole);
		L.RegFunction("SdkTutorialComplete", SdkTutorialComplete);
		L.RegFunction("SdkJiaZanBefore", SdkJiaZanBefore);
		L.RegFunction("SdkJiaZanAfter", SdkJiaZanAfter);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkLogin(System.IntPtr L)
	{
		try
		{
			// Zero arguments are required. Calling with a colon, LpPlatformSDK:SdkLogin(), passes
			// the table as argument 1, so the count is 1 and this check fails.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LpPlatformSDK.SdkLogin();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is turned into a Lua error rather than being allowed to unwind through
			// the native caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkLogout(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LpPlatformSDK.SdkLogout();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSaveServerInfo(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required, and each must pass CheckString before anything
			// is forwarded.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			// The strings are forwarded positionally, so Lua argument 1 becomes the first
			// parameter and so on.
			LpPlatformSDK.SdkSaveServerInfo(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkPPP(System.IntPtr L)
	{
		try
		{
			// Five arguments, all strings; a call with four or six fails the count check before
			// any string is read.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			LpPlatformSDK.SdkPPP(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSubmitEvent(System.IntPtr L)
	{
		try
		{
			// A single string argument is required; no argument or two arguments fail here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			LpPlatformSDK.SdkSubmitEvent(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkUpdateLevel(System.IntPtr L)
	{
		try
		{
			// Three strings are needed. If one of them fails its CheckString, the SDK call below
			// is never made.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			LpPlatformSDK.SdkUpdateLevel(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkCreateRole(System.IntPtr L)
	{
		try
		{
			// Exactly two string arguments are checked, then forwarded in the same order.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			LpPlatformSDK.SdkCreateRole(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkTutorialComplete(System.IntPtr L)
	{
		try
		{
			// Three string arguments, checked in order from slot 1 to slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			LpPlatformSDK.SdkTutorialComplete(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkJiaZanBefore(System.IntPtr L)
	{
		try
		{
			// Takes no arguments; the check rejects any extra value, including a self table passed
			// by a colon call.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LpPlatformSDK.SdkJiaZanBefore();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkJiaZanAfter(System.IntPtr L)
	{
		try
		{
			// Same zero-argument rule as SdkJiaZanBefore, with the call forwarded unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LpPlatformSDK.SdkJiaZanAfter();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
