/*
 * Exposes Unity's Scrollbar to Lua as a Selectable subtype, with an equality check and read-write
 * onValueChanged, value and size properties. Property callbacks read the Scrollbar from slot 1 and
 * any new value from slot 2. Floats pass through luaL_checknumber on the way in and lua_pushnumber
 * on the way out. The receiver variable sits outside the try, so toluaL_exception can be handed it
 * together with a message naming the property when access fails.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollbarWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar), typeof(UnityEngine.UI.Selectable), "Scrollbar");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onValueChanged", get_onValueChanged, set_onValueChanged);
		L.RegVar("value", get_value, set_value);
		L.RegVar("size", get_size, set_size);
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
			// Both operands have the static type UnityEngine.Object, which selects Unity's ==
			// operator, so destroyed components compare equal to nil.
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
	static int get_onValueChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			UnityEngine.UI.Scrollbar.ScrollEvent ret = obj.onValueChanged;
			// The ScrollEvent reference is pushed, so listeners added to it from Lua go onto the
			// event this Scrollbar holds.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onValueChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			// CheckObject checks slot 2 against ScrollEvent before the cast.
			UnityEngine.UI.Scrollbar.ScrollEvent arg0 = (UnityEngine.UI.Scrollbar.ScrollEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Scrollbar.ScrollEvent));
			obj.onValueChanged = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			float ret = obj.value;
			// Widening float to a Lua double is exact, so a stored value reads back unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index value on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			// Lua numbers are doubles, and narrowing to float means 0.3 is stored as about
			// 0.300000012.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.value = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index value on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			float ret = obj.size;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;
			// Same double-to-float narrowing as value; any range handling is left to the
			// Scrollbar's own setter.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}
}
