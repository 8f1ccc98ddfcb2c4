/*
 * Exposes the TreeViewControl component to Lua scripts through the ToLua binding layer. Register
 * declares the class on a LuaState and binds Lua-visible names to the static callbacks below. Each
 * callback receives the raw Lua state, reads its arguments from the Lua stack by position, calls
 * the matching C# member and pushes any result. Position 1 is always the control, as with colon
 * syntax. The return value tells Lua how many results were pushed. Every callback catches C#
 * exceptions and turns them into Lua errors, so none crosses the native boundary.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class calrivio_TreeViewControlWrap
{
	/// <summary>
	/// BeginClass opens the class with MonoBehaviour as its base type. Every RegFunction and RegVar
	/// call attaches to that open class until EndClass closes it, so these calls must stay between
	/// the two.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.TreeViewControl), typeof(UnityEngine.MonoBehaviour), "TreeViewControl");
		L.RegFunction("ItemIsCheck", ItemIsCheck);
		L.RegFunction("ItemsIsCheck", ItemsIsCheck);
		L.RegFunction("RefreshTreeView", RefreshTreeView);
		L.RegFunction("InsertTreeViewItem", InsertTreeViewItem);
		L.RegFunction("DestroyTreeViewItems", DestroyTreeViewItems);
		// __eq is Lua's equality metamethod. Binding it to op_Equality makes == between two
		// wrapped controls compare the Unity objects rather than the Lua userdata.
		L.RegFunction("__eq", op_Equality);
		// __tostring lets Lua's tostring() and print() render the control through the shared ToLua
		// formatter.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so reading or assigning the named field on a
		// Lua-side control runs the callbacks below.
		L.RegVar("Template", get_Template, set_Template);
		L.RegVar("TreeItems", get_TreeItems, set_TreeItems);
		L.RegVar("VerticalItemSpace", get_VerticalItemSpace, set_VerticalItemSpace);
		L.RegVar("HorizontalItemSpace", get_HorizontalItemSpace, set_HorizontalItemSpace);
		L.RegVar("ItemWidth", get_ItemWidth, set_ItemWidth);
		L.RegVar("ItemHeight", get_ItemHeight, set_ItemHeight);
		L.RegVar("ItemExpandIcon", get_ItemExpandIcon, set_ItemExpandIcon);
		L.RegVar("ItemCollapseIcon", get_ItemCollapseIcon, set_ItemCollapseIcon);
		L.RegVar("ItemLeafNodeIcon", get_ItemLeafNodeIcon, set_ItemLeafNodeIcon);
		// The two events are exposed as plain fields holding GameObjectEvent objects. Lua can
		// fetch them to work with them, or replace the whole object.
		L.RegVar("onClickItemEvent", get_onClickItemEvent, set_onClickItemEvent);
		L.RegVar("onExpandingItemEvent", get_onExpandingItemEvent, set_onExpandingItemEvent);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so it can be passed to native Lua code as a function
	/// pointer under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ItemIsCheck(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the control and the string. For example,
			// control:ItemIsCheck("node") passes, while a call with no string fails here.
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
			// CheckString raises an error unless position 2 holds a string.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Boolean o = obj.ItemIsCheck(arg0);
			// The result is pushed as a Lua boolean, and returning 1 tells Lua there is one
			// result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so the Lua caller sees
			// it as a normal error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ItemsIsCheck(IntPtr L)
	{
		try
		{
			// Only the control itself is expected on the stack.
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
			System.Collections.Generic.List<System.String> o = obj.ItemsIsCheck();
			// The returned List<string> goes to Lua as a wrapped C# object, matched by its exact
			// type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshTreeView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
			obj.RefreshTreeView();
			// Returning 0 means Lua gets no result values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InsertTreeViewItem(IntPtr L)
	{
		try
		{
			// The overload is chosen by how many values are on the stack. With 2 values (control
			// plus one item), the one-argument InsertTreeViewItem runs. With 3 values, as from
			// control:InsertTreeViewItem(a, b), the two-argument form runs.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
				calrivio.TreeViewItem arg0 = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 2);
				// Both branches push whatever item the control returns, so Lua gets one result
				// either way.
				calrivio.TreeViewItem o = obj.InsertTreeViewItem(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
				calrivio.TreeViewItem arg0 = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 2);
				calrivio.TreeViewItem arg1 = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 3);
				calrivio.TreeViewItem o = obj.InsertTreeViewItem(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			// Any other count (0, 1 or 4 or more) ends up here and raises a Lua error naming the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.TreeViewControl.InsertTreeViewItem");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DestroyTreeViewItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 1);
			obj.DestroyTreeViewItems();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A non-Unity value makes the cast throw, and the catch
			// below reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which compares the underlying engine
			// objects and treats a destroyed object as equal to null.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Template(IntPtr L)
	{
		// o is declared before the try block so the catch can pass the receiver, null if Lua
		// indexed nil, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The receiver is cast without a type check. A wrong type throws InvalidCastException,
			// and a null receiver throws NullReferenceException on the member read. Both end in
			// the catch block.
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			UnityEngine.GameObject ret = obj.Template;
			// GameObject is a sealed type, so PushSealed can push it by that exact type.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Template on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TreeItems(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			UnityEngine.Transform ret = obj.TreeItems;
			// Push is used here instead of PushSealed because a Transform may be a derived type
			// such as RectTransform at runtime.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TreeItems on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VerticalItemSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			int ret = obj.VerticalItemSpace;
			// The int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VerticalItemSpace on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HorizontalItemSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			int ret = obj.HorizontalItemSpace;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HorizontalItemSpace on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			int ret = obj.ItemWidth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			int ret = obj.ItemHeight;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemExpandIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			UnityEngine.Sprite ret = obj.ItemExpandIcon;
			// Sprite is sealed, so PushSealed is used as for Template.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemExpandIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemCollapseIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			UnityEngine.Sprite ret = obj.ItemCollapseIcon;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemCollapseIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemLeafNodeIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			UnityEngine.Sprite ret = obj.ItemLeafNodeIcon;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemLeafNodeIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onClickItemEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			GameObjectEvent ret = obj.onClickItemEvent;
			// The event object itself is pushed, so Lua works on the same instance the control
			// holds.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickItemEvent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onExpandingItemEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			GameObjectEvent ret = obj.onExpandingItemEvent;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onExpandingItemEvent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Template(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters read the receiver at position 1 and the new value at position 2, matching
			// Lua's field-assignment call.
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// CheckObject with an explicit type raises a Lua error when position 2 is not a
			// GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.Template = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Template on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TreeItems(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// The generic CheckObject rejects any value at position 2 that is not a Transform.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.TreeItems = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TreeItems on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_VerticalItemSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero. For
			// example, 12.7 becomes 12 and -3.9 becomes -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.VerticalItemSpace = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VerticalItemSpace on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HorizontalItemSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// The value is truncated to int the same way as VerticalItemSpace.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HorizontalItemSpace = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HorizontalItemSpace on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// A fractional width such as 80.5 is stored as 80.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ItemWidth = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// A fractional height is truncated the same way as the width.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ItemHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemExpandIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// A non-Sprite value at position 2 raises a Lua error before the field changes.
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.ItemExpandIcon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemExpandIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemCollapseIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// The same Sprite check applies to the collapse icon.
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.ItemCollapseIcon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemCollapseIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemLeafNodeIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// The same Sprite check applies to the leaf-node icon.
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.ItemLeafNodeIcon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemLeafNodeIcon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onClickItemEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// Assignment replaces the whole GameObjectEvent object on the control. Listeners
			// attached to the previous object stay with that object.
			GameObjectEvent arg0 = (GameObjectEvent)ToLua.CheckObject<GameObjectEvent>(L, 2);
			obj.onClickItemEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickItemEvent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onExpandingItemEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewControl obj = (calrivio.TreeViewControl)o;
			// This setter has the same replace-the-object behavior as onClickItemEvent.
			GameObjectEvent arg0 = (GameObjectEvent)ToLua.CheckObject<GameObjectEvent>(L, 2);
			obj.onExpandingItemEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onExpandingItemEvent on a nil value");
		}
	}
}
