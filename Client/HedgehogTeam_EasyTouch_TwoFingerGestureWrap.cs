/*
 * Exposes the EasyTouch TwoFingerGesture type to Lua through ToLua. Register builds a Lua class
 * table and binds a constructor, two clearing methods, a string conversion and one getter/setter
 * pair for each public field. Every bound method is a static callback that Lua invokes with its
 * arguments on the stack of the given state: the gesture instance sits at index 1 and, for
 * setters, the new value at index 2. Each callback converts between Lua values and C# types,
 * touches the field or method directly, and returns the number of values it left on the stack.
 * Exceptions are caught and handed back to Lua as script errors rather than escaping into native
 * code.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_TwoFingerGestureWrap
{
	/// <summary>
	/// Adds the type to the given state; every entry made between BeginClass and EndClass is
	/// attached to the same class table, so a new binding has to be placed inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares System.Object as the base type and TwoFingerGesture as the name scripts see;
		// the calls that follow, up to EndClass, add to this table.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.TwoFingerGesture), typeof(System.Object), "TwoFingerGesture");
		L.RegFunction("ClearPickedObjectData", ClearPickedObjectData);
		L.RegFunction("ClearPickedUIData", ClearPickedUIData);
		// Scripts create instances with TwoFingerGesture.New(), which routes to the creator
		// callback below rather than to a C# constructor directly.
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_TwoFingerGesture);
		// __tostring is the Lua metamethod behind tostring() and print, so printing a gesture goes
		// through the shared ToLua converter instead of a method in this wrapper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a field name with a getter and a setter, so reading
		// gesture.currentGesture in Lua calls get_currentGesture and assigning to it calls
		// set_currentGesture; a field added to the gesture type stays invisible to Lua until a
		// pair is written and registered here.
		L.RegVar("currentGesture", get_currentGesture, set_currentGesture);
		L.RegVar("oldGesture", get_oldGesture, set_oldGesture);
		L.RegVar("finger0", get_finger0, set_finger0);
		L.RegVar("finger1", get_finger1, set_finger1);
		L.RegVar("startTimeAction", get_startTimeAction, set_startTimeAction);
		L.RegVar("timeSinceStartAction", get_timeSinceStartAction, set_timeSinceStartAction);
		L.RegVar("startPosition", get_startPosition, set_startPosition);
		L.RegVar("position", get_position, set_position);
		L.RegVar("deltaPosition", get_deltaPosition, set_deltaPosition);
		L.RegVar("oldStartPosition", get_oldStartPosition, set_oldStartPosition);
		L.RegVar("startDistance", get_startDistance, set_startDistance);
		L.RegVar("fingerDistance", get_fingerDistance, set_fingerDistance);
		L.RegVar("oldFingerDistance", get_oldFingerDistance, set_oldFingerDistance);
		L.RegVar("lockPinch", get_lockPinch, set_lockPinch);
		L.RegVar("lockTwist", get_lockTwist, set_lockTwist);
		L.RegVar("lastPinch", get_lastPinch, set_lastPinch);
		L.RegVar("lastTwistAngle", get_lastTwistAngle, set_lastTwistAngle);
		L.RegVar("pickedObject", get_pickedObject, set_pickedObject);
		L.RegVar("oldPickedObject", get_oldPickedObject, set_oldPickedObject);
		L.RegVar("pickedCamera", get_pickedCamera, set_pickedCamera);
		L.RegVar("isGuiCamera", get_isGuiCamera, set_isGuiCamera);
		L.RegVar("isOverGui", get_isOverGui, set_isOverGui);
		L.RegVar("pickedUIElement", get_pickedUIElement, set_pickedUIElement);
		L.RegVar("dragStart", get_dragStart, set_dragStart);
		L.RegVar("swipeStart", get_swipeStart, set_swipeStart);
		L.RegVar("inSingleDoubleTaps", get_inSingleDoubleTaps, set_inSingleDoubleTaps);
		L.RegVar("tapCurentTime", get_tapCurentTime, set_tapCurentTime);
		// Ends the class begun above and pairs with the BeginClass call.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may invoke through
	/// a LuaCSFunction pointer, which ahead-of-time compiled platforms require; every callback in
	/// this class carries the same marking.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_TwoFingerGesture(IntPtr L)
	{
		try
		{
		
			// lua_gettop gives the number of arguments the script passed, because those are the
			// only values on the callback's stack.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless form is supported: New() creates a gesture, while a call with
			// one or more arguments falls through to the error below.
			if (count == 0)
			{
				HedgehogTeam.EasyTouch.TwoFingerGesture obj = new HedgehogTeam.EasyTouch.TwoFingerGesture();
				// PushObject places the new instance on the stack for the script, and returning 1
				// tells Lua that one result is waiting there.
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			// luaL_throw raises a Lua error with this message, and its return value is passed on
			// so the callback still ends with the int that the delegate type needs.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.TwoFingerGesture.New");
		}
		catch(Exception e)
		{
			// Any C# exception is turned into a Lua error here so that it surfaces in the script
			// instead of unwinding through the native Lua frames that made the call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Bound as gesture:ClearPickedObjectData(); the colon call passes the gesture as the only
	/// argument, so a dot call without self fails the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearPickedObjectData(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, and a call with any other count is rejected before
			// the gesture is touched.
			ToLua.CheckArgsCount(L, 1);
			// The instance comes from argument 1 through the type-checking CheckObject, unlike the
			// getters and setters below, which use ToObject followed by a plain cast.
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.TwoFingerGesture>(L, 1);
			// The clearing happens inside the gesture; the wrapper adds nothing and returns 0
			// because the script receives no results.
			obj.ClearPickedObjectData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearPickedUIData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.TwoFingerGesture>(L, 1);
			obj.ClearPickedUIData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every field getter follows this shape: Lua passes the gesture at index 1, the field is read,
	/// and one value is pushed back. For the GestureType enum, ToLua.Push carries out the
	/// conversion to a Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currentGesture(IntPtr L)
	{
		// o is declared outside the try block so the catch clause can pass the object, or null if
		// the lookup itself failed, to the error helper together with the field-specific message.
		object o = null;
		try
		{
			// ToObject reads index 1 without a type check; a value that is not a TwoFingerGesture
			// makes the cast throw, and a null result passes the cast but fails at the field read,
			// so both cases end in the catch.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.currentGesture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message names the field, so a script that reads currentGesture from nil can see
			// which access failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldGesture(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.oldGesture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldGesture on a nil value");
		}
	}

	/// <summary>
	/// finger0 is pushed with lua_pushinteger, so scripts receive it as an integer rather than a
	/// floating-point number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_finger0(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			int ret = obj.finger0;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_finger1(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			int ret = obj.finger1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger1 on a nil value");
		}
	}

	/// <summary>
	/// Floats are pushed with lua_pushnumber, which widens the C# float to a Lua number; the value
	/// keeps single precision, so 0.1f reads back in Lua as about 0.100000001 rather than 0.1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startTimeAction(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.startTimeAction;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_timeSinceStartAction(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.timeSinceStartAction;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeSinceStartAction on a nil value");
		}
	}

	/// <summary>
	/// Vector2 is a struct, so obj.startPosition yields a copy and the value pushed to Lua is
	/// detached from the gesture; changing its x in a script does not alter the stored field until
	/// the whole vector is assigned back through set_startPosition.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 ret = obj.startPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 ret = obj.position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_deltaPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 ret = obj.deltaPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldStartPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 ret = obj.oldStartPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldStartPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.startDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	/// <summary>
	/// The distance is passed through unchanged, with no unit conversion or range check in the
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fingerDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.fingerDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldFingerDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.oldFingerDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldFingerDistance on a nil value");
		}
	}

	/// <summary>
	/// Boolean fields map to Lua true and false through lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lockPinch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.lockPinch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lockTwist(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.lockTwist;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastPinch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.lastPinch;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastTwistAngle(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.lastTwistAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastTwistAngle on a nil value");
		}
	}

	/// <summary>
	/// Unity object fields are pushed with PushSealed, here and for oldPickedObject, pickedCamera
	/// and pickedUIElement below; GameObject is a reference type, so the script gets the picked
	/// object itself rather than a snapshot of its state.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.GameObject ret = obj.pickedObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldPickedObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.GameObject ret = obj.oldPickedObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPickedObject on a nil value");
		}
	}

	/// <summary>
	/// pickedCamera uses the same push as the GameObject fields, because Camera is likewise a
	/// sealed Unity class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Camera ret = obj.pickedCamera;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isGuiCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.isGuiCamera;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGuiCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isOverGui(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.isOverGui;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOverGui on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedUIElement(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.GameObject ret = obj.pickedUIElement;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dragStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.dragStart;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_swipeStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.swipeStart;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_inSingleDoubleTaps(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.inSingleDoubleTaps;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inSingleDoubleTaps on a nil value");
		}
	}

	/// <summary>
	/// This is the last getter; like the other float fields, its value reaches Lua as a number with
	/// single precision.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tapCurentTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.tapCurentTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCurentTime on a nil value");
		}
	}

	/// <summary>
	/// Setters follow the getter shape, with the new value at index 2, and return 0 because an
	/// assignment leaves no results. The enum value is fetched with CheckObject against the
	/// GestureType type and then unboxed by the cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_currentGesture(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			// If o was null, this assignment throws and the catch reports the nil-index message;
			// by that point argument 2 has already been converted.
			obj.currentGesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldGesture(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			obj.oldGesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_finger0(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero: 2.9
			// stores 2 and -1.5 stores -1, so a fractional finger index is cut down rather than
			// rejected.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.finger0 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_finger1(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// finger1 uses the same truncating conversion as finger0; a number outside the int
			// range gives an unspecified result from this C# cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.finger1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startTimeAction(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The double from Lua is narrowed to float, so low digits can be lost: 16777217 is
			// stored as 16777216, because a float holds integers exactly only up to 2 to the 24th.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startTimeAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_timeSinceStartAction(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.timeSinceStartAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeSinceStartAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// ToVector2 builds a fresh Vector2 from argument 2, and the assignment replaces the
			// whole field; this binding offers no way to set only x or y.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.startPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_deltaPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.deltaPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldStartPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.oldStartPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldStartPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Any Lua number is accepted, including zero and negative values, because nothing here
			// bounds the distance.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fingerDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.fingerDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldFingerDistance(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.oldFingerDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldFingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lockPinch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The flag is read from argument 2 with luaL_checkboolean and stored directly; the
			// wrapper does no other bookkeeping on the gesture.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockPinch = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lockTwist(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockTwist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastPinch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lastPinch = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastTwistAngle(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lastTwistAngle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastTwistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// CheckObject is asked for a GameObject at index 2, and its result is cast before
			// storing; the field then refers to the same object the script passed, not a clone.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pickedObject = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldPickedObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.oldPickedObject = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same pattern as the GameObject setters, typed for UnityEngine.Camera.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.pickedCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isGuiCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isGuiCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGuiCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isOverGui(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOverGui = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOverGui on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedUIElement(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pickedUIElement = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dragStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.dragStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.swipeStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_inSingleDoubleTaps(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.inSingleDoubleTaps = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inSingleDoubleTaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tapCurentTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// This is the last field setter; it narrows the Lua number to float in the same way as
			// set_startTimeAction.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.tapCurentTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCurentTime on a nil value");
		}
	}
}
