/*
 * Does for UnityEvent<BaseEventData> what the parameterless UnityEvent wrapper does, exposed to
 * Lua under the flattened name UnityEvent_UnityEngine_EventSystems_BaseEventData. Listeners are
 * Lua values converted to UnityAction<BaseEventData>, and Invoke needs the event plus one
 * BaseEventData argument that it forwards to the listeners. A Lua script creates the event with
 * New, adds listeners, then fires it with event data; removing uses the same conversion path as
 * adding.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_UnityEngine_EventSystems_BaseEventDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Generic type names cannot appear in Lua, so the registered name spells out the type
		// argument.
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_UnityEngine_EventSystems_BaseEventData");
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("Invoke", Invoke);
		L.RegFunction("New", _CreateUnityEngine_Events_UnityEvent_UnityEngine_EventSystems_BaseEventData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Events_UnityEvent_UnityEngine_EventSystems_BaseEventData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Zero arguments only: New() builds an empty event and New(data) throws.
			if (count == 0)
			{
				UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData> obj = new UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>();
				// PushObject passes a reference, so the Lua value and later AddListener calls act
				// on this same event.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData> obj = (UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>>(L, 1);
			// The value in slot 2 must be convertible to a one-parameter
			// UnityAction<BaseEventData>; the listener then receives the data passed to Invoke.
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> arg0 = (UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 2);
			obj.AddListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData> obj = (UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>>(L, 1);
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> arg0 = (UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 2);
			obj.RemoveListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Invoke(System.IntPtr L)
	{
		try
		{
			// Two arguments are required, unlike the parameterless Invoke: the event in slot 1 and
			// the event data in slot 2, as in evt:Invoke(data).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData> obj = (UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<UnityEngine.EventSystems.BaseEventData>>(L, 1);
			// Slot 2 is checked against BaseEventData, the type the event's listeners expect.
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
