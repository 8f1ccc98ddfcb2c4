/*
 * Exposes UnityEngine.UI.LayoutGroup to Lua as LayoutGroup, with UIBehaviour as its base. It binds
 * equality, string conversion and two read-write properties, padding and childAlignment. Getters
 * take the group from stack position 1 and push one value. Setters take the group from 1 and the
 * replacement from 2, type-check it with CheckObject and assign it. A failure at any step is
 * caught and returned as a Lua error naming the property.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutGroupWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutGroup), typeof(UnityEngine.EventSystems.UIBehaviour), "LayoutGroup");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("padding", get_padding, set_padding);
		L.RegVar("childAlignment", get_childAlignment, set_childAlignment);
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_padding(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;
			UnityEngine.RectOffset ret = obj.padding;
			// PushObject gives Lua the RectOffset object returned by padding.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_padding(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;
			// Argument 2 must be a RectOffset; anything else is rejected with an error before the
			// assignment.
			UnityEngine.RectOffset arg0 = (UnityEngine.RectOffset)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectOffset));
			obj.padding = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_childAlignment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;
			UnityEngine.TextAnchor ret = obj.childAlignment;
			// TextAnchor is an enum and goes through ToLua.Push, as the enum wrappers' constant
			// getters do.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index childAlignment on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_childAlignment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;
			// CheckObject validates argument 2 as a TextAnchor, and the returned object is unboxed
			// into the enum.
			UnityEngine.TextAnchor arg0 = (UnityEngine.TextAnchor)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.TextAnchor));
			obj.childAlignment = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index childAlignment on a nil value");
		}
	}
}
