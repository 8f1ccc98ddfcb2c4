/*
 * Binds the base DownloadHandler class into Lua: a no-argument constructor, Dispose, __tostring,
 * and the read-only properties isDone, data and text. The derived handler bindings name this type
 * as their base, so their Lua objects can reach these members through it. Each getter reads the
 * receiver from slot 1 without a type check and casts it. A wrong or nil receiver therefore throws
 * inside the try and is reported through toluaL_exception with a nil-index message.
 */
using LuaInterface;

public class UnityEngine_Networking_DownloadHandlerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is null, so this class is the root of the handler hierarchy registered
		// here.
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandler), null, "DownloadHandler");
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandler);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isDone", get_isDone, null);
		L.RegVar("data", get_data, null);
		L.RegVar("text", get_text, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.DownloadHandler obj = new UnityEngine.Networking.DownloadHandler();
				// The base type is pushed with PushObject, unlike the derived handlers, which use
				// PushSealed.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.DownloadHandler.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Dispose allows only the receiver, and because it pushes nothing it reports 0
			// results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.DownloadHandler>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDone(System.IntPtr L)
	{
		// o is declared before the try so the catch can still pass it to toluaL_exception. It
		// stays null when the receiver was nil or when ToObject itself throws.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)o;
			bool ret = obj.isDone;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)o;
			// The byte array is pushed through the ToLua.Push overload for byte[], while text
			// below goes through lua_pushstring.
			byte[] ret = obj.data;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)o;
			string ret = obj.text;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}
}
