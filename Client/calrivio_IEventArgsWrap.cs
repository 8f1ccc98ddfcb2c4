/*
 * Binds calrivio.IEventArgs to Lua. Each SetX callback takes a receiver, a string and a value of
 * one type, and each GetX callback takes a receiver and a string and pushes back a value of that
 * type. The bool, string, int64, integer and float getters also accept a third argument, and the
 * argument count decides which C# overload runs. An instance comes either from the static Create,
 * which takes one string, or from the zero-argument New. Every callback turns C# exceptions into
 * Lua errors and returns the number of values it left on the stack.
 */
using LuaInterface;

public class calrivio_IEventArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// No base type is passed, so only the members listed here resolve from Lua.
		L.BeginClass(typeof(calrivio.IEventArgs), null, "IEventArgs");
		L.RegFunction("Create", Create);
		L.RegFunction("SetBool", SetBool);
		L.RegFunction("GetBool", GetBool);
		L.RegFunction("SetString", SetString);
		L.RegFunction("GetString", GetString);
		L.RegFunction("SetInt64", SetInt64);
		L.RegFunction("GetInt64", GetInt64);
		L.RegFunction("SetInteger", SetInteger);
		L.RegFunction("GetInteger", GetInteger);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("SetVector3", SetVector3);
		L.RegFunction("GetVector3", GetVector3);
		L.RegFunction("SetObject", SetObject);
		L.RegFunction("GetObject", GetObject);
		L.RegFunction("SetLuaTable", SetLuaTable);
		L.RegFunction("GetLuaTable", GetLuaTable);
		L.RegFunction("SetLuaFunction", SetLuaFunction);
		L.RegFunction("GetLuaFunction", GetLuaFunction);
		// New is the zero-argument constructor, distinct from Create, which is a static method
		// taking a string.
		L.RegFunction("New", _Createcalrivio_IEventArgs);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_IEventArgs(System.IntPtr L)
	{
		try
		{
			// IEventArgs.New() gives a count of 0 and constructs; any argument is refused with a
			// Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.IEventArgs obj = new calrivio.IEventArgs();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.IEventArgs.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			// Create is static and called with a dot, as IEventArgs.Create(s), so the string sits
			// at index 1. Calling it with a colon would push the class table first, giving a count
			// of 2 and failing this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.IEventArgs o = calrivio.IEventArgs.Create(arg0);
			// The instance from Create is pushed as userdata and returned as the single result.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBool(System.IntPtr L)
	{
		try
		{
			// Exactly three values are required: receiver, key and value, as in args:SetBool(k,
			// true).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checkboolean raises a Lua error if index 3 is not a boolean, so a number such
			// as 0 or 1 is not accepted as a flag.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBool(System.IntPtr L)
	{
		try
		{
			// With 2 arguments this calls GetBool(key). With 3, as in args:GetBool(k, false), it
			// calls the two-parameter overload with the third Lua value as its second argument.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool o = obj.GetBool(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.GetBool(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as args:GetBool() with only the receiver (count 1), is
				// refused here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IEventArgs.GetBool");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetString(System.IntPtr L)
	{
		try
		{
			// Both the key at index 2 and the value at index 3 are read through CheckString.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetString(System.IntPtr L)
	{
		try
		{
			// Same count dispatch as GetBool: count 2 calls GetString(key), and count 3 passes the
			// third string as the second parameter.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string o = obj.GetString(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string o = obj.GetString(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IEventArgs.GetString");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// tolua_checkint64 reads the full 64-bit value; a double-based Lua number could not
			// hold every long exactly, since above 2^53 neighbouring integers round together.
			long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
			obj.SetInt64(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInt64(System.IntPtr L)
	{
		try
		{
			// Count 2 or 3 chooses between GetInt64(key) and GetInt64(key, value), as in the other
			// getters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				long o = obj.GetInt64(arg0);
				// Push(L, long) selects the 64-bit overload so the value stays whole on the way
				// back, whereas GetInteger uses lua_pushinteger for its int.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The extra third argument is also read as int64, so it gets the same full range
				// as the stored value.
				long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				long o = obj.GetInt64(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IEventArgs.GetInt64");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The Lua double is truncated to int, so args:SetInteger(k, 3.9) stores 3.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetInteger(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInteger(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Count 2 calls GetInteger(key). Count 3 reads the extra value, truncated to int like
			// the setter, and calls GetInteger(key, value).
			if (count == 2)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int o = obj.GetInteger(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int o = obj.GetInteger(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IEventArgs.GetInteger");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Narrowing the Lua double to float loses precision: 0.1 is stored as the nearest
			// float, about 0.100000001.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float o = obj.GetFloat(arg0);
				// The float widens back to a Lua number, so a value set as 0.1 reads back as about
				// 0.100000001 rather than 0.1.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The third argument is narrowed to float in the same way before the two-parameter
				// overload runs.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float o = obj.GetFloat(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IEventArgs.GetFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVector3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// ToVector3 reads the Lua Vector3 at index 3 into a Unity struct, a value type, so
			// later edits to the Lua value do not reach what was stored.
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetVector3(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVector3(System.IntPtr L)
	{
		try
		{
			// Unlike the scalar getters, GetVector3 has only the key form, so a third argument
			// fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector3 o = obj.GetVector3(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// ToVarObject converts whatever Lua value is at index 3 to a C# object instead of
			// checking for one type, so this is the only setter here without a fixed value type.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.SetObject(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			object o = obj.GetObject(arg0);
			// Push(object) decides at run time how to represent the stored value in Lua.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLuaTable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckLuaTable requires a table at index 3 and wraps it as a C# LuaTable reference
			// before it is stored.
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			obj.SetLuaTable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLuaTable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The stored LuaTable reference is pushed back, so Lua gets a table rather than a copy
			// of its contents.
			LuaInterface.LuaTable o = obj.GetLuaTable(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLuaFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckLuaFunction requires a function at index 3; the C# LuaFunction wrapper lets C#
			// code call it later.
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.SetLuaFunction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLuaFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.IEventArgs obj = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject<calrivio.IEventArgs>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The LuaFunction stored under the key is pushed back as a callable Lua function.
			LuaInterface.LuaFunction o = obj.GetLuaFunction(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
