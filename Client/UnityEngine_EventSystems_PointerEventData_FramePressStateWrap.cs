/*
 * Binds PointerEventData.FramePressState into Lua as a table named FramePressState. Register adds
 * a read-only entry for each of the four members and an IntToEnum converter, and closes the table.
 * Only then does it set the TypeTraits and StackTraits hooks to CheckType and Push, which forward
 * to TypeChecker and ToLua for this enum type.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventData_FramePressStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.EventSystems.PointerEventData.FramePressState), "FramePressState");
		// Each entry pairs a getter with a null setter, so a script can read
		// FramePressState.Pressed but cannot assign it.
		L.RegVar("Pressed", get_Pressed, null);
		L.RegVar("Released", get_Released, null);
		L.RegVar("PressedAndReleased", get_PressedAndReleased, null);
		L.RegVar("NotChanged", get_NotChanged, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.EventSystems.PointerEventData.FramePressState>.Check = CheckType;
		StackTraits<UnityEngine.EventSystems.PointerEventData.FramePressState>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.EventSystems.PointerEventData.FramePressState arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.EventSystems.PointerEventData.FramePressState), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pressed(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.FramePressState.Pressed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Released(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.FramePressState.Released);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PressedAndReleased(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.FramePressState.PressedAndReleased);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotChanged(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.EventSystems.PointerEventData.FramePressState.NotChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 only, so any extra arguments are ignored; a fractional number such as
		// 1.5 truncates to 1 before the cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.EventSystems.PointerEventData.FramePressState o = (UnityEngine.EventSystems.PointerEventData.FramePressState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
