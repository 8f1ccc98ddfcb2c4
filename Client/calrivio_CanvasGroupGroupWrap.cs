/*
 * Exposes calrivio.CanvasGroupGroup to Lua through tolua. Register wires one method, an equality
 * metamethod and two read-write properties to static callbacks. Each callback unpacks the Lua
 * stack, calls the C# member and pushes any result back. The property callbacks cast the raw first
 * argument, so a nil receiver comes out as an "attempt to index" Lua error from the catch.
 * Register adds no New entry, so this table gives scripts no constructor.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Binds calrivio.CanvasGroupGroup for Lua, inheriting lookups from the ObjectCacheComponent binding.
/// </summary>
public class calrivio_CanvasGroupGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.CanvasGroupGroup), typeof(calrivio.ObjectCacheComponent),"CanvasGroupGroup");
		L.RegFunction("AddGameObject", AddGameObject);
		// __eq makes Lua's == on two instances compare them with UnityEngine.Object equality
		// instead of userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("ChildCountPerGroup", get_ChildCountPerGroup, set_ChildCountPerGroup);
		L.RegVar("EnableParticleDepth2", get_EnableParticleDepth2, set_EnableParticleDepth2);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGameObject(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CanvasGroupGroup obj = (calrivio.CanvasGroupGroup)LuaInterface.ToLua.CheckObject<calrivio.CanvasGroupGroup>(L, 1);
			// The GameObject is checked against a runtime Type rather than with the generic
			// CheckObject used for the receiver. In both cases a wrong type raises a Lua error.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.AddGameObject(arg0);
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == counts a destroyed object as null, so two different destroyed
			// objects compare equal here. A value that is not a UnityEngine.Object fails the cast
			// above, and the catch reports it.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChildCountPerGroup(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CanvasGroupGroup obj = (calrivio.CanvasGroupGroup)o;
			int ret = obj.ChildCountPerGroup;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChildCountPerGroup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnableParticleDepth2(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CanvasGroupGroup obj = (calrivio.CanvasGroupGroup)o;
			// Returns 1 because one boolean is left on the stack for Lua.
			bool ret = obj.EnableParticleDepth2;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableParticleDepth2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChildCountPerGroup(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CanvasGroupGroup obj = (calrivio.CanvasGroupGroup)o;
			// The cast truncates toward zero, so 3.7 stores 3 and -2.9 stores -2; no range check
			// is applied before assignment.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ChildCountPerGroup = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChildCountPerGroup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnableParticleDepth2(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CanvasGroupGroup obj = (calrivio.CanvasGroupGroup)o;
			// luaL_checkboolean requires a real boolean, so nil or 0 in slot 2 raises a Lua error
			// rather than being treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableParticleDepth2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableParticleDepth2 on a nil value");
		}
	}
}
