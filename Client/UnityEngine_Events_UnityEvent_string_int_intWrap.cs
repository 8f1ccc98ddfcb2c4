/// <summary>
/// Exposes the three-argument UnityEvent&lt;string, int, int&gt; to Lua as
/// UnityEvent_string_int_int. AddListener and RemoveListener each take one Lua function, converted
/// into the matching three-argument UnityAction. Invoke reads a string and two numbers from slots 2
/// to 4 and passes them in that same order. Each callback returns 0 results, and exceptions go to
/// toluaL_exception.
/// </summary>
public class UnityEngine_Events_UnityEvent_string_int_intWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_string_int_int");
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
			// The count is still 2, the event and one function, whatever the event's arity.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>(L, 2);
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
			UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>>(L, 1);
			UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>(L, 2);
			// Removal matches against delegates added earlier. A delegate that matches none leaves
			// the listeners unchanged.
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
			// Four slots are required: the event plus three values. ev:Invoke("x", 1, 2) fits,
			// while leaving off the last number fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32> obj = (UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<System.String, System.Int32, System.Int32>>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The first number comes from slot 3, and the int cast truncates it toward zero.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The second number comes from slot 4 with the same truncation, so 2.5 becomes 2.
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The argument order follows the slot order, so the string comes first, then slot 3,
			// then slot 4.
			obj.Invoke(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
