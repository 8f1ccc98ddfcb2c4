/*
 * Makes the EnhancedListView component usable from Lua. Register declares it as a MonoBehaviour
 * subclass, then maps its methods, its public fields as getter and setter pairs, and two
 * properties with no setter onto static callbacks. Each callback reads arguments from the Lua
 * stack by position, with slot 1 as the receiver, calls the C# member, pushes any result and
 * returns how many values it pushed. Method wrappers check an exact argument count and the
 * receiver type, while field accessors cast the receiver directly; each callback turns exceptions
 * into Lua errors.
 */
using LuaInterface;

public class EnhancedUI_EnhancedScroller_Extension_EnhancedListViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class with MonoBehaviour as its base, and every RegFunction and
		// RegVar up to EndClass attaches to that class, so the registrations must stay between
		// these two calls.
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.Extension.EnhancedListView), typeof(UnityEngine.MonoBehaviour), "EnhancedListView");
		L.RegFunction("SetCellCount", SetCellCount);
		L.RegFunction("GetNumberOfCells", GetNumberOfCells);
		L.RegFunction("GetCellViewSize", GetCellViewSize);
		L.RegFunction("GetCellView", GetCellView);
		L.RegFunction("OnReloadData", OnReloadData);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("m_Scroller", get_m_Scroller, set_m_Scroller);
		L.RegVar("m_CellCount", get_m_CellCount, set_m_CellCount);
		L.RegVar("m_CellViewPrefab", get_m_CellViewPrefab, set_m_CellViewPrefab);
		L.RegVar("onGetCellView", get_onGetCellView, set_onGetCellView);
		L.RegVar("onCellViewVisiable", get_onCellViewVisiable, set_onCellViewVisiable);
		L.RegVar("onReloadData", get_onReloadData, set_onReloadData);
		// A null setter leaves CellCount and CellViewPrefab read-only from Lua; no C# member
		// receives an assignment made from a script.
		L.RegVar("CellCount", get_CellCount, null);
		L.RegVar("CellViewPrefab", get_CellViewPrefab, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method for AOT platforms such as IL2CPP, where native Lua code calls
	/// managed callbacks through the LuaCSFunction signature.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCount(System.IntPtr L)
	{
		try
		{
			// Lua method calls pass the receiver first, so three slots means self, the count and
			// the flag; any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.Extension.EnhancedListView>(L, 1);
			// The cast truncates the Lua number toward zero, so 4.9 becomes 4 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetCellCount(arg0, arg1);
			// Returning 0 tells Lua that the call produced no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNumberOfCells(System.IntPtr L)
	{
		try
		{
			// Expects self and a scroller; the scroller is checked against the EnhancedScroller
			// type, so other userdata fails before GetNumberOfCells runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.Extension.EnhancedListView>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller));
			int o = obj.GetNumberOfCells(arg0);
			// The C# int goes back as a Lua integer, and returning 1 tells Lua that one value was
			// pushed.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellViewSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.Extension.EnhancedListView>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller));
			// The cell index is truncated from the Lua number, so 2.5 selects index 2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float o = obj.GetCellViewSize(arg0, arg1);
			// The float size returns to Lua as a plain number.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellView(System.IntPtr L)
	{
		try
		{
			// Four slots: self, the scroller and two integers, each truncated from a Lua number
			// and passed on in stack order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.Extension.EnhancedListView>(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellView(arg0, arg1, arg2);
			// Push converts the returned cell view into a Lua value for the caller.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnReloadData(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted; a call with any extra argument fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.Extension.EnhancedListView>(L, 1);
			obj.OnReloadData();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so the cast to UnityEngine.Object throws for other
			// values, and the catch reports that as a Lua error.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_Scroller(System.IntPtr L)
	{
		// Kept before the try so the catch still has whatever receiver was read, null included,
		// when it builds the error.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Field accessors use a plain cast instead of CheckObject. The catch passes the
			// exception, the receiver read above and the indexing message to toluaL_exception.
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			EnhancedUI.EnhancedScroller.EnhancedScroller ret = obj.m_Scroller;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Scroller on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Scroller(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// The new scroller is type-checked before the assignment, so a value of the wrong type
			// raises an error and leaves the field unchanged.
			EnhancedUI.EnhancedScroller.EnhancedScroller arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller));
			obj.m_Scroller = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Scroller on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_CellCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			int ret = obj.m_CellCount;
			// Pushed as a Lua integer, matching the SetCellCount and CellCount paths.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CellCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_CellCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// No range check happens here: any number, negatives included, is truncated and stored
			// directly in m_CellCount.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_CellCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CellCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_CellViewPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell ret = obj.m_CellViewPrefab;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CellViewPrefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_CellViewPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// Only an EnhancedListViewCell passes the check; any other value errors out before
			// m_CellViewPrefab changes.
			EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell arg0 = (EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell));
			obj.m_CellViewPrefab = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CellViewPrefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onGetCellView(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			GameObjectEvent ret = obj.onGetCellView;
			// GameObjectEvent is pushed with PushObject, the general object path, rather than the
			// Push used for Unity objects and delegates, so Lua holds a reference to the event
			// object itself.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onGetCellView on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onGetCellView(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// The assignment replaces the whole event object on the component, not entries inside
			// it.
			GameObjectEvent arg0 = (GameObjectEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameObjectEvent));
			obj.onGetCellView = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onGetCellView on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onCellViewVisiable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// Same pattern as onGetCellView: the GameObjectEvent instance itself is handed to Lua
			// through PushObject.
			GameObjectEvent ret = obj.onCellViewVisiable;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onCellViewVisiable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onCellViewVisiable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			GameObjectEvent arg0 = (GameObjectEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameObjectEvent));
			obj.onCellViewVisiable = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onCellViewVisiable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onReloadData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// UnityEvent takes the same PushObject path as the GameObjectEvent fields.
			UnityEngine.Events.UnityEvent ret = obj.onReloadData;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onReloadData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onReloadData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// The argument must be a UnityEvent; otherwise CheckObject raises an error before the
			// field is replaced.
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Events.UnityEvent));
			obj.onReloadData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onReloadData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// Read through the property getter, then pushed as a Lua integer; with no setter
			// registered, Lua can only read this value.
			int ret = obj.CellCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellViewPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.Extension.EnhancedListView obj = (EnhancedUI.EnhancedScroller.Extension.EnhancedListView)o;
			// The property counterpart of m_CellViewPrefab; it is read through the getter and
			// pushed with Push, like the field getter.
			EnhancedUI.EnhancedScroller.Extension.EnhancedListViewCell ret = obj.CellViewPrefab;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellViewPrefab on a nil value");
		}
	}
}
