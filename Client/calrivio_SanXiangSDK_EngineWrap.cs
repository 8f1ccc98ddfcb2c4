/*
 * Publishes the static calrivio.SanXiangSDK_Engine API to Lua as the library table
 * SanXiangSDK_Engine, holding Init, Release and an ENABLE_DEBUG variable. Lua calls these with dot
 * syntax, so there is no self slot and arguments start at stack slot 1. Each callback reads its
 * inputs from the Lua stack, forwards them to the static member, and turns any .NET exception into
 * a Lua error through toluaL_exception so it never escapes into native code.
 */
using LuaInterface;

public class calrivio_SanXiangSDK_EngineWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("SanXiangSDK_Engine");
		L.RegFunction("Init", Init);
		L.RegFunction("Release", Release);
		L.RegVar("ENABLE_DEBUG", get_ENABLE_DEBUG, set_ENABLE_DEBUG);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Init needs exactly three arguments in order: a MonoBehaviour, a string and a boolean. A
	/// wrong count or type raises a Lua error before the engine is called. It returns 0 because
	/// nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.MonoBehaviour));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			calrivio.SanXiangSDK_Engine.Init(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Release takes no arguments; passing any value from Lua fails the count check instead of
	/// being ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.SanXiangSDK_Engine.Release();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the current static flag as a Lua boolean and reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ENABLE_DEBUG(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.SanXiangSDK_Engine.ENABLE_DEBUG;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The new value is read from stack slot 2, and luaL_checkboolean rejects anything that is not
	/// a boolean, so assigning 1 or nil raises an error instead of being taken as true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ENABLE_DEBUG(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.SanXiangSDK_Engine.ENABLE_DEBUG = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
