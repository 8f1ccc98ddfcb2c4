/*
 * Lets Lua scripts create calrivio.StopMusicStruct values and get or set their fields through
 * ToLua callbacks. Register must run on the LuaState before any script uses the type, because it
 * is what binds each static callback below to its Lua name. Every callback receives the raw Lua
 * state. It takes the receiver from stack slot 1 and any new value from slot 2. It returns how
 * many results it pushed, and turns any C# exception into a Lua error.
 */
using LuaInterface;

/// <summary>
/// Exposes calrivio.StopMusicStruct to Lua as "StopMusicStruct" with a no-argument constructor and
/// read/write access to its five fields.
/// </summary>
public class calrivio_StopMusicStructWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call below must come after BeginClass and before EndClass
		// so that it lands in the StopMusicStruct class table.
		L.BeginClass(typeof(calrivio.StopMusicStruct), typeof(System.Object), "StopMusicStruct");
		// Lua reaches the constructor callback _Createrkt_StopMusicStruct by calling
		// StopMusicStruct.New().
		L.RegFunction("New", _Createrkt_StopMusicStruct);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so reading obj.audioAssetPath from Lua runs
		// get_audioAssetPath and assigning it runs set_audioAssetPath.
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("Tag", get_Tag, set_Tag);
		L.RegVar("fadeOutTime", get_fadeOutTime, set_fadeOutTime);
		L.RegVar("destory", get_destory, set_destory);
		L.RegVar("all", get_all, set_all);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createrkt_StopMusicStruct(System.IntPtr L)
	{
		try
		{
			// The stack height is the argument count, and only a call with none builds an object,
			// so New(x) with any argument raises a Lua error instead.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.StopMusicStruct obj = new calrivio.StopMusicStruct();
				// Pushing the new object and returning 1 hands exactly one result back to Lua.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.StopMusicStruct.New");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from construction or pushing are turned into a Lua error rather than
			// propagating out of the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioAssetPath(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read from slot 1, or null if
		// that read failed, together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 is nil or holds another type, this cast or the field read throws, and the
			// catch reports it as a Lua error.
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			string ret = obj.audioAssetPath;
			// Returning 1 tells Lua that one value, the field's string, is now on the stack.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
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
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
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
	static int get_fadeOutTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			float ret = obj.fadeOutTime;
			// The float is pushed as a Lua number, so a fadeOutTime of 1.5 reads back in Lua as
			// 1.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeOutTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_destory(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			// The field keeps its spelling destory in Lua, so scripts must write obj.destory.
			bool ret = obj.destory;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index destory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_all(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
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
	static int set_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			// A slot 2 value that CheckString rejects throws before the assignment, so the field
			// keeps its old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			// Setters return 0 because an assignment pushes no result.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeOutTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			// luaL_checknumber yields a double that is narrowed to float here, so a script value
			// of 0.1 is stored as the nearest float, not exactly 0.1.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fadeOutTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeOutTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_destory(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			// As with the string setters, a rejected slot 2 value throws before the assignment and
			// the previous flag survives.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.destory = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index destory on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_all(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.StopMusicStruct obj = (calrivio.StopMusicStruct)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.all = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index all on a nil value");
		}
	}
}
