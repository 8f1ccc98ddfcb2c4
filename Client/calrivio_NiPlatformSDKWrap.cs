/*
 * Exposes the static calls of calrivio.NiPlatformSDK to Lua as functions in one global table named
 * NiPlatformSDK, so Lua code can make calls such as NiPlatformSDK.SdkLogin(). Register builds that
 * table once, and each Lua call then runs one static callback. The callback checks the exact
 * argument count, reads and converts each stack slot in order, forwards the values to the matching
 * SDK method and pushes any result back. Every callback catches C# exceptions and turns them into
 * Lua errors, so an SDK failure never unwinds through the native Lua frames.
 */
using LuaInterface;

public class calrivio_NiPlatformSDKWrap
{
	/// <summary>
	/// Must run against a live LuaState before any Lua script uses the NiPlatformSDK table, because
	/// the table and every entry in it exist only after this call. Every RegFunction call has to
	/// sit between BeginStaticLibs and EndStaticLibs, since those two calls open and close the
	/// table the entries are written into.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens, or creates, the static table that the following RegFunction calls fill. The
		// string is the name Lua code uses, so renaming it breaks every script that calls these
		// functions.
		L.BeginStaticLibs("NiPlatformSDK");
		L.RegFunction("iOS_NiSdk_Pid", iOS_NiSdk_Pid);
		L.RegFunction("SdkInit", SdkInit);
		L.RegFunction("SdkLogin", SdkLogin);
		L.RegFunction("SdkSwitchAccount", SdkSwitchAccount);
		L.RegFunction("SdkLogout", SdkLogout);
		L.RegFunction("SdkPPP", SdkPPP);
		L.RegFunction("Sdk_uuid", Sdk_uuid);
		L.RegFunction("Sdk_Pid", Sdk_Pid);
		L.RegFunction("Sdk_RecommendUserId", Sdk_RecommendUserId);
		L.RegFunction("Sdk_Puid", Sdk_Puid);
		L.RegFunction("Sdk_Radid", Sdk_Radid);
		L.RegFunction("Sdk_Rsid", Sdk_Rsid);
		L.RegFunction("SdkSetDebug", SdkSetDebug);
		L.RegFunction("SdkIsDebug", SdkIsDebug);
		L.RegFunction("SdkSetExtraData", SdkSetExtraData);
		L.RegFunction("SdkStartEventReport", SdkStartEventReport);
		L.RegFunction("SdkUserEventReport", SdkUserEventReport);
		L.RegFunction("SdkRoleCreateInfo", SdkRoleCreateInfo);
		L.RegFunction("SdkRoleLoginInfo", SdkRoleLoginInfo);
		L.RegFunction("SdkRoleLevelUp", SdkRoleLevelUp);
		L.RegFunction("Sdk_isEmulator", Sdk_isEmulator);
		L.RegFunction("Sdk_openUrl", Sdk_openUrl);
		L.RegFunction("Sdk_IdAuthValue", Sdk_IdAuthValue);
		L.RegFunction("Sdk_supportFeature", Sdk_supportFeature);
		L.RegFunction("Sdk_openPriPolicy", Sdk_openPriPolicy);
		L.RegFunction("Sdk_shouldShowPriPolicy", Sdk_shouldShowPriPolicy);
		L.RegFunction("Sdk_showChannelPriPolicyHint", Sdk_showChannelPriPolicyHint);
		L.RegFunction("Sdk_showChannelPriPolicy", Sdk_showChannelPriPolicy);
		L.RegFunction("Sdk_OpenAuthView", Sdk_OpenAuthView);
		L.RegFunction("GetPermissionState", GetPermissionState);
		L.RegFunction("GoToSetPermission", GoToSetPermission);
		L.RegFunction("ReportJsonDataEvent", ReportJsonDataEvent);
		L.RegFunction("setUserId", setUserId);
		// Closes the table opened above. Without it, later registrations would land in the wrong
		// scope.
		L.EndStaticLibs();
	}

	/// <summary>
	/// Native Lua calls these static methods through a function pointer, and ahead-of-time
	/// platforms such as iOS need this attribute to build a reverse-callable stub for each one. Any
	/// new callback added here needs the same attribute.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int iOS_NiSdk_Pid(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error unless the call has exactly zero arguments. Because
			// NiPlatformSDK.iOS_NiSdk_Pid(1) is also rejected, the check keeps the Lua surface
			// strict.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.iOS_NiSdk_Pid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// The return value tells Lua how many values were pushed: 1 here, for the one string.
			return 1;
		}
		catch (System.Exception e)
		{
			// Turns the C# exception into a Lua error raised in the calling script. The return is
			// there so the method compiles, because Lua takes the result count only from a normal
			// return.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkInit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.SdkInit();
			// Nothing is pushed, so the Lua call returns no values.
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
			calrivio.NiPlatformSDK.SdkLogin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSwitchAccount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.SdkSwitchAccount();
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
			calrivio.NiPlatformSDK.SdkLogout();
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
			// Needs exactly eight arguments in this order: number, number, string, number, string,
			// string, string, string. A missing or extra argument fails here, before any SDK call
			// is made.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			// luaL_checknumber raises a Lua error for a value that is not a number. The cast to
			// int then drops any fraction toward zero, so 12.9 becomes 12 and -3.5 becomes -3. A
			// value outside the int range gives an unspecified int under C#'s unchecked
			// conversion.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckString reads slot 3 as a string and raises a Lua error if it cannot.
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			string arg5 = LuaInterface.ToLua.CheckString(L, 6);
			string arg6 = LuaInterface.ToLua.CheckString(L, 7);
			string arg7 = LuaInterface.ToLua.CheckString(L, 8);
			// The SDK receives the eight values in the same positional order Lua passed them, so
			// reordering these reads would silently swap fields.
			calrivio.NiPlatformSDK.SdkPPP(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_uuid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_uuid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_Pid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_Pid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_RecommendUserId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_RecommendUserId();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_Puid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_Puid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_Radid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_Radid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_Rsid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivio.NiPlatformSDK.Sdk_Rsid();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSetDebug(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Accepts only a real Lua boolean in slot 1. Under this check, a number or nil is an
			// error, not a truthy or falsy value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			calrivio.NiPlatformSDK.SdkSetDebug(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkIsDebug(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.NiPlatformSDK.SdkIsDebug();
			// Pushes a Lua boolean, so Lua sees true or false, never 1 or 0.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkSetExtraData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The first argument is truncated to int as in SdkPPP. For example,
			// SdkSetExtraData(2.6, "x") reaches the SDK as (2, "x").
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.NiPlatformSDK.SdkSetExtraData(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkStartEventReport(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.NiPlatformSDK.SdkStartEventReport(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkUserEventReport(System.IntPtr L)
	{
		try
		{
			// Seven arguments in the order string, number, number, string, number, string, string.
			// The number slots 2, 3 and 5 are truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			string arg5 = LuaInterface.ToLua.CheckString(L, 6);
			string arg6 = LuaInterface.ToLua.CheckString(L, 7);
			calrivio.NiPlatformSDK.SdkUserEventReport(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkRoleCreateInfo(System.IntPtr L)
	{
		try
		{
			// Five arguments: number, number, string, number, string. The three number slots
			// become ints by truncation.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleCreateInfo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkRoleLoginInfo(System.IntPtr L)
	{
		try
		{
			// Uses the same five-argument layout and conversions as SdkRoleCreateInfo, so Lua
			// callers can pass one set of values to either function.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleLoginInfo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SdkRoleLevelUp(System.IntPtr L)
	{
		try
		{
			// Also uses the five-argument layout of SdkRoleCreateInfo, with the same int
			// truncation in slots 1, 2 and 4.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleLevelUp(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_isEmulator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.NiPlatformSDK.Sdk_isEmulator();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_openUrl(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.NiPlatformSDK.Sdk_openUrl(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_IdAuthValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = calrivio.NiPlatformSDK.Sdk_IdAuthValue();
			// The int result is pushed as a Lua integer, so Lua gets a whole number with no
			// fractional part.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_supportFeature(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The one string argument is passed straight through, and the boolean answer is pushed
			// back as the only result.
			bool o = calrivio.NiPlatformSDK.Sdk_supportFeature(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_openPriPolicy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.Sdk_openPriPolicy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_shouldShowPriPolicy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.NiPlatformSDK.Sdk_shouldShowPriPolicy();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_showChannelPriPolicyHint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.Sdk_showChannelPriPolicyHint();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_showChannelPriPolicy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.Sdk_showChannelPriPolicy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sdk_OpenAuthView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Takes a strict Lua boolean and, unlike SdkSetDebug, returns the SDK's boolean result
			// to Lua.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			bool o = calrivio.NiPlatformSDK.Sdk_OpenAuthView(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPermissionState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Sends one string in and returns one string out. Lua gets the SDK's answer as its
			// only return value.
			string o = calrivio.NiPlatformSDK.GetPermissionState(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GoToSetPermission(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.NiPlatformSDK.GoToSetPermission(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReportJsonDataEvent(System.IntPtr L)
	{
		try
		{
			// Both slots must hold strings. ReportJsonDataEvent reads them in order and passes
			// them through without parsing them.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.NiPlatformSDK.ReportJsonDataEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setUserId(System.IntPtr L)
	{
		try
		{
			// One string argument, forwarded unchanged, and no return values.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.NiPlatformSDK.setUserId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
