/// <summary>
/// Exposes UnityEvent&lt;Gesture&gt; to Lua as the class UnityEvent_HedgehogTeam_EasyTouch_Gesture.
/// Register builds that class once, and Lua's calls to AddListener, RemoveListener and Invoke then
/// land in the matching static callbacks. Each callback checks the argument count, reads the event
/// from stack slot 1, converts the other slots, forwards to the UnityEvent and returns 0 results.
/// Any exception goes to toluaL_exception, and the callback returns whatever that call returns.
/// </summary>
public class UnityEngine_Events_UnityEvent_HedgehogTeam_EasyTouch_GestureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// UnityEventBase is given as the base type, so this class is registered as a child of that
		// base's Lua class rather than standing alone.
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_HedgehogTeam_EasyTouch_Gesture");
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("Invoke", Invoke);
		// __tostring uses the shared op_ToString helper, so printing the event from Lua shows its
		// C# string form.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// platforms such as IL2CPP need in order to call it from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddListener(System.IntPtr L)
	{
		try
		{
			// Two slots are expected: the event, which a colon call like ev:AddListener(fn) puts
			// in slot 1, and the listener in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture> obj = (UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>>(L, 1);
			UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> arg0 = (UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>(L, 2);
			obj.AddListener(arg0);
			// Returning 0 tells Lua this call leaves no results on the stack.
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
			UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture> obj = (UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>>(L, 1);
			UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> arg0 = (UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>(L, 2);
			// Removal only takes effect if the delegate read from slot 2 matches one added
			// earlier; otherwise the event's listeners stay as they were.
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
			UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture> obj = (UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent<HedgehogTeam.EasyTouch.Gesture>>(L, 1);
			// The Gesture argument goes through the same typed CheckObject as the event in slot 1.
			HedgehogTeam.EasyTouch.Gesture arg0 = (HedgehogTeam.EasyTouch.Gesture)LuaInterface.ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
