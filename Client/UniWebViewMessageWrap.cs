/*
 * Binds UniWebViewMessage for Lua as a class with no base: New builds an instance, the RawMessage
 * variable gets and sets the string field, and string conversion uses the shared ToLua helper.
 */
using LuaInterface;

public class UniWebViewMessageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UniWebViewMessage), null, "UniWebViewMessage");
		L.RegFunction("New", _CreateUniWebViewMessage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("RawMessage", get_RawMessage, set_RawMessage);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUniWebViewMessage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes no arguments; passing any value makes it raise a Lua error instead of
			// building an object.
			if (count == 0)
			{
				UniWebViewMessage obj = new UniWebViewMessage();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UniWebViewMessage.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RawMessage(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass what was read from slot 1 to
		// toluaL_exception with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UniWebViewMessage obj = (UniWebViewMessage)o;
			string ret = obj.RawMessage;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RawMessage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RawMessage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UniWebViewMessage obj = (UniWebViewMessage)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RawMessage = arg0;
			// A setter pushes nothing, so it returns zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RawMessage on a nil value");
		}
	}
}
