/// <summary>
/// Exposes DownloadHandlerFile to Lua with a one-string-argument New constructor, a string
/// conversion and a readable and writable removeFileOnAbort property. Each callback reads its
/// arguments from the Lua stack, returns how many values it pushed, and turns any managed exception
/// into a Lua error through toluaL_exception.
/// </summary>
public class UnityEngine_Networking_DownloadHandlerFileWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandlerFile), typeof(UnityEngine.Networking.DownloadHandler), "DownloadHandlerFile");
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandlerFile);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("removeFileOnAbort", get_removeFileOnAbort, set_removeFileOnAbort);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandlerFile(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with exactly one argument is accepted, so zero or two arguments reach
			// luaL_throw.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Networking.DownloadHandlerFile obj = new UnityEngine.Networking.DownloadHandlerFile(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Networking.DownloadHandlerFile.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_removeFileOnAbort(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read, possibly null, along
		// with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A value at index 1 of another type makes this cast throw, which the catch turns into
			// a Lua error.
			UnityEngine.Networking.DownloadHandlerFile obj = (UnityEngine.Networking.DownloadHandlerFile)o;
			bool ret = obj.removeFileOnAbort;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index removeFileOnAbort on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_removeFileOnAbort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.DownloadHandlerFile obj = (UnityEngine.Networking.DownloadHandlerFile)o;
			// The new value must be a Lua boolean at stack index 2.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.removeFileOnAbort = arg0;
			// Zero results because a setter leaves nothing on the Lua stack.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index removeFileOnAbort on a nil value");
		}
	}
}
