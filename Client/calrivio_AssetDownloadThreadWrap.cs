/*
 * Lets Lua scripts create and drive calrivio.AssetDownloadThread objects. Register defines a class
 * table whose New builds an instance with no arguments. Instance methods are then called with
 * colon syntax, so the object arrives as argument 1 and real arguments start at argument 2. Each
 * entry point checks the argument count and types, forwards the call and pushes at most one
 * result. Me is exposed as a read-only static, and four instance properties get paired getters and
 * setters.
 */
using LuaInterface;

public class calrivio_AssetDownloadThreadWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// No base type is given, so the class is registered without a parent class.
		L.BeginClass(typeof(calrivio.AssetDownloadThread), null, "AssetDownloadThread");
		L.RegFunction("Start", Start);
		L.RegFunction("GetAssetText", GetAssetText);
		L.RegFunction("SetAssetWalk", SetAssetWalk);
		L.RegFunction("Stop", Stop);
		L.RegFunction("OnDownloadRetry", OnDownloadRetry);
		L.RegFunction("OnDownloadCancel", OnDownloadCancel);
		L.RegFunction("Update", Update);
		L.RegFunction("Download", Download);
		L.RegFunction("AssetExists", AssetExists);
		L.RegFunction("AssetExistsImpl", AssetExistsImpl);
		L.RegFunction("ForceRetry", ForceRetry);
		L.RegFunction("New", _Createcalrivio_AssetDownloadThread);
		// Maps Lua's tostring(obj) to the object's C# ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The value -1 is stored in the class table once, when Register runs.
		L.RegConstant("DOWNLOAD_COMPLETED", -1);
		// The setter slot is null, so Lua can read Me but cannot assign it.
		L.RegVar("Me", get_Me, null);
		// These four are instance properties, so both their getter and their setter expect the
		// object in argument 1.
		L.RegVar("PersistentDataPath", get_PersistentDataPath, set_PersistentDataPath);
		L.RegVar("StreamingAssetsPath", get_StreamingAssetsPath, set_StreamingAssetsPath);
		L.RegVar("UrlFiles", get_UrlFiles, set_UrlFiles);
		L.RegVar("Pause", get_Pause, set_Pause);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets IL2CPP and other AOT builds pass this static method to native Lua as a
	/// callback; the returned int tells Lua how many results were pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_AssetDownloadThread(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument on the stack. New takes none, so
			// AssetDownloadThread.New() builds an object and New(x) reaches the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.AssetDownloadThread obj = new calrivio.AssetDownloadThread();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.AssetDownloadThread.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		try
		{
			// A count of 1 means only the object itself, as passed by a colon call such as
			// thread:Start().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when argument 1 is not this type, so a dot call made
			// without the object fails here.
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.Start();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssetText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			string o = obj.GetAssetText();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAssetWalk(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			// luaL_checknumber returns a double, and the cast to int drops any fraction toward
			// zero, so 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetAssetWalk(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDownloadRetry(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.OnDownloadRetry();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDownloadCancel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.OnDownloadCancel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Download(System.IntPtr L)
	{
		try
		{
			// The overload is chosen purely by count. A count of 4 is the object plus a string, a
			// number and a callback; a count of 5 adds a trailing number.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// CheckDelegate turns the Lua function in slot 4 into a DownloadCallback, and
				// raises an error if that slot holds something else.
				calrivio.DownloadCallback arg2 = (calrivio.DownloadCallback)LuaInterface.ToLua.CheckDelegate<calrivio.DownloadCallback>(L, 4);
				bool o = obj.Download(arg0, arg1, arg2);
				// The bool result of Download is the single value returned to Lua.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				calrivio.DownloadCallback arg2 = (calrivio.DownloadCallback)LuaInterface.ToLua.CheckDelegate<calrivio.DownloadCallback>(L, 4);
				// The fifth argument goes through the same truncating int cast as the third.
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.Download(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as calling with the callback left out, ends here as a Lua
				// error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.AssetDownloadThread.Download");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AssetExists(System.IntPtr L)
	{
		try
		{
			// AssetExists and AssetExistsImpl have the same shape: the object plus one string,
			// returning a boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.AssetExists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AssetExistsImpl(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.AssetExistsImpl(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceRetry(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)LuaInterface.ToLua.CheckObject<calrivio.AssetDownloadThread>(L, 1);
			obj.ForceRetry();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Me(System.IntPtr L)
	{
		try
		{
			// Me is static, so no object is read from the stack.
			calrivio.AssetDownloadThread ret = calrivio.AssetDownloadThread.Me;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PersistentDataPath(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; when it is still null there,
		// the nil-value message below describes the failure.
		object o = null;

		try
		{
			// ToObject does no type check. An object of another type fails at the cast, and a nil
			// slot leaves o null, so the property access throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			string ret = obj.PersistentDataPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PersistentDataPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PersistentDataPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			// Lua's thread.PersistentDataPath = value arrives as a call with the object in slot 1
			// and the new value in slot 2. Slot 2 is checked as a string before the property is
			// assigned.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PersistentDataPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PersistentDataPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StreamingAssetsPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			string ret = obj.StreamingAssetsPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StreamingAssetsPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StreamingAssetsPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.StreamingAssetsPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StreamingAssetsPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UrlFiles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			string ret = obj.UrlFiles;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UrlFiles on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UrlFiles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.UrlFiles = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UrlFiles on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Pause(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			// The flag is read on every access, so Lua sees its current state.
			bool ret = obj.Pause;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Pause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Pause(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AssetDownloadThread obj = (calrivio.AssetDownloadThread)o;
			// luaL_checkboolean requires a Lua boolean in slot 2, so the flag can only be set from
			// true or false.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Pause = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Pause on a nil value");
		}
	}
}
