/*
 * Exposes calrivio.LongRunningExecutor to Lua: scripts hand a Lua function to AddExec, receive an
 * integer id, and later pass that id to RemoveExec. AddExec picks one of three C# overloads by how
 * many arguments the script passed, and New builds a separate instance beside the singleton base.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_LongRunningExecutorWrap
{
	public static void Register(LuaState L)
	{
		// Registering TSingleton as the base lets lookups that miss here fall through to members
		// exposed by the base class's wrapper.
		L.BeginClass(typeof(calrivio.LongRunningExecutor), typeof(calrivio.TSingleton<calrivio.LongRunningExecutor>), "LongRunningExecutor");
		L.RegFunction("AddExec", AddExec);
		L.RegFunction("RemoveExec", RemoveExec);
		L.RegFunction("New", _Createrkt_LongRunningExecutor);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_LongRunningExecutor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.LongRunningExecutor obj = new calrivio.LongRunningExecutor();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.LongRunningExecutor.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddExec(IntPtr L)
	{
		try
		{
			// Overloads are chosen purely by stack size: one argument calls AddExec(function), two
			// add one string, three add two strings, and any other count raises an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckLuaFunction raises a Lua error unless argument 1 is a function, so a string
				// passed first fails here.
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Int32 o = calrivio.LongRunningExecutor.AddExec(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Int32 o = calrivio.LongRunningExecutor.AddExec(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Int32 o = calrivio.LongRunningExecutor.AddExec(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.LongRunningExecutor.AddExec");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveExec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The id is read as a double and truncated, so 5.9 is passed to RemoveExec as 5; the
			// boolean result comes straight from the C# call.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = calrivio.LongRunningExecutor.RemoveExec(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
