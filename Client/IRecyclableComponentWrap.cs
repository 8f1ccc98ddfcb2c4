/// <summary>
/// Registers IRecyclableComponent with Lua as a MonoBehaviour subclass, adding equality and
/// string-conversion metamethods.
/// </summary>
public class IRecyclableComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(IRecyclableComponent), typeof(UnityEngine.MonoBehaviour), "IRecyclableComponent");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are UnityEngine.Object, so Unity's overloaded == applies, and a
			// destroyed object compares equal to null.
			bool o = obj==obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			// Returns the exception to Lua rather than letting it escape the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
