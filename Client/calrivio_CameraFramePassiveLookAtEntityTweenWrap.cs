/*
 * Exposes calrivio.CameraFramePassiveLookAtEntityTween to Lua, with CameraFramePassiveLookAtEntity
 * as its Lua parent. The exposed members are a zero-argument New, an UpdateCamera overloaded by
 * argument count, four tween starters that hand back a DOTween Tween, a read-write
 * AlignEntityOrientation and a read-only Mode. Register must run on a LuaState before scripts use
 * these names. Every callback catches exceptions and passes them to toluaL_exception, so C# errors
 * surface as Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for calrivio.CameraFramePassiveLookAtEntityTween. Each callback reads its arguments from
/// the Lua stack, calls the C# member and returns how many values it pushed back.
/// </summary>
public class calrivio_CameraFramePassiveLookAtEntityTweenWrap
{
	/// <summary>
	/// Keeping each delegate given to the Lua state in a static field keeps it referenced, so it is
	/// not collected while native Lua code can still call through it.
	/// </summary>
	private static LuaInterface.LuaCSFunction UpdateCamera_s;
	private static LuaInterface.LuaCSFunction TweenFocusOffset_s;
	private static LuaInterface.LuaCSFunction TweenFocusDistance_s;
	private static LuaInterface.LuaCSFunction TweenYawAngle_s;
	private static LuaInterface.LuaCSFunction TweenPitchAngle_s;
	private static LuaInterface.LuaCSFunction _Createrkt_CameraFramePassiveLookAtEntityTween_s;
	private static LuaInterface.LuaCSFunction __tostring_s;
	private static LuaInterface.LuaCSFunction get_AlignEntityOrientation_s;
	private static LuaInterface.LuaCSFunction get_Mode_s;
	private static LuaInterface.LuaCSFunction set_AlignEntityOrientation_s;

	public static void Register(LuaInterface.LuaState L)
	{
		// Members registered between BeginClass and EndClass belong to this class. The second type
		// names the Lua parent that inherited members come from.
		L.BeginClass(typeof(calrivio.CameraFramePassiveLookAtEntityTween), typeof(calrivio.CameraFramePassiveLookAtEntity), "CameraFramePassiveLookAtEntityTween");
		L.RegFunction("UpdateCamera", UpdateCamera_s = new LuaInterface.LuaCSFunction(UpdateCamera));
		L.RegFunction("TweenFocusOffset", TweenFocusOffset_s = new LuaInterface.LuaCSFunction(TweenFocusOffset));
		L.RegFunction("TweenFocusDistance", TweenFocusDistance_s = new LuaInterface.LuaCSFunction(TweenFocusDistance));
		L.RegFunction("TweenYawAngle", TweenYawAngle_s = new LuaInterface.LuaCSFunction(TweenYawAngle));
		L.RegFunction("TweenPitchAngle", TweenPitchAngle_s = new LuaInterface.LuaCSFunction(TweenPitchAngle));
		L.RegFunction("New", _Createrkt_CameraFramePassiveLookAtEntityTween_s = new LuaInterface.LuaCSFunction(_Createrkt_CameraFramePassiveLookAtEntityTween));
		// __tostring is bound to the shared ToLua.op_ToString helper rather than to a callback of
		// this class.
		L.RegFunction("__tostring", __tostring_s = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("AlignEntityOrientation", get_AlignEntityOrientation_s = new LuaInterface.LuaCSFunction(get_AlignEntityOrientation), set_AlignEntityOrientation_s = new LuaInterface.LuaCSFunction(set_AlignEntityOrientation));
		// Passing null as the setter leaves Mode readable but not assignable from Lua.
		L.RegVar("Mode", get_Mode_s = new LuaInterface.LuaCSFunction(get_Mode), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _Createrkt_CameraFramePassiveLookAtEntityTween(System.IntPtr L)
	{
		try
		{
			// The count is the stack height, so CameraFramePassiveLookAtEntityTween.New() gives 0
			// and builds an object. A colon call such as x:New() puts x in slot 1, gives 1 and
			// raises the invalid-arguments error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.CameraFramePassiveLookAtEntityTween obj = new calrivio.CameraFramePassiveLookAtEntityTween();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CameraFramePassiveLookAtEntityTween.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateCamera(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by stack height, including self. Count 2 is the instance plus
			// a Transform, and count 3 adds a number for the two-argument UpdateCamera. A count of
			// 1, e.g. obj:UpdateCamera(), raises a Lua error.
			if (count == 2)
			{
				calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// luaL_checknumber yields a double, which is narrowed to float here.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePassiveLookAtEntityTween.UpdateCamera");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TweenFocusOffset(System.IntPtr L)
	{
		try
		{
			// Exactly four slots (the instance plus three arguments) are required, so a wrong
			// count fails before TweenFocusOffset runs.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
			// Slots 2 and 3 are converted with ToVector3 rather than a check call, and are passed
			// on in stack order.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = obj.TweenFocusOffset(arg0, arg1, arg2);
			// The Tween is pushed as an object, so Lua gets a handle to it; returning 1 reports
			// that one value is left on the stack.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TweenFocusDistance(System.IntPtr L)
	{
		try
		{
			// This has the same four-slot check as TweenFocusOffset, but all three arguments are
			// numbers from slots 2 to 4, narrowed to float.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = obj.TweenFocusDistance(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TweenYawAngle(System.IntPtr L)
	{
		try
		{
			// Only the called member differs from TweenFocusDistance.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = obj.TweenYawAngle(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TweenPitchAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityTween>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tween o = obj.TweenPitchAngle(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AlignEntityOrientation(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the slot-1 value, null if self was
		// nil, to toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no type check, so nil in slot 1 becomes null. Reading the property
			// then throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)o;
			bool ret = obj.AlignEntityOrientation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignEntityOrientation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Mode(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)o;
			calrivio.CameraMode ret = obj.Mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AlignEntityOrientation(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntityTween obj = (calrivio.CameraFramePassiveLookAtEntityTween)o;
			// If slot 2 is not a boolean, the check throws before the assignment and the property
			// keeps its old value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AlignEntityOrientation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignEntityOrientation on a nil value");
		}
	}
}
