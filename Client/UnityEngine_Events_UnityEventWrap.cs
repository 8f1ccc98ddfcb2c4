/*
 * Lets Lua construct a parameterless UnityEvent, attach and detach Lua functions as UnityAction
 * listeners and fire it. AddListener and RemoveListener turn the value in slot 2 into a
 * UnityAction through CheckDelegate before handing it to the event; Invoke then calls the attached
 * listeners with no arguments. Methods inherited from UnityEventBase, such as RemoveAllListeners,
 * come through the base class given to BeginClass.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent");
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("Invoke", Invoke);
		L.RegFunction("New", _CreateUnityEngine_Events_UnityEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Events_UnityEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only New() with no arguments is accepted; New(anything) reaches the throw.
			if (count == 0)
			{
				UnityEngine.Events.UnityEvent obj = new UnityEngine.Events.UnityEvent();
				// The event is a class instance, so PushObject hands Lua a reference: listeners
				// added through it affect the same C# event.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Events.UnityEvent.New");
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
			UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 1);
			// CheckDelegate rejects a slot-2 value that cannot become a UnityAction, raising an
			// error that the catch returns to Lua.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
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
			UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 1);
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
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
			// Invoke takes only the event, since UnityEvent passes no arguments to its listeners.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Events.UnityEvent obj = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 1);
			obj.Invoke();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
