/*
 * Exposes calrivio.CameraFramePassiveLookAt to Lua through tolua. Register builds a Lua class
 * table that maps names to the static callbacks below. When Lua calls one of them, the callback
 * reads its arguments by stack position, converts them to managed types, calls the camera member
 * and pushes any result. For instance members, stack index 1 is the camera object. Tuning values
 * get both a getter and a setter, while the current camera state (position, mode, focus, angles,
 * speed) is get-only. Register must run on the LuaState before any script touches the class.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for calrivio.CameraFramePassiveLookAt. Every entry point takes the Lua state and returns
/// how many values it left on the Lua stack, and every one catches managed exceptions and turns
/// them into Lua errors so none crosses the native boundary.
/// </summary>
public class calrivio_CameraFramePassiveLookAtWrap {
	/// <summary>
	/// Constructor behind Lua's CameraFramePassiveLookAt.New(). It accepts only a call with no
	/// arguments and returns the new object as one pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_CameraFramePassiveLookAt(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the number of arguments, so New() with no arguments takes this
			// branch. New(x) or any other argument count falls through to the error below.
			if (count == 0) {
				calrivio.CameraFramePassiveLookAt obj = new calrivio.CameraFramePassiveLookAt();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				// luaL_throw raises a Lua error instead of returning normally. Its return value
				// only satisfies the int signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CameraFramePassiveLookAt.New");
			}
		}
		catch (Exception e) {
			// Any managed exception from the constructor becomes a Lua error here, so it never
			// unwinds into native Lua code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as cam:Reset(pos, a, b, c), which puts the object at index 1 and then four values.
	/// CheckArgsCount rejects any other total, so dot-call syntax without the object fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 5);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)ToLua.CheckObject<calrivio.CameraFramePassiveLookAt>(L, 1);
			// Unlike the other arguments, the Vector3 is read with ToVector3 rather than a Check*
			// call.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// luaL_checknumber returns a Lua double, and the cast to float can lose precision for
			// large or very fine values.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.Reset(arg0, arg1, arg2, arg3);
			// Returns 0 because Reset pushes nothing back to Lua.
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// UpdateCamera is overloaded, so the wrapper picks the managed overload from the argument
	/// count instead of using CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCamera(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// cam:UpdateCamera(t) gives a count of 2 and calls the single-Transform overload.
			// cam:UpdateCamera(t, 0.5) gives 3 and passes 0.5 as the float.
			if (count == 2) {
				calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)ToLua.CheckObject<calrivio.CameraFramePassiveLookAt>(L, 1);
				// CheckObject checks that index 2 holds a Transform before the call, so a wrong
				// type raises a Lua error here rather than inside UpdateCamera.
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3) {
				calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)ToLua.CheckObject<calrivio.CameraFramePassiveLookAt>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else {
				// Any count other than 2 or 3 ends up here. That includes a call that leaves out
				// the camera object.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePassiveLookAt.UpdateCamera");
			}
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects exactly the camera object and one Transform. Like UpdateCamera, it returns nothing
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAudioListener(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)ToLua.CheckObject<calrivio.CameraFramePassiveLookAt>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.UpdateAudioListener(arg0);
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the object, so cam:AlignTarget() is the single accepted form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AlignTarget(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)ToLua.CheckObject<calrivio.CameraFramePassiveLookAt>(L, 1);
			obj.AlignTarget();
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static member: no object sits on the stack, so the angle is read from index 1. Calling it as
	/// CameraFramePassiveLookAt.AdjustYawAngle(x) gives a count of 1. Colon syntax would make the
	/// count 2 and fail the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AdjustYawAngle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float o = calrivio.CameraFramePassiveLookAt.AdjustYawAngle(arg0);
			// The float result is widened back to a Lua number and counted as one return value.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same static pattern as AdjustYawAngle: one numeric argument at index 1 and one numeric
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AdjustPitchAngle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float o = calrivio.CameraFramePassiveLookAt.AdjustPitchAngle(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern shared by every get_ callback below. Lua passes the indexed object at index
	/// 1, and the callback pushes the property value as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetLookAtPosition(IntPtr L) {
		// Declared outside the try so the catch block can pass whatever was read, including null,
		// to the error report.
		object o = null;

		try {
			// ToObject does not check the type. A nil receiver gives null and fails on the
			// property access, and a different type fails on the cast. Both exceptions are caught
			// below.
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			UnityEngine.Vector3 ret = obj.TargetLookAtPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e) {
			// Passing o lets the error reporting see whether the receiver was null, alongside a
			// message that names this property.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetLookAtPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetFocusDistance(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.TargetFocusDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetFocusDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetYawAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.TargetYawAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetYawAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetPitchAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.TargetPitchAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPitchAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Stiffness(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.Stiffness;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stiffness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DriftResistance(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.DriftResistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DriftResistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StableCameraSpeed(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.StableCameraSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StableCameraSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AngularVelocity(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.AngularVelocity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AngularVelocity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PassThroughStiffness(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.PassThroughStiffness;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PassThroughStiffness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AlwaysFocusOnTarget(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			// The bool is pushed as a Lua boolean, not a number, so scripts get true or false.
			bool ret = obj.AlwaysFocusOnTarget;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AlwaysFocusOnTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CameraCurrentPostion(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			UnityEngine.Vector3 ret = obj.CameraCurrentPostion;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CameraCurrentPostion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mode(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			// The enum value is pushed through ToLua.Push rather than lua_pushnumber, so Lua
			// receives it in whatever form tolua uses for this enum type.
			calrivio.CameraMode ret = obj.Mode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusPosition(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			UnityEngine.Vector3 ret = obj.FocusPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusDistance(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.FocusDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YawAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.YawAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index YawAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PitchAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.PitchAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PitchAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CameraSpeed(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float ret = obj.CameraSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CameraSpeed on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback below. A Lua assignment obj.X = v arrives with
	/// the object at index 1 and v at index 2. The callback returns 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetLookAtPosition(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			// The Vector3 is assigned whole to the property, so all three components are replaced
			// together.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.TargetLookAtPosition = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetLookAtPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetFocusDistance(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			// A non-number value at index 2 makes luaL_checknumber raise a Lua error before the
			// property is changed, so the old value stays.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TargetFocusDistance = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetFocusDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetYawAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TargetYawAngle = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetYawAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetPitchAngle(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TargetPitchAngle = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetPitchAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Stiffness(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Stiffness = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stiffness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DriftResistance(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DriftResistance = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DriftResistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StableCameraSpeed(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StableCameraSpeed = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StableCameraSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AngularVelocity(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AngularVelocity = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AngularVelocity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PassThroughStiffness(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.PassThroughStiffness = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PassThroughStiffness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AlwaysFocusOnTarget(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAt obj = (calrivio.CameraFramePassiveLookAt)o;
			// luaL_checkboolean requires a boolean at index 2, so scripts must assign true or
			// false to AlwaysFocusOnTarget.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.AlwaysFocusOnTarget = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AlwaysFocusOnTarget on a nil value");
		}
	}

	/// <summary>
	/// Builds the Lua-side class. BeginClass must come first and EndClass last, with every
	/// RegFunction and RegVar between them attaching to the open class table.
	/// </summary>
	public static void Register(LuaState L) {
		// typeof(System.Object) is given as the base type, and the third argument is the name
		// scripts use for the class.
		L.BeginClass(typeof(calrivio.CameraFramePassiveLookAt), typeof(System.Object), "CameraFramePassiveLookAt");
		L.RegFunction("Reset", Reset);
		L.RegFunction("UpdateCamera", UpdateCamera);
		L.RegFunction("UpdateAudioListener", UpdateAudioListener);
		L.RegFunction("AlignTarget", AlignTarget);
		L.RegFunction("AdjustYawAngle", AdjustYawAngle);
		L.RegFunction("AdjustPitchAngle", AdjustPitchAngle);
		// The constructor is registered under New, so scripts create instances with
		// CameraFramePassiveLookAt.New().
		L.RegFunction("New", _Createrkt_CameraFramePassiveLookAt);
		// __tostring is a Lua metamethod, so tostring(cam) and print(cam) go through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter for one field-like name. Reading
		// cam.TargetLookAtPosition runs the getter, and assigning to it runs the setter.
		L.RegVar("TargetLookAtPosition", get_TargetLookAtPosition, set_TargetLookAtPosition);
		L.RegVar("TargetFocusDistance", get_TargetFocusDistance, set_TargetFocusDistance);
		L.RegVar("TargetYawAngle", get_TargetYawAngle, set_TargetYawAngle);
		L.RegVar("TargetPitchAngle", get_TargetPitchAngle, set_TargetPitchAngle);
		L.RegVar("Stiffness", get_Stiffness, set_Stiffness);
		L.RegVar("DriftResistance", get_DriftResistance, set_DriftResistance);
		L.RegVar("StableCameraSpeed", get_StableCameraSpeed, set_StableCameraSpeed);
		L.RegVar("AngularVelocity", get_AngularVelocity, set_AngularVelocity);
		L.RegVar("PassThroughStiffness", get_PassThroughStiffness, set_PassThroughStiffness);
		L.RegVar("AlwaysFocusOnTarget", get_AlwaysFocusOnTarget, set_AlwaysFocusOnTarget);
		// A null setter makes this name read-only from Lua. The same holds for every RegVar after
		// it, so scripts can read the current camera state but not assign it directly.
		L.RegVar("CameraCurrentPostion", get_CameraCurrentPostion, null);
		L.RegVar("Mode", get_Mode, null);
		L.RegVar("FocusPosition", get_FocusPosition, null);
		L.RegVar("FocusDistance", get_FocusDistance, null);
		L.RegVar("YawAngle", get_YawAngle, null);
		L.RegVar("PitchAngle", get_PitchAngle, null);
		L.RegVar("CameraSpeed", get_CameraSpeed, null);
		L.EndClass();
	}
}
