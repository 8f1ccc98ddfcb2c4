/*
 * Binds the base upload handler type to Lua. Register declares the class with no base, then
 * attaches Dispose, a zero-argument New, tostring and three properties, of which only contentType
 * has a setter. Each callback reads its target from stack slot 1, works on it, pushes any result
 * and returns how many values it pushed. Failures inside a callback are caught and turned into Lua
 * errors rather than escaping into native code.
 */
using LuaInterface;

public class UnityEngine_Networking_UploadHandlerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.UploadHandler), null, "UploadHandler");
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("New", _CreateUnityEngine_Networking_UploadHandler);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter makes data read-only from Lua; progress below is registered
		// the same way.
		L.RegVar("data", get_data, null);
		L.RegVar("contentType", get_contentType, set_contentType);
		L.RegVar("progress", get_progress, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_UploadHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.UploadHandler obj = new UnityEngine.Networking.UploadHandler();
				// The object is pushed with PushObject, while the raw subclass binding uses
				// PushSealed.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.UploadHandler.New");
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
			// Unlike the property accessors, Dispose checks both the argument count and the type
			// of slot 1 before calling into the handler.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UploadHandler>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		// Declared outside the try so that the catch block can pass the possibly null target,
		// along with a nil-index message, to the error helper.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil Lua value casts to null here, so the next line throws and the catch reports
			// it; a value of another type makes the cast itself throw.
			UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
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
	static int get_contentType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
			string ret = obj.contentType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index contentType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_contentType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
			// Slot 2 must be a string. The target is read first, so a failure here is still
			// reported together with the target object.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.contentType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index contentType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_progress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
			float ret = obj.progress;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
	}
}
