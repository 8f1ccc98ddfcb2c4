/*
 * Makes Unity's InputField.InputType usable from Lua. Register builds an InputType table with
 * read-only Standard, AutoCorrect and Password getters and an IntToEnum converter.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_InputTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.InputField.InputType), "InputType");
		L.RegVar("Standard", get_Standard, null);
		L.RegVar("AutoCorrect", get_AutoCorrect, null);
		L.RegVar("Password", get_Password, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These are set after EndEnum so that generic checks and pushes of InputType values go
		// through CheckType and Push here.
		TypeTraits<UnityEngine.UI.InputField.InputType>.Check = CheckType;
		StackTraits<UnityEngine.UI.InputField.InputType>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.UI.InputField.InputType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.InputField.InputType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Standard(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.InputField.InputType.Standard);
		// One result is left on the stack for Lua.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AutoCorrect(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.InputField.InputType.AutoCorrect);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Password(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.InputField.InputType.Password);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Numbers are truncated to int, so 1.9 gives 1. Any int is cast to InputType, including
		// ones that no member uses.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.InputType o = (UnityEngine.UI.InputField.InputType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
