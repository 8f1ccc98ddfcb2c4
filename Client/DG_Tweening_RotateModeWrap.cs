/*
 * Publishes DG.Tweening.RotateMode to Lua. Register opens an enum table, adds four read-only
 * members through their getters and an IntToEnum converter, and closes the table. It then wires
 * CheckType and Push into the generic trait hooks. Each getter pushes one constant and reports one
 * result.
 */
using LuaInterface;

public class DG_Tweening_RotateModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.RotateMode), "RotateMode");
		L.RegVar("Fast", get_Fast, null);
		L.RegVar("FastBeyond360", get_FastBeyond360, null);
		L.RegVar("WorldAxisAdd", get_WorldAxisAdd, null);
		L.RegVar("LocalAxisAdd", get_LocalAxisAdd, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// After this point, a RotateMode argument is validated through CheckType's enum-type test,
		// and a RotateMode result is pushed by Push.
		LuaInterface.TypeTraits<DG.Tweening.RotateMode>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.RotateMode>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.RotateMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// Returns true only if the value at stack index pos has the RotateMode enum type. A plain
		// Lua number does not pass this enum-type check; IntToEnum converts it.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.RotateMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Fast(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.RotateMode.Fast);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FastBeyond360(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.RotateMode.FastBeyond360);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorldAxisAdd(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.RotateMode.WorldAxisAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LocalAxisAdd(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.RotateMode.LocalAxisAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Casting the double to int truncates, for example 3.7 to 3. Values outside the declared
		// members are passed through unchanged as RotateMode.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.RotateMode o = (DG.Tweening.RotateMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
