/*
 * Exposes the static members of calrivio.AppReviewCheck to Lua as a global table named
 * AppReviewCheck. Register builds the table once. After that, each Lua call lands in one of the
 * static entry points below, which checks the Lua arguments, calls the C# member and pushes any
 * result back onto the Lua stack. Fields are exposed read-only.
 */
using LuaInterface;

public class calrivio_AppReviewCheckWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs opens a plain table with no constructor or instances, so Lua calls every
		// entry with a dot, as AppReviewCheck.GetValue(key). Entries keep being added to it until
		// EndStaticLibs below.
		L.BeginStaticLibs("AppReviewCheck");
		L.RegFunction("GetValue", GetValue);
		L.RegFunction("LoadAppReview", LoadAppReview);
		L.RegFunction("RenameAsset", RenameAsset);
		L.RegVar("OnAppReviewChecked", get_OnAppReviewChecked, null);
		// These three integers are copied into the table once, here, whereas appReviewState is
		// read from C# on every access.
		L.RegConstant("APPREVIEW_STATE_CHECKING", 0);
		L.RegConstant("APPREVIEW_STATE_DOING", 1);
		L.RegConstant("APPREVIEW_STATE_DONE", 2);
		L.RegVar("appReviewState", get_appReviewState, null);
		L.RegVar("hasRenameAsset", get_hasRenameAsset, null);
		L.RegVar("useRenameFile", get_useRenameFile, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetValue(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted; any other count raises a Lua error before the C#
			// method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = calrivio.AppReviewCheck.GetValue(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// A C# exception is reported to Lua as an error instead of escaping into the native
			// Lua call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAppReview(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.AppReviewCheck.LoadAppReview();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RenameAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = calrivio.AppReviewCheck.RenameAsset(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnAppReviewChecked(System.IntPtr L)
	{
		try
		{
			UnityEngine.Events.UnityEvent ret = calrivio.AppReviewCheck.OnAppReviewChecked;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appReviewState(System.IntPtr L)
	{
		try
		{
			// The field is read on every Lua access, so scripts see its current value rather than
			// one captured at registration.
			int ret = calrivio.AppReviewCheck.appReviewState;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hasRenameAsset(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.AppReviewCheck.hasRenameAsset;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useRenameFile(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.AppReviewCheck.useRenameFile;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
