/*
 * Exposes calrivio.CLuaConnection to Lua under the name CLuaConnection. Register binds each
 * Lua-visible name to a static callback, and each callback reads its arguments off the Lua stack,
 * forwards them to the C# member, and pushes any result back. Instance methods expect the
 * connection object in stack slot 1, so Lua calls them with colon syntax. SetReceive,
 * SetHttpTimeout, SendHttpMessage, ResizeConnectMaxCount and SetMessageDispatchLimitTime are
 * static and take their first real argument in slot 1. Every callback turns a thrown exception
 * into a Lua error instead of letting it cross into native code.
 */
using LuaInterface;

public class calrivio_CLuaConnectionWrap
{
	/// <summary>
	/// BeginClass opens the class with no base type, so Lua finds on CLuaConnection only the names
	/// bound before EndClass. RegVar entries with a null setter can be read but not assigned from
	/// Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CLuaConnection), null, "CLuaConnection");
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Connect", Connect);
		L.RegFunction("SendMessage", SendMessage);
		L.RegFunction("SendBytes", SendBytes);
		L.RegFunction("Close", Close);
		L.RegFunction("TestConnected", TestConnected);
		L.RegFunction("SetReceive", SetReceive);
		L.RegFunction("SetHttpTimeout", SetHttpTimeout);
		L.RegFunction("SendHttpMessage", SendHttpMessage);
		L.RegFunction("ResizeConnectMaxCount", ResizeConnectMaxCount);
		L.RegFunction("SetMessageDispatchLimitTime", SetMessageDispatchLimitTime);
		// New maps to the constructor wrapper, and __tostring reuses the library's shared ToString
		// bridge.
		L.RegFunction("New", _Createcalrivio_CLuaConnection);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isConnected", get_isConnected, null);
		L.RegVar("valid", get_valid, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native Lua code under ahead-of-time
	/// compilation. The int it returns is the count of values pushed as results, so 1 means one
	/// return value and 0 means none.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_CLuaConnection(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the one-argument form exists. New(tbl) with a Lua table builds the connection,
			// while New() or New(tbl, x) falls to the error branch.
			if (count == 1)
			{
				LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
				calrivio.CLuaConnection obj = new calrivio.CLuaConnection(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.CLuaConnection.New");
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
			// Exactly one stack value, the connection itself, is required, so conn:Dispose(x)
			// raises an error before anything is disposed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Connect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The int cast truncates the Lua number toward zero, so 8080.9 reaches Connect as
			// 8080.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.Connect(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			bool o = obj.SendMessage(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			// Slot 2 must be a Lua byte buffer, which CheckByteBuffer turns into a byte[], and
			// slot 3 must be a table. Both are checked before SendBytes runs, so a type error in
			// either one sends nothing.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			bool o = obj.SendBytes(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestConnected(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			bool o = obj.TestConnected();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetReceive(System.IntPtr L)
	{
		try
		{
			// This member is static, so the flag sits in slot 1 and the call is
			// CLuaConnection.SetReceive(true). Colon syntax would put the class in slot 1 and make
			// two arguments, which fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			calrivio.CLuaConnection.SetReceive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHttpTimeout(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The value is truncated to int like Connect's number argument, so 5.7 becomes 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.CLuaConnection.SetHttpTimeout(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendHttpMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Slot 2 must hold a WWWForm userdata and slot 3 a Lua function. CheckDelegate wraps
			// that function as an Action<string, string>, which the static SendHttpMessage
			// receives as its callback.
			UnityEngine.WWWForm arg1 = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.WWWForm));
			System.Action<string, string> arg2 = (System.Action<string, string>)LuaInterface.ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
			calrivio.CLuaConnection.SendHttpMessage(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResizeConnectMaxCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.CLuaConnection.ResizeConnectMaxCount(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMessageDispatchLimitTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua double is narrowed to float, so values with many significant digits lose
			// precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.CLuaConnection.SetMessageDispatchLimitTime(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isConnected(System.IntPtr L)
	{
		// The variable is declared outside the try so the catch can still pass whatever was read
		// from slot 1, which is null when the receiver is nil.
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver yields null, and the property read then
			// throws, landing in the catch with the nil-value message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)o;
			bool ret = obj.isConnected;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isConnected on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_valid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)o;
			bool ret = obj.valid;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index valid on a nil value");
		}
	}
}
