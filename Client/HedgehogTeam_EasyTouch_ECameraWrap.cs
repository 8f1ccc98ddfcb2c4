/*
 * Exposes the ECamera type to Lua through the ToLua binding. Register opens a class table with
 * System.Object as its base and binds a two-argument constructor as New, a string conversion, and
 * the camera and guiCamera fields as getter/setter pairs, then closes the class. Each callback
 * reads its arguments from the Lua stack, works on the C# object and returns how many values it
 * left for Lua. Managed exceptions are caught and reported as Lua errors.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_ECameraWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come before the registrations and EndClass after them, because every
		// RegFunction and RegVar in between attaches to this class table.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.ECamera), typeof(System.Object), "ECamera");
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_ECamera);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("camera", get_camera, set_camera);
		L.RegVar("guiCamera", get_guiCamera, set_guiCamera);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_ECamera(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the form New(camera, boolean) is accepted. Any other count, such as zero or
			// three arguments, raises a Lua error with the message below.
			if (count == 2)
			{
				// CheckObject rejects slot 1 with a Lua error unless it holds a Camera.
				// luaL_checkboolean then does the same for slot 2.
				UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				HedgehogTeam.EasyTouch.ECamera obj = new HedgehogTeam.EasyTouch.ECamera(arg0,arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.ECamera.New");
			}
		}
		catch(Exception e)
		{
			// Reports the exception as a Lua error so it does not escape from the native callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera(IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever was read
		// from slot 1, which may still be null, together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			UnityEngine.Camera ret = obj.camera;
			ToLua.PushSealed(L, ret);
			// Returns 1 because exactly one result, the camera, was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			System.Boolean ret = obj.guiCamera;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.camera = arg0;
			// Setters push nothing, so they return 0 results to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.guiCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiCamera on a nil value");
		}
	}
}
