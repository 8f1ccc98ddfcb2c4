/*
 * Publishes calrivio.Localization to Lua as a static library with no instances: Convert maps a
 * string through the C# side, LoadAll triggers loading, and two read-only names return fixed
 * strings.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_LocalizationWrap
{
	public static void Register(LuaState L)
	{
		// A static library registers a plain table of functions and values, so scripts call
		// Localization.Convert directly with no object.
		L.BeginStaticLibs("Localization");
		L.RegFunction("Convert", Convert);
		L.RegFunction("LoadAll", LoadAll);
		L.RegVar("CSOnlyLocalize", get_CSOnlyLocalize, null);
		L.RegVar("ClientLocalize", get_ClientLocalize, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Convert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckString raises a Lua error for a missing or non-string argument before Convert
			// is reached.
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String o = calrivio.Localization.Convert(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.Localization.LoadAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CSOnlyLocalize(IntPtr L)
	{
		try
		{
			// Both getters push a literal each time rather than reading a C# field, so the value
			// seen by Lua stays the same while these getters are unchanged.
			LuaDLL.lua_pushstring(L, "CSOnlyLocalize");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClientLocalize(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "ClientLocalize.bin");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
