/*
 * Binds calrivio.SetMusicVolumeStruct for Lua as a class with no base, a zero-argument New, and
 * four read/write fields: the strings audioAssetPath and Tag and the floats volume and fadeTime.
 * Lua builds an instance with New and then fills the fields by assignment. Every read or write
 * goes through a getter or setter that takes the object from stack slot 1 and, for a setter, the
 * value from slot 2. Failures in any accessor come back to Lua as errors, not .NET exceptions.
 */
using LuaInterface;

public class calrivio_SetMusicVolumeStructWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type means no inherited lookups: only the members registered below exist on
		// this class table.
		L.BeginClass(typeof(calrivio.SetMusicVolumeStruct), null, "SetMusicVolumeStruct");
		L.RegFunction("New", _Createcalrivio_SetMusicVolumeStruct);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("Tag", get_Tag, set_Tag);
		L.RegVar("volume", get_volume, set_volume);
		L.RegVar("fadeTime", get_fadeTime, set_fadeTime);
		L.EndClass();
	}

	/// <summary>
	/// Any argument at all makes New fail with a Lua error, so the fields can only be set after
	/// construction.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_SetMusicVolumeStruct(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.SetMusicVolumeStruct obj = new calrivio.SetMusicVolumeStruct();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.SetMusicVolumeStruct.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shared by every accessor below: o is declared outside the try so the catch can still pass it
	/// to toluaL_exception. If slot 1 held nil, o stays null, obj.audioAssetPath throws, and the
	/// error reports the fixed nil-value message. lua_pushstring hands the string to Lua and the
	/// callback reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			string ret = obj.audioAssetPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	/// <summary>
	/// CheckString raises a Lua error for a non-string value in slot 2 before the assignment runs,
	/// so the field is not touched on bad input.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	/// <summary>
	/// Same string read as audioAssetPath, for the Tag field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			string ret = obj.Tag;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}

	/// <summary>
	/// Same string check as audioAssetPath: a number or table in slot 2 is refused, not converted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}

	/// <summary>
	/// The float is pushed with lua_pushnumber, which takes a double, so the widening from float is
	/// exact and Lua sees the stored value unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			float ret = obj.volume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber returns a double that is then narrowed to float, so precision can drop:
	/// assigning 0.1 stores the nearest float, about 0.100000001, and reading it back shows that
	/// value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	/// <summary>
	/// Reads fadeTime with the same exact float-to-double widening used by get_volume.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fadeTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			float ret = obj.fadeTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeTime on a nil value");
		}
	}

	/// <summary>
	/// Non-number values in slot 2 raise a Lua error before fadeTime changes. Numbers go through
	/// the same double-to-float narrowing as set_volume.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SetMusicVolumeStruct obj = (calrivio.SetMusicVolumeStruct)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fadeTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeTime on a nil value");
		}
	}
}
