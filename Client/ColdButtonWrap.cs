/*
 * Binds ColdButton, a UnityEngine.UI.Button subclass, into Lua as the class ColdButton. Scripts
 * can forward a pointer click, compare two buttons, and get or set the clickColdTime and
 * onColdClick members. Register fills the class table between BeginClass and EndClass. Each
 * callback takes its target from Lua stack slot 1 and any value from slot 2, and returns the
 * number of values it pushed. Any exception is handed to toluaL_exception, which raises it as a
 * Lua error.
 */
using LuaInterface;

public class ColdButtonWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ColdButton), typeof(UnityEngine.UI.Button), "ColdButton");
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("clickColdTime", get_clickColdTime, set_clickColdTime);
		L.RegVar("onColdClick", get_onColdClick, set_onColdClick);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerClick(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Here slot 1 goes through the typed CheckObject, whereas the property callbacks below
			// only cast the result of ToObject.
			ColdButton obj = (ColdButton)LuaInterface.ToLua.CheckObject<ColdButton>(L, 1);
			// The event data in slot 2 must be a PointerEventData object before the button's own
			// click handling runs.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerClick(arg0);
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
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are cast to UnityEngine.Object, so Unity's overloaded equality applies
			// and a destroyed button compares equal to nil.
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
	static int get_clickColdTime(System.IntPtr L)
	{
		// Declared before the try so the catch can pass the value read from slot 1 to
		// toluaL_exception with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ColdButton obj = (ColdButton)o;
			float ret = obj.clickColdTime;
			// The float widens to a Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickColdTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_clickColdTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ColdButton obj = (ColdButton)o;
			// Lua numbers are doubles, so this cast rounds to the nearest float; 0.1 set from Lua
			// is stored as about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.clickColdTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickColdTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onColdClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ColdButton obj = (ColdButton)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onColdClick;
			// PushObject hands Lua the event instance currently held in onColdClick.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onColdClick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onColdClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ColdButton obj = (ColdButton)o;
			// Slot 2 must be a ButtonClickedEvent; the button's field is replaced by it.
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Button.ButtonClickedEvent));
			obj.onColdClick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onColdClick on a nil value");
		}
	}
}
