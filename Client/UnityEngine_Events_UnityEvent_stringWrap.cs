/// <summary>
/// Exposes UnityEvent&lt;string&gt; to Lua as UnityEvent_string. Register binds the callbacks that
/// add or remove a listener, built from a Lua function, and that invoke the event with a string.
/// Each callback returns 0 results and routes exceptions to toluaL_exception.
/// </summary>
public class UnityEngine_Events_UnityEvent_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.String>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_string");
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
			// Slot 1 is the event and slot 2 the function, which CheckDelegate turns into
			// UnityAction<string>.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.String> obj = (UnityEngine.Events.UnityEvent<System.String>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String>>(L, 1);
			UnityEngine.Events.UnityAction<System.String> arg0 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 2);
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
			UnityEngine.Events.UnityEvent<System.String> obj = (UnityEngine.Events.UnityEvent<System.String>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String>>(L, 1);
			UnityEngine.Events.UnityAction<System.String> arg0 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 2);
			// Removal depends on this delegate matching one that was added earlier.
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
			UnityEngine.Events.UnityEvent<System.String> obj = (UnityEngine.Events.UnityEvent<System.String>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String>>(L, 1);
			// The slot-2 value is read through ToLua.CheckString before it is handed to every
			// registered listener.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
