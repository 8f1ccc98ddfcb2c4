/*
 * Exposes NavMeshPath to Lua as a class with a zero-argument New, ClearCorners, and read-only
 * corners and status properties. Each callback reads its receiver from stack slot 1, returns how
 * many values it pushed, and hands any C# exception to toluaL_exception.
 */
using System;
using LuaInterface;

public class UnityEngine_AI_NavMeshPathWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AI.NavMeshPath), typeof(System.Object), "NavMeshPath");
		L.RegFunction("ClearCorners", ClearCorners);
		L.RegFunction("New", _CreateUnityEngine_AI_NavMeshPath);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("corners", get_corners, null);
		L.RegVar("status", get_status, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AI_NavMeshPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a path; any other argument count raises a Lua
			// error naming New.
			if (count == 0)
			{
				UnityEngine.AI.NavMeshPath obj = new UnityEngine.AI.NavMeshPath();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AI.NavMeshPath.New");
			}			
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCorners(IntPtr L)
	{
		try
		{
			// Slot 1 must be the path itself and is type-checked as a NavMeshPath, whereas the
			// getters below only cast what ToObject returns.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AI.NavMeshPath obj = (UnityEngine.AI.NavMeshPath)ToLua.CheckObject(L, 1, typeof(UnityEngine.AI.NavMeshPath));
			obj.ClearCorners();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_corners(IntPtr L)
	{
		// Declared before the try so the handler gets whatever slot 1 yielded, null included,
		// together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshPath obj = (UnityEngine.AI.NavMeshPath)o;
			UnityEngine.Vector3[] ret = obj.corners;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index corners on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_status(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshPath obj = (UnityEngine.AI.NavMeshPath)o;
			UnityEngine.AI.NavMeshPathStatus ret = obj.status;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index status on a nil value");
		}
	}
}
