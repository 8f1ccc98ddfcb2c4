/*
 * Exposes RectTransform.Edge to Lua as a table named Edge, holding read-only Left, Right, Top and
 * Bottom values plus IntToEnum. Register fills the table between BeginEnum and EndEnum. It then
 * hooks Edge into the library's generic type-check and push traits, so wrapped methods that take
 * or return Edge marshal it through CheckType and Push. Each value getter pushes one value and
 * returns 1 as its Lua result count.
 */
using LuaInterface;

public class UnityEngine_RectTransform_EdgeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Each RegVar passes null as its setter, so only reads are bound for these entries.
		L.BeginEnum(typeof(UnityEngine.RectTransform.Edge), "Edge");
		L.RegVar("Left", get_Left, null);
		L.RegVar("Right", get_Right, null);
		L.RegVar("Top", get_Top, null);
		L.RegVar("Bottom", get_Bottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Both assignments must run, or generic calls that use Edge would lack a type check or a
		// pusher.
		LuaInterface.TypeTraits<UnityEngine.RectTransform.Edge>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.RectTransform.Edge>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.RectTransform.Edge arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RectTransform.Edge), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Left(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Edge.Left);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Right(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Edge.Right);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Top(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Edge.Top);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bottom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RectTransform.Edge.Bottom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Non-numbers read as 0 and fractions truncate toward zero, so 2.9 gives 2. The cast does
		// not restrict the result to the four named edges.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RectTransform.Edge o = (UnityEngine.RectTransform.Edge)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
