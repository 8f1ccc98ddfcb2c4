/*
 * Exposes the MoveDirection enum to Lua as a table of read-only members. Register fills that table
 * between BeginEnum and EndEnum with one getter per member plus IntToEnum, then installs CheckType
 * and Push as the type hooks so generic bound code can check and push this enum.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_MoveDirectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.EventSystems.MoveDirection), "MoveDirection");
		// The null setter leaves the member read-only from Lua.
		L.RegVar("Left", get_Left, null);
		L.RegVar("Up", get_Up, null);
		L.RegVar("Right", get_Right, null);
		L.RegVar("Down", get_Down, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.EventSystems.MoveDirection>.Check = CheckType;
		StackTraits<UnityEngine.EventSystems.MoveDirection>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.EventSystems.MoveDirection arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.EventSystems.MoveDirection), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.MoveDirection.Left);
		// Returns 1 because exactly one value was pushed for Lua to receive.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Up(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.MoveDirection.Up);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.MoveDirection.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Down(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.MoveDirection.Down);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.MoveDirection.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from lua_tonumber is truncated, so 2.9 becomes 2; an integer matching no
		// member is still cast and pushed unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.EventSystems.MoveDirection o = (UnityEngine.EventSystems.MoveDirection)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
