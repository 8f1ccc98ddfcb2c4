/*
 * Exposes AbstractEventData to Lua under the name AbstractEventData, with no base class: Register
 * binds Reset and Use as methods, a tostring metamethod and a used field that has only a getter.
 * Each callback reads its receiver from Lua stack slot 1 and returns how many values it pushed.
 * Any managed exception is caught and passed to toluaL_exception, so it never escapes the
 * callback.
 */
using LuaInterface;

public class UnityEngine_EventSystems_AbstractEventDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.AbstractEventData), null, "AbstractEventData");
		L.RegFunction("Reset", Reset);
		L.RegFunction("Use", Use);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter means only reading used is bound here.
		L.RegVar("used", get_used, null);
		L.EndClass();
	}

	/// <summary>
	/// Needs exactly one slot, the event data itself, and pushes nothing back, so a Lua caller gets
	/// no result from Reset.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.AbstractEventData obj = (UnityEngine.EventSystems.AbstractEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.AbstractEventData>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Use(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.AbstractEventData obj = (UnityEngine.EventSystems.AbstractEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.AbstractEventData>(L, 1);
			obj.Use();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The receiver comes from ToObject without a type check, so a nil or wrong-typed slot 1 throws
	/// at the cast or property read. The catch block then reports it with the used-on-nil message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_used(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.AbstractEventData obj = (UnityEngine.EventSystems.AbstractEventData)o;
			bool ret = obj.used;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index used on a nil value");
		}
	}
}
