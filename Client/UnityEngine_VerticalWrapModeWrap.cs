/*
 * Registers the VerticalWrapMode enum as a Lua table with read-only Truncate and Overflow members
 * and an IntToEnum converter. Register also installs this enum's check and push hooks in
 * TypeTraits and StackTraits.
 */
using LuaInterface;

public class UnityEngine_VerticalWrapModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.VerticalWrapMode), "VerticalWrapMode");
		L.RegVar("Truncate", get_Truncate, null);
		L.RegVar("Overflow", get_Overflow, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Assigning these hooks lets generic ToLua code check and push VerticalWrapMode values
		// without reflection.
		LuaInterface.TypeTraits<UnityEngine.VerticalWrapMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.VerticalWrapMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.VerticalWrapMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.VerticalWrapMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Truncate(System.IntPtr L)
	{
		// Each read of Truncate pushes the enum value afresh, and no setter is registered.
		LuaInterface.ToLua.Push(L, UnityEngine.VerticalWrapMode.Truncate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Overflow(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.VerticalWrapMode.Overflow);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber returns 0 when slot 1 is not a number. The double is truncated toward zero,
		// so 1.9 becomes 1, and the cast does not reject values outside the defined members.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.VerticalWrapMode o = (UnityEngine.VerticalWrapMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
