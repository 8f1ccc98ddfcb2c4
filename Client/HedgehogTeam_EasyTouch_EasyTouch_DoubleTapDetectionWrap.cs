/*
 * Exposes the DoubleTapDetection enum to Lua: Register builds a Lua enum table holding its two
 * values and an IntToEnum converter, then installs check and push hooks so generic ToLua stack
 * code can test for and push this enum type.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_DoubleTapDetectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), "DoubleTapDetection");
		// The setter is null, so Lua can read these members but not assign them.
		L.RegVar("BySystem", get_BySystem, null);
		L.RegVar("ByTime", get_ByTime, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection>.Check = CheckType;
		StackTraits<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection>.Push = Push;
	}

	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BySystem(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.BySystem);
		// Returning 1 tells Lua that one value was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ByTime(IntPtr L)
	{
		ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.ByTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast truncates toward zero, so 1.9 becomes 1, and integers outside the declared
		// members still cast to an enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection o = (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
