/*
 * Exposes UserDataComponent to Lua. It offers a static Attach and three static child lookups,
 * which take a GameObject or a Transform rather than self, plus five typed value properties for
 * bool, int, long, float and string. Static calls are written with a dot, for example
 * UserDataComponent.Attach(go), and each pushes one component back. The property callbacks convert
 * between Lua values and the component's values, and the numeric ones differ in how they narrow or
 * widen Lua numbers, which matters when a value round-trips.
 */
using LuaInterface;

public class calrivio_UserDataComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Between BeginClass and EndClass this registers the four static functions, equality,
		// string conversion and the five value properties.
		L.BeginClass(typeof(calrivio.UserDataComponent), typeof(UnityEngine.MonoBehaviour), "UserDataComponent");
		L.RegFunction("Attach", Attach);
		L.RegFunction("FindChildByIntValue", FindChildByIntValue);
		L.RegFunction("FindChildByLongValue", FindChildByLongValue);
		L.RegFunction("FindChildByStringValue", FindChildByStringValue);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("BoolValue", get_BoolValue, set_BoolValue);
		L.RegVar("IntValue", get_IntValue, set_IntValue);
		L.RegVar("LongValue", get_LongValue, set_LongValue);
		L.RegVar("FloatValue", get_FloatValue, set_FloatValue);
		L.RegVar("StringValue", get_StringValue, set_StringValue);
		L.EndClass();
	}

	/// <summary>
	/// Takes exactly one GameObject and pushes whatever component Attach returns. CheckObject
	/// raises an error for any other argument type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Attach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.UserDataComponent o = calrivio.UserDataComponent.Attach(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The arguments are the Transform to search from and the int to match. The cast truncates
	/// luaL_checknumber's double toward zero, so passing 4.9 searches for 4 and -4.9 searches for
	/// -4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindChildByIntValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.UserDataComponent o = calrivio.UserDataComponent.FindChildByIntValue(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the key with tolua_checkint64 instead of luaL_checknumber, because a double cannot
	/// hold every long exactly: 2^53 + 1 would round to 2^53 and the search would use a different
	/// value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindChildByLongValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			calrivio.UserDataComponent o = calrivio.UserDataComponent.FindChildByLongValue(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Transform and a string key, validated by CheckString. The value
	/// FindChildByStringValue returns is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindChildByStringValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.UserDataComponent o = calrivio.UserDataComponent.FindChildByStringValue(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Used as __eq. Both sides go through Unity's ==, so a destroyed UserDataComponent compares
	/// equal to null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getters cast the ToObject result without a type check. A nil self throws inside the
	/// try and is reported with the property's nil-index message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BoolValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			bool ret = obj.BoolValue;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BoolValue on a nil value");
		}
	}

	/// <summary>
	/// The assigned flag comes from argument 2 through luaL_checkboolean. The setter pushes nothing
	/// and returns 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BoolValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.BoolValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BoolValue on a nil value");
		}
	}

	/// <summary>
	/// Pushes the value with lua_pushinteger. Every int fits exactly in a Lua number, so reading it
	/// loses no precision.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IntValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			int ret = obj.IntValue;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IntValue on a nil value");
		}
	}

	/// <summary>
	/// The cast to int drops any fraction from luaL_checknumber's double, so IntValue = 7.8 stores
	/// 7, which then reads back as 7.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IntValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.IntValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IntValue on a nil value");
		}
	}

	/// <summary>
	/// Uses the long overload of ToLua.Push, which pairs with tolua_checkint64 in the setter, so
	/// this accessor does not pass the long through a double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LongValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			long ret = obj.LongValue;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LongValue on a nil value");
		}
	}

	/// <summary>
	/// Reads the new value the same way FindChildByLongValue reads its key, so a stored value and a
	/// searched-for value are converted alike.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LongValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.LongValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LongValue on a nil value");
		}
	}

	/// <summary>
	/// Widens the stored float for Lua. A 0.1 set from Lua reads back as about 0.10000000149, so an
	/// exact comparison with 0.1 in Lua is false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FloatValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			float ret = obj.FloatValue;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FloatValue on a nil value");
		}
	}

	/// <summary>
	/// Narrows the double to float, losing digits beyond roughly seven significant ones. A double
	/// beyond float range becomes infinity.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FloatValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FloatValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FloatValue on a nil value");
		}
	}

	/// <summary>
	/// Pushes StringValue as the single result with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StringValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			string ret = obj.StringValue;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StringValue on a nil value");
		}
	}

	/// <summary>
	/// CheckString validates argument 2 before it replaces StringValue.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StringValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UserDataComponent obj = (calrivio.UserDataComponent)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.StringValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StringValue on a nil value");
		}
	}
}
