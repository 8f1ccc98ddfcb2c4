/*
 * Exposes calrivio.QtPlatformSDK's static functions to Lua as the library QtPlatformSDK. It covers
 * init, login, logout, switch login, exit, an account centre, an auth window, a market page and
 * data submission. Most calls take no arguments and return nothing. The exceptions are the entries
 * that take strings and SdkRealNameValue, which returns an integer. Each wrapper checks the exact
 * argument count first, so Lua must call these with a dot; colon syntax adds a slot and fails the
 * check.
 */
using LuaInterface;

public class calrivio_QtPlatformSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Everything is registered as a static library: there is no constructor, no instances and
		// no self argument.
		L.BeginStaticLibs("QtPlatformSDK");
		L.RegFunction("SdkInit", SdkInit);
		L.RegFunction("SdkLogin", SdkLogin);
		L.RegFunction("SdkLogout", SdkLogout);
		L.RegFunction("SdkPPP", SdkPPP);
		L.RegFunction("SdkShowAccountCenter", SdkShowAccountCenter);
		L.RegFunction("PerformFeature", PerformFeature);
		L.RegFunction("SdkSubmitExtraData", SdkSubmitExtraData);
		L.RegFunction("SdkExit", SdkExit);
		L.RegFunction("SdkRealNameValue", SdkRealNameValue);
		L.RegFunction("SdkOpenU8AuthWindow", SdkOpenU8AuthWindow);
		L.RegFunction("SdkOpenMarket", SdkOpenMarket);
		L.RegFunction("SdkSwitchLogin", SdkSwitchLogin);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkInit(System.IntPtr L)
	{
		try
		{
			// Zero arguments are required, so QtPlatformSDK.SdkInit() works and
			// QtPlatformSDK:SdkInit() raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkInit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkLogin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkLogin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkLogout(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkLogout();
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckString raises a Lua error when slot 1 cannot be read as a string, before SdkPPP
			// is reached.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.QtPlatformSDK.SdkPPP(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkShowAccountCenter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkShowAccountCenter();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PerformFeature(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The single string is forwarded unchanged to PerformFeature.
			calrivio.QtPlatformSDK.PerformFeature(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSubmitExtraData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single string is forwarded unchanged to SdkSubmitExtraData.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.QtPlatformSDK.SdkSubmitExtraData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkExit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkRealNameValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The integer from SdkRealNameValue is returned to Lua as its only result.
			int o = calrivio.QtPlatformSDK.SdkRealNameValue();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkOpenU8AuthWindow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkOpenU8AuthWindow();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkOpenMarket(System.IntPtr L)
	{
		try
		{
			// Exactly two strings are required, and they are passed in stack order to
			// SdkOpenMarket.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.QtPlatformSDK.SdkOpenMarket(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSwitchLogin(System.IntPtr L)
	{
		try
		{
			// This takes no arguments and pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QtPlatformSDK.SdkSwitchLogin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
