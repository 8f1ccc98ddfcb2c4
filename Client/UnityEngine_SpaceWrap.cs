/*
 * Exposes the UnityEngine.Space enum to Lua as "Space" with read-only World and Self fields and an
 * IntToEnum converter. It also installs CheckType and Push as the TypeTraits and StackTraits hooks
 * for Space, so generic stack code checks and pushes Space values through this class.
 */
using LuaInterface;

public class UnityEngine_SpaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Space), "Space");
		L.RegVar("World", get_World, null);
		L.RegVar("Self", get_Self, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.Space>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.Space>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.Space arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.Space), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_World(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Space.World);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Self(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Space.Self);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number and the int cast does no validation. So
		// IntToEnum(0) gives World, and IntToEnum(5) gives a Space value with no name.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Space o = (UnityEngine.Space)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
