/*
 * Publishes the UnityEngine.ThreadPriority enum to Lua as a table named ThreadPriority, with four
 * named values and an IntToEnum converter. After EndEnum it installs this type's check and push
 * routines into the library's per-type trait slots.
 */
using LuaInterface;

public class UnityEngine_ThreadPriorityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.ThreadPriority), "ThreadPriority");
		// A null setter makes each value read-only from Lua, and each getter just pushes its
		// matching enum constant.
		L.RegVar("Low", get_Low, null);
		L.RegVar("BelowNormal", get_BelowNormal, null);
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("High", get_High, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments store CheckType and Push as the ThreadPriority entries of TypeTraits
		// and StackTraits.
		LuaInterface.TypeTraits<UnityEngine.ThreadPriority>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.ThreadPriority>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.ThreadPriority arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.ThreadPriority), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Low(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.ThreadPriority.Low);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BelowNormal(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.ThreadPriority.BelowNormal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Normal(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.ThreadPriority.Normal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_High(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.ThreadPriority.High);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber does not raise on a non-number, and the cast to the enum performs no range
		// check. So IntToEnum(7) yields a ThreadPriority holding 7 that matches none of the named
		// values, and 2.9 truncates to 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.ThreadPriority o = (UnityEngine.ThreadPriority)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
