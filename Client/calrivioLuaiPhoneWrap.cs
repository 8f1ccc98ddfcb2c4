/*
 * Exposes a static Lua library named calrivioLuaiPhone that holds three read-only properties of
 * the calrivioLuaiPhone class. Each getter reads the property on access and pushes it onto the Lua
 * stack.
 */
using LuaInterface;

public class calrivioLuaiPhoneWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("calrivioLuaiPhone");
		L.RegVar("deviceGeneration", get_deviceGeneration, null);
		L.RegVar("deviceGenerationString", get_deviceGenerationString, null);
		L.RegVar("systemVersion", get_systemVersion, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deviceGeneration(System.IntPtr L)
	{
		try
		{
			int ret = calrivioLuaiPhone.deviceGeneration;
			// deviceGeneration is pushed as a Lua integer, while the two getters after it push
			// strings.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deviceGenerationString(System.IntPtr L)
	{
		try
		{
			string ret = calrivioLuaiPhone.deviceGenerationString;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_systemVersion(System.IntPtr L)
	{
		try
		{
			string ret = calrivioLuaiPhone.systemVersion;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
