/*
 * Exposes the NavMeshPathStatus enum to Lua as a table of three read-only constants and an
 * IntToEnum converter. It also installs check and push hooks for this type in TypeTraits and
 * StackTraits so generic marshalling code can handle it.
 */
using System;
using LuaInterface;

public class UnityEngine_AI_NavMeshPathStatusWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AI.NavMeshPathStatus), "NavMeshPathStatus");
		L.RegVar("PathComplete", get_PathComplete, null);
		L.RegVar("PathPartial", get_PathPartial, null);
		L.RegVar("PathInvalid", get_PathInvalid, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.AI.NavMeshPathStatus>.Check = CheckType;
		StackTraits<UnityEngine.AI.NavMeshPathStatus>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.AI.NavMeshPathStatus arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.AI.NavMeshPathStatus), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PathComplete(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AI.NavMeshPathStatus.PathComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PathPartial(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AI.NavMeshPathStatus.PathPartial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PathInvalid(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AI.NavMeshPathStatus.PathInvalid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates it, so 2.7 becomes 2. The enum
		// cast below then accepts any int, including one that names no member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AI.NavMeshPathStatus o = (UnityEngine.AI.NavMeshPathStatus)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
