/*
 * Lets Lua create and edit PauseMusicStruct objects. New builds an instance, and Register binds
 * each of audioAssetPath, Tag, checkLoop and all to a getter and a setter. Each getter reads the
 * object from slot 1 and pushes the field's current value. Each setter reads the object from slot
 * 1 and the new value from slot 2, validates that value with CheckString or luaL_checkboolean,
 * then stores it. Errors in any of these become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for calrivio.PauseMusicStruct, a plain object with four read-write fields and a
/// no-argument constructor.
/// </summary>
public class calrivio_PauseMusicStructWrap
{
	/// <summary>
	/// These cache delegates for New and __tostring; the _g and _s fields below pair a getter with
	/// a setter for each field. Each delegate is created on the first Register call and reused
	/// afterwards.
	/// </summary>
	private static LuaCSFunction _m0;
	private static LuaCSFunction _m1;
	
	private static LuaCSFunction _gaudioAssetPath;
	private static LuaCSFunction _saudioAssetPath;
	private static LuaCSFunction _gTag;
	private static LuaCSFunction _sTag;
	private static LuaCSFunction _gcheckLoop;
	private static LuaCSFunction _scheckLoop;
	private static LuaCSFunction _gall;
	private static LuaCSFunction _sall;
	
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.PauseMusicStruct), typeof(System.Object),"PauseMusicStruct");
		// Only New and __tostring are registered as functions, with System.Object as the base, and
		// there is no __eq entry.
		L.RegFunction("New", _m0 ?? (_m0 = _Createrkt_PauseMusicStruct));
		L.RegFunction("__tostring", _m1 ?? (_m1 = ToLua.op_ToString));
		L.RegVar("audioAssetPath", _gaudioAssetPath ?? (_gaudioAssetPath = get_audioAssetPath), _saudioAssetPath ?? (_saudioAssetPath = set_audioAssetPath));
		L.RegVar("Tag", _gTag ?? (_gTag = get_Tag), _sTag ?? (_sTag = set_Tag));
		L.RegVar("checkLoop", _gcheckLoop ?? (_gcheckLoop = get_checkLoop), _scheckLoop ?? (_scheckLoop = set_checkLoop));
		L.RegVar("all", _gall ?? (_gall = get_all), _sall ?? (_sall = set_all));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_PauseMusicStruct(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. PauseMusicStruct.New() passes zero and gets a
			// fresh object, while New(x) or any other arity falls through to the throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.PauseMusicStruct obj = new calrivio.PauseMusicStruct();
				// PushObject wraps the new instance for Lua; returning 1 tells Lua that one result
				// was pushed.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.PauseMusicStruct.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_audioAssetPath(IntPtr L)
	{
		object o = null;
		
		try
		{
			// o sits outside the try so that, when slot 1 is nil and the field access throws, the
			// handler can report it with the receiver and the nil-index message.
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			string ret = obj.audioAssetPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tag(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			string ret = obj.Tag;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkLoop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			bool ret = obj.checkLoop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkLoop on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_all(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			bool ret = obj.all;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index all on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_audioAssetPath(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			// The string is checked before the assignment, so a failed check leaves the old
			// audioAssetPath in place.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tag(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			// Same order as the other setters: check slot 2 first, then assign, so a rejected
			// value leaves Tag unchanged.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Tag = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkLoop(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			// luaL_checkboolean reads slot 2 before the field is touched, so a failed check leaves
			// checkLoop unchanged.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.checkLoop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkLoop on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_all(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.PauseMusicStruct obj = (calrivio.PauseMusicStruct)o;
			// This setter follows the same check-then-assign order, so all is only written once
			// slot 2 has passed luaL_checkboolean.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.all = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index all on a nil value");
		}
	}
}
