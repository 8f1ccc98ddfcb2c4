/*
 * Publishes System.Net.IPAddress to Lua as the class IPAddress, with no base class. Register binds
 * static and instance methods, a constructor with three overloads, read-only static fields and
 * instance properties, and a settable ScopeId. Overloaded calls are resolved by argument count and
 * by runtime type checks tried in a fixed order. Every callback returns the number of values it
 * pushed and turns .NET exceptions, such as a FormatException from Parse, into Lua errors.
 */
using LuaInterface;

public class System_Net_IPAddressWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Net.IPAddress), null, "IPAddress");
		L.RegFunction("TryParse", TryParse);
		L.RegFunction("Parse", Parse);
		L.RegFunction("GetAddressBytes", GetAddressBytes);
		L.RegFunction("HostToNetworkOrder", HostToNetworkOrder);
		L.RegFunction("NetworkToHostOrder", NetworkToHostOrder);
		L.RegFunction("IsLoopback", IsLoopback);
		L.RegFunction("MapToIPv6", MapToIPv6);
		L.RegFunction("MapToIPv4", MapToIPv4);
		L.RegFunction("New", _CreateSystem_Net_IPAddress);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes the variable read-only from Lua; ScopeId is the only one registered
		// with a setter.
		L.RegVar("Any", get_Any, null);
		L.RegVar("Loopback", get_Loopback, null);
		L.RegVar("Broadcast", get_Broadcast, null);
		L.RegVar("None", get_None, null);
		L.RegVar("IPv6Any", get_IPv6Any, null);
		L.RegVar("IPv6Loopback", get_IPv6Loopback, null);
		L.RegVar("IPv6None", get_IPv6None, null);
		L.RegVar("AddressFamily", get_AddressFamily, null);
		L.RegVar("ScopeId", get_ScopeId, set_ScopeId);
		L.RegVar("IsIPv6Multicast", get_IsIPv6Multicast, null);
		L.RegVar("IsIPv6LinkLocal", get_IsIPv6LinkLocal, null);
		L.RegVar("IsIPv6SiteLocal", get_IsIPv6SiteLocal, null);
		L.RegVar("IsIPv6Teredo", get_IsIPv6Teredo, null);
		L.RegVar("IsIPv6UniqueLocal", get_IsIPv6UniqueLocal, null);
		L.RegVar("IsIPv4MappedToIPv6", get_IsIPv4MappedToIPv6, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Net_IPAddress(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are tried from top to bottom, so a one-argument call that passes the long
			// check never reaches the byte[] branch. The long form packs an IPv4 address with its
			// lowest byte as the first octet: 16777343 (0x0100007F) gives 127.0.0.1.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<long>(L, 1))
			{
				long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				System.Net.IPAddress obj = new System.Net.IPAddress(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<byte[]>(L, 1))
			{
				// A 4-byte array makes an IPv4 address and a 16-byte array an IPv6 one; any other
				// length makes the constructor throw, which reaches Lua as an error.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				System.Net.IPAddress obj = new System.Net.IPAddress(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				// With two arguments the bytes must form a 16-byte IPv6 address and the long is
				// its scope id. The Check calls at positions 1 and 2 raise a Lua error if the
				// types do not match.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
				System.Net.IPAddress obj = new System.Net.IPAddress(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// A call with zero or three or more arguments, or one argument of neither type,
				// ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: System.Net.IPAddress.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TryParse(System.IntPtr L)
	{
		try
		{
			// Position 2 only holds the place of the out address and is never read. Lua gets the
			// bool and the parsed address, which is null when parsing fails.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Net.IPAddress arg1;
			bool o = System.Net.IPAddress.TryParse(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.PushObject(L, arg1);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Parse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Unlike TryParse, invalid text throws here, so Lua sees an error rather than a false
			// result.
			System.Net.IPAddress o = System.Net.IPAddress.Parse(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAddressBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Position 1 is the instance, so Lua calls this with colon syntax, and it must be an
			// IPAddress.
			System.Net.IPAddress obj = (System.Net.IPAddress)LuaInterface.ToLua.CheckObject<System.Net.IPAddress>(L, 1);
			byte[] o = obj.GetAddressBytes();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HostToNetworkOrder(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Type checks run long, then int, then short, and the first match decides which width
			// is byte-swapped. On a little-endian host an int 1 becomes 16777216 (0x01000000) and
			// a short 1 becomes 256.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<long>(L, 1))
			{
				long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				long o = System.Net.IPAddress.HostToNetworkOrder(arg0);
				// The long result goes through ToLua.Push, while the int and short results are
				// pushed as plain Lua integers.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int o = System.Net.IPAddress.HostToNetworkOrder(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<short>(L, 1))
			{
				short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				short o = System.Net.IPAddress.HostToNetworkOrder(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Net.IPAddress.HostToNetworkOrder");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NetworkToHostOrder(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The dispatch order is the same as in HostToNetworkOrder. Swapping back restores the
			// value, so on a little-endian host the int 16777216 returns to 1.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<long>(L, 1))
			{
				long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				long o = System.Net.IPAddress.NetworkToHostOrder(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int o = System.Net.IPAddress.NetworkToHostOrder(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<short>(L, 1))
			{
				short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				short o = System.Net.IPAddress.NetworkToHostOrder(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Net.IPAddress.NetworkToHostOrder");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsLoopback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// IsLoopback is static in .NET, so the address is passed as an ordinary first
			// argument. The result is true for any 127.x.x.x address and for ::1.
			System.Net.IPAddress arg0 = (System.Net.IPAddress)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.IPAddress));
			bool o = System.Net.IPAddress.IsLoopback(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MapToIPv6(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)LuaInterface.ToLua.CheckObject<System.Net.IPAddress>(L, 1);
			System.Net.IPAddress o = obj.MapToIPv6();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MapToIPv4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)LuaInterface.ToLua.CheckObject<System.Net.IPAddress>(L, 1);
			System.Net.IPAddress o = obj.MapToIPv4();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Any(System.IntPtr L)
	{
		try
		{
			// Static field getters read no self argument from the stack; Any is 0.0.0.0.
			System.Net.IPAddress ret = System.Net.IPAddress.Any;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Loopback(System.IntPtr L)
	{
		try
		{
			System.Net.IPAddress ret = System.Net.IPAddress.Loopback;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Broadcast(System.IntPtr L)
	{
		try
		{
			System.Net.IPAddress ret = System.Net.IPAddress.Broadcast;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		try
		{
			System.Net.IPAddress ret = System.Net.IPAddress.None;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IPv6Any(System.IntPtr L)
	{
		try
		{
			// IPv6Any is ::, which IPv6None also returns.
			System.Net.IPAddress ret = System.Net.IPAddress.IPv6Any;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IPv6Loopback(System.IntPtr L)
	{
		try
		{
			System.Net.IPAddress ret = System.Net.IPAddress.IPv6Loopback;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IPv6None(System.IntPtr L)
	{
		try
		{
			System.Net.IPAddress ret = System.Net.IPAddress.IPv6None;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AddressFamily(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the indexed object to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// Position 1 is the object being indexed. If it is nil, the cast yields null and the
			// property access throws, which the catch then reports.
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			System.Net.Sockets.AddressFamily ret = obj.AddressFamily;
			// The enum is pushed through ToLua.Push: InterNetwork for an IPv4 address,
			// InterNetworkV6 for an IPv6 one.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AddressFamily on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScopeId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			// ScopeId exists only for IPv6; reading it on an IPv4 address throws a
			// SocketException, which reaches Lua as an error.
			long ret = obj.ScopeId;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScopeId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScopeId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			// Position 2 holds the new value, read as a 64-bit integer.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			// Setting the scope id on an IPv4 address also throws. The value must lie between 0
			// and 4294967295, otherwise .NET throws an ArgumentOutOfRangeException.
			obj.ScopeId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScopeId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv6Multicast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			// Multicast here means the ff00::/8 prefix; an IPv4 address gives false.
			bool ret = obj.IsIPv6Multicast;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv6Multicast on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv6LinkLocal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			bool ret = obj.IsIPv6LinkLocal;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv6LinkLocal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv6SiteLocal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			bool ret = obj.IsIPv6SiteLocal;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv6SiteLocal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv6Teredo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			// Teredo addresses are those starting with the 2001::/32 prefix.
			bool ret = obj.IsIPv6Teredo;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv6Teredo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv6UniqueLocal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			bool ret = obj.IsIPv6UniqueLocal;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv6UniqueLocal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIPv4MappedToIPv6(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.IPAddress obj = (System.Net.IPAddress)o;
			// True for addresses of the form ::ffff:a.b.c.d, the shape MapToIPv6 produces from an
			// IPv4 address.
			bool ret = obj.IsIPv4MappedToIPv6;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsIPv4MappedToIPv6 on a nil value");
		}
	}
}
