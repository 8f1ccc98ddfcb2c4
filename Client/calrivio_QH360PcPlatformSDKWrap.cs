/*
 * Exposes calrivio.QH360PcPlatformSDK's static functions to Lua as the library QH360PcPlatformSDK.
 * Two entries forward a function name and an argument array to a dynamic invoker and return its
 * object result. The rest pass fixed string arguments for init, login and pay, return an
 * authentication integer, or take no arguments at all. Each wrapper checks the exact argument
 * count, so these must be called with a dot rather than a colon.
 */
using LuaInterface;

public class calrivio_QH360PcPlatformSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("QH360PcPlatformSDK");
		L.RegFunction("OnAssemblyFunction", OnAssemblyFunction);
		L.RegFunction("OnAssemblyFunction_Mandatory", OnAssemblyFunction_Mandatory);
		L.RegFunction("SdkInit", SdkInit);
		L.RegFunction("SdkLogin", SdkLogin);
		L.RegFunction("SdkPay", SdkPay);
		L.RegFunction("UserAuthentic", UserAuthentic);
		L.RegFunction("Launch360Game", Launch360Game);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAssemblyFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckObjectArray reads the Lua value at slot 2 into an object[], which becomes the
			// argument list forwarded together with the name string.
			object[] arg1 = LuaInterface.ToLua.CheckObjectArray<object>(L, 2);
			object o = calrivio.QH360PcPlatformSDK.OnAssemblyFunction(arg0, arg1);
			// Push(object) picks a Lua representation from the runtime type of the returned value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAssemblyFunction_Mandatory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object[] arg1 = LuaInterface.ToLua.CheckObjectArray<object>(L, 2);
			// This has the same shape as OnAssemblyFunction; only the target member differs.
			object o = calrivio.QH360PcPlatformSDK.OnAssemblyFunction_Mandatory(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkInit(System.IntPtr L)
	{
		try
		{
			// Three strings are required, and they are passed to SdkInit in the order they appear
			// on the Lua stack.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			calrivio.QH360PcPlatformSDK.SdkInit(arg0, arg1, arg2);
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.QH360PcPlatformSDK.SdkLogin(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkPay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.QH360PcPlatformSDK.SdkPay(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UserAuthentic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The int result is pushed as a Lua integer and returned as the single result.
			int o = calrivio.QH360PcPlatformSDK.UserAuthentic();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Launch360Game(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QH360PcPlatformSDK.Launch360Game();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
