/*
 * Registers Lua bindings for an audio tagging component. Register declares the Lua class with its
 * methods and properties, and each entry points to one static callback below. Method callbacks
 * check the argument count, convert Lua values to C# types, call the component and push any return
 * value. Property callbacks read the instance from stack slot 1 and, for setters, the new value
 * from slot 2. Register has to run against a LuaState before Lua code can reach AudioTagComponent,
 * because the callbacks are reachable only through these registrations.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds calrivio.AudioTagComponent into Lua under the name "AudioTagComponent". Every callback follows
/// the tolua contract: read arguments from the Lua stack, return the number of values pushed, and
/// turn any C# exception into a Lua error instead of letting it cross the native boundary.
/// </summary>
public class calrivio_AudioTagComponentWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the parent type links this Lua class to that base binding, and
		// every RegFunction and RegVar call must sit between BeginClass and EndClass.
		L.BeginClass(typeof(calrivio.AudioTagComponent), typeof(UnityEngine.MonoBehaviour), "AudioTagComponent");
		L.RegFunction("Attach", Attach);
		L.RegFunction("FindByAudioPath", FindByAudioPath);
		L.RegFunction("RemoveFromList", RemoveFromList);
		L.RegFunction("FadeTo", FadeTo);
		// These are Lua metamethods, so Lua's == operator and tostring() on a component run these
		// callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so reading or assigning the field from
		// Lua runs the matching get_ or set_ method.
		L.RegVar("AudioTag1", get_AudioTag1, set_AudioTag1);
		L.RegVar("AudioTag2", get_AudioTag2, set_AudioTag2);
		L.RegVar("AudioTag3", get_AudioTag3, set_AudioTag3);
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("audioVolume", get_audioVolume, set_audioVolume);
		L.RegVar("Tag1", get_Tag1, set_Tag1);
		L.RegVar("Tag2", get_Tag2, set_Tag2);
		L.RegVar("Tag3", get_Tag3, set_Tag3);
		// The null setter makes AllTagedAudios read-only from Lua, and its getter ignores any
		// instance and reads the static member.
		L.RegVar("AllTagedAudios", get_AllTagedAudios, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Attach(IntPtr L)
	{
		try
		{
			// Attach is a static call, so the GameObject is the only argument, at index 1, and any
			// other count ends in a Lua error through the catch below.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that the slot holds a GameObject before the cast.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.AudioTagComponent o = calrivio.AudioTagComponent.Attach(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindByAudioPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			// The lookup result is pushed unchanged, with no null check here.
			calrivio.AudioTagComponent o = calrivio.AudioTagComponent.FindByAudioPath(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveFromList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.AudioTagComponent arg0 = (calrivio.AudioTagComponent)ToLua.CheckObject<calrivio.AudioTagComponent>(L, 1);
			calrivio.AudioTagComponent.RemoveFromList(arg0);
			// Returning 0 leaves no results on the stack, so the Lua call evaluates to nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FadeTo(IntPtr L)
	{
		try
		{
			// The count of 3 includes the instance: Lua calls this as component:FadeTo(a, b),
			// which places the component at index 1 and the two numbers at 2 and 3.
			ToLua.CheckArgsCount(L, 3);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)ToLua.CheckObject<calrivio.AudioTagComponent>(L, 1);
			// luaL_checknumber returns a double, which is narrowed to float for the C# call, so
			// 0.1 becomes the nearest float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			var result = obj.FadeTo(arg0,arg1);
			LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua passes both operands of == to this metamethod, so exactly two arguments are
			// expected.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Both operands are typed UnityEngine.Object, so this uses Unity's overloaded ==
            // instead of reference equality, and a destroyed object compares equal to null.
            bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioTag1(IntPtr L)
	{
		// o is declared outside the try so that the catch can hand the looked-up instance, or
		// null, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// Property access takes the object at index 1 with no count check, and a value of the
			// wrong type fails at the cast below.
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.AudioTag1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioTag2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.AudioTag2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioTag3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.AudioTag3;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioAssetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.audioAssetPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.Single ret = obj.audioVolume;
			// The float field is widened to a Lua number, so reading it loses no precision.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioVolume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Tag1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.Tag1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Tag2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.Tag2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Tag3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String ret = obj.Tag3;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag3 on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AllTagedAudios(IntPtr L)
	{
		try
		{
			// Nothing is read from the stack because the member is static, and the value of
			// AllTagedAudios is pushed as the single result.
			ToLua.PushSealed(L, calrivio.AudioTagComponent.AllTagedAudios);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AudioTag1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			// Index 2 holds the value being assigned, because Lua passes the object and then the
			// new value to the setter.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AudioTag1 = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (Exception e)
		{
			// The setter reuses the getter's nil-index message, so assigning through a nil object
			// reports the same text as reading through one.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AudioTag2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AudioTag2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AudioTag3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AudioTag3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioTag3 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioAssetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			// As in FadeTo, the Lua number is narrowed to float before assignment, so reading
			// audioVolume back can differ slightly from the value assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.audioVolume = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioVolume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Tag1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Tag1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Tag2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Tag2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Tag3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AudioTagComponent obj = (calrivio.AudioTagComponent)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Tag3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tag3 on a nil value");
		}
	}
}
