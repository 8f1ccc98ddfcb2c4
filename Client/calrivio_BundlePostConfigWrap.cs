/*
 * Exposes two static calls to Lua. GetValue passes a string key to
 * calrivio.BundlePostConfig.GetValue and returns the string result, and Reload calls
 * calrivio.BundlePostConfig.Reload and returns nothing.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes calrivio.BundlePostConfig to Lua as a static library with no instances, reached as
/// BundlePostConfig.GetValue(key).
/// </summary>
public class calrivio_BundlePostConfigWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("BundlePostConfig");
		L.RegFunction("GetValue", GetValue);
		L.RegFunction("Reload", Reload);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string key = ToLua.CheckString(L, 1);
			string json = calrivio.BundlePostConfig.GetValue(key);
			LuaDLL.lua_pushstring(L, json);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reload(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are accepted, so any argument passed to Reload ends in a Lua
			// error through the catch.
			ToLua.CheckArgsCount(L, 0);
			calrivio.BundlePostConfig.Reload();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
