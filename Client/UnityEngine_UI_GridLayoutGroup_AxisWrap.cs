/*
 * Exposes the GridLayoutGroup.Axis enum to Lua as a table named Axis, with Horizontal and Vertical
 * as read-only getters and an IntToEnum function. Register also installs CheckType and Push as the
 * Axis handlers in TypeTraits and StackTraits.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_AxisWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so repeated Register calls reuse
	/// the same instance and it stays referenced.
	/// </summary>
	private static LuaCSFunction _getRegFunc0;
	private static LuaCSFunction _getRegFunc1;
	private static LuaCSFunction _IntToEnum;
	private static Func<IntPtr, int, bool> _CheckType;
	private static Action<IntPtr, UnityEngine.UI.GridLayoutGroup.Axis> _Push;

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.GridLayoutGroup.Axis), "Axis");
		{
			LuaState arg0 = L;
			string arg1 = "Horizontal";
			if (_getRegFunc0 == null)
			{
				_getRegFunc0 = get_Horizontal;
			}

			arg0.RegVar(arg1, _getRegFunc0, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "Vertical";
			if (_getRegFunc1 == null)
			{
				_getRegFunc1 = get_Vertical;
			}

			arg0.RegVar(arg1, _getRegFunc1, null);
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

		TypeTraits<UnityEngine.UI.GridLayoutGroup.Axis>.Check = _CheckType;
		if (_Push == null)
		{
			_Push = Push;
		}

		StackTraits<UnityEngine.UI.GridLayoutGroup.Axis>.Push = _Push;
	}
	static void Push(IntPtr L, UnityEngine.UI.GridLayoutGroup.Axis arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.GridLayoutGroup.Axis), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Horizontal(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Axis.Horizontal);
		// Returning 1 tells Lua that exactly one value was left on the stack.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Vertical(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Axis.Vertical);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number argument, and the int cast truncates, so 1.9
		// becomes 1. The enum cast does not check that the value names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.GridLayoutGroup.Axis o = (UnityEngine.UI.GridLayoutGroup.Axis)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
