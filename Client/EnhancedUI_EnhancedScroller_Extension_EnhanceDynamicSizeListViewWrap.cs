/*
 * Exposes the dynamic-size list view component to Lua under the name EnhanceDynamicSizeListView,
 * with EnhancedListView as its base so Lua lookups fall through to the base's bindings; only
 * equality and string conversion are added, and Register must run on the LuaState before scripts
 * use the type.
 */
using LuaInterface;

public class EnhancedUI_EnhancedScroller_Extension_EnhanceDynamicSizeListViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.Extension.EnhanceDynamicSizeListView), typeof(EnhancedUI.EnhancedScroller.Extension.EnhancedListView), "EnhanceDynamicSizeListView");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
