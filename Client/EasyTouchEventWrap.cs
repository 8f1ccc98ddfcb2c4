/*
 * Registers EasyTouchEvent for Lua as a subclass of UnityEvent<Gesture>, exposing only a
 * zero-argument constructor and tostring.
 */
using System;
using LuaInterface;

public class EasyTouchEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EasyTouchEvent), typeof(UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>), "EasyTouchEvent");
		L.RegFunction("New", _CreateEasyTouchEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEasyTouchEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an instance, which is pushed as one return
			// value.
			if (count == 0)
			{
				EasyTouchEvent obj = new EasyTouchEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count above zero raises this Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EasyTouchEvent.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
