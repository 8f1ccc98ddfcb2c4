/// <summary>
/// Binds CanvasScaler.ScreenMatchMode for Lua: three read-only constants, an IntToEnum converter,
/// and type-check and push hooks stored in the shared TypeTraits and StackTraits slots for this
/// enum.
/// </summary>
public class UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode), "ScreenMatchMode");
		L.RegVar("MatchWidthOrHeight", new LuaInterface.LuaCSFunction(get_MatchWidthOrHeight), null);
		L.RegVar("Expand", new LuaInterface.LuaCSFunction(get_Expand), null);
		L.RegVar("Shrink", new LuaInterface.LuaCSFunction(get_Shrink), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments replace whatever delegates the slots held, so later checks and returns
		// of ScreenMatchMode elsewhere in the bindings go through CheckType and Push below.
		LuaInterface.TypeTraits<UnityEngine.UI.CanvasScaler.ScreenMatchMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.CanvasScaler.ScreenMatchMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.CanvasScaler.ScreenMatchMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MatchWidthOrHeight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.MatchWidthOrHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Expand(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.Expand);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Shrink(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.Shrink);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Argument 1 is read without a type or count check; under the Lua C API a non-numeric
		// value reads as 0, the double is truncated toward zero (-0.5 becomes 0), and any integer
		// is cast, named member or not.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.CanvasScaler.ScreenMatchMode o = (UnityEngine.UI.CanvasScaler.ScreenMatchMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
