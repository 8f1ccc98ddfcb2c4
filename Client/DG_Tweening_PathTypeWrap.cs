/*
 * Registers DG.Tweening.PathType for Lua as a two-member read-only enum table plus an IntToEnum
 * converter. Register also hooks CheckType and Push into the generic traits, so other wrappers can
 * check and push PathType.
 */
using LuaInterface;

public class DG_Tweening_PathTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathType), "PathType");
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("CatmullRom", get_CatmullRom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Setting the hooks makes TypeTraits and StackTraits for PathType call this class's
		// methods.
		LuaInterface.TypeTraits<DG.Tweening.PathType>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.PathType>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.PathType arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.PathType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Linear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathType.Linear);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CatmullRom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathType.CatmullRom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, and a fractional input such as 0.5 truncates to 0
		// first.
		DG.Tweening.PathType o = (DG.Tweening.PathType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
