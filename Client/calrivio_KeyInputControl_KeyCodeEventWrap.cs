/*
 * Exposes calrivio.KeyInputControl.KeyCodeEvent, a UnityEvent carrying an Int32, to Lua with a
 * no-argument New constructor and a tostring metamethod; listener methods come from the registered
 * UnityEvent base.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_KeyInputControl_KeyCodeEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.KeyInputControl.KeyCodeEvent), typeof(UnityEngine.Events.UnityEvent<System.Int32>), "KeyCodeEvent");
		L.RegFunction("New", _Createrkt_KeyInputControl_KeyCodeEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_KeyInputControl_KeyCodeEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs; any argument at all makes New raise a Lua
			// error.
			if (count == 0)
			{
				calrivio.KeyInputControl.KeyCodeEvent obj = new calrivio.KeyInputControl.KeyCodeEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.KeyInputControl.KeyCodeEvent.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
