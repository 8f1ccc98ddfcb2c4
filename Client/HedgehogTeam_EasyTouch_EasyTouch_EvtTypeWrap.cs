/*
 * Exposes the members of the EasyTouch event-type enum to Lua as a read-only enum table named
 * "EvtType", using the tolua# binding API. Register opens the enum table on a LuaState, binds each
 * member name to a getter callback that pushes that single constant, adds an IntToEnum function,
 * and closes the table. Afterwards it installs Push and CheckType in the generic per-type trait
 * slots for this enum. The getters, IntToEnum, Push and CheckType hold no state of their own;
 * every value they produce comes from the enum itself or from the Lua stack.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_EvtTypeWrap
{
	/// <summary>
	/// Must run while L is between other registrations at the level where the enum table should
	/// appear. Every RegVar and RegFunction below has to sit between BeginEnum and EndEnum so that
	/// it lands in the enum table and not in the surrounding scope.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the enum table under the short name "EvtType" rather than the full namespace path,
		// so Lua code refers to it by that name inside whatever module is currently open.
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), "EvtType");

		// The setter argument is null, so only a getter is registered for each member; reading
		// EvtType.None from Lua calls get_None, and no C# setter exists for assignment.
		L.RegVar("None", get_None, null);

		L.RegVar("On_TouchStart", get_On_TouchStart, null);

		L.RegVar("On_TouchDown", get_On_TouchDown, null);

		L.RegVar("On_TouchUp", get_On_TouchUp, null);

		L.RegVar("On_SimpleTap", get_On_SimpleTap, null);

		L.RegVar("On_DoubleTap", get_On_DoubleTap, null);

		L.RegVar("On_LongTapStart", get_On_LongTapStart, null);

		L.RegVar("On_LongTap", get_On_LongTap, null);

		L.RegVar("On_LongTapEnd", get_On_LongTapEnd, null);

		L.RegVar("On_DragStart", get_On_DragStart, null);

		L.RegVar("On_Drag", get_On_Drag, null);

		L.RegVar("On_DragEnd", get_On_DragEnd, null);

		L.RegVar("On_SwipeStart", get_On_SwipeStart, null);

		L.RegVar("On_Swipe", get_On_Swipe, null);

		L.RegVar("On_SwipeEnd", get_On_SwipeEnd, null);

		// The two-finger variants are registered with their own getters; they are separate enum
		// members, not flags combined with the one-finger ones.
		L.RegVar("On_TouchStart2Fingers", get_On_TouchStart2Fingers, null);

		L.RegVar("On_TouchDown2Fingers", get_On_TouchDown2Fingers, null);

		L.RegVar("On_TouchUp2Fingers", get_On_TouchUp2Fingers, null);

		L.RegVar("On_SimpleTap2Fingers", get_On_SimpleTap2Fingers, null);

		L.RegVar("On_DoubleTap2Fingers", get_On_DoubleTap2Fingers, null);

		L.RegVar("On_LongTapStart2Fingers", get_On_LongTapStart2Fingers, null);

		L.RegVar("On_LongTap2Fingers", get_On_LongTap2Fingers, null);

		L.RegVar("On_LongTapEnd2Fingers", get_On_LongTapEnd2Fingers, null);

		L.RegVar("On_Twist", get_On_Twist, null);

		L.RegVar("On_TwistEnd", get_On_TwistEnd, null);

		L.RegVar("On_Pinch", get_On_Pinch, null);

		L.RegVar("On_PinchIn", get_On_PinchIn, null);

		L.RegVar("On_PinchOut", get_On_PinchOut, null);

		L.RegVar("On_PinchEnd", get_On_PinchEnd, null);

		L.RegVar("On_DragStart2Fingers", get_On_DragStart2Fingers, null);

		L.RegVar("On_Drag2Fingers", get_On_Drag2Fingers, null);

		L.RegVar("On_DragEnd2Fingers", get_On_DragEnd2Fingers, null);

		L.RegVar("On_SwipeStart2Fingers", get_On_SwipeStart2Fingers, null);

		L.RegVar("On_Swipe2Fingers", get_On_Swipe2Fingers, null);

		L.RegVar("On_SwipeEnd2Fingers", get_On_SwipeEnd2Fingers, null);

		L.RegVar("On_EasyTouchIsReady", get_On_EasyTouchIsReady, null);

		L.RegVar("On_Cancel", get_On_Cancel, null);

		L.RegVar("On_Cancel2Fingers", get_On_Cancel2Fingers, null);

		L.RegVar("On_OverUIElement", get_On_OverUIElement, null);

		L.RegVar("On_UIElementTouchUp", get_On_UIElementTouchUp, null);
		// IntToEnum is registered as a function in the same table, giving Lua a way to turn a
		// plain number into an enum value, for example one read from data or computed at run time.
		L.RegFunction("IntToEnum", IntToEnum);
		// Closes the enum table; registrations after this point would no longer belong to it.
		L.EndEnum();
		// Stores CheckType in the static TypeTraits slot for this enum type, so code that reads
		// that slot checks Lua arguments of this type through CheckType.
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.EvtType>.Check = CheckType;
		// Likewise stores Push in the StackTraits slot, so code that reads that slot pushes values
		// of this enum through Push.
		StackTraits<HedgehogTeam.EasyTouch.EasyTouch.EvtType>.Push = Push;
	}

	/// <summary>
	/// Forwards to the ToLua.Push overload chosen by the enum's static type; it pushes exactly one
	/// value onto the stack of L.
	/// </summary>
	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.EvtType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Returns whether the Lua value at stack index pos passes TypeChecker's enum check for this
	/// enum type; it does not pop or convert the value.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), L, pos);
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled Unity builds need in order to produce a callable entry point.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.None);
		// A Lua C function returns the number of results it pushed; 1 here tells Lua that the
		// pushed enum value is the result of the field read.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchStart(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchDown(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchUp(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SimpleTap(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DoubleTap(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapStart(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTap(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapEnd(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragStart(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Drag(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragEnd(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeStart(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Swipe(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeEnd(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchStart2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchDown2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TouchUp2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SimpleTap2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DoubleTap2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapStart2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTap2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapEnd2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Twist(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Twist);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TwistEnd(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TwistEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Pinch(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Pinch);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchIn(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchIn);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchOut(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchOut);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchEnd(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragStart2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Drag2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragEnd2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeStart2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Swipe2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeEnd2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_EasyTouchIsReady(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_EasyTouchIsReady);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Cancel(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Cancel2Fingers(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel2Fingers);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_OverUIElement(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_OverUIElement);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_UIElementTouchUp(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_UIElementTouchUp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and 0 when the value is not a number or numeric string;
		// the int cast truncates toward zero, so 3.9 becomes 3 and -1.5 becomes -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast from int to an enum does not check that the number names a defined member, so
		// any integer produces a value, including ones outside the registered names.
		HedgehogTeam.EasyTouch.EasyTouch.EvtType o = (HedgehogTeam.EasyTouch.EasyTouch.EvtType)arg0;
		ToLua.Push(L, o);
		// One result is pushed, so the Lua call yields exactly one enum value.
		return 1;
	}
}
