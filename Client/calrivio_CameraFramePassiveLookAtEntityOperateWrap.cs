/*
 * Exposes the CameraFramePassiveLookAtEntityOperate camera controller to Lua through ToLua.
 * Register builds a Lua class table, declared as derived from CameraFramePassiveLookAtEntity, and
 * each of its functions and fields maps to one of the static callbacks below. Every callback reads
 * its arguments off the Lua stack with the receiver at index 1, calls into the C# instance, pushes
 * any result and returns how many values it pushed. A .NET exception inside a callback is caught
 * and turned into a Lua error by toluaL_exception. Register must run on a LuaState before Lua code
 * can call New or any member, and the callbacks keep no state of their own.
 */
using System;
using LuaInterface;
using UnityEngine;
using calrivio;

/// <summary>
/// Static glue with no fields, so all camera state lives on the instance that Lua passes in at
/// stack slot 1.
/// </summary>
public class calrivio_CameraFramePassiveLookAtEntityOperateWrap
{
	/// <summary>
	/// Opens the class with BeginClass, adds methods with RegFunction and properties with RegVar,
	/// then closes it with EndClass. Adding a member means adding a line inside that span and
	/// writing a matching callback.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming CameraFramePassiveLookAtEntity as the base type lets Lua lookups fall through to
		// that class's registered members, so base members are not registered again here.
		L.BeginClass(typeof(CameraFramePassiveLookAtEntityOperate), typeof(CameraFramePassiveLookAtEntity), "CameraFramePassiveLookAtEntityOperate");
		// Each RegFunction binds a Lua-visible name to a callback, and scripts call these with
		// colon syntax (obj:Reset(...)) so that self lands at stack index 1.
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("UpdateCamera", new LuaCSFunction(UpdateCamera));
		L.RegFunction("AlignTarget", new LuaCSFunction(AlignTarget));
		L.RegFunction("AttachEasyTouchEvent", new LuaCSFunction(AttachEasyTouchEvent));
		L.RegFunction("DetachEasyTouchEvent", new LuaCSFunction(DetachEasyTouchEvent));
		L.RegFunction("ET_On_Swipe_Yaw", new LuaCSFunction(ET_On_Swipe_Yaw));
		L.RegFunction("FollowEntity", new LuaCSFunction(FollowEntity));
		L.RegFunction("StopFollowing", new LuaCSFunction(StopFollowing));
		L.RegFunction("SetQingGongCameraHelper", new LuaCSFunction(SetQingGongCameraHelper));
		// New maps to the constructor callback, which Lua calls as
		// CameraFramePassiveLookAtEntityOperate.New() with no arguments.
		L.RegFunction("New", new LuaCSFunction(_Createrkt_CameraFramePassiveLookAtEntityOperate));
		// __tostring lets Lua's tostring() print the object through ToLua's generic converter.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter: reading obj.ScaleSpeed in Lua runs the first
		// callback, and assigning obj.ScaleSpeed = v runs the second.
		L.RegVar("ScaleSpeed", new LuaCSFunction(get_ScaleSpeed), new LuaCSFunction(set_ScaleSpeed));
		L.RegVar("PitchRotateSpeed", new LuaCSFunction(get_PitchRotateSpeed), new LuaCSFunction(set_PitchRotateSpeed));
		L.RegVar("YawRotateSpeed", new LuaCSFunction(get_YawRotateSpeed), new LuaCSFunction(set_YawRotateSpeed));
		L.RegVar("MinFocusDistance", new LuaCSFunction(get_MinFocusDistance), new LuaCSFunction(set_MinFocusDistance));
		L.RegVar("MaxFocusDistance", new LuaCSFunction(get_MaxFocusDistance), new LuaCSFunction(set_MaxFocusDistance));
		L.RegVar("MinPitchAngle", new LuaCSFunction(get_MinPitchAngle), new LuaCSFunction(set_MinPitchAngle));
		L.RegVar("MaxPitchAngle", new LuaCSFunction(get_MaxPitchAngle), new LuaCSFunction(set_MaxPitchAngle));
		// The Lua name copies the C# member spelling exactly, so scripts must write curentOnPinch
		// and curentOnSwipe as they stand here.
		L.RegVar("curentOnPinch", new LuaCSFunction(get_curentOnPinch), new LuaCSFunction(set_curentOnPinch));
		L.RegVar("curentOnSwipe", new LuaCSFunction(get_curentOnSwipe), new LuaCSFunction(set_curentOnSwipe));
		L.RegVar("TouchEventEnabled", new LuaCSFunction(get_TouchEventEnabled), new LuaCSFunction(set_TouchEventEnabled));
		L.RegVar("TargetPitchAngle2", new LuaCSFunction(get_TargetPitchAngle2), new LuaCSFunction(set_TargetPitchAngle2));
		L.RegVar("TargetYawAngle2", new LuaCSFunction(get_TargetYawAngle2), new LuaCSFunction(set_TargetYawAngle2));
		L.RegVar("PitchAngleFor25D", new LuaCSFunction(get_PitchAngleFor25D), new LuaCSFunction(set_PitchAngleFor25D));
		L.RegVar("FocusOffsetNear", new LuaCSFunction(get_FocusOffsetNear), new LuaCSFunction(set_FocusOffsetNear));
		L.RegVar("IsView3D", new LuaCSFunction(get_IsView3D), new LuaCSFunction(set_IsView3D));
		// A null setter makes IsFollowingEntity read-only from Lua, so assigning it from script
		// raises an error instead of changing state.
		L.RegVar("IsFollowingEntity", new LuaCSFunction(get_IsFollowingEntity), null);
		// Mode is read-only as well. Its getter pushes a CameraMode enum value, not a number.
		L.RegVar("Mode", new LuaCSFunction(get_Mode), null);
		// EndClass closes the class table, so any registration placed after it would not belong to
		// this class.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback so it can be handed to the Lua
	/// runtime under ahead-of-time compilation. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createrkt_CameraFramePassiveLookAtEntityOperate(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count. New is called as a plain function with no self,
			// so a count of zero means default construction.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				CameraFramePassiveLookAtEntityOperate o = new CameraFramePassiveLookAtEntityOperate();
				// Pushes the new object onto the Lua stack, and the 1 returned tells Lua that one
				// value was produced.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any argument at all is rejected, so New(x) raises this Lua error rather than
				// ignoring x.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CameraFramePassiveLookAtEntityOperate.New");
			}
		}
		catch (Exception e)
		{
			// Converts a C# exception thrown by the constructor into a Lua error so it does not
			// unwind through native Lua frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;
		try
		{
			// Exactly five stack slots are required: self plus four values. With obj:Reset(pos,
			// 30, 90) there are only four slots, so CheckArgsCount raises a Lua error before
			// anything is read.
			ToLua.CheckArgsCount(L, 5);
			// CheckObject checks that slot 1 holds this class and raises a Lua error otherwise.
			// Calling with a dot instead of a colon shifts every argument and fails here.
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			// Reads the Lua Vector3 at slot 2 into a Unity Vector3 struct.
			Vector3 targetPos_ = ToLua.ToVector3(L, 2);
			// Lua numbers are doubles, and each is narrowed to float here, so 0.1 arrives as the
			// nearest float. luaL_checknumber raises a Lua error if a slot is not a number.
			float pitchAngle_ = (float)LuaDLL.luaL_checknumber(L, 3);
			float yawAngle_ = (float)LuaDLL.luaL_checknumber(L, 4);
			float desiredDistance_ = (float)LuaDLL.luaL_checknumber(L, 5);
			cameraFramePassiveLookAtEntityOperate.Reset(targetPos_, pitchAngle_, yawAngle_, desiredDistance_);
			// Returns 0 because nothing is pushed back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateCamera(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is chosen by argument count. Two slots (self and a transform) send dt
			// as 0f, and three slots send the given dt.
			if (num == 2)
			{
				CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
				// CheckObject<Transform> raises a Lua error unless slot 2 holds a Transform.
				Transform observeTransform = (Transform)ToLua.CheckObject<Transform>(L, 2);
				// obj:UpdateCamera(tf) behaves like obj:UpdateCamera(tf, 0) because the missing dt
				// is filled with 0f.
				cameraFramePassiveLookAtEntityOperate.UpdateCamera(observeTransform, 0f);
				result = 0;
			}
			else if (num == 3)
			{
				CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate2 = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
				Transform observeTransform2 = (Transform)ToLua.CheckObject<Transform>(L, 2);
				// The third slot must be numeric. For example, 0.016 becomes a float dt of about
				// 0.016 after narrowing.
				float dt = (float)LuaDLL.luaL_checknumber(L, 3);
				cameraFramePassiveLookAtEntityOperate2.UpdateCamera(observeTransform2, dt);
				result = 0;
			}
			else
			{
				// Any other count, such as a bare obj:UpdateCamera() with one slot or four slots,
				// raises this error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePassiveLookAtEntityOperate.UpdateCamera");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AlignTarget(IntPtr L)
	{
		int result;
		try
		{
			// Only self is accepted, so any extra argument makes CheckArgsCount fail before
			// AlignTarget runs.
			ToLua.CheckArgsCount(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			cameraFramePassiveLookAtEntityOperate.AlignTarget();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AttachEasyTouchEvent(IntPtr L)
	{
		int result;
		try
		{
			// Takes self plus two handlers in a fixed order, swipe first and pinch second.
			// Swapping them would attach each handler to the other gesture slot.
			ToLua.CheckArgsCount(L, 3);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			// CheckObject<EasyTouchEvent> raises a Lua error if slot 2 or 3 holds a value of
			// another type.
			EasyTouchEvent onSwipe_ = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			EasyTouchEvent onPinch_ = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 3);
			cameraFramePassiveLookAtEntityOperate.AttachEasyTouchEvent(onSwipe_, onPinch_);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DetachEasyTouchEvent(IntPtr L)
	{
		int result;
		try
		{
			// Takes the same three-slot shape as AttachEasyTouchEvent and forwards both handler
			// objects unchanged to the C# DetachEasyTouchEvent.
			ToLua.CheckArgsCount(L, 3);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			EasyTouchEvent onSwipe_ = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			EasyTouchEvent onPinch_ = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 3);
			cameraFramePassiveLookAtEntityOperate.DetachEasyTouchEvent(onSwipe_, onPinch_);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ET_On_Swipe_Yaw(IntPtr L)
	{
		int result;
		try
		{
			// Exposes the yaw swipe handler directly so Lua can invoke it with its own value. Slot
			// 2 must be a number and is narrowed to float.
			ToLua.CheckArgsCount(L, 2);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			float t3d_val = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.ET_On_Swipe_Yaw(t3d_val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FollowEntity(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With only self on the stack, the follow distance defaults to 1.2f.
			if (num == 1)
			{
				CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
				cameraFramePassiveLookAtEntityOperate.FollowEntity(1.2f);
				result = 0;
			}
			else if (num == 2)
			{
				// With a second slot, that number is used as the distance, so obj:FollowEntity(3)
				// passes 3.0f.
				CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate2 = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
				float desiredFollowDist = (float)LuaDLL.luaL_checknumber(L, 2);
				cameraFramePassiveLookAtEntityOperate2.FollowEntity(desiredFollowDist);
				result = 0;
			}
			else
			{
				// Counts other than 1 or 2 raise this error instead of picking a default.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePassiveLookAtEntityOperate.FollowEntity");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopFollowing(IntPtr L)
	{
		int result;
		try
		{
			// Only self is accepted, and the call pushes nothing back.
			ToLua.CheckArgsCount(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			cameraFramePassiveLookAtEntityOperate.StopFollowing();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetQingGongCameraHelper(IntPtr L)
	{
		int result;
		try
		{
			// Needs self plus the helper, and slot 2 is type-checked as QingGongCameraHelper
			// before the instance method is called.
			ToLua.CheckArgsCount(L, 2);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)ToLua.CheckObject<CameraFramePassiveLookAtEntityOperate>(L, 1);
			QingGongCameraHelper helper_ = (QingGongCameraHelper)ToLua.CheckObject<QingGongCameraHelper>(L, 2);
			cameraFramePassiveLookAtEntityOperate.SetQingGongCameraHelper(helper_);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScaleSpeed(IntPtr L)
	{
		// obj is declared outside the try block so the catch can pass it to toluaL_exception,
		// which takes the receiver alongside the field-specific message for its error report.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check. The cast on the next line throws if slot 1 holds
			// another type, and the catch turns that into a Lua error.
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float scaleSpeed = cameraFramePassiveLookAtEntityOperate.ScaleSpeed;
			// The float widens to double for Lua, and returning 1 tells Lua that one value is on
			// the stack.
			LuaDLL.lua_pushnumber(L, (double)scaleSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PitchRotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Same pattern as get_ScaleSpeed: the raw receiver is cast, the property is read, and
			// the float is pushed as a Lua number.
			float pitchRotateSpeed = cameraFramePassiveLookAtEntityOperate.PitchRotateSpeed;
			LuaDLL.lua_pushnumber(L, (double)pitchRotateSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PitchRotateSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_YawRotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float yawRotateSpeed = cameraFramePassiveLookAtEntityOperate.YawRotateSpeed;
			LuaDLL.lua_pushnumber(L, (double)yawRotateSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index YawRotateSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MinFocusDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// The getter only reads the value, and any relation between the minimum and maximum
			// focus distance is left to the C# class.
			float minFocusDistance = cameraFramePassiveLookAtEntityOperate.MinFocusDistance;
			LuaDLL.lua_pushnumber(L, (double)minFocusDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MinFocusDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxFocusDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float maxFocusDistance = cameraFramePassiveLookAtEntityOperate.MaxFocusDistance;
			LuaDLL.lua_pushnumber(L, (double)maxFocusDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxFocusDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MinPitchAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Pushed as a plain number. The pitch bounds reach Lua exactly as stored, with no
			// clamping in this wrapper.
			float minPitchAngle = cameraFramePassiveLookAtEntityOperate.MinPitchAngle;
			LuaDLL.lua_pushnumber(L, (double)minPitchAngle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MinPitchAngle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxPitchAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float maxPitchAngle = cameraFramePassiveLookAtEntityOperate.MaxPitchAngle;
			LuaDLL.lua_pushnumber(L, (double)maxPitchAngle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxPitchAngle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curentOnPinch(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			EasyTouchEvent curentOnPinch = cameraFramePassiveLookAtEntityOperate.curentOnPinch;
			// PushObject hands the stored pinch handler back to Lua as an object, so scripts can
			// pass it on to DetachEasyTouchEvent.
			ToLua.PushObject(L, curentOnPinch);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index curentOnPinch on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curentOnSwipe(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			EasyTouchEvent curentOnSwipe = cameraFramePassiveLookAtEntityOperate.curentOnSwipe;
			ToLua.PushObject(L, curentOnSwipe);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index curentOnSwipe on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TouchEventEnabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			bool touchEventEnabled = cameraFramePassiveLookAtEntityOperate.TouchEventEnabled;
			// Booleans go through lua_pushboolean so Lua receives true or false, not 0 or 1.
			LuaDLL.lua_pushboolean(L, touchEventEnabled);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TouchEventEnabled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetPitchAngle2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// The property is TargetPitchAngle2 and the local drops the 2, but the value pushed is
			// TargetPitchAngle2.
			float targetPitchAngle = cameraFramePassiveLookAtEntityOperate.TargetPitchAngle2;
			LuaDLL.lua_pushnumber(L, (double)targetPitchAngle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetPitchAngle2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetYawAngle2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float targetYawAngle = cameraFramePassiveLookAtEntityOperate.TargetYawAngle2;
			LuaDLL.lua_pushnumber(L, (double)targetYawAngle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetYawAngle2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PitchAngleFor25D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float pitchAngleFor25D = cameraFramePassiveLookAtEntityOperate.PitchAngleFor25D;
			LuaDLL.lua_pushnumber(L, (double)pitchAngleFor25D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PitchAngleFor25D on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FocusOffsetNear(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			Vector3 focusOffsetNear = cameraFramePassiveLookAtEntityOperate.FocusOffsetNear;
			// ToLua.Push sends the Vector3 to Lua as a value. To change the offset, a script must
			// assign a vector back through set_FocusOffsetNear.
			ToLua.Push(L, focusOffsetNear);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FocusOffsetNear on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsView3D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			bool isView3D = cameraFramePassiveLookAtEntityOperate.IsView3D;
			// Pushed as a Lua boolean reflecting the current IsView3D flag.
			LuaDLL.lua_pushboolean(L, isView3D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsView3D on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsFollowingEntity(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Read-only flag; it can be read here but only changed on the C# side.
			bool isFollowingEntity = cameraFramePassiveLookAtEntityOperate.IsFollowingEntity;
			LuaDLL.lua_pushboolean(L, isFollowingEntity);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsFollowingEntity on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Mode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			CameraMode mode = cameraFramePassiveLookAtEntityOperate.Mode;
			// ToLua.Push sends the CameraMode enum in ToLua's enum form, and because Mode has no
			// setter, Lua can read it but not assign it.
			ToLua.Push(L, mode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Mode on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ScaleSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The receiver is fetched the same way as in the getters, so a wrong or nil receiver
			// fails at the cast or the property write and is reported through the catch.
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Slot 2 must be a number, so obj.ScaleSpeed = "fast" raises a Lua error before
			// anything is assigned.
			float scaleSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.ScaleSpeed = scaleSpeed;
			// Setters push nothing and return 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PitchRotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// The value is narrowed from double to float and stored with no range check in this
			// wrapper.
			float pitchRotateSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.PitchRotateSpeed = pitchRotateSpeed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PitchRotateSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_YawRotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float yawRotateSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.YawRotateSpeed = yawRotateSpeed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index YawRotateSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MinFocusDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Stored exactly as given. Nothing here keeps MinFocusDistance below MaxFocusDistance.
			float minFocusDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.MinFocusDistance = minFocusDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MinFocusDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxFocusDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float maxFocusDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.MaxFocusDistance = maxFocusDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxFocusDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MinPitchAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// The pitch limits are set independently, so a script can write MinPitchAngle and
			// MaxPitchAngle in either order.
			float minPitchAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.MinPitchAngle = minPitchAngle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MinPitchAngle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxPitchAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float maxPitchAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.MaxPitchAngle = maxPitchAngle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxPitchAngle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curentOnPinch(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Writes the pinch handler field directly without going through AttachEasyTouchEvent.
			// Slot 2 is type-checked as EasyTouchEvent.
			EasyTouchEvent curentOnPinch = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			cameraFramePassiveLookAtEntityOperate.curentOnPinch = curentOnPinch;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index curentOnPinch on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curentOnSwipe(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Writes the swipe handler field directly, with the same type check on slot 2 as the
			// pinch setter.
			EasyTouchEvent curentOnSwipe = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			cameraFramePassiveLookAtEntityOperate.curentOnSwipe = curentOnSwipe;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index curentOnSwipe on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TouchEventEnabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// luaL_checkboolean requires a Lua boolean in slot 2, so a number such as 1 raises an
			// error instead of being treated as true.
			bool touchEventEnabled = LuaDLL.luaL_checkboolean(L, 2);
			cameraFramePassiveLookAtEntityOperate.TouchEventEnabled = touchEventEnabled;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TouchEventEnabled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetPitchAngle2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// The local name drops the 2, but the value is written to TargetPitchAngle2.
			float targetPitchAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.TargetPitchAngle2 = targetPitchAngle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetPitchAngle2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetYawAngle2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			float targetYawAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.TargetYawAngle2 = targetYawAngle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetYawAngle2 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PitchAngleFor25D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Narrowed to float and written straight to PitchAngleFor25D.
			float pitchAngleFor25D = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraFramePassiveLookAtEntityOperate.PitchAngleFor25D = pitchAngleFor25D;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PitchAngleFor25D on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FocusOffsetNear(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Reads a Lua Vector3 from slot 2. The returned struct is assigned whole, replacing
			// all three components of the offset.
			Vector3 focusOffsetNear = ToLua.ToVector3(L, 2);
			cameraFramePassiveLookAtEntityOperate.FocusOffsetNear = focusOffsetNear;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index FocusOffsetNear on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsView3D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraFramePassiveLookAtEntityOperate cameraFramePassiveLookAtEntityOperate = (CameraFramePassiveLookAtEntityOperate)obj;
			// Requires a real Lua boolean, the same as set_TouchEventEnabled.
			bool isView3D = LuaDLL.luaL_checkboolean(L, 2);
			cameraFramePassiveLookAtEntityOperate.IsView3D = isView3D;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsView3D on a nil value");
		}
		return result;
	}
}
