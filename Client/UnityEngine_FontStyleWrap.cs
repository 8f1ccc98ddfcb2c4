/*
 * Registers UnityEngine.FontStyle as a Lua enum with four read-only constants and an IntToEnum
 * converter. It then installs this file's CheckType and Push as the TypeTraits and StackTraits
 * hooks for FontStyle, so generic tolua code checks and pushes the type through them.
 */
using LuaInterface;

public class UnityEngine_FontStyleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FontStyle), "FontStyle");
		// A null setter leaves each constant read-only from Lua.
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("Bold", get_Bold, null);
		L.RegVar("Italic", get_Italic, null);
		L.RegVar("BoldAndItalic", get_BoldAndItalic, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hook assignments sit after EndEnum, so they take effect only once Register has
		// run.
		LuaInterface.TypeTraits<UnityEngine.FontStyle>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.FontStyle>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.FontStyle arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.FontStyle), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Normal(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FontStyle.Normal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bold(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FontStyle.Bold);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Italic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FontStyle.Italic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BoldAndItalic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FontStyle.BoldAndItalic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The Lua number is truncated toward zero and cast straight to FontStyle with no range
		// check, so 1.7 becomes 1, which is Bold.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.FontStyle o = (UnityEngine.FontStyle)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
