/*
 * Exposes EventTrigger.TriggerEvent to Lua with a no-argument New constructor and a __tostring
 * metamethod. The BeginClass call declares UnityEvent<BaseEventData> as its base type.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UnityEngine_EventSystems_EventTrigger_TriggerEventWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(UnityEngine.EventSystems.EventTrigger.TriggerEvent), typeof(UnityEngine.Events.UnityEvent<BaseEventData>), "TriggerEvent");
		L.RegFunction("New", _CreateUnityEngine_EventSystems_EventTrigger_TriggerEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_EventTrigger_TriggerEvent(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Any argument passed to New is rejected with a Lua error; only a bare New() creates
			// an event.
			if (count == 0)
			{
				UnityEngine.EventSystems.EventTrigger.TriggerEvent obj = new UnityEngine.EventSystems.EventTrigger.TriggerEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.EventSystems.EventTrigger.TriggerEvent.New");
			}
		}
		catch(Exception e) {
			// Exceptions thrown during construction become Lua errors instead of escaping into
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
