/*
 * Gives Lua the DG.Tweening.PathMode enum. Each member is a read-only field backed by its own
 * getter, and IntToEnum turns a plain number into a PathMode. After registration, CheckType and
 * Push become the type's trait hooks, so PathMode arguments and results pass through generic
 * LuaInterface calls.
 */
using LuaInterface;

public class DG_Tweening_PathModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathMode), "PathMode");
		// The setter slot is null, so Lua can read these members but cannot reassign them.
		L.RegVar("Ignore", get_Ignore, null);
		L.RegVar("Full3D", get_Full3D, null);
		L.RegVar("TopDown2D", get_TopDown2D, null);
		L.RegVar("Sidescroller2D", get_Sidescroller2D, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<DG.Tweening.PathMode>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.PathMode>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.PathMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.PathMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Ignore(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathMode.Ignore);
		// The return value is the count of results left on the Lua stack, here the one pushed
		// enum.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Full3D(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathMode.Full3D);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopDown2D(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathMode.TopDown2D);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Sidescroller2D(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.PathMode.Sidescroller2D);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, so a bad argument quietly gives the
		// zero-valued PathMode rather than an error.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.PathMode o = (DG.Tweening.PathMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
