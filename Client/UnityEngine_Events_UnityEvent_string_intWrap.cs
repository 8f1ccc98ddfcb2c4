/// <summary>
/// Exposes the two-argument UnityEvent&lt;string, int&gt; to Lua as UnityEvent_string_int. The
/// listener callbacks take one delegate, while Invoke takes the event plus a string and a number,
/// converted in that order. Every callback returns 0 results and passes exceptions to
/// toluaL_exception.
/// </summary>
public class UnityEngine_Events_UnityEvent_string_intWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.String, System.Int32>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_string_int");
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
			// Two slots are expected here even though the event carries two values, because a
			// single Lua function stands for the whole UnityAction<string, int>.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.String, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.String, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.String, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String, System.Int32>>(L, 2);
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
			UnityEngine.Events.UnityEvent<System.String, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.String, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.String, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String, System.Int32>>(L, 2);
			// The delegate must match one that was added earlier, or the listener stays
			// registered.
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
			// Three slots are needed: the event plus two payload values. For example,
			// ev:Invoke("a", 5) fills slots 1 to 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Events.UnityEvent<System.String, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32>>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The number is truncated toward zero by the int cast, so 5.9 reaches listeners as 5.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Invoke(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
