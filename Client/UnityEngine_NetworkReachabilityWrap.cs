/*
 * Exposes the NetworkReachability enum to Lua as three read-only named values plus an IntToEnum
 * converter. Register builds the enum table between BeginEnum and EndEnum. It then installs
 * CheckType and Push as the ToLua type hooks for this enum.
 */
using LuaInterface;

public class UnityEngine_NetworkReachabilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.NetworkReachability), "NetworkReachability");
		L.RegVar("NotReachable", get_NotReachable, null);
		L.RegVar("ReachableViaCarrierDataNetwork", get_ReachableViaCarrierDataNetwork, null);
		L.RegVar("ReachableViaLocalAreaNetwork", get_ReachableViaLocalAreaNetwork, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are assigned after EndEnum. Generic ToLua code calls them whenever it has to
		// test for or push a NetworkReachability value.
		LuaInterface.TypeTraits<UnityEngine.NetworkReachability>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.NetworkReachability>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.NetworkReachability arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.NetworkReachability), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NotReachable(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.NetworkReachability.NotReachable);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReachableViaCarrierDataNetwork(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReachableViaLocalAreaNetwork(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number, and the int cast truncates
		// toward zero. For example, 2.9 becomes 2 and "abc" becomes 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.NetworkReachability o = (UnityEngine.NetworkReachability)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
