/// <summary>
/// Exposes UnityEvent&lt;bool&gt; to Lua as UnityEvent_bool, through callbacks that Register binds
/// to the names AddListener, RemoveListener and Invoke. Each callback reads the event from slot 1
/// and the listener or value from slot 2, calls the event and returns no Lua results. Exceptions
/// are passed to toluaL_exception, and its result becomes the callback's return value.
/// </summary>
public class UnityEngine_Events_UnityEvent_boolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The Lua name UnityEvent_bool is the one scripts use. UnityEventBase is registered as the
		// base type.
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Boolean>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_bool");
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("Invoke", Invoke);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddListener(System.IntPtr L)
	{
		try
		{
			// Exactly two stack slots are accepted: the event and a Lua function converted into
			// UnityAction<bool>.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.Boolean> obj = (UnityEngine.Events.UnityEvent<System.Boolean>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Boolean>>(L, 1);
			UnityEngine.Events.UnityAction<System.Boolean> arg0 = (UnityEngine.Events.UnityAction<System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Boolean>>(L, 2);
			obj.AddListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.Boolean> obj = (UnityEngine.Events.UnityEvent<System.Boolean>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Boolean>>(L, 1);
			UnityEngine.Events.UnityAction<System.Boolean> arg0 = (UnityEngine.Events.UnityAction<System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Boolean>>(L, 2);
			// Removal works only when this delegate matches one that was added before.
			obj.RemoveListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Invoke(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.Boolean> obj = (UnityEngine.Events.UnityEvent<System.Boolean>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Boolean>>(L, 1);
			// The value is read with luaL_checkboolean rather than a numeric or object check, so
			// slot 2 is taken as a Lua boolean.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
