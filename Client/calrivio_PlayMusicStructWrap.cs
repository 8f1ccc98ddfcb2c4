/*
 * Publishes calrivio.PlayMusicStruct to Lua as a class named PlayMusicStruct. Lua scripts can
 * create instances with PlayMusicStruct.New(), convert them to text, and read or write their
 * fields as plain properties. Register binds each field to a getter and a setter callback, except
 * hasTag, which can only be read. Each accessor takes the object from stack slot 1 and, for
 * setters, the new value from slot 2. It converts between Lua and C# types, and if anything fails
 * it raises a Lua error that names the field involved.
 */
using LuaInterface;

public class calrivio_PlayMusicStructWrap
{
	/// <summary>
	/// Has to run before Lua touches PlayMusicStruct. RegFunction and RegVar calls are valid only
	/// between BeginClass and EndClass, which open and close the class's metatable.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument is null because the Lua class is registered without a base class.
		// The string is the name scripts use for the type.
		L.BeginClass(typeof(calrivio.PlayMusicStruct), null, "PlayMusicStruct");
		// Lua builds instances through New, which maps to the constructor callback below.
		L.RegFunction("New", _Createcalrivio_PlayMusicStruct);
		// Lets tostring(obj) in Lua produce the object's C# string form through the shared ToLua
		// helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("loop", get_loop, set_loop);
		L.RegVar("volume", get_volume, set_volume);
		L.RegVar("fadeInTime", get_fadeInTime, set_fadeInTime);
		L.RegVar("followListener", get_followListener, set_followListener);
		L.RegVar("position", get_position, set_position);
		L.RegVar("pitch", get_pitch, set_pitch);
		L.RegVar("priority", get_priority, set_priority);
		L.RegVar("Tag1", get_Tag1, set_Tag1);
		L.RegVar("Tag2", get_Tag2, set_Tag2);
		L.RegVar("Tag3", get_Tag3, set_Tag3);
		// The null setter makes hasTag read-only from Lua. Assigning to it in a script is not
		// bound to any C# code.
		L.RegVar("hasTag", get_hasTag, null);
		L.EndClass();
	}

	/// <summary>
	/// Accepts only a call with no arguments and returns a new default PlayMusicStruct. Lua fills
	/// in the fields afterwards through the setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_PlayMusicStruct(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. The only accepted call is
			// PlayMusicStruct.New(), with a count of 0.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.PlayMusicStruct obj = new calrivio.PlayMusicStruct();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument makes New raise a Lua error with this message, so
				// PlayMusicStruct.New("a.ogg") fails instead of ignoring the path.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.PlayMusicStruct.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioAssetPath(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on. That lets the error report
		// separate a nil self from a failure in the field access itself.
		object o = null;

		try
		{
			// Slot 1 holds the object the property was indexed on, so obj.audioAssetPath in Lua
			// puts obj at index 1.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 does not hold a PlayMusicStruct, the cast throws and the catch turns that
			// into a Lua error.
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			string ret = obj.audioAssetPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message is for the case where o is nil, which happens when a script indexes a
			// field on a missing object.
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
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// The new value comes from slot 2 and must be a string, otherwise a Lua error is
			// raised and the field keeps its old value.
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
	static int get_loop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			bool ret = obj.loop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Setting loop needs a real Lua boolean. Assigning 1 or nil raises an error instead of
			// converting the value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.loop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			float ret = obj.volume;
			// The float is pushed as a Lua number, so a C# value such as 0.8f comes back widened
			// to double and may print with extra digits.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// The Lua number is narrowed to float, so precision beyond float is lost. The value is
			// stored as given, with no range check.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fadeInTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			float ret = obj.fadeInTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeInTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fadeInTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// fadeInTime is narrowed to float in the same way as volume, and negative values are
			// not rejected here.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fadeInTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeInTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_followListener(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			bool ret = obj.followListener;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index followListener on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_followListener(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Takes the same strict boolean check as loop, with no truthiness conversion.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.followListener = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index followListener on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			UnityEngine.Vector3 ret = obj.position;
			// Pushes the Vector3 as ToLua's Lua-side vector value, not as a reference into the
			// object, so changing the returned vector in Lua does not update the field.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Reads slot 2 as a Vector3 through ToLua's vector conversion. The whole position is
			// replaced at once.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pitch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			float ret = obj.pitch;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pitch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pitch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// pitch is narrowed from a Lua number to float, with no clamping.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pitch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pitch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_priority(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			int ret = obj.priority;
			// priority is pushed as a Lua integer, so Lua gets a whole number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_priority(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// A fractional priority is truncated toward zero, so 2.9 is stored as 2 and -1.5 as
			// -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.priority = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tag1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			string ret = obj.Tag1;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Tag1 takes a string from slot 2. A non-string value raises an error before the
			// assignment.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag1 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tag2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			string ret = obj.Tag2;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Tag2 is written the same way as Tag1, from slot 2 as a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tag3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			string ret = obj.Tag3;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Tag3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// Tag3 is written the same way as the other tags, from slot 2 as a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Tag3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hasTag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.PlayMusicStruct obj = (calrivio.PlayMusicStruct)o;
			// hasTag is read from the C# object on each access, so Lua sees the current value
			// after any tag setter has run.
			bool ret = obj.hasTag;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hasTag on a nil value");
		}
	}
}
