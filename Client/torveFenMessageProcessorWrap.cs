/*
 * Exposes calrivio.NetMessageProcessor to Lua: Register declares the class as NetMessageProcessor
 * and binds each Lua name to a static callback below. Each callback reads its arguments from the
 * Lua stack by index, calls the C# object, and returns the count of values it pushed. Exceptions
 * inside any callback become Lua errors instead of escaping.
 */
using System;
using LuaInterface;

public class torveFenMessageProcessorWrap
{
	public static void Register(LuaState L)
	{
		// RegFunction and RegVar calls must stay between BeginClass and EndClass to land on this
		// class table.
		L.BeginClass(typeof(calrivio.NetMessageProcessor), typeof(System.Object), "NetMessageProcessor");
		L.RegFunction("Subscribe", Subscribe);
		L.RegFunction("Unsubscribe", Unsubscribe);
		L.RegFunction("Init", Init);
		L.RegFunction("New", _CreatetorveFenMessageProcessor);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes Me read-only from Lua.
		L.RegVar("Me", get_Me, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatetorveFenMessageProcessor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a zero-argument call constructs; any argument raises a Lua error.
			if (count == 0)
			{
				calrivio.NetMessageProcessor obj = new calrivio.NetMessageProcessor();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.NetMessageProcessor.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Subscribe(IntPtr L)
	{
		try
		{
			// The receiver sits at index 1, as a colon call obj:Subscribe(a, b, c, d, f) places
			// it, followed by four numbers and a function.
			ToLua.CheckArgsCount(L, 6);
			calrivio.NetMessageProcessor obj = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			// luaL_checknumber yields a double; the cast truncates toward zero, so 3.7 becomes 3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
			obj.Subscribe(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Unsubscribe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			calrivio.NetMessageProcessor obj = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
			obj.Unsubscribe(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The only argument is the receiver, so Lua calls obj:Init().
			ToLua.CheckArgsCount(L, 1);
			calrivio.NetMessageProcessor obj = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Me(IntPtr L)
	{
		try
		{
			// One value is pushed, so one result is returned.
			ToLua.PushObject(L, calrivio.NetMessageProcessor.Me);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
