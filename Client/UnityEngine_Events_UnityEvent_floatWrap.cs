/// <summary>
/// Exposes UnityEvent&lt;float&gt; to Lua as UnityEvent_float. The same three methods are bound:
/// two delegate-taking listener calls and one Invoke that converts a Lua number. Every callback
/// returns 0 results and sends exceptions to toluaL_exception.
/// </summary>
public class UnityEngine_Events_UnityEvent_floatWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Single>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_float");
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
			// Slot 1 must hold the event and slot 2 the listener function; any other argument
			// count is rejected before either is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.Single> obj = (UnityEngine.Events.UnityEvent<System.Single>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Single>>(L, 1);
			UnityEngine.Events.UnityAction<System.Single> arg0 = (UnityEngine.Events.UnityAction<System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single>>(L, 2);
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
			UnityEngine.Events.UnityEvent<System.Single> obj = (UnityEngine.Events.UnityEvent<System.Single>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Single>>(L, 1);
			UnityEngine.Events.UnityAction<System.Single> arg0 = (UnityEngine.Events.UnityAction<System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single>>(L, 2);
			// The listener is removed only when this delegate matches one that was added.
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
			UnityEngine.Events.UnityEvent<System.Single> obj = (UnityEngine.Events.UnityEvent<System.Single>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.Single>>(L, 1);
			// luaL_checknumber yields a double, and the cast rounds it to single precision: 0.1
			// becomes about 0.100000001, and doubles beyond float range become infinity.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
