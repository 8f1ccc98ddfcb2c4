/*
 * Binds UnityWebRequestAsyncOperation to Lua as a subclass of AsyncOperation, with a no-argument
 * New, __tostring and a read-only webRequest property. The webRequest getter reads the operation
 * from slot 1, casts it and pushes its request with PushObject. This lets Lua go from the
 * operation that SendWebRequest returns back to the UnityWebRequest object.
 */
using LuaInterface;

public class UnityEngine_Networking_UnityWebRequestAsyncOperationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.UnityWebRequestAsyncOperation), typeof(UnityEngine.AsyncOperation), "UnityWebRequestAsyncOperation");
		L.RegFunction("New", _CreateUnityEngine_Networking_UnityWebRequestAsyncOperation);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("webRequest", get_webRequest, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_UnityWebRequestAsyncOperation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.UnityWebRequestAsyncOperation obj = new UnityEngine.Networking.UnityWebRequestAsyncOperation();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.UnityWebRequestAsyncOperation.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_webRequest(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A receiver of another type fails this cast with InvalidCastException. A nil receiver
			// leaves obj null, so the property read throws. Either way the catch reports o
			// together with the nil-index message.
			UnityEngine.Networking.UnityWebRequestAsyncOperation obj = (UnityEngine.Networking.UnityWebRequestAsyncOperation)o;
			UnityEngine.Networking.UnityWebRequest ret = obj.webRequest;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index webRequest on a nil value");
		}
	}
}
