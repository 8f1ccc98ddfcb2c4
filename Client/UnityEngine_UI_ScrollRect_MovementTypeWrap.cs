/*
 * Exposes the ScrollRect.MovementType enum to Lua, with three read-only members, an IntToEnum
 * converter, and the check and push delegates that the generic TypeTraits and StackTraits hooks
 * use for this enum.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollRect_MovementTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.ScrollRect.MovementType), "MovementType");
		L.RegVar("Unrestricted", get_Unrestricted, null);
		L.RegVar("Elastic", get_Elastic, null);
		L.RegVar("Clamped", get_Clamped, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments run after EndEnum and install this file's CheckType and Push as the
		// type-check and push handlers for the enum.
		LuaInterface.TypeTraits<UnityEngine.UI.ScrollRect.MovementType>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.ScrollRect.MovementType>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.ScrollRect.MovementType arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.ScrollRect.MovementType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Unrestricted(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.MovementType.Unrestricted);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Elastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.MovementType.Elastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Clamped(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.ScrollRect.MovementType.Clamped);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number, and the int cast truncates
		// toward zero, so 2.7 becomes 2. The enum cast does not validate, so an integer with no
		// named member still converts.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.ScrollRect.MovementType o = (UnityEngine.UI.ScrollRect.MovementType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
