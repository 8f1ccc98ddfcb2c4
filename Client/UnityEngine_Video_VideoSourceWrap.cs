/*
 * Exposes the VideoSource enum to Lua in the same way: read-only VideoClip and Url constants, an
 * IntToEnum converter, and type check and push hooks set after the enum table is closed.
 */
using System;
using LuaInterface;

public class UnityEngine_Video_VideoSourceWrap
{
	public UnityEngine_Video_VideoSourceWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Video.VideoSource), "VideoSource");
		L.RegVar("VideoClip", get_VideoClip, null);
		L.RegVar("Url", get_Url, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Video.VideoSource>.Check = CheckType;
		StackTraits<UnityEngine.Video.VideoSource>.Push = Push;
	}

	private static void Push(IntPtr L, UnityEngine.Video.VideoSource arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Video.VideoSource), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VideoClip(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoSource.VideoClip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Url(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Video.VideoSource.Url);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a double and truncates it, so 1.5 becomes 1; any integer is cast
		// without checking that it names a member.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Video.VideoSource videoSource = (UnityEngine.Video.VideoSource)num;
		ToLua.Push(L, videoSource);
		return 1;
	}
}
