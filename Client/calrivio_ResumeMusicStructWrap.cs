/*
 * Exposes calrivio.ResumeMusicStruct to Lua as a class with a zero-argument constructor New and
 * three fields: the boolean all and the strings audioAssetPath and Tag. Lua builds an instance
 * with New and then reads or assigns the fields. Each field getter and setter reads the instance
 * from slot 1, and each setter takes the new value from slot 2. A failure in any accessor is
 * reported with a message naming that field.
 */
using LuaInterface;

public class calrivio_ResumeMusicStructWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.ResumeMusicStruct), null, "ResumeMusicStruct");
		L.RegFunction("New", _Createcalrivio_ResumeMusicStruct);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("all", get_all, set_all);
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("Tag", get_Tag, set_Tag);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_ResumeMusicStruct(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs an instance. Any argument count above zero
			// raises the ctor error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.ResumeMusicStruct obj = new calrivio.ResumeMusicStruct();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.ResumeMusicStruct.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_all(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver to toluaL_exception.
		// The receiver is still null if slot 1 was nil or reading it failed.
		object o = null;

		try
		{
			// ToObject does not check the type, so a wrong object fails at the cast, and a nil
			// receiver fails when the field is read. Both failures go to the catch below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			bool ret = obj.all;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index all on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_all(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			// luaL_checkboolean requires a Lua boolean at slot 2.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.all = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index all on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			string ret = obj.audioAssetPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			// The new path must be a Lua string at slot 2. CheckString raises a Lua error
			// otherwise, and the field is then left unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			string ret = obj.Tag;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ResumeMusicStruct obj = (calrivio.ResumeMusicStruct)o;
			// Tag follows the same rule as audioAssetPath: the value is read from slot 2 as a
			// string before the field is assigned.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}
}
