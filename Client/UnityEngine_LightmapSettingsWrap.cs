/*
 * Publishes the static LightmapSettings properties lightmaps and lightmapsMode to Lua as a static
 * library. Reading a field runs its get_ callback and assigning to it runs its set_ callback. Each
 * accessor wraps the engine call in try/catch and returns the result of toluaL_exception when
 * anything throws, so no C# exception leaves the callback.
 */
using LuaInterface;

public class UnityEngine_LightmapSettingsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("LightmapSettings");
		L.RegVar("lightmaps", get_lightmaps, set_lightmaps);
		L.RegVar("lightmapsMode", get_lightmapsMode, set_lightmapsMode);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lightmaps(System.IntPtr L)
	{
		try
		{
			UnityEngine.LightmapData[] ret = UnityEngine.LightmapSettings.lightmaps;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lightmaps(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack slot 2 and checked as a LightmapData array before
			// the engine property is replaced. The setter returns 0 because an assignment pushes
			// nothing back.
			UnityEngine.LightmapData[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.LightmapData>(L, 2);
			UnityEngine.LightmapSettings.lightmaps = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lightmapsMode(System.IntPtr L)
	{
		try
		{
			UnityEngine.LightmapsMode ret = UnityEngine.LightmapSettings.lightmapsMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lightmapsMode(System.IntPtr L)
	{
		try
		{
			// CheckObject validates slot 2 against LightmapsMode and returns it boxed, and the
			// cast unboxes it to the enum.
			UnityEngine.LightmapsMode arg0 = (UnityEngine.LightmapsMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.LightmapsMode));
			UnityEngine.LightmapSettings.lightmapsMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
