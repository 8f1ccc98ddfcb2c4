/*
 * Exposes the GridLayoutGroup.Corner enum to Lua as a table named Corner. UpperLeft, UpperRight,
 * LowerLeft and LowerRight are registered as read-only getters, and IntToEnum turns a number into
 * a Corner. Once the table is closed, Register sets CheckType and Push as the Corner entries in
 * TypeTraits and StackTraits, so the typed check and push paths route Corner values through this
 * class.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_CornerWrap
{
	/// <summary>
	/// The static fields hold one delegate per registered function, filled on the first Register
	/// call and reused after that.
	/// </summary>
	private static LuaCSFunction _getRegFunc0;
	private static LuaCSFunction _getRegFunc1;
	private static LuaCSFunction _getRegFunc2;
	private static LuaCSFunction _getRegFunc3;
	private static LuaCSFunction _IntToEnum;
	private static Func<IntPtr, int, bool> _CheckType;
	private static Action<IntPtr, UnityEngine.UI.GridLayoutGroup.Corner> _Push;

	public static void Register(LuaState L)
	{
		// BeginEnum opens the Corner table, and EndEnum closes it after the four getters and
		// IntToEnum have been added.
		L.BeginEnum(typeof(UnityEngine.UI.GridLayoutGroup.Corner), "Corner");
		{
			LuaState arg0 = L;
			string arg1 = "UpperLeft";
			if (_getRegFunc0 == null)
			{
				_getRegFunc0 = get_UpperLeft;
			}

			arg0.RegVar(arg1, _getRegFunc0, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "UpperRight";
			if (_getRegFunc1 == null)
			{
				_getRegFunc1 = get_UpperRight;
			}

			arg0.RegVar(arg1, _getRegFunc1, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "LowerLeft";
			if (_getRegFunc2 == null)
			{
				_getRegFunc2 = get_LowerLeft;
			}

			arg0.RegVar(arg1, _getRegFunc2, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "LowerRight";
			if (_getRegFunc3 == null)
			{
				_getRegFunc3 = get_LowerRight;
			}

			arg0.RegVar(arg1, _getRegFunc3, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "IntToEnum";
			if (_IntToEnum == null)
			{
				_IntToEnum = IntToEnum;
			}

			arg0.RegFunction(arg1, _IntToEnum);
		}
		L.EndEnum();

		if (_CheckType == null)
		{
			_CheckType = CheckType;
		}

		// This assignment follows EndEnum and does not depend on the table contents, only on
		// CheckType being set just above.
		TypeTraits<UnityEngine.UI.GridLayoutGroup.Corner>.Check = _CheckType;
		if (_Push == null)
		{
			_Push = Push;
		}

		StackTraits<UnityEngine.UI.GridLayoutGroup.Corner>.Push = _Push;
	}
	static void Push(IntPtr L, UnityEngine.UI.GridLayoutGroup.Corner arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.GridLayoutGroup.Corner), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UpperLeft(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Corner.UpperLeft);
		// The return value 1 is the count of results this callback pushed onto the Lua stack.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UpperRight(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Corner.UpperRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LowerLeft(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Corner.LowerLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LowerRight(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Corner.LowerRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number in slot 1 reads as 0. Truncation turns 3.8 into 3, and out-of-range numbers
		// are cast unchecked.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.GridLayoutGroup.Corner o = (UnityEngine.UI.GridLayoutGroup.Corner)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
