/*
 * Exposes EventTrigger.Entry to Lua as a class with a no-argument New constructor, a __tostring
 * metamethod and read-write eventID and callback properties. Each accessor takes the Entry from
 * stack index 1, and each setter reads the new value from index 2. Any exception is turned into a
 * Lua error by toluaL_exception rather than escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UnityEngine_EventSystems_EventTrigger_EntryWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(UnityEngine.EventSystems.EventTrigger.Entry), typeof(System.Object), "Entry");
		L.RegFunction("New", _CreateUnityEngine_EventSystems_EventTrigger_Entry);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("eventID", get_eventID, set_eventID);
		L.RegVar("callback", get_callback, set_callback);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_EventTrigger_Entry(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an Entry; any argument count above zero
			// raises a Lua error instead.
			if (count == 0)
			{
				UnityEngine.EventSystems.EventTrigger.Entry obj = new UnityEngine.EventSystems.EventTrigger.Entry();
				// PushObject hands the new Entry to Lua as an object reference, which the
				// accessors later recover with ToObject from index 1.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.EventSystems.EventTrigger.Entry.New");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_eventID(IntPtr L) {
		// o is declared outside the try so the catch can pass it to toluaL_exception, still null
		// if ToObject threw, alongside the nil-index message.
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.EventTrigger.Entry obj = (UnityEngine.EventSystems.EventTrigger.Entry)o;
			UnityEngine.EventSystems.EventTriggerType ret = obj.eventID;
			// The enum goes through Push, while get_callback below uses PushObject for the
			// TriggerEvent reference.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_callback(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.EventTrigger.Entry obj = (UnityEngine.EventSystems.EventTrigger.Entry)o;
			UnityEngine.EventSystems.EventTrigger.TriggerEvent ret = obj.callback;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_eventID(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.EventTrigger.Entry obj = (UnityEngine.EventSystems.EventTrigger.Entry)o;
			// CheckObject validates the value at index 2 against the EventTriggerType type before
			// the cast unboxes it.
			UnityEngine.EventSystems.EventTriggerType arg0 = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			obj.eventID = arg0;
			// Setters return 0 because they leave no results on the Lua stack.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eventID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_callback(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.EventTrigger.Entry obj = (UnityEngine.EventSystems.EventTrigger.Entry)o;
			// The generic CheckObject checks index 2 as a TriggerEvent before it is stored on the
			// Entry.
			UnityEngine.EventSystems.EventTrigger.TriggerEvent arg0 = (UnityEngine.EventSystems.EventTrigger.TriggerEvent)ToLua.CheckObject<UnityEngine.EventSystems.EventTrigger.TriggerEvent>(L, 2);
			obj.callback = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callback on a nil value");
		}
	}
}
