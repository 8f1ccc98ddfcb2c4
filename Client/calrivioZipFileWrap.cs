/*
 * Makes calrivioZipFile callable from Lua: Register binds each Lua-visible name to a static
 * callback. Each callback reads its arguments off the Lua stack, calls the matching
 * calrivioZipFile member and pushes any result back. Instance callbacks expect the archive at
 * stack index 1, so Lua calls them with colon syntax. Merge is static and takes both archives as
 * plain arguments. An exception thrown in a callback is passed to toluaL_exception, which turns it
 * into a Lua error.
 */
using LuaInterface;

public class calrivioZipFileWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivioZipFile), null, "calrivioZipFile");
		L.RegFunction("CacheEntry", CacheEntry);
		L.RegFunction("Close", Close);
		L.RegFunction("CommitUpdate", CommitUpdate);
		L.RegFunction("SaveToFile", SaveToFile);
		L.RegFunction("SaveAsBytes", SaveAsBytes);
		L.RegFunction("GetEntryByIndex", GetEntryByIndex);
		L.RegFunction("GetEntryByName", GetEntryByName);
		L.RegFunction("Add", Add);
		L.RegFunction("Extract", Extract);
		L.RegFunction("Merge", Merge);
		// Only the parameterless and byte-buffer constructors can be reached through New, because
		// the dispatcher handles only zero or one argument.
		L.RegFunction("New", _CreatecalrivioZipFile);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The setter is null, so Lua can read Count but cannot assign it.
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatecalrivioZipFile(System.IntPtr L)
	{
		try
		{
			// The argument count picks the constructor. None builds an empty in-memory archive
			// that is already in update mode. One is read as a byte buffer holding an existing
			// archive. Any other count raises an error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivioZipFile obj = new calrivioZipFile();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// An archive opened from a buffer has no m_NewArchiveStream, so SaveToFile does
				// nothing on it and SaveAsBytes returns null.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				calrivioZipFile obj = new calrivioZipFile(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivioZipFile.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CacheEntry(System.IntPtr L)
	{
		try
		{
			// The archive itself must be the only argument, and CheckObject rejects a value of any
			// other type.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			obj.CacheEntry();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CommitUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			obj.CommitUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveToFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SaveToFile(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveAsBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			// SaveAsBytes commits pending additions first. For an archive opened from a buffer it
			// returns null, and that null is pushed as the result.
			byte[] o = obj.SaveAsBytes();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntryByIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so an index of
			// 2.7 from Lua selects zero-based entry 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivioZipEntry o = obj.GetEntryByIndex(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntryByName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// A name that is not found gives null, which is pushed as the result. After CacheEntry
			// the lookup ignores case.
			calrivioZipEntry o = obj.GetEntryByName(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			// Four values are required: the archive, the entry name, the buffer, and how many
			// bytes from the start of the buffer become the entry content.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.Add(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Extract(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivioZipFile obj = (calrivioZipFile)LuaInterface.ToLua.CheckObject<calrivioZipFile>(L, 1);
			calrivioZipEntry arg0 = (calrivioZipEntry)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivioZipEntry));
			// Only the overload that returns a byte array can be reached from Lua. It allocates an
			// array of the entry's Size and fills it.
			byte[] o = obj.Extract(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Merge(System.IntPtr L)
	{
		try
		{
			// The result is a new archive that is already committed. Where a name appears in both
			// archives, the entry from the second argument wins.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivioZipFile arg0 = (calrivioZipFile)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivioZipFile));
			calrivioZipFile arg1 = (calrivioZipFile)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivioZipFile));
			calrivioZipFile o = calrivioZipFile.Merge(arg0, arg1);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			// o is declared outside the try so that the catch can pass the receiver to
			// toluaL_exception together with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioZipFile obj = (calrivioZipFile)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
