/*
 * Exposes calrivio.CameraController to Lua on top of the MonoBehaviour registration. Of the bound
 * members, only holdCamera reads an instance from the stack. SetCameraFrame and the other getters
 * use static members, so Lua reaches them through the class table. Me is the only assignable
 * variable; the rest have null setters and are read-only from Lua.
 */
using LuaInterface;

public class calrivio_CameraControllerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CameraController), typeof(UnityEngine.MonoBehaviour), "CameraController");
		L.RegFunction("SetCameraFrame", SetCameraFrame);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Me", get_Me, set_Me);
		L.RegVar("holdCamera", get_holdCamera, null);
		L.RegVar("mainCamera", get_mainCamera, null);
		L.RegVar("mainAudioListener", get_mainAudioListener, null);
		L.RegVar("CurrentFrame", get_CurrentFrame, null);
		L.RegVar("AutoUpdate", get_AutoUpdate, null);
		L.RegVar("FocusPosition", get_FocusPosition, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraFrame(System.IntPtr L)
	{
		try
		{
			// The frame goes in slot 1 and a boolean in slot 2. The call is static, so Lua uses
			// dot syntax, as in CameraController.SetCameraFrame(frame, true).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFrame arg0 = (calrivio.CameraFrame)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.CameraFrame));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.CameraController.SetCameraFrame(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Unity's overloaded == is used, so a destroyed controller compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Me(System.IntPtr L)
	{
		try
		{
			// This is a static getter, so nothing is read from the stack.
			calrivio.CameraController ret = calrivio.CameraController.Me;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Me(System.IntPtr L)
	{
		try
		{
			// The new value is taken from slot 2, and slot 1 is not read. A value that is not a
			// CameraController fails CheckObject before Me changes.
			calrivio.CameraController arg0 = (calrivio.CameraController)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.CameraController));
			calrivio.CameraController.Me = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_holdCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			// holdCamera is the one instance member here, so the controller must be in slot 1. A
			// nil receiver makes the read throw, and the catch reports it with the nil-value
			// message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraController obj = (calrivio.CameraController)o;
			UnityEngine.Camera ret = obj.holdCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index holdCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainCamera(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera ret = calrivio.CameraController.mainCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainAudioListener(System.IntPtr L)
	{
		try
		{
			UnityEngine.AudioListener ret = calrivio.CameraController.mainAudioListener;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CurrentFrame(System.IntPtr L)
	{
		try
		{
			calrivio.CameraFrame ret = calrivio.CameraController.CurrentFrame;
			// The frame is pushed through PushObject, the same call the frame constructors in this
			// code use for new instances, rather than the Push used for the Unity objects above.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoUpdate(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.CameraController.AutoUpdate;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FocusPosition(System.IntPtr L)
	{
		try
		{
			UnityEngine.Vector3 ret = calrivio.CameraController.FocusPosition;
			// ret holds a copy of the Vector3 struct taken at this read.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
