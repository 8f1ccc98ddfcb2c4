/*
 * Binds calrivio.CameraFramePositiveLookAt for Lua. Lua can construct it, call its update methods,
 * read and write Position and LookAtPostion, and read Mode and FocusPosition. Each registered name
 * maps to one static callback, and every callback follows the Lua C-function contract: arguments
 * come from stack slots starting at 1, with self in slot 1 for method and property access. The
 * return value is the count of values pushed back. Instances come from New or from other bindings,
 * and they are then driven by calling UpdateCamera or by assigning the two Vector3 properties.
 */
using LuaInterface;

public class calrivio_CameraFramePositiveLookAtWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CameraFramePositiveLookAt), null, "CameraFramePositiveLookAt");
		L.RegFunction("UpdateCamera", UpdateCamera);
		L.RegFunction("UpdateAudioListener", UpdateAudioListener);
		L.RegFunction("New", _Createcalrivio_CameraFramePositiveLookAt);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Position and LookAtPostion have both a getter and a setter, so Lua can assign them. The
		// Lua names must match the C# spelling exactly, LookAtPostion included.
		L.RegVar("Position", get_Position, set_Position);
		L.RegVar("LookAtPostion", get_LookAtPostion, set_LookAtPostion);
		L.RegVar("Mode", get_Mode, null);
		L.RegVar("FocusPosition", get_FocusPosition, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_CameraFramePositiveLookAt(System.IntPtr L)
	{
		try
		{
			// A zero argument count is the only accepted form of New. Any extra argument is
			// rejected with luaL_throw rather than being ignored.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.CameraFramePositiveLookAt obj = new calrivio.CameraFramePositiveLookAt();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.CameraFramePositiveLookAt.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCamera(System.IntPtr L)
	{
		try
		{
			// The argument count picks the C# overload. A count of 2 means self and a Transform, a
			// count of 3 adds a number that is converted to float, and any other count is an
			// error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// CheckObject validates that slot 1 holds this wrapper's type before the cast, so
				// a wrong receiver fails here instead of inside the camera code.
				calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePositiveLookAt>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePositiveLookAt>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePositiveLookAt.UpdateCamera");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateAudioListener(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, self and the Transform whose audio listener
			// state is updated.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePositiveLookAt>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			obj.UpdateAudioListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			// For property reads, tolua passes the instance in slot 1. A nil instance leaves o
			// null, and reading Position then throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			UnityEngine.Vector3 ret = obj.Position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			// For an assignment such as frame.Position = v, tolua places the instance in slot 1
			// and the new value in slot 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			// ToVector3 converts the Lua value in slot 2 into a UnityEngine.Vector3 before it is
			// stored.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// The Vector3 is copied into the property, so later edits to the Lua vector do not
			// affect the frame until it is assigned again.
			obj.Position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LookAtPostion(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			UnityEngine.Vector3 ret = obj.LookAtPostion;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAtPostion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LookAtPostion(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			// Mirrors set_Position, with the value converted from slot 2 before the property is
			// written.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.LookAtPostion = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAtPostion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			// Mode is pushed using the CameraMode enum binding registered by
			// calrivio_CameraModeWrap.
			calrivio.CameraMode ret = obj.Mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FocusPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePositiveLookAt obj = (calrivio.CameraFramePositiveLookAt)o;
			// FocusPosition can only be read from Lua; no setter is registered for it.
			UnityEngine.Vector3 ret = obj.FocusPosition;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusPosition on a nil value");
		}
	}
}
