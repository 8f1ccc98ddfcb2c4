/*
 * Exposes the EasyTouch Finger type to Lua through ToLua, with BaseFinger as its base. Register
 * binds a no-argument constructor, a string conversion and six fields as getter/setter pairs.
 * Getters read the receiver from stack slot 1 and push one value, choosing the push call by type:
 * pushnumber for the float, pushinteger for the int, and ToLua.Push for the Vector2 and the enums.
 * Setters read the new value from slot 2, convert it to the field's type, assign it and return 0.
 * Every callback turns a managed exception into a Lua error, passing along the receiver and a
 * nil-index message.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_FingerWrap
{
	public static void Register(LuaState L)
	{
		// Naming BaseFinger as the base links this class to that type's registration, so members
		// registered there can be reached from a Finger.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.Finger), typeof(HedgehogTeam.EasyTouch.BaseFinger), "Finger");
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_Finger);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("startTimeAction", get_startTimeAction, set_startTimeAction);
		L.RegVar("oldPosition", get_oldPosition, set_oldPosition);
		L.RegVar("tapCount", get_tapCount, set_tapCount);
		L.RegVar("phase", get_phase, set_phase);
		L.RegVar("gesture", get_gesture, set_gesture);
		L.RegVar("oldSwipeType", get_oldSwipeType, set_oldSwipeType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_Finger(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments is accepted. Calling New(x) with any argument raises
			// the error below.
			if (count == 0)
			{
				HedgehogTeam.EasyTouch.Finger obj = new HedgehogTeam.EasyTouch.Finger();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.Finger.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startTimeAction(IntPtr L)
	{
		// Kept outside the try so the catch can report the receiver, which is null if slot 1 held
		// nothing usable.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			System.Single ret = obj.startTimeAction;
			// The float is widened to a Lua number, so 1.5f arrives as 1.5.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oldPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			UnityEngine.Vector2 ret = obj.oldPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			System.Int32 ret = obj.tapCount;
			// tapCount is pushed as a Lua integer, not a float number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_phase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			UnityEngine.TouchPhase ret = obj.phase;
			// The enum goes through ToLua.Push rather than a raw integer push, so Lua receives a
			// TouchPhase value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.gesture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gesture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oldSwipeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection ret = obj.oldSwipeType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldSwipeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startTimeAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// luaL_checknumber raises a Lua error unless slot 2 is a number. The returned double
			// is then narrowed to float, so precision beyond single can be lost.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startTimeAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_oldPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// Converts slot 2 to a Vector2 through ToLua's vector conversion, the counterpart of
			// the Push used in get_oldPosition.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.oldPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The cast truncates toward zero: a Lua value of 2.9 stores tapCount 2, and -1.5
			// stores -1.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tapCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_phase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The enum setters require slot 2 to hold a value of the exact enum type. CheckObject
			// raises a Lua error otherwise, and the cast unboxes the result.
			UnityEngine.TouchPhase arg0 = (UnityEngine.TouchPhase)ToLua.CheckObject(L, 2, typeof(UnityEngine.TouchPhase));
			obj.phase = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// Same checked conversion as set_phase, applied to GestureType.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			obj.gesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gesture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_oldSwipeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// Same checked conversion, applied to SwipeDirection. Returns 0 like the other
			// setters, because nothing is pushed.
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection arg0 = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
			obj.oldSwipeType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldSwipeType on a nil value");
		}
	}
}
