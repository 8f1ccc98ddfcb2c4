/*
 * Exposes Unity's AssetBundle to Lua as a class whose base is the UnityEngine.Object binding.
 * Register names every entry point inside one BeginClass/EndClass pair. Each callback reads
 * arguments from the Lua stack, calls the matching Unity member and pushes the result back. It
 * returns the number of values pushed: 1 for a result, 0 for Unload and UnloadAllAssetBundles.
 * Overloads are picked by argument count, and instance methods expect the bundle itself at stack
 * position 1. The async loaders return request objects whose results are read through the
 * AssetBundleCreateRequest and AsyncOperation bindings.
 */
using LuaInterface;

public class UnityEngine_AssetBundleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must fall between BeginClass and EndClass to land in
		// the AssetBundle table.
		L.BeginClass(typeof(UnityEngine.AssetBundle), typeof(UnityEngine.Object), "AssetBundle");
		L.RegFunction("LoadFromFile", LoadFromFile);
		L.RegFunction("LoadFromMemory", LoadFromMemory);
		L.RegFunction("LoadFromFileAsync", LoadFromFileAsync);
		L.RegFunction("LoadFromMemoryAsync", LoadFromMemoryAsync);
		L.RegFunction("GetAllLoadedAssetBundles", GetAllLoadedAssetBundles);
		L.RegFunction("UnloadAllAssetBundles", UnloadAllAssetBundles);
		L.RegFunction("Contains", Contains);
		L.RegFunction("GetAllAssetNames", GetAllAssetNames);
		L.RegFunction("GetAllScenePaths", GetAllScenePaths);
		L.RegFunction("LoadAsset", LoadAsset);
		L.RegFunction("LoadAllAssets", LoadAllAssets);
		L.RegFunction("LoadAssetAsync", LoadAssetAsync);
		L.RegFunction("LoadAllAssetsAsync", LoadAllAssetsAsync);
		L.RegFunction("Unload", Unload);
		// Routes Lua's == operator between two bound objects to op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Null setter: isStreamedSceneAssetBundle can be read but not assigned from Lua.
		L.RegVar("isStreamedSceneAssetBundle", get_isStreamedSceneAssetBundle, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFromFile(System.IntPtr L)
	{
		try
		{
			// The argument count selects the Unity overload; for example, LoadFromFile(path, crc)
			// leaves 2 values on the stack and takes the second branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Casting the Lua number to uint drops any fractional part, so 7.9 becomes 7.
				uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// The offset is read as a 64-bit integer and then converted to ulong for Unity's
				// offset parameter.
				ulong arg2 = (ulong)LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other count, including zero or more than three, raises a Lua error instead
				// of guessing an overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadFromFile");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from argument checks or from Unity are turned into a Lua error rather
			// than propagating out of the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFromMemory(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Argument 1 must convert to a byte array holding the bundle data.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromMemory(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromMemory(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadFromMemory");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFromFileAsync(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0);
				// The request is returned at once; the loaded bundle is read later through its
				// assetBundle field in the AssetBundleCreateRequest binding.
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				ulong arg2 = (ulong)LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadFromFileAsync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFromMemoryAsync(System.IntPtr L)
	{
		try
		{
			// Only the single-argument form is bound here, so a crc argument raises an error,
			// unlike LoadFromMemory.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromMemoryAsync(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllLoadedAssetBundles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The whole array is pushed as one Lua value.
			UnityEngine.AssetBundle[] o = UnityEngine.AssetBundle.GetAllLoadedAssetBundles();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnloadAllAssetBundles(System.IntPtr L)
	{
		try
		{
			// Exactly one boolean is required; it is passed straight through as Unity's flag for
			// also unloading loaded objects.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			UnityEngine.AssetBundle.UnloadAllAssetBundles(arg0);
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Contains(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Position 1 holds the bundle from a colon call, so Contains needs 2 stack values for
			// its single C# parameter.
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.Contains(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllAssetNames(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			string[] o = obj.GetAllAssetNames();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllScenePaths(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			string[] o = obj.GetAllScenePaths();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAsset(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The count includes the bundle: bundle:LoadAsset("hero") leaves 2 values, while
			// bundle:LoadAsset("hero", T) leaves 3 and adds a type.
			if (count == 2)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Object o = obj.LoadAsset(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// Argument 3 must resolve to a System.Type, which restricts the load to assets of
				// that type.
				System.Type arg1 = LuaInterface.ToLua.CheckMonoType(L, 3);
				UnityEngine.Object o = obj.LoadAsset(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadAsset");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAllAssets(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 1 means only the bundle was passed, so every asset is loaded; a count of
			// 2 adds a type filter.
			if (count == 1)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				UnityEngine.Object[] o = obj.LoadAllAssets();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Object[] o = obj.LoadAllAssets(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadAllAssets");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAssetAsync(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// An AssetBundleRequest is returned immediately; the asset is only available once
				// that operation has finished.
				UnityEngine.AssetBundleRequest o = obj.LoadAssetAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Type arg1 = LuaInterface.ToLua.CheckMonoType(L, 3);
				UnityEngine.AssetBundleRequest o = obj.LoadAssetAsync(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadAssetAsync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAllAssetsAsync(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				// Same dispatch as LoadAllAssets, but a request is returned instead of the loaded
				// array.
				UnityEngine.AssetBundleRequest o = obj.LoadAllAssetsAsync();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.AssetBundleRequest o = obj.LoadAllAssetsAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadAllAssetsAsync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Unload(System.IntPtr L)
	{
		try
		{
			// Needs the bundle plus one boolean, which is Unity's flag for also unloading objects
			// already loaded from it.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Unload(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A value that is not a UnityEngine.Object makes the cast throw, and the catch below
			// turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStreamedSceneAssetBundle(System.IntPtr L)
	{
		// Kept outside the try so the handler can report the object it read, or null, with the
		// nil-index message.
		object o = null;

		try
		{
			// The property is read from the bundle at position 1.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)o;
			bool ret = obj.isStreamedSceneAssetBundle;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStreamedSceneAssetBundle on a nil value");
		}
	}
}
