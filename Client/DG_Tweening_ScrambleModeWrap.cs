/*
 * Makes DG.Tweening.ScrambleMode available in Lua as an enum table. It has six read-only members,
 * each with a dedicated getter, plus IntToEnum for converting plain numbers. The final two lines
 * of Register install CheckType and Push as the trait hooks, so methods that take or return
 * ScrambleMode can move it across the Lua boundary.
 */
using LuaInterface;

public class DG_Tweening_ScrambleModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum and EndEnum bracket the registrations. Every RegVar and RegFunction between
		// them lands in the ScrambleMode table.
		L.BeginEnum(typeof(DG.Tweening.ScrambleMode), "ScrambleMode");
		// Passing null as the setter makes the member read-only from Lua. The getter pushes the
		// constant on each read.
		L.RegVar("None", get_None, null);
		L.RegVar("All", get_All, null);
		L.RegVar("Uppercase", get_Uppercase, null);
		L.RegVar("Lowercase", get_Lowercase, null);
		L.RegVar("Numerals", get_Numerals, null);
		L.RegVar("Custom", get_Custom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<DG.Tweening.ScrambleMode>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.ScrambleMode>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.ScrambleMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// Delegates to CheckEnumType with ScrambleMode's type, so a value of another enum type
		// fails the check.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.ScrambleMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_All(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.All);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Uppercase(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.Uppercase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Lowercase(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.Lowercase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Numerals(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.Numerals);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Custom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.ScrambleMode.Custom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the int cast truncates, so 5.9 gives 5. No
		// member validation happens before the cast.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.ScrambleMode o = (DG.Tweening.ScrambleMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
