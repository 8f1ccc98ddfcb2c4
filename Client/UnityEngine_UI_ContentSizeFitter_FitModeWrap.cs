/*
 * Exposes the ContentSizeFitter.FitMode enum to Lua as a read-only table named FitMode. Register
 * opens the enum and binds one getter per member plus an IntToEnum converter, then closes it. It
 * then installs CheckType and Push as the type-check and push hooks that other bindings use for
 * this enum. Each getter pushes its constant and reports one result.
 */
using LuaInterface;

public class UnityEngine_UI_ContentSizeFitter_FitModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.ContentSizeFitter.FitMode), "FitMode");
		L.RegVar("Unconstrained", get_Unconstrained, null);
		L.RegVar("MinSize", get_MinSize, null);
		L.RegVar("PreferredSize", get_PreferredSize, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.ContentSizeFitter.FitMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.ContentSizeFitter.FitMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.ContentSizeFitter.FitMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.ContentSizeFitter.FitMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Unconstrained(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.Unconstrained);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MinSize(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.MinSize);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreferredSize(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.PreferredSize);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, and the int cast truncates toward
		// zero, so 2.9 becomes 2. The cast does not check that the result names a defined member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.ContentSizeFitter.FitMode o = (UnityEngine.UI.ContentSizeFitter.FitMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
