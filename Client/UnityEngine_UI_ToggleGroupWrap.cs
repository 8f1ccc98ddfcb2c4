/*
 * Exposes Unity's ToggleGroup to Lua, placing it under UIBehaviour. It wraps four group-management
 * methods, equality and tostring metamethods, and the allowSwitchOff property. Method wrappers
 * insist on an exact argument count and check both self and the Toggle argument. The property
 * accessors follow the ToObject-and-cast pattern, with a nil-index message on failure.
 */
using LuaInterface;

public class UnityEngine_UI_ToggleGroupWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ToggleGroup), typeof(UnityEngine.EventSystems.UIBehaviour), "ToggleGroup");
		L.RegFunction("NotifyToggleOn", NotifyToggleOn);
		L.RegFunction("UnregisterToggle", UnregisterToggle);
		L.RegFunction("RegisterToggle", RegisterToggle);
		L.RegFunction("AnyTogglesOn", AnyTogglesOn);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("allowSwitchOff", get_allowSwitchOff, set_allowSwitchOff);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NotifyToggleOn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ToggleGroup>(L, 1);
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.NotifyToggleOn(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterToggle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ToggleGroup>(L, 1);
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.UnregisterToggle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterToggle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ToggleGroup>(L, 1);
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.RegisterToggle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AnyTogglesOn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ToggleGroup>(L, 1);
			bool o = obj.AnyTogglesOn();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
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
	static int get_allowSwitchOff(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)o;
			bool ret = obj.allowSwitchOff;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index allowSwitchOff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_allowSwitchOff(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)o;
			// Must be a Lua boolean. When it is false, Unity keeps one toggle in the group
			// switched on.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.allowSwitchOff = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index allowSwitchOff on a nil value");
		}
	}
}
