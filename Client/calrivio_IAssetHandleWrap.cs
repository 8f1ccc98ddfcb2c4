/*
 * Exposes calrivio.IAssetHandle to Lua through ToLua. Register builds the Lua class table and
 * binds each method and property name to one of the static callbacks below. Each callback reads
 * its arguments from the Lua stack, with the receiver at index 1 under colon syntax. It then calls
 * the C# member, pushes any result and returns how many values it pushed. Every callback catches
 * C# exceptions and hands them to toluaL_exception, so they surface as Lua errors. BeginClass and
 * EndClass bracket all the Reg calls, and Register has to run before Lua code uses IAssetHandle.
 */
using LuaInterface;

public class calrivio_IAssetHandleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type means no parent class table is linked, so only the names registered
		// below resolve on an IAssetHandle from Lua.
		L.BeginClass(typeof(calrivio.IAssetHandle), null, "IAssetHandle");
		L.RegFunction("Acquire", Acquire);
		L.RegFunction("Release", Release);
		L.RegFunction("GetUnityAssetByType", GetUnityAssetByType);
		L.RegFunction("GetRawAsset", GetRawAsset);
		// New maps to the zero-argument constructor callback, which refuses any other argument
		// count.
		L.RegFunction("New", _Createcalrivio_IAssetHandle);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RELEASE_WAIT_DEFAULT is a static field with both getter and setter, so an assignment
		// from Lua changes the one value that every C# reader sees.
		L.RegVar("RELEASE_WAIT_DEFAULT", get_RELEASE_WAIT_DEFAULT, set_RELEASE_WAIT_DEFAULT);
		// These two are registered as literal numbers copied into the Lua table at registration;
		// nothing here ties them to a C# member, so Lua always reads -1 and -2.
		L.RegConstant("RELEASE_WAIT_PERSISTENT", -1);
		L.RegConstant("RELEASE_WAIT_LEVELUNLOAD", -2);
		// Url, loaded, refCount and loadProgress get a null setter, so Lua can read them but has
		// no way to write them through this binding.
		L.RegVar("Url", get_Url, null);
		L.RegVar("loaded", get_loaded, null);
		L.RegVar("refCount", get_refCount, null);
		// releaseWaitTime and priority have both accessors, so Lua may assign them on each handle.
		L.RegVar("releaseWaitTime", get_releaseWaitTime, set_releaseWaitTime);
		L.RegVar("priority", get_priority, set_priority);
		L.RegVar("loadProgress", get_loadProgress, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT platforms such as IL2CPP call this static method back from native Lua
	/// code; every callback here carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_IAssetHandle(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed: IAssetHandle.New() yields 0 and
			// constructs, while IAssetHandle.New(x) yields 1 and is refused.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.IAssetHandle obj = new calrivio.IAssetHandle();
				// PushObject wraps the new instance as Lua userdata; returning 1 tells Lua that
				// one result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message instead of returning a
				// result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.IAssetHandle.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns any C# exception into a Lua error so it does not unwind through the native Lua
			// frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Acquire(System.IntPtr L)
	{
		try
		{
			// Exactly one value is allowed, the handle itself as in handle:Acquire(); any extra
			// argument raises a Lua error before Acquire runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)LuaInterface.ToLua.CheckObject<calrivio.IAssetHandle>(L, 1);
			// The int from Acquire becomes Lua's single return value.
			int o = obj.Acquire();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			// Release is overloaded, so the argument count picks the overload: handle:Release()
			// gives 1 and calls Release(), and handle:Release(5) gives 2 and calls Release(5).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				calrivio.IAssetHandle obj = (calrivio.IAssetHandle)LuaInterface.ToLua.CheckObject<calrivio.IAssetHandle>(L, 1);
				obj.Release();
				// Release yields nothing to Lua, hence a result count of 0.
				return 0;
			}
			else if (count == 2)
			{
				calrivio.IAssetHandle obj = (calrivio.IAssetHandle)LuaInterface.ToLua.CheckObject<calrivio.IAssetHandle>(L, 1);
				// luaL_checknumber returns a double and the cast truncates toward zero, so 2.9
				// from Lua arrives as 2.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.Release(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as a bare IAssetHandle.Release() with no receiver (count
				// 0), ends here with a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.IAssetHandle.Release");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUnityAssetByType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)LuaInterface.ToLua.CheckObject<calrivio.IAssetHandle>(L, 1);
			// CheckMonoType requires a System.Type value at index 2 and raises a Lua error for
			// anything else.
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			UnityEngine.Object o = obj.GetUnityAssetByType(arg0);
			// The static type of o selects the UnityEngine.Object overload of Push.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRawAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)LuaInterface.ToLua.CheckObject<calrivio.IAssetHandle>(L, 1);
			// GetRawAsset returns a plain object, so Push(object) has to inspect the runtime type
			// to choose its Lua form.
			object o = obj.GetRawAsset();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RELEASE_WAIT_DEFAULT(System.IntPtr L)
	{
		try
		{
			// The field is static, so no receiver is read from the stack.
			int ret = calrivio.IAssetHandle.RELEASE_WAIT_DEFAULT;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RELEASE_WAIT_DEFAULT(System.IntPtr L)
	{
		try
		{
			// The new value is taken from index 2, and index 1 is left unread; the same truncation
			// as in Release applies, so 3.7 stores 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.IAssetHandle.RELEASE_WAIT_DEFAULT = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Url(System.IntPtr L)
	{
		// o is declared outside the try so the catch still has what was read at index 1 and can
		// pass it, with the nil-index message, to toluaL_exception.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject. A wrong type fails at the cast, and
			// a nil receiver leaves obj null, so the property read throws and lands in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			string ret = obj.Url;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loaded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			// Pushed as a Lua boolean, not as a number.
			bool ret = obj.loaded;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loaded on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_refCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			// With no setter registered, this getter is Lua's only access to refCount.
			int ret = obj.refCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index refCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_releaseWaitTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			int ret = obj.releaseWaitTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index releaseWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_releaseWaitTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			// The value comes from index 2 and is truncated to int, so assigning 1.5 stores 1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.releaseWaitTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index releaseWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_priority(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			int ret = obj.priority;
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
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			// Same truncation as releaseWaitTime: a priority of -2.5 from Lua is stored as -2,
			// since the cast rounds toward zero.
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
	static int get_loadProgress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.IAssetHandle obj = (calrivio.IAssetHandle)o;
			float ret = obj.loadProgress;
			// loadProgress is a float that lua_pushnumber widens to a Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loadProgress on a nil value");
		}
	}
}
