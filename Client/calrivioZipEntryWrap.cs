/*
 * Registers calrivioZipEntry as a Lua class with three read-only properties and a __tostring
 * entry. Each getter takes the entry from stack slot 1, casts it, reads one property and pushes it
 * onto the Lua stack.
 */
using LuaInterface;

public class calrivioZipEntryWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivioZipEntry), null, "calrivioZipEntry");
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Name", get_Name, null);
		L.RegVar("Size", get_Size, null);
		L.RegVar("CompressedSize", get_CompressedSize, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil receiver or a value of another type makes this read or the cast throw. The
			// catch then passes the object read so far, and a message naming the property, to
			// toluaL_exception, which raises the Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioZipEntry obj = (calrivioZipEntry)o;
			string ret = obj.Name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioZipEntry obj = (calrivioZipEntry)o;
			int ret = obj.Size;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Size on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CompressedSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioZipEntry obj = (calrivioZipEntry)o;
			int ret = obj.CompressedSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CompressedSize on a nil value");
		}
	}
}
