/*
 * Gives Lua a read-only InputButton table mirroring the three members of
 * PointerEventData.InputButton. Register binds each member to a getter, adds IntToEnum, and closes
 * the table, then points the generic check and push hooks at this class.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventData_InputButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.EventSystems.PointerEventData.InputButton), "InputButton");
		L.RegVar("Left", get_Left, null);
		L.RegVar("Right", get_Right, null);
		L.RegVar("Middle", get_Middle, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are static fields per enum type, so calling Register again just reassigns
		// the same two methods.
		TypeTraits<UnityEngine.EventSystems.PointerEventData.InputButton>.Check = CheckType;
		StackTraits<UnityEngine.EventSystems.PointerEventData.InputButton>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.EventSystems.PointerEventData.InputButton arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.EventSystems.PointerEventData.InputButton), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.InputButton.Left);
		// Lua reads the 1 as the count of values returned on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.InputButton.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Middle(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.InputButton.Middle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast applies no range check, so IntToEnum(7) returns an InputButton holding 7, which
		// equals none of Left, Right or Middle.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.EventSystems.PointerEventData.InputButton o = (UnityEngine.EventSystems.PointerEventData.InputButton)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
