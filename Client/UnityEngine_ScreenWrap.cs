/*
 * Exposes Unity's Screen to Lua as a static library named Screen with three read-write properties:
 * width, height and orientation. Each getter pushes the current Unity value. Each setter reads the
 * assigned value from stack slot 2, writes it to Screen and returns 0, because it pushes nothing.
 */
using LuaInterface;

public class UnityEngine_ScreenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Screen");
		L.RegVar("width", get_width, set_width);
		L.RegVar("height", get_height, set_height);
		L.RegVar("orientation", get_orientation, set_orientation);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_width(System.IntPtr L)
	{
		try
		{
			int ret = UnityEngine.Screen.width;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_width(System.IntPtr L)
	{
		try
		{
			// Lua numbers arrive as double and are truncated toward zero, so Screen.width = 1279.9
			// stores 1279.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Screen.width = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		try
		{
			int ret = UnityEngine.Screen.height;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		try
		{
			// Same truncation as width: 719.5 is stored as 719.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Screen.height = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_orientation(System.IntPtr L)
	{
		try
		{
			UnityEngine.ScreenOrientation ret = UnityEngine.Screen.orientation;
			// The ScreenOrientation enum is pushed with ToLua.Push; set_orientation reads it back
			// with CheckObject and a cast.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_orientation(System.IntPtr L)
	{
		try
		{
			// A value that is not a ScreenOrientation makes CheckObject or the unboxing cast
			// throw, and the catch handles it.
			UnityEngine.ScreenOrientation arg0 = (UnityEngine.ScreenOrientation)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ScreenOrientation));
			UnityEngine.Screen.orientation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
