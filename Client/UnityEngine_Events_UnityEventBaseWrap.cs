/*
 * Exposes the non-generic UnityEventBase to Lua with no base class, giving the event types that
 * derive from it access to clearing runtime listeners and counting persistent ones. The UnityEvent
 * wrappers that follow name it as their base class.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEventBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEventBase), null, "UnityEventBase");
		L.RegFunction("RemoveAllListeners", RemoveAllListeners);
		L.RegFunction("GetPersistentEventCount", GetPersistentEventCount);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAllListeners(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Events.UnityEventBase obj = (UnityEngine.Events.UnityEventBase)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEventBase>(L, 1);
			// RemoveAllListeners clears listeners added at runtime, such as through AddListener;
			// persistent listeners set up in the Inspector remain and are what
			// GetPersistentEventCount counts.
			obj.RemoveAllListeners();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPersistentEventCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Events.UnityEventBase obj = (UnityEngine.Events.UnityEventBase)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEventBase>(L, 1);
			int o = obj.GetPersistentEventCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
