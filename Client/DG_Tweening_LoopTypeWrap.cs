/*
 * Exposes the DG.Tweening.LoopType enum to Lua. Register builds a read-only enum table with one
 * entry per member and an IntToEnum converter. It then installs CheckType and Push as the type's
 * check and push hooks, so generic LuaInterface code can accept and return LoopType values.
 */
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.LoopType), "LoopType");
		L.RegVar("Restart", get_Restart, null);
		L.RegVar("Yoyo", get_Yoyo, null);
		L.RegVar("Incremental", get_Incremental, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments come after EndEnum. From this point, generic TypeTraits and
		// StackTraits lookups for LoopType reach CheckType and Push below.
		LuaInterface.TypeTraits<DG.Tweening.LoopType>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.LoopType>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.LoopType arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.LoopType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Restart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.LoopType.Restart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Yoyo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.LoopType.Yoyo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Incremental(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.LoopType.Incremental);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The number is cast to int, which truncates toward zero, so 1.9 becomes 1. The enum cast
		// is not range-checked, so a number that matches no member still comes back as an enum
		// value.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.LoopType o = (DG.Tweening.LoopType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
