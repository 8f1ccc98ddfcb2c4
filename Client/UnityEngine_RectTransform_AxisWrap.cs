/*
 * Exposes Unity's RectTransform.Axis enum to Lua as a table named Axis, with read-only Horizontal
 * and Vertical entries and an IntToEnum converter. Register must run against a LuaState before the
 * table and the marshaling hooks exist. Each callback pushes one enum value and returns 1, which
 * is its Lua result count.
 */
using LuaInterface;

public class UnityEngine_RectTransform_AxisWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RectTransform.Axis), "Axis");
		L.RegVar("Horizontal", get_Horizontal, null);
		L.RegVar("Vertical", get_Vertical, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These delegates let the library's generic check and push paths handle Axis through
		// CheckType and Push below.
		LuaInterface.TypeTraits<UnityEngine.RectTransform.Axis>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.RectTransform.Axis>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.RectTransform.Axis arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RectTransform.Axis), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Horizontal(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Axis.Horizontal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Vertical(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Axis.Vertical);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives 0 for a non-numeric argument and the int cast truncates, so 1.7
		// becomes 1. The enum cast accepts any int, including one with no named member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RectTransform.Axis o = (UnityEngine.RectTransform.Axis)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
