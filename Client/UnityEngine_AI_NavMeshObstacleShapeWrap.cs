/*
 * Exposes the UnityEngine.AI.NavMeshObstacleShape enum to Lua as NavMeshObstacleShape, with
 * read-only Capsule and Box values and an IntToEnum converter. It also installs a type-check hook
 * and a push hook so this enum can be moved across the Lua stack.
 */
using LuaInterface;

public class UnityEngine_AI_NavMeshObstacleShapeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AI.NavMeshObstacleShape), "NavMeshObstacleShape");
		L.RegVar("Capsule", get_Capsule, null);
		L.RegVar("Box", get_Box, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.AI.NavMeshObstacleShape>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.AI.NavMeshObstacleShape>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.AI.NavMeshObstacleShape arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.AI.NavMeshObstacleShape), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Capsule(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.AI.NavMeshObstacleShape.Capsule);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Box(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.AI.NavMeshObstacleShape.Box);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the int cast drops fractions, so
		// IntToEnum(1.9) gives the member whose value is 1. No range check is made on the int.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AI.NavMeshObstacleShape o = (UnityEngine.AI.NavMeshObstacleShape)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
