/*
 * Exposes the HorizontalWrapMode enum to Lua as a table of that name, with read-only Wrap and
 * Overflow fields (their setters are null) and an IntToEnum converter. It also installs Check and
 * Push hooks so that generic marshalling can test for and push this enum type.
 */
using LuaInterface;

public class UnityEngine_HorizontalWrapModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.HorizontalWrapMode), "HorizontalWrapMode");
		L.RegVar("Wrap", get_Wrap, null);
		L.RegVar("Overflow", get_Overflow, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.HorizontalWrapMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.HorizontalWrapMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.HorizontalWrapMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.HorizontalWrapMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Wrap(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.HorizontalWrapMode.Wrap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Overflow(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.HorizontalWrapMode.Overflow);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates it, so 1.9 becomes 1. The int
		// then becomes the enum with no range check, so a number outside the named members passes
		// through as is.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.HorizontalWrapMode o = (UnityEngine.HorizontalWrapMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
