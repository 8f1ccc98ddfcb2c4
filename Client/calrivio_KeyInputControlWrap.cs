/*
 * Exposes calrivio.KeyInputControl to Lua scripts. Register binds each Lua-visible name to a
 * static callback, and each callback reads its arguments from the Lua stack, calls the matching
 * member on the component and pushes any result back. Method callbacks check the argument count
 * and types before calling, and every callback turns a thrown exception into a Lua error that is
 * reported to the calling script. Scripts see these bindings only after Register has run on their
 * LuaState.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_KeyInputControlWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua lookups that miss here fall through to the
		// base class's registered members.
		L.BeginClass(typeof(calrivio.KeyInputControl), typeof(UnityEngine.MonoBehaviour), "KeyInputControl");
		L.RegFunction("RegionKeyCode", RegionKeyCode);
		L.RegFunction("UnRegionKeyCode", UnRegionKeyCode);
		L.RegFunction("ClearKeyCodes", ClearKeyCodes);
		// The __eq metamethod lets Lua's == compare two wrapped components through Unity's
		// equality, not by userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnKeyDown", get_OnKeyDown, set_OnKeyDown);
		L.RegVar("OnKeyUp", get_OnKeyUp, set_OnKeyUp);
		L.RegVar("onPauseOrLostFocus", get_onPauseOrLostFocus, set_onPauseOrLostFocus);
		// A null setter makes mousePosition read-only from Lua, so assigning it from a script
		// raises an error.
		L.RegVar("mousePosition", get_mousePosition, null);
		L.EndClass();
	}

	/// <summary>
	/// The returned int is the number of values pushed onto the Lua stack, following the Lua C
	/// function convention; 0 means nothing is returned to the script.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegionKeyCode(IntPtr L)
	{
		try
		{
			// Two arguments are required because a colon call passes the component itself as
			// argument 1 and the key code as argument 2.
			ToLua.CheckArgsCount(L, 2);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)ToLua.CheckObject<calrivio.KeyInputControl>(L, 1);
			// luaL_checknumber yields a double and the cast drops any fraction, so a script
			// passing 3.7 registers key code 3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RegionKeyCode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegionKeyCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)ToLua.CheckObject<calrivio.KeyInputControl>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.UnRegionKeyCode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearKeyCodes(IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so calling ClearKeyCodes with any extra argument
			// fails the count check.
			ToLua.CheckArgsCount(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)ToLua.CheckObject<calrivio.KeyInputControl>(L, 1);
			obj.ClearKeyCodes();
			return 0;
		}
		catch (Exception e)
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
			// ToObject gives null for nil, and the cast throws for a value that is not a
			// UnityEngine.Object, which the catch reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so a destroyed component compares equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnKeyDown(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver to the error report and
		// produce the nil-index message when the script indexed a nil value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			calrivio.KeyInputControl.KeyCodeEvent ret = obj.OnKeyDown;
			// The event object itself is pushed, so listeners added to it from Lua attach to the
			// component's live event.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnKeyDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnKeyUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			calrivio.KeyInputControl.KeyCodeEvent ret = obj.OnKeyUp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnKeyUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPauseOrLostFocus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			calrivio.KeyInputControl.KeyCodeEvent ret = obj.onPauseOrLostFocus;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPauseOrLostFocus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mousePosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			UnityEngine.Vector3 ret = obj.mousePosition;
			// The Vector3 is pushed by value, so changing the returned vector in Lua does not move
			// anything on the component.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mousePosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnKeyDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			// CheckObject rejects a value of any other type, so only a KeyCodeEvent can replace
			// the field.
			calrivio.KeyInputControl.KeyCodeEvent arg0 = (calrivio.KeyInputControl.KeyCodeEvent)ToLua.CheckObject<calrivio.KeyInputControl.KeyCodeEvent>(L, 2);
			// Assignment replaces the whole event object, so listeners registered on the previous
			// one stop receiving calls from this component.
			obj.OnKeyDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnKeyDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnKeyUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			calrivio.KeyInputControl.KeyCodeEvent arg0 = (calrivio.KeyInputControl.KeyCodeEvent)ToLua.CheckObject<calrivio.KeyInputControl.KeyCodeEvent>(L, 2);
			obj.OnKeyUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnKeyUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPauseOrLostFocus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.KeyInputControl obj = (calrivio.KeyInputControl)o;
			calrivio.KeyInputControl.KeyCodeEvent arg0 = (calrivio.KeyInputControl.KeyCodeEvent)ToLua.CheckObject<calrivio.KeyInputControl.KeyCodeEvent>(L, 2);
			obj.onPauseOrLostFocus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPauseOrLostFocus on a nil value");
		}
	}
}
