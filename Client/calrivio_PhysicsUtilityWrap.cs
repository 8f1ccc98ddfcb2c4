/*
 * Publishes PhysicsUtility's static helpers to Lua as a plain library table named PhysicsUtility.
 * Two functions convert Lua numbers, booleans and vectors into C# arguments, call the static
 * method and push its single result. A getter/setter pair exposes the shared static NpcLayerMask,
 * so Lua and C# read and write the same value.
 */
using System;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;
using calrivio;

/// <summary>
/// Static library binding for calrivio.PhysicsUtility; functions are called with dot syntax and take no
/// receiver slot.
/// </summary>
public class calrivio_PhysicsUtilityWrap
{
	private static LuaCSFunction _s0;
	private static LuaCSFunction _s1;
	private static LuaCSFunction _sg2;
	private static LuaCSFunction _sg3;

	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("PhysicsUtility");
		L.RegFunction("FindLineTargets", _s0 ?? (_s0 = FindLineTargets));
		L.RegFunction("CalcMoveDest", _s1 ?? (_s1 = CalcMoveDest));
        L.RegVar("NpcLayerMask", _sg2 ?? (_sg2 = get_NpcLayerMask), _sg3 ?? (_sg3 = set_NpcLayerMask));
        L.EndStaticLibs();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindLineTargets(IntPtr L)
	{
		try
		{
			// Exactly five arguments are expected, starting at slot 1 because no receiver is
			// passed. The third is truncated to int and the last two are narrowed from double to
			// float.
			ToLua.CheckArgsCount(L, 5);
			Vector3 arg0 = ToLua.ToVector3(L, 1);
			Vector3 arg1 = ToLua.ToVector3(L, 2);
			System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
            // The List<long> result is pushed as a single return value.
            System.Collections.Generic.List<System.Int64> o = PhysicsUtility.FindLineTargets(arg0, arg1, arg2, arg3, arg4);
            ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcMoveDest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Vector3 arg0 = ToLua.ToVector3(L, 1);
			Vector3 arg1 = ToLua.ToVector3(L, 2);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			// The fifth argument must pass luaL_checkboolean. The resulting Vector3 is then pushed
			// through ToLua.Push as the one return value.
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
			UnityEngine.Vector3 o = PhysicsUtility.CalcMoveDest(arg0, arg1, arg2, arg3, arg4);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NpcLayerMask(IntPtr L)
	{
		try
		{
			// The current mask is pushed as a Lua integer; no stack slots are read.
			LuaDLL.lua_pushinteger(L, PhysicsUtility.NpcLayerMask);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NpcLayerMask(IntPtr L)
	{
		try
		{
			// The new mask comes from slot 2 and slot 1 is not read. A fractional number is
			// truncated, so 5.7 gives 5.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			PhysicsUtility.NpcLayerMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
