/*
 * Exposes the ScrollRect.ScrollbarVisibility enum to Lua, with its three members as read-only
 * values, an IntToEnum converter, and the check and push delegates installed on the generic trait
 * classes for this type.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollRect_ScrollbarVisibilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.ScrollRect.ScrollbarVisibility), "ScrollbarVisibility");
		// Passing null as the setter makes each member read-only from Lua.
		L.RegVar("Permanent", get_Permanent, null);
		L.RegVar("AutoHide", get_AutoHide, null);
		L.RegVar("AutoHideAndExpandViewport", get_AutoHideAndExpandViewport, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.ScrollRect.ScrollbarVisibility>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.ScrollRect.ScrollbarVisibility>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua's general enum Push; Register installs it as the StackTraits Push for this
	/// enum.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.UI.ScrollRect.ScrollbarVisibility arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.ScrollRect.ScrollbarVisibility), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Permanent(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.ScrollbarVisibility.Permanent);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoHide(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.ScrollbarVisibility.AutoHide);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoHideAndExpandViewport(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.ScrollbarVisibility.AutoHideAndExpandViewport);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// A non-number reads as 0 through lua_tonumber, and fractions are truncated toward zero,
		// so -1.5 becomes -1. The cast keeps any integer, whether or not it names a member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.ScrollRect.ScrollbarVisibility o = (UnityEngine.UI.ScrollRect.ScrollbarVisibility)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
