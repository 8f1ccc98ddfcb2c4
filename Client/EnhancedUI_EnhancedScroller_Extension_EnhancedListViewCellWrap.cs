/*
 * Binds the list view cell component to Lua as EnhancedListViewCell, derived from
 * EnhancedScrollerCellView, with equality, string conversion and one read-write callback field,
 * onRefreshCellView. Reading the field pushes the stored delegate to Lua, and writing it converts
 * a Lua value into a UnityAction taking a GameObject. Every callback catches exceptions and turns
 * them into Lua errors through toluaL_exception.
 */
using LuaInterface;

public class EnhancedUI_EnhancedScroller_Extension_EnhancedListViewCellWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell), typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView), "EnhancedListViewCell");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onRefreshCellView", get_onRefreshCellView, set_onRefreshCellView);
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
			// The UnityEngine.Object == operator is used, so a destroyed object compares equal to
			// nil as well as to another reference to itself.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRefreshCellView(System.IntPtr L)
	{
		// Declared outside the try so the catch can hand the receiver, possibly null, to
		// toluaL_exception together with the indexing message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell)o;
			UnityEngine.Events.UnityAction<UnityEngine.GameObject> ret = obj.onRefreshCellView;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRefreshCellView on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onRefreshCellView(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell)o;
			// CheckDelegate raises an error when argument 2 cannot become this delegate type,
			// which happens before the field is assigned on the next line.
			UnityEngine.Events.UnityAction<UnityEngine.GameObject> arg0 = (UnityEngine.Events.UnityAction<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>(L, 2);
			obj.onRefreshCellView = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRefreshCellView on a nil value");
		}
	}
}
