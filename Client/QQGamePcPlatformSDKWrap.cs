/*
 * Exposes the static QQGamePcPlatformSDK calls to Lua as a table of the same name. Register must
 * run on a LuaState before any Lua code calls these functions. Each callback checks for an exact
 * argument count, forwards the call to the SDK and pushes any string result. A thrown exception is
 * turned into a Lua error and does not cross back into native code.
 */
using LuaInterface;

public class QQGamePcPlatformSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Functions registered between BeginStaticLibs and EndStaticLibs go into the
		// QQGamePcPlatformSDK table; no constructor or instance members are added.
		L.BeginStaticLibs("QQGamePcPlatformSDK");
		L.RegFunction("Init", Init);
		L.RegFunction("GetOpenID", GetOpenID);
		L.RegFunction("GetOpenKey", GetOpenKey);
		L.RegFunction("Login", Login);
		L.RegFunction("ReqestNewConnection", ReqestNewConnection);
		L.RegFunction("GameExit", GameExit);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Each callback here returns the number of values it leaves on the Lua stack: 0 for the plain
	/// calls and 1 for the two getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Init needs exactly three Lua arguments. Each must be a string, read from stack
			// positions 1 to 3 in the order Init takes them.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			QQGamePcPlatformSDK.Init(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetOpenID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = QQGamePcPlatformSDK.GetOpenID();
			// The string from the SDK becomes the single Lua return value.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetOpenKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = QQGamePcPlatformSDK.GetOpenKey();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Login(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			QQGamePcPlatformSDK.Login();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReqestNewConnection(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			QQGamePcPlatformSDK.ReqestNewConnection();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GameExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			QQGamePcPlatformSDK.GameExit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
