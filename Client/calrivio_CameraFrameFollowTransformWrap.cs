/*
 * Exposes the MonoBehaviour calrivio.CameraFrameFollowTransform to Lua. No New is registered, so
 * Lua can work only with instances that already exist. UpdateCamera is dispatched on argument
 * count to one of two C# overloads, UpdateAudioListener takes a Transform, and Mode and
 * FocusPosition are read-only.
 */
using LuaInterface;

public class calrivio_CameraFrameFollowTransformWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CameraFrameFollowTransform), typeof(UnityEngine.MonoBehaviour), "CameraFrameFollowTransform");
		L.RegFunction("UpdateCamera", UpdateCamera);
		L.RegFunction("UpdateAudioListener", UpdateAudioListener);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Mode", get_Mode, null);
		L.RegVar("FocusPosition", get_FocusPosition, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCamera(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver. A count of 2 means frame:UpdateCamera(t), and 3
			// means frame:UpdateCamera(t, x) with x narrowed to float. Any other count, such as
			// frame:UpdateCamera(), raises the method error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.CameraFrameFollowTransform obj = (calrivio.CameraFrameFollowTransform)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameFollowTransform>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.CameraFrameFollowTransform obj = (calrivio.CameraFrameFollowTransform)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameFollowTransform>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFrameFollowTransform.UpdateCamera");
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
			// Exactly the frame and one Transform are required; unlike UpdateCamera there is no
			// dispatch on argument count.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CameraFrameFollowTransform obj = (calrivio.CameraFrameFollowTransform)LuaInterface.ToLua.CheckObject<calrivio.CameraFrameFollowTransform>(L, 1);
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
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Unity's overloaded == is used, so a destroyed component compares equal to nil.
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
	static int get_Mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil receiver gives null here, so the property read throws and the catch reports it
			// with the Mode message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFrameFollowTransform obj = (calrivio.CameraFrameFollowTransform)o;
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
			calrivio.CameraFrameFollowTransform obj = (calrivio.CameraFrameFollowTransform)o;
			// ret is a copy of the Vector3 struct taken at this read.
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
