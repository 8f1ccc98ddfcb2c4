/*
 * Exposes three global render settings to Lua as a static library named RenderSettings: fog on or
 * off, fog colour and skybox material. Register installs a getter and a setter for each one. Each
 * getter pushes the current Unity value and returns 1. Each setter reads the new value from stack
 * slot 2 and returns 0 results. Exceptions are turned into Lua errors by toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_RenderSettingsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegVar for this library sits between BeginStaticLibs and EndStaticLibs, so new
		// entries belong inside that pair.
		L.BeginStaticLibs("RenderSettings");
		L.RegVar("fog", get_fog, set_fog);
		L.RegVar("fogColor", get_fogColor, set_fogColor);
		L.RegVar("skybox", get_skybox, set_skybox);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fog(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.RenderSettings.fog;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fog(System.IntPtr L)
	{
		try
		{
			// Slot 2 holds the assigned value; these static setters never read slot 1.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.RenderSettings.fog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fogColor(System.IntPtr L)
	{
		try
		{
			UnityEngine.Color ret = UnityEngine.RenderSettings.fogColor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fogColor(System.IntPtr L)
	{
		try
		{
			// ToColor converts the Lua value at slot 2 into a UnityEngine.Color struct before the
			// assignment.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			UnityEngine.RenderSettings.fogColor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skybox(System.IntPtr L)
	{
		try
		{
			UnityEngine.Material ret = UnityEngine.RenderSettings.skybox;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skybox(System.IntPtr L)
	{
		try
		{
			// CheckObject checks slot 2 against the Material type before the cast narrows the
			// result.
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Material));
			UnityEngine.RenderSettings.skybox = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
