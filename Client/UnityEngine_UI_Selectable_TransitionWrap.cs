/*
 * Exposes the Selectable.Transition enum to Lua, with four read-only members, IntToEnum, and Check
 * and Push handlers registered on TypeTraits and StackTraits for this enum.
 */
using LuaInterface;

public class UnityEngine_UI_Selectable_TransitionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Selectable.Transition), "Transition");
		// Null setters make every member read-only from Lua.
		L.RegVar("None", get_None, null);
		L.RegVar("ColorTint", get_ColorTint, null);
		L.RegVar("SpriteSwap", get_SpriteSwap, null);
		L.RegVar("Animation", get_Animation, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after EndEnum, so they take effect only once Register has run.
		LuaInterface.TypeTraits<UnityEngine.UI.Selectable.Transition>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Selectable.Transition>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Selectable.Transition arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// The check is delegated to CheckEnumType with this enum's Type and the stack slot pos.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Selectable.Transition), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Selectable.Transition.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ColorTint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Selectable.Transition.ColorTint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SpriteSwap(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Selectable.Transition.SpriteSwap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Animation(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Selectable.Transition.Animation);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// A non-number argument reads as 0 via lua_tonumber, and 1.5 truncates to 1. The enum cast
		// does not check that the integer names a member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Selectable.Transition o = (UnityEngine.UI.Selectable.Transition)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
