/*
 * Binds calrivio.TSingleton<calrivio.LongRunningExecutor> to Lua as
 * TSingleton_calrivio_LongRunningExecutor, offering New and the static Me property. On success,
 * both callbacks push one object and return 1. Any thrown exception becomes a Lua error instead.
 */
using System;
using LuaInterface;

public class calrivio_TSingleton_calrivio_LongRunningExecutorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.TSingleton<calrivio.LongRunningExecutor>), typeof(object), "TSingleton_calrivio_LongRunningExecutor");
		L.RegFunction("New", _Createrkt_TSingleton_calrivio_LongRunningExecutor);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter registers Me with no write callback, so Lua can only read it.
		L.RegVar("Me", get_Me, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createrkt_TSingleton_calrivio_LongRunningExecutor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.TSingleton<calrivio.LongRunningExecutor> obj = new calrivio.TSingleton<calrivio.LongRunningExecutor>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.TSingleton<calrivio.LongRunningExecutor>.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Me(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, calrivio.TSingleton<calrivio.LongRunningExecutor>.Me);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
