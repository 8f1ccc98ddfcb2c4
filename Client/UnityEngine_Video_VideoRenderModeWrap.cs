/*
 * Exposes the VideoRenderMode enum to Lua as a table of read-only constants plus an IntToEnum
 * converter, and installs the type's check and push hooks so generic marshalling code can validate
 * and push its values. Register builds the table between BeginEnum and EndEnum, then sets the
 * hooks.
 */
using System;
using LuaInterface;

public class UnityEngine_Video_VideoRenderModeWrap
{
	public UnityEngine_Video_VideoRenderModeWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Video.VideoRenderMode), "VideoRenderMode");
		// A null setter makes each member read-only from Lua.
		L.RegVar("CameraFarPlane", get_CameraFarPlane, null);
		L.RegVar("CameraNearPlane", get_CameraNearPlane, null);
		L.RegVar("RenderTexture", get_RenderTexture, null);
		L.RegVar("MaterialOverride", get_MaterialOverride, null);
		L.RegVar("APIOnly", get_APIOnly, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments fill the generic per-type slots used when marshalling VideoRenderMode
		// values.
		TypeTraits<UnityEngine.Video.VideoRenderMode>.Check = CheckType;
		StackTraits<UnityEngine.Video.VideoRenderMode>.Push = Push;
	}

	private static void Push(IntPtr L, UnityEngine.Video.VideoRenderMode arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Video.VideoRenderMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraFarPlane(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoRenderMode.CameraFarPlane);
		// Returns the count of values pushed onto the Lua stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraNearPlane(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoRenderMode.CameraNearPlane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RenderTexture(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoRenderMode.RenderTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaterialOverride(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoRenderMode.MaterialOverride);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_APIOnly(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoRenderMode.APIOnly);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero, so 2.9 becomes 2; the enum cast does not check
		// the value, so 99 yields an unnamed VideoRenderMode.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Video.VideoRenderMode videoRenderMode = (UnityEngine.Video.VideoRenderMode)num;
		ToLua.Push(L, videoRenderMode);
		return 1;
	}
}
