/*
 * Registers the Image.FillMethod enum in Lua as FillMethod, with five read-only constants and an
 * IntToEnum converter. It then installs this file's CheckType and Push as the generic type-check
 * and push hooks for that enum. Those hooks exist only after Register has run, so Register must
 * come before any generic conversion of FillMethod values.
 */
using LuaInterface;

public class UnityEngine_UI_Image_FillMethodWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.FillMethod), "FillMethod");
		L.RegVar("Horizontal", get_Horizontal, null);
		L.RegVar("Vertical", get_Vertical, null);
		L.RegVar("Radial90", get_Radial90, null);
		L.RegVar("Radial180", get_Radial180, null);
		L.RegVar("Radial360", get_Radial360, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.Image.FillMethod>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Image.FillMethod>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Image.FillMethod arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Image.FillMethod), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Horizontal(System.IntPtr L)
	{
		// Each constant getter takes no arguments and pushes one fixed enum value, hence the
		// return of 1.
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Horizontal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Vertical(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Vertical);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial90(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial90);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial180(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial180);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial360(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial360);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number argument, and the int cast truncates, so 2.9
		// becomes 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that the integer names a member, so any integer produces a
		// FillMethod value.
		UnityEngine.UI.Image.FillMethod o = (UnityEngine.UI.Image.FillMethod)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
