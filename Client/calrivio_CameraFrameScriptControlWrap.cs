/*
 * Publishes calrivio.CameraFrameScriptControl to Lua, with the same constructor, update methods
 * and read-only Mode and FocusPosition as the other camera frame bindings. It adds a
 * ControlFunction property that holds a Lua function. Register wires each Lua-visible name to a
 * static callback. Lua code normally creates the frame with New, assigns a function to
 * ControlFunction, and then drives it through UpdateCamera. Each callback takes its inputs from
 * the Lua stack, with self in slot 1, and reports errors back to Lua rather than letting
 * exceptions leave the callback.
 */
using LuaInterface;

public class calrivio_CameraFrameScriptControlWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CameraFrameScriptControl), null, "CameraFrameScriptControl");
		L.RegFunction("UpdateCamera", UpdateCamera);
		L.RegFunction("UpdateAudioListener", UpdateAudioListener);
		L.RegFunction("New", _Createcalrivio_CameraFrameScriptControl);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Registering both accessors lets scripts read the current ControlFunction back as well as
		// replace it.
		L.RegVar("ControlFunction", get_ControlFunction, set_ControlFunction);
		L.RegVar("Mode", get_Mode, null);
		L.RegVar("FocusPosition", get_FocusPosition, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_CameraFrameScriptControl(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs an object. Any argument count above 0 ends
			// in the luaL_throw branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.CameraFrameScriptControl obj = new calrivio.CameraFrameScriptControl();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.CameraFrameScriptControl.New");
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
			// Overloads are told apart only by stack size. A count of 2 calls
			// UpdateCamera(Transform), and a count of 3 also reads a number from slot 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameScriptControl>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameScriptControl>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				// The number in slot 3 is narrowed from double to float, so the C# overload
				// receives single precision.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFrameScriptControl.UpdateCamera");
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
			// Unlike UpdateCamera there is no optional argument, so any count other than 2 is
			// rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameScriptControl>(L, 1);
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
	static int get_ControlFunction(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil receiver leaves o null. The ControlFunction read then throws, and the catch
			// reports it with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)o;
			LuaInterface.LuaFunction ret = obj.ControlFunction;
			// The stored LuaFunction is pushed back, so Lua gets the function it assigned, or nil
			// if none was set.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ControlFunction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ControlFunction(System.IntPtr L)
	{
		object o = null;

		try
		{
			// In the assignment frame.ControlFunction = f, slot 1 is the frame and slot 2 is f.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)o;
			// CheckLuaFunction requires slot 2 to hold a function, so assigning a number or a
			// table fails before the property is touched.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.ControlFunction = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ControlFunction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)o;
			// Mode is pushed through the enum push routine that calrivio_CameraModeWrap.Register
			// installs.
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
			calrivio.CameraFrameScriptControl obj = (calrivio.CameraFrameScriptControl)o;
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
