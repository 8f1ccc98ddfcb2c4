/*
 * Exposes Unity's AudioListener to Lua as a class whose base is the Behaviour binding, with Unity
 * equality and string conversion. volume and pause are static Unity properties, so their callbacks
 * read or write global audio settings and never take a listener from the stack.
 */
using LuaInterface;

public class UnityEngine_AudioListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AudioListener), typeof(UnityEngine.Behaviour), "AudioListener");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("volume", get_volume, set_volume);
		L.RegVar("pause", get_pause, set_pause);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Casting a value that is not a UnityEngine.Object throws, and the catch below turns
			// that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses Unity's overloaded ==, so a destroyed listener equals nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_volume(System.IntPtr L)
	{
		try
		{
			// The property is static, so nothing is read from the stack and the error handler has
			// no object to report.
			float ret = UnityEngine.AudioListener.volume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_volume(System.IntPtr L)
	{
		try
		{
			// The new value comes from position 2, and Lua's double is narrowed to float before
			// assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.AudioListener.volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pause(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.AudioListener.pause;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pause(System.IntPtr L)
	{
		try
		{
			// The value at position 2 must be a Lua boolean; position 1 is not read because the
			// property is static.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.AudioListener.pause = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
