/*
 * Exposes calrivio.MapControl.MapClickEvent, a UnityEvent carrying a Vector3, to Lua with a
 * no-argument New constructor and a tostring metamethod.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_MapControl_MapClickEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.MapControl.MapClickEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector3>), "MapClickEvent");
		L.RegFunction("New", _Createrkt_MapControl_MapClickEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_MapControl_MapClickEvent(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument on the stack, so New with any argument takes the
			// error branch instead of constructing.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.MapControl.MapClickEvent obj = new calrivio.MapControl.MapClickEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.MapControl.MapClickEvent.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
