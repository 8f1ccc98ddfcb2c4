/*
 * Registers DownloadHandlerBuffer for Lua as a DownloadHandler subclass with a static GetContent,
 * a no-argument New and __tostring. New pushes its result with PushSealed and rejects any
 * arguments. GetContent takes a request and returns its buffered content as a Lua string, and both
 * callbacks convert C# exceptions into Lua errors.
 */
using LuaInterface;

public class UnityEngine_Networking_DownloadHandlerBufferWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandlerBuffer), typeof(UnityEngine.Networking.DownloadHandler), "DownloadHandlerBuffer");
		L.RegFunction("GetContent", GetContent);
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandlerBuffer);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandlerBuffer(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.DownloadHandlerBuffer obj = new UnityEngine.Networking.DownloadHandlerBuffer();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.DownloadHandlerBuffer.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetContent(System.IntPtr L)
	{
		try
		{
			// GetContent is static, so exactly one argument is expected, and it is the
			// UnityWebRequest, not a handler. A wrong count, or another type in slot 1, is
			// reported as a Lua error instead of reaching the C# call.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest arg0 = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Networking.UnityWebRequest));
			string o = UnityEngine.Networking.DownloadHandlerBuffer.GetContent(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
