/*
 * Exposes the UnityEngine.CollisionFlags enum to Lua as read-only constants plus an IntToEnum
 * converter. It also installs this enum's check and push routines into tolua's TypeTraits and
 * StackTraits hooks, so generic marshalling uses CheckType and Push below. Each constant getter
 * pushes one value and returns 1.
 */
using LuaInterface;

public class UnityEngine_CollisionFlagsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.CollisionFlags), "CollisionFlags");
		L.RegVar("None", get_None, null);
		L.RegVar("Sides", get_Sides, null);
		L.RegVar("Above", get_Above, null);
		L.RegVar("Below", get_Below, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments run after EndEnum and set the per-type hooks for CollisionFlags.
		// Without them, generic code checking or pushing this enum would not route through
		// CheckType and Push.
		LuaInterface.TypeTraits<UnityEngine.CollisionFlags>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.CollisionFlags>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.CollisionFlags arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.CollisionFlags), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CollisionFlags.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Sides(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CollisionFlags.Sides);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Above(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CollisionFlags.Above);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Below(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CollisionFlags.Below);
		return 1;
	}

	/// <summary>
	/// lua_tonumber yields 0 for a value that is not a number, which maps to None. A fractional
	/// number is truncated by the int cast. The cast to the enum does no validation, so combined
	/// flags such as Sides | Below, or numbers matching no member, pass through unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.CollisionFlags o = (UnityEngine.CollisionFlags)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
