/*
 * Exposes the GridLayoutGroup.Constraint enum to Lua as a table named Constraint. Its Flexible,
 * FixedColumnCount and FixedRowCount entries are read-only getters, and IntToEnum turns a number
 * into a Constraint. After the table is closed, Register stores CheckType and Push as the
 * Constraint handlers in TypeTraits and StackTraits.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_ConstraintWrap
{
	/// <summary>
	/// These static fields cache each delegate on the first Register call and keep it referenced,
	/// so later calls reuse the same instance.
	/// </summary>
	private static LuaCSFunction _getRegFunc0;
	private static LuaCSFunction _getRegFunc1;
	private static LuaCSFunction _getRegFunc2;
	private static LuaCSFunction _IntToEnum;
	private static Func<IntPtr, int, bool> _CheckType;
	private static Action<IntPtr, UnityEngine.UI.GridLayoutGroup.Constraint> _Push;

	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction call must sit between BeginEnum and EndEnum so that it
		// lands in the Constraint table.
		L.BeginEnum(typeof(UnityEngine.UI.GridLayoutGroup.Constraint), "Constraint");
		{
			LuaState arg0 = L;
			string arg1 = "Flexible";
			if (_getRegFunc0 == null)
			{
				_getRegFunc0 = get_Flexible;
			}

			// The null setter argument leaves the entry with no setter, so Lua can read it but has
			// nothing to write through.
			arg0.RegVar(arg1, _getRegFunc0, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "FixedColumnCount";
			if (_getRegFunc1 == null)
			{
				_getRegFunc1 = get_FixedColumnCount;
			}

			arg0.RegVar(arg1, _getRegFunc1, null);
		}
		{
			LuaState arg0 = L;
			string arg1 = "FixedRowCount";
			if (_getRegFunc2 == null)
			{
				_getRegFunc2 = get_FixedRowCount;
			}

			arg0.RegVar(arg1, _getRegFunc2, null);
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

		TypeTraits<UnityEngine.UI.GridLayoutGroup.Constraint>.Check = _CheckType;
		if (_Push == null)
		{
			_Push = Push;
		}

		StackTraits<UnityEngine.UI.GridLayoutGroup.Constraint>.Push = _Push;
	}
	static void Push(IntPtr L, UnityEngine.UI.GridLayoutGroup.Constraint arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.GridLayoutGroup.Constraint), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Flexible(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.Flexible);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FixedColumnCount(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.FixedColumnCount);
		// Each getter pushes its fixed member and returns 1, the number of values it left for Lua.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FixedRowCount(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.FixedRowCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Only stack slot 1 is read. lua_tonumber gives 0 for a non-number, and the cast
		// truncates, so 2.5 becomes 2. An unnamed value such as 7 is still cast and pushed.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.GridLayoutGroup.Constraint o = (UnityEngine.UI.GridLayoutGroup.Constraint)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
