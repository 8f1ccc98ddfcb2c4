/*
 * Exposes calrivio.CameraFrameAreaLookAtEntity to Lua with CameraFramePassiveLookAtEntity as its
 * Lua base, so names not bound here resolve against that base registration. Lua can construct it
 * with New(), drive it with either update call, and read Mode.
 */
using LuaInterface;

public class calrivio_CameraFrameAreaLookAtEntityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CameraFrameAreaLookAtEntity), typeof(calrivio.CameraFramePassiveLookAtEntity), "CameraFrameAreaLookAtEntity");
		L.RegFunction("UpdateCameraWithoutSmooth", UpdateCameraWithoutSmooth);
		L.RegFunction("UpdateCamera", UpdateCamera);
		L.RegFunction("New", _Createcalrivio_CameraFrameAreaLookAtEntity);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Mode", get_Mode, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_CameraFrameAreaLookAtEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a parameterless New() is accepted, and any argument sends the call to the error
			// branch.
			if (count == 0)
			{
				calrivio.CameraFrameAreaLookAtEntity obj = new calrivio.CameraFrameAreaLookAtEntity();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.CameraFrameAreaLookAtEntity.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCameraWithoutSmooth(System.IntPtr L)
	{
		try
		{
			// Exactly two values are required: the frame in slot 1 and the target Transform in
			// slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFrameAreaLookAtEntity obj = (calrivio.CameraFrameAreaLookAtEntity)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameAreaLookAtEntity>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			obj.UpdateCameraWithoutSmooth(arg0);
			return 0;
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
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CameraFrameAreaLookAtEntity obj = (calrivio.CameraFrameAreaLookAtEntity)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameAreaLookAtEntity>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			// The third argument is narrowed to float before being passed with the Transform to
			// UpdateCamera.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateCamera(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil or non-frame receiver makes the cast or the property read throw, and the catch
			// reports it with the nil-value message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFrameAreaLookAtEntity obj = (calrivio.CameraFrameAreaLookAtEntity)o;
			calrivio.CameraMode ret = obj.Mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}
}
