/*
 * Exposes two static RectTransformUtility conversions to Lua as a function table. Each takes a
 * RectTransform, a screen point as a Vector2 and a Camera, and runs the Unity call with a local
 * out variable. Each returns two Lua values, the success boolean first and the converted point
 * second, so Lua writes ok, pos = ... instead of passing an out argument.
 */
using LuaInterface;

public class UnityEngine_RectTransformUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("RectTransformUtility");
		L.RegFunction("ScreenPointToWorldPointInRectangle", ScreenPointToWorldPointInRectangle);
		L.RegFunction("ScreenPointToLocalPointInRectangle", ScreenPointToLocalPointInRectangle);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPointToWorldPointInRectangle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Camera arg2 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			UnityEngine.Vector3 arg3;
			// The point is pushed even when the call returns false, so Lua must check the boolean
			// before using it.
			bool o = UnityEngine.RectTransformUtility.ScreenPointToWorldPointInRectangle(arg0, arg1, arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.Push(L, arg3);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPointToLocalPointInRectangle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Camera arg2 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			UnityEngine.Vector2 arg3;
			// Has the same two-result shape, but the out point is a Vector2 local to the rectangle
			// rather than a world-space Vector3.
			bool o = UnityEngine.RectTransformUtility.ScreenPointToLocalPointInRectangle(arg0, arg1, arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.Push(L, arg3);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
