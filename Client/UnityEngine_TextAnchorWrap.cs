/*
 * Exposes the UnityEngine.TextAnchor enum to Lua as "TextAnchor", with one read-only field per
 * anchor, an IntToEnum converter, and check and push hooks. Each field getter pushes its constant
 * and returns 1, so TextAnchor.MiddleCenter in Lua reads as that enum value.
 */
using LuaInterface;

public class UnityEngine_TextAnchorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.TextAnchor), "TextAnchor");
		L.RegVar("UpperLeft", get_UpperLeft, null);
		L.RegVar("UpperCenter", get_UpperCenter, null);
		L.RegVar("UpperRight", get_UpperRight, null);
		L.RegVar("MiddleLeft", get_MiddleLeft, null);
		L.RegVar("MiddleCenter", get_MiddleCenter, null);
		L.RegVar("MiddleRight", get_MiddleRight, null);
		L.RegVar("LowerLeft", get_LowerLeft, null);
		L.RegVar("LowerCenter", get_LowerCenter, null);
		L.RegVar("LowerRight", get_LowerRight, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These lines install CheckType and Push as the generic handlers for TextAnchor. Code
		// elsewhere that checks or pushes a TextAnchor by type then reaches the enum-specific
		// versions defined here.
		LuaInterface.TypeTraits<UnityEngine.TextAnchor>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.TextAnchor>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.TextAnchor arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// CheckEnumType decides whether the stack slot at pos holds a value that is acceptable as
		// a TextAnchor.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.TextAnchor), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpperLeft(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.UpperLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpperCenter(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.UpperCenter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpperRight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.UpperRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MiddleLeft(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.MiddleLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MiddleCenter(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.MiddleCenter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MiddleRight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.MiddleRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowerLeft(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.LowerLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowerCenter(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.LowerCenter);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowerRight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextAnchor.LowerRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the cast truncates without validation. The
		// values run row by row from UpperLeft at 0 to LowerRight at 8, so IntToEnum(4) gives
		// MiddleCenter, and a number outside that range gives a value with no name rather than an
		// error.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.TextAnchor o = (UnityEngine.TextAnchor)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
