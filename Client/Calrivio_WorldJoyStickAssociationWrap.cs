/*
 * Binds calrivio.WorldJoyStickAssociation to Lua with two methods, equality and string
 * metamethods, and eleven properties, of which Instance and CurrentPosition are read-only.
 * Register pairs each property name with a get_ and set_ callback. Lua calls these with the object
 * at stack index 1 and, for setters, the new value at index 2. Instance callbacks read the
 * receiver with an unchecked ToObject, so a nil receiver surfaces as an exception, which the catch
 * reports with a message naming the property. IsUseMouse, Instance and HideCancelBtn work on
 * static members and read no receiver.
 */
#pragma warning disable 169
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Local
public class calrivio_WorldJoyStickAssociationWrap
{
    /// <summary>
    /// These are cached delegates for the registered callbacks. Holding them in static fields gives
    /// one delegate per callback across repeated Register calls and keeps each one referenced while
    /// native Lua holds its pointer.
    /// </summary>
    private static LuaInterface.LuaCSFunction automaticallySetsTargetFunction;
    private static LuaInterface.LuaCSFunction hideCancelBtnFunction;
    private static LuaInterface.LuaCSFunction equalityFunction;
    private static LuaInterface.LuaCSFunction toStringFunction;

    private static LuaInterface.LuaCSFunction getJoyStickIdFunction;
    private static LuaInterface.LuaCSFunction setJoyStickIdFunction;
    private static LuaInterface.LuaCSFunction getThumbObjectFunction;
    private static LuaInterface.LuaCSFunction setThumbObjectFunction;
    private static LuaInterface.LuaCSFunction getRadiusFunction;
    private static LuaInterface.LuaCSFunction setRadiusFunction;
    private static LuaInterface.LuaCSFunction getRotateModeFunction;
    private static LuaInterface.LuaCSFunction setRotateModeFunction;
    private static LuaInterface.LuaCSFunction getDefaultForwardFunction;
    private static LuaInterface.LuaCSFunction setDefaultForwardFunction;
    private static LuaInterface.LuaCSFunction getIsLockingToTargetFunction;
    private static LuaInterface.LuaCSFunction setIsLockingToTargetFunction;
    private static LuaInterface.LuaCSFunction getIsUseMouseFunction;
    private static LuaInterface.LuaCSFunction setIsUseMouseFunction;
    private static LuaInterface.LuaCSFunction getTargetPositionFunction;
    private static LuaInterface.LuaCSFunction setTargetPositionFunction;
    /// <summary>
    /// Instance and CurrentPosition have only a getter field because they are registered with a
    /// null setter.
    /// </summary>
    private static LuaInterface.LuaCSFunction getInstanceFunction;
    private static LuaInterface.LuaCSFunction getCurrentPositionFunction;
    private static LuaInterface.LuaCSFunction getCurrentDirectionFunction;
    private static LuaInterface.LuaCSFunction setCurrentDirectionFunction;

	public static void Register(LuaInterface.LuaState L)
	{
		// Lua sees the type as WorldJoyStickAssociation without the calrivio namespace. Members not
		// registered here are looked up through the MonoBehaviour base.
		L.BeginClass(typeof(calrivio.WorldJoyStickAssociation), typeof(UnityEngine.MonoBehaviour), "WorldJoyStickAssociation");

		// Methods are registered through RegFunction; properties are registered through RegVar
		// below.
		L.RegFunction("AutomaticallySetsTarget", automaticallySetsTargetFunction ?? (automaticallySetsTargetFunction = new LuaInterface.LuaCSFunction(AutomaticallySetsTarget)));

		L.RegFunction("HideCancelBtn", hideCancelBtnFunction ?? (hideCancelBtnFunction = new LuaInterface.LuaCSFunction(HideCancelBtn)));

		// __eq and __tostring are metamethods; __tostring uses the shared ToLua conversion rather
		// than a function written for this type.
		L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaInterface.LuaCSFunction(op_Equality)));

		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)));

		// RegVar binds a property name to a getter and a setter, so Lua reads obj.JoyStickID
		// through get_JoyStickID and assigns it through set_JoyStickID.
		L.RegVar("JoyStickID", getJoyStickIdFunction ?? (getJoyStickIdFunction = new LuaInterface.LuaCSFunction(get_JoyStickID)), setJoyStickIdFunction ?? (setJoyStickIdFunction = new LuaInterface.LuaCSFunction(set_JoyStickID)));

		L.RegVar("ThumbObject", getThumbObjectFunction ?? (getThumbObjectFunction = new LuaInterface.LuaCSFunction(get_ThumbObject)), setThumbObjectFunction ?? (setThumbObjectFunction = new LuaInterface.LuaCSFunction(set_ThumbObject)));

		L.RegVar("Radius", getRadiusFunction ?? (getRadiusFunction = new LuaInterface.LuaCSFunction(get_Radius)), setRadiusFunction ?? (setRadiusFunction = new LuaInterface.LuaCSFunction(set_Radius)));

		L.RegVar("RotateMode", getRotateModeFunction ?? (getRotateModeFunction = new LuaInterface.LuaCSFunction(get_RotateMode)), setRotateModeFunction ?? (setRotateModeFunction = new LuaInterface.LuaCSFunction(set_RotateMode)));

		L.RegVar("DefaultForward", getDefaultForwardFunction ?? (getDefaultForwardFunction = new LuaInterface.LuaCSFunction(get_DefaultForward)), setDefaultForwardFunction ?? (setDefaultForwardFunction = new LuaInterface.LuaCSFunction(set_DefaultForward)));

		L.RegVar("IsLockingToTarget", getIsLockingToTargetFunction ?? (getIsLockingToTargetFunction = new LuaInterface.LuaCSFunction(get_IsLockingToTarget)), setIsLockingToTargetFunction ?? (setIsLockingToTargetFunction = new LuaInterface.LuaCSFunction(set_IsLockingToTarget)));

		L.RegVar("IsUseMouse", getIsUseMouseFunction ?? (getIsUseMouseFunction = new LuaInterface.LuaCSFunction(get_IsUseMouse)), setIsUseMouseFunction ?? (setIsUseMouseFunction = new LuaInterface.LuaCSFunction(set_IsUseMouse)));

		L.RegVar("TargetPosition", getTargetPositionFunction ?? (getTargetPositionFunction = new LuaInterface.LuaCSFunction(get_TargetPosition)), setTargetPositionFunction ?? (setTargetPositionFunction = new LuaInterface.LuaCSFunction(set_TargetPosition)));

		// A null setter is passed, so Lua gets no route here to assign Instance.
		L.RegVar("Instance", getInstanceFunction ?? (getInstanceFunction = new LuaInterface.LuaCSFunction(get_Instance)), null);

		L.RegVar("CurrentPosition", getCurrentPositionFunction ?? (getCurrentPositionFunction = new LuaInterface.LuaCSFunction(get_CurrentPosition)), null);

		L.RegVar("CurrentDirection", getCurrentDirectionFunction ?? (getCurrentDirectionFunction = new LuaInterface.LuaCSFunction(get_CurrentDirection)), setCurrentDirectionFunction ?? (setCurrentDirectionFunction = new LuaInterface.LuaCSFunction(set_CurrentDirection)));

		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AutomaticallySetsTarget(System.IntPtr L)
	{
		try
		{
			// There are four arguments: the receiver at index 1 and three numbers, as in
			// joystick:AutomaticallySetsTarget(a, b, c).
			LuaInterface.ToLua.CheckArgsCount(L, 4);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)LuaInterface.ToLua.CheckObject<calrivio.WorldJoyStickAssociation>(L, 1);

			// luaL_checknumber raises a Lua error for a non-number argument. The double it returns
			// is narrowed to float, so any precision beyond float is lost.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);

			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);

			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);

			obj.AutomaticallySetsTarget(arg0, arg1, arg2);

			// Returning 0 pushes no result, so the Lua call evaluates to nothing.
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int HideCancelBtn(System.IntPtr L)
	{
		try
		{
			// HideCancelBtn is static, so index 1 holds a Transform argument rather than a
			// WorldJoyStickAssociation receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);

			// The cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2. A number
			// outside the int range gives an unspecified result rather than an error.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);

			calrivio.WorldJoyStickAssociation.HideCancelBtn(arg0, arg1);

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// ToObject accepts nil and gives null, so comparing with nil raises no error. A
			// non-Unity operand fails the cast and is reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);

			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);

			// This uses UnityEngine.Object's overloaded ==, which also reports a destroyed object
			// as equal to null.
			bool o = arg0 == arg1;

			LuaInterface.LuaDLL.lua_pushboolean(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_JoyStickID(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass along whether the receiver was nil
		// when it builds the error.
		object o = null;

		try
		{
			// The receiver is not type-checked. A wrong type throws at the cast below, and nil
			// throws at the property read; both cases end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			int ret = obj.JoyStickID;

			LuaInterface.LuaDLL.lua_pushinteger(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			// Passing o and this message lets the error name the property when the receiver was
			// nil, instead of giving only the raw exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index JoyStickID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ThumbObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// Transform is a reference type, so Lua gets a handle to the same Transform, not a
			// copy.
			UnityEngine.Transform ret = obj.ThumbObject;

			LuaInterface.ToLua.Push(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ThumbObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Radius(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			float ret = obj.Radius;

			// Radius is a float, so it is widened to double when pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Radius on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RotateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			bool ret = obj.RotateMode;

			LuaInterface.LuaDLL.lua_pushboolean(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultForward(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// Vector3 is a struct, so Lua receives a copy. Changing its x, y or z in Lua leaves
			// DefaultForward unchanged until the whole vector is assigned back.
			UnityEngine.Vector3 ret = obj.DefaultForward;

			LuaInterface.ToLua.Push(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultForward on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsLockingToTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			bool ret = obj.IsLockingToTarget;

			LuaInterface.LuaDLL.lua_pushboolean(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLockingToTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsUseMouse(System.IntPtr L)
	{
		try
		{
			// IsUseMouse is static, so the getter reads nothing from the stack and the catch has
			// no receiver to report; that is why the plain exception form is used.
			LuaInterface.LuaDLL.lua_pushboolean(L, calrivio.WorldJoyStickAssociation.IsUseMouse);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TargetPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			UnityEngine.Vector3 ret = obj.TargetPosition;

			LuaInterface.ToLua.Push(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Instance is read from the static member on each access, so Lua sees whatever object
			// it holds at that moment.
			LuaInterface.ToLua.Push(L, calrivio.WorldJoyStickAssociation.Instance);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurrentPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// This property is read-only from Lua, but each read pushes a fresh copy, so the value
			// shows the position at the time of the read.
			UnityEngine.Vector3 ret = obj.CurrentPosition;

			LuaInterface.ToLua.Push(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurrentDirection(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			UnityEngine.Vector3 ret = obj.CurrentDirection;

			LuaInterface.ToLua.Push(L, ret);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentDirection on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_JoyStickID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// This truncates the same way as HideCancelBtn's int argument, so assigning 3.9 stores
			// 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);

			obj.JoyStickID = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index JoyStickID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ThumbObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// CheckObject requires the assigned value to be a Transform and raises a Lua error for
			// any other type.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);

			obj.ThumbObject = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ThumbObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Radius(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// The value is narrowed from double to float, as in AutomaticallySetsTarget.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);

			obj.Radius = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Radius on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RotateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

			obj.RotateMode = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DefaultForward(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// ToVector3 reads the Lua vector at index 2 into a new struct, so the object stores
			// its own copy and later edits to the Lua value do not reach it.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);

			obj.DefaultForward = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultForward on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsLockingToTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

			obj.IsLockingToTarget = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLockingToTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsUseMouse(System.IntPtr L)
	{
		try
		{
			// The static setter does not read index 1; the assigned value sits at index 2, the
			// same position an instance setter uses.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

			calrivio.WorldJoyStickAssociation.IsUseMouse = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TargetPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			// Setting TargetPosition replaces the whole vector. After editing one component of a
			// value read earlier, Lua must assign the vector back through here for the change to
			// take effect.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);

			obj.TargetPosition = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CurrentDirection(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);

			calrivio.WorldJoyStickAssociation obj = (calrivio.WorldJoyStickAssociation)o;

			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);

			// Unlike CurrentPosition, CurrentDirection has a registered setter, so an assignment
			// from Lua lands here.
			obj.CurrentDirection = arg0;

			return 0;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentDirection on a nil value");
		}
	}
}
