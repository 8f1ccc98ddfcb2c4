/*
 * Registers the Toggle.ToggleTransition enum as a Lua table with read-only None and Fade members
 * and an IntToEnum converter. Register also installs this type's check and push hooks in the
 * generic TypeTraits and StackTraits caches.
 */
using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleTransitionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Toggle.ToggleTransition), "ToggleTransition");
		L.RegVar("None", get_None, null);
		L.RegVar("Fade", get_Fade, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// After these assignments, generic ToLua code that checks or pushes a ToggleTransition
		// goes through CheckType and Push below.
		LuaInterface.TypeTraits<UnityEngine.UI.Toggle.ToggleTransition>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Toggle.ToggleTransition>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Toggle.ToggleTransition arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// CheckEnumType decides whether the value at pos can be read as this enum.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Toggle.ToggleTransition), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Toggle.ToggleTransition.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Fade(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Toggle.ToggleTransition.Fade);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a value it cannot convert, and the cast truncates, so 1.7
		// becomes 1. Any integer is accepted, even one that matches no named member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Toggle.ToggleTransition o = (UnityEngine.UI.Toggle.ToggleTransition)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
