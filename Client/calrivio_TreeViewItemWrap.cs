/*
 * Exposes calrivio.TreeViewItem to Lua. Register maps the tree methods, the __eq and __tostring
 * metamethods and four read-write properties onto the static callbacks below. Method callbacks
 * check the argument count and the receiver before calling the component, then push any result.
 * Property callbacks read slot 1 without a check and cast it, so a bad receiver shows up as an
 * exception that is reported with a nil-index message. RemoveChildren picks between two overloads
 * by testing the type of its second argument.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for calrivio.TreeViewItem. Each callback returns the number of values it left on the Lua
/// stack, and exceptions become Lua errors through toluaL_exception instead of escaping into native
/// code.
/// </summary>
public class calrivio_TreeViewItemWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is passed as the base type, so the Lua class is declared as derived from
		// it. BeginClass must come before the registrations below, and EndClass must close them.
		L.BeginClass(typeof(calrivio.TreeViewItem), typeof(UnityEngine.MonoBehaviour), "TreeViewItem");
		L.RegFunction("RefreshItemState", RefreshItemState);
		L.RegFunction("GetHierarchy", GetHierarchy);
		L.RegFunction("SetHierarchy", SetHierarchy);
		L.RegFunction("GetParent", GetParent);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("AddChildren", AddChildren);
		L.RegFunction("RemoveChildren", RemoveChildren);
		L.RegFunction("GetChildrenNumber", GetChildrenNumber);
		L.RegFunction("GetChildrenByIndex", GetChildrenByIndex);
		L.RegFunction("GetChildrenByItemName", GetChildrenByItemName);
		// Binding __eq to op_Equality makes == between two items in Lua go through Unity's object
		// comparison rather than raw identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ItemName", get_ItemName, set_ItemName);
		L.RegVar("IsLeafNode", get_IsLeafNode, set_IsLeafNode);
		L.RegVar("Controler", get_Controler, set_Controler);
		L.RegVar("IsExpanding", get_IsExpanding, set_IsExpanding);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshItemState(IntPtr L)
	{
		try
		{
			// Only the item itself may be passed, or CheckArgsCount raises a Lua error. Returning
			// 0 tells Lua that the call produced no values.
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			obj.RefreshItemState();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHierarchy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			int o = obj.GetHierarchy();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHierarchy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			// luaL_checknumber raises an error on a non-number and returns a double. The cast
			// truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHierarchy(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			calrivio.TreeViewItem o = obj.GetParent();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			// Both the receiver and the new parent must be TreeViewItem instances. CheckObject
			// raises a Lua error for either slot before SetParent runs.
			calrivio.TreeViewItem arg0 = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 2);
			obj.SetParent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddChildren(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			calrivio.TreeViewItem arg0 = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 2);
			obj.AddChildren(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveChildren(IntPtr L)
	{
		try
		{
			// The count is read here rather than enforced, because the second slot decides which
			// RemoveChildren overload is called.
			int count = LuaDLL.lua_gettop(L);

			// The int test runs first, so a Lua number such as 3 takes this branch and removes by
			// index. Only an argument that is not a number falls through to the TreeViewItem test.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
				// lua_tonumber can read without a check because CheckTypes<int> has already
				// confirmed slot 2. The double is truncated to int.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.RemoveChildren(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<calrivio.TreeViewItem>(L, 2))
			{
				calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
				// An unchecked ToObject is enough for slot 2, since the branch condition already
				// tested its type.
				calrivio.TreeViewItem arg0 = (calrivio.TreeViewItem)ToLua.ToObject(L, 2);
				obj.RemoveChildren(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.TreeViewItem.RemoveChildren");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildrenNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			int o = obj.GetChildrenNumber();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildrenByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			// The index is truncated the same way as in SetHierarchy. Whatever GetChildrenByIndex
			// returns is pushed unchanged as the single result.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			calrivio.TreeViewItem o = obj.GetChildrenByIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildrenByItemName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)ToLua.CheckObject<calrivio.TreeViewItem>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			calrivio.TreeViewItem o = obj.GetChildrenByItemName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read unchecked and cast to UnityEngine.Object, so the == below
			// binds to UnityEngine.Object's overloaded operator, not plain reference equality. An
			// operand that is not an Object makes the cast throw, which becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemName(IntPtr L)
	{
		// o is declared outside try so that the catch can pass toluaL_exception whatever was read
		// from slot 1, along with the nil-index message. It stays null if nothing was read.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The receiver's count and type are not checked. A wrong type throws
			// InvalidCastException, and a null receiver throws on the member access below; both
			// end in the catch.
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			string ret = obj.ItemName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsLeafNode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			bool ret = obj.IsLeafNode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLeafNode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Controler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			calrivio.TreeViewControl ret = obj.Controler;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Controler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsExpanding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			bool ret = obj.IsExpanding;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsExpanding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			// The setter reads the new value from slot 2 with a checking read, so a value of the
			// wrong type raises a Lua error before anything is assigned. Slot 1 is handled without
			// a check, as in the getters.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ItemName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsLeafNode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			// luaL_checkboolean requires a Lua boolean in slot 2. The value is assigned and
			// nothing is pushed, so the callback returns 0.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsLeafNode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLeafNode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Controler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			calrivio.TreeViewControl arg0 = (calrivio.TreeViewControl)ToLua.CheckObject<calrivio.TreeViewControl>(L, 2);
			obj.Controler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Controler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsExpanding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.TreeViewItem obj = (calrivio.TreeViewItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsExpanding = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsExpanding on a nil value");
		}
	}
}
