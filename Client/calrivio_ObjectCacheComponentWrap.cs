/*
 * Exposes an ObjectCacheComponent to Lua under the name ObjectCacheComponent, with
 * IRecyclableComponent as its base. Register builds the class table. Each entry point reads the
 * receiver and its arguments from the Lua stack by slot, calls the matching C# method and returns
 * how many values it pushed back. Any exception raised while checking or calling is turned into a
 * Lua error by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// Lua binding for calrivio.ObjectCacheComponent; every method takes the component as its first stack
/// slot, so Lua calls must use colon syntax.
/// </summary>
public class calrivio_ObjectCacheComponentWrap
{
	/// <summary>
	/// Each field holds one registered delegate. It is created on the first Register call and
	/// reused afterwards, so the delegate handed to Lua stays referenced from managed code.
	/// </summary>
	private static LuaCSFunction _m0;
	private static LuaCSFunction _m1;
	private static LuaCSFunction _m2;
	private static LuaCSFunction _m3;
	private static LuaCSFunction _m4;
	private static LuaCSFunction _m5;
	
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.ObjectCacheComponent), typeof(IRecyclableComponent),"ObjectCacheComponent");
		L.RegFunction("SetMaxCacheCount", _m0 ?? (_m0 = SetMaxCacheCount));
		L.RegFunction("FetchGameObject", _m1 ?? (_m1 = FetchGameObject));
		L.RegFunction("FetchGameObjectAsync", _m2 ?? (_m2 = FetchGameObjectAsync));
		L.RegFunction("RecycleGameObject", _m3 ?? (_m3 = RecycleGameObject));
		L.RegFunction("__eq", _m4 ?? (_m4 = op_Equality));
		L.RegFunction("__tostring", _m5 ?? (_m5 = ToLua.op_ToString));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaxCacheCount(IntPtr L)
	{
		try
		{
			// Exactly three slots are expected: the receiver plus a string and a number, as in
			// cache:SetMaxCacheCount(name, 10).
			ToLua.CheckArgsCount(L, 3);
			calrivio.ObjectCacheComponent obj = (calrivio.ObjectCacheComponent)ToLua.CheckObject<calrivio.ObjectCacheComponent>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The Lua number is cast to int, so a fractional count such as 7.9 becomes 7.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetMaxCacheCount(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FetchGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.ObjectCacheComponent obj = (calrivio.ObjectCacheComponent)ToLua.CheckObject<calrivio.ObjectCacheComponent>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.FetchGameObject(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FetchGameObjectAsync(IntPtr L)
	{
		try
		{
			// Five slots are expected: receiver, string, Lua function, string and number. The
			// function is handed to the component rather than called here, and nothing is returned
			// to Lua.
			ToLua.CheckArgsCount(L, 5);
			calrivio.ObjectCacheComponent obj = (calrivio.ObjectCacheComponent)ToLua.CheckObject<calrivio.ObjectCacheComponent>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.FetchGameObjectAsync(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecycleGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.ObjectCacheComponent obj = (calrivio.ObjectCacheComponent)ToLua.CheckObject<calrivio.ObjectCacheComponent>(L, 1);
			// Unlike the string arguments, this slot is checked against UnityEngine.GameObject by
			// its runtime type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.RecycleGameObject(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and that surfaces as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
