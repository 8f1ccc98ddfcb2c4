/// <summary>
/// Exposes UnityEvent&lt;int&gt; to Lua as UnityEvent_int. Register binds the listener and Invoke
/// callbacks, and each callback reads the event from slot 1, forwards the converted slot-2 value,
/// returns 0 results and passes any exception to toluaL_exception.
/// </summary>
public class UnityEngine_Events_UnityEvent_intWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Int32>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_int");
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
			// The argument count includes the event itself, so ev:AddListener(fn) is exactly 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.Int32> obj = (UnityEngine.Events.UnityEvent<System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 2);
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
			UnityEngine.Events.UnityEvent<System.Int32> obj = (UnityEngine.Events.UnityEvent<System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 2);
			// Nothing is removed unless this delegate matches one that was added earlier.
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
			UnityEngine.Events.UnityEvent<System.Int32> obj = (UnityEngine.Events.UnityEvent<System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Int32>>(L, 1);
			// The cast from the double returned by luaL_checknumber truncates toward zero, so 2.7
			// arrives as 2 and -2.7 as -2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
