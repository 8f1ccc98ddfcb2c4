/*
 * Registers calrivio.TSingleton<calrivio.GameIni> with Lua as a class that has a constructor, a
 * __tostring metamethod and a read-only Me property. Register must run before Lua can use these
 * callbacks. Each callback turns any thrown exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class calrivio_TSingleton_calrivio_GameIniWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.TSingleton<calrivio.GameIni>), typeof(object), "TSingleton_calrivio_GameIni");
		L.RegFunction("New", _Createrkt_TSingleton_calrivio_GameIni);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Me", get_Me, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createrkt_TSingleton_calrivio_GameIni(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments. Any argument raises a Lua error instead of constructing an
			// instance.
			if (count == 0)
			{
				calrivio.TSingleton<calrivio.GameIni> obj = new calrivio.TSingleton<calrivio.GameIni>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.TSingleton<calrivio.GameIni>.New");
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
			ToLua.PushObject(L, calrivio.TSingleton<calrivio.GameIni>.Me);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
