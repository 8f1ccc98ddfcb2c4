/*
 * Exposes the static GResources loader to Lua scripts as one static library of functions and
 * properties. Register must run once against a LuaState to create the bindings. Each wrapper reads
 * its arguments from fixed Lua stack positions and checks their count and types. It then forwards
 * them to the matching GResources member, pushes any return value back, and returns how many
 * values it pushed. Wrappers for overloaded methods pick the overload by the number of arguments
 * on the stack. The asynchronous calls pass a Lua callback and an extra string straight through
 * and push nothing themselves.
 */
using System;
using LuaInterface;
using calrivio;

/// <summary>
/// Binds the static calrivio.GResources loader to Lua as the GResources library. Every entry point
/// converts C# exceptions into Lua errors through toluaL_exception, so failures in the loader
/// surface in the calling script instead of crashing the host.
/// </summary>
public class calrivio_GResourcesWrap
{
	/// <summary>
	/// Builds the GResources table on the given state. Lua code can reach none of the functions or
	/// properties below until this has run.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the GResources table. Every RegFunction and RegVar call until EndStaticLibs lands
		// in it, so any new binding must be added between these two calls.
		L.BeginStaticLibs("GResources");
		L.RegFunction("UnityResourceLoadAsset", new LuaCSFunction(UnityResourceLoadAsset));
		L.RegFunction("LoadAsync", new LuaCSFunction(LoadAsync));
		L.RegFunction("EnableLoadingCache", new LuaCSFunction(EnableLoadingCache));
		L.RegFunction("LoadFile", new LuaCSFunction(LoadFile));
		L.RegFunction("LoadBinaryAsync", new LuaCSFunction(LoadBinaryAsync));
		L.RegFunction("Unload", new LuaCSFunction(Unload));
		L.RegFunction("IsAssetLoaded", new LuaCSFunction(IsAssetLoaded));
		L.RegFunction("GetAssetLoadProgress", new LuaCSFunction(GetAssetLoadProgress));
		L.RegFunction("UnloadUnusedAssets", new LuaCSFunction(UnloadUnusedAssets));
		L.RegFunction("AssetPathToBundlePath", new LuaCSFunction(AssetPathToBundlePath));
		L.RegFunction("AddReferenceCount", new LuaCSFunction(AddReferenceCount));
		L.RegFunction("DecReferenceCount", new LuaCSFunction(DecReferenceCount));
		L.RegFunction("SetReleaseWaitTime", new LuaCSFunction(SetReleaseWaitTime));
		L.RegFunction("SetWorkerQueueLimit", new LuaCSFunction(SetWorkerQueueLimit));
		L.RegFunction("SetLogEnabled", new LuaCSFunction(SetLogEnabled));
		L.RegFunction("FetchGameObject", new LuaCSFunction(FetchGameObject));
		L.RegFunction("FetchGameObjectAsync", new LuaCSFunction(FetchGameObjectAsync));
		L.RegFunction("RecycleGameObject", new LuaCSFunction(RecycleGameObject));
		L.RegFunction("InstantiateGameObject", new LuaCSFunction(InstantiateGameObject));
		L.RegFunction("DestroyGameObject", new LuaCSFunction(DestroyGameObject));
		L.RegFunction("BeginLoadScene", new LuaCSFunction(BeginLoadScene));
		L.RegFunction("SceneLoaded", new LuaCSFunction(SceneLoaded));
		L.RegFunction("IsAdorningScene", new LuaCSFunction(IsAdorningScene));
		L.RegFunction("GetAdorningProgress", new LuaCSFunction(GetAdorningProgress));
		L.RegFunction("ClearAdorningProgress", new LuaCSFunction(ClearAdorningProgress));
		L.RegFunction("PauseAdorningLoad", new LuaCSFunction(PauseAdorningLoad));
		L.RegFunction("ResumeAdorningLoad", new LuaCSFunction(ResumeAdorningLoad));
		// A null setter makes a property read-only from Lua. Of the six properties, only
		// unloadNotDelayCache is given a setter and can be assigned by scripts.
		L.RegVar("onInitalizeFinish", new LuaCSFunction(get_onInitalizeFinish), null);
		L.RegVar("onAssetBeginLoad", new LuaCSFunction(get_onAssetBeginLoad), null);
		L.RegVar("onAssetFinishLoad", new LuaCSFunction(get_onAssetFinishLoad), null);
		L.RegVar("unloadNotDelayCache", new LuaCSFunction(get_unloadNotDelayCache), new LuaCSFunction(set_unloadNotDelayCache));
		L.RegVar("isValid", new LuaCSFunction(get_isValid), null);
		L.RegVar("initalized", new LuaCSFunction(get_initalized), null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation. The
	/// int returned is the number of values left on the Lua stack for the caller, here 1 or 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityResourceLoadAsset(IntPtr L)
	{
		// Set in both the try and the catch branch, so there is a single return for success and
		// for a converted exception.
		int result;
		try
		{
			// Requires exactly two arguments, the asset name and a Type. Any other count is
			// rejected before the loader is touched.
			ToLua.CheckArgsCount(L, 2);
			string name = ToLua.CheckString(L, 1);
			// Reads the second Lua value as a System.Type, which is passed to the loader together
			// with the name.
			Type type = ToLua.CheckMonoType(L, 2);
			UnityEngine.Object o = GResources.UnityResourceLoadAsset(name, type);
			// Pushes the loaded object, or whatever the loader returned, as the single result.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAsync(IntPtr L)
	{
		int result;
		try
		{
			// Expects five arguments: file name, Type, callback, an extra string and a number, in
			// that order.
			ToLua.CheckArgsCount(L, 5);
			string fileName = ToLua.CheckString(L, 1);
			Type type = ToLua.CheckMonoType(L, 2);
			LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 3);
			string arg0 = ToLua.CheckString(L, 4);
			// luaL_checknumber yields a double. The cast truncates toward zero, so 3.7 becomes 3
			// and -1.5 becomes -1.
			int num = (int)LuaDLL.luaL_checknumber(L, 5);
			GResources.LoadAsync(fileName, type, luaFunction, arg0, num);
			// Pushes nothing. Any outcome of the load reaches Lua only through what GResources
			// does with the callback.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableLoadingCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a Lua boolean; luaL_checkboolean is used rather than Lua's
			// truthiness.
			bool enable = LuaDLL.luaL_checkboolean(L, 1);
			// The boolean returned by EnableLoadingCache is pushed back to the script unchanged.
			bool b = GResources.EnableLoadingCache(enable);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			// Loads synchronously and pushes the returned byte array as one value.
			byte[] array = GResources.LoadFile(fileName);
			ToLua.Push(L, array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadBinaryAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string fileName = ToLua.CheckString(L, 1);
			// The callback must be a Lua function. The string at position 3 follows it and is
			// handed to GResources unchanged.
			LuaFunction func = ToLua.CheckLuaFunction(L, 2);
			string arg0 = ToLua.CheckString(L, 3);
			GResources.LoadBinaryAsync(fileName, func, arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unload(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			// Takes only the file name and returns no values to Lua.
			GResources.Unload(fileName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAssetLoaded(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			bool b = GResources.IsAssetLoaded(fileName);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetLoadProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			float assetLoadProgress = GResources.GetAssetLoadProgress(fileName);
			// Lua numbers are doubles, so the float progress is widened for the push; 0.25f
			// arrives as 0.25.
			LuaDLL.lua_pushnumber(L, (double)assetLoadProgress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadUnusedAssets(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes one boolean, which is forwarded as the immediately flag.
			bool immediately = LuaDLL.luaL_checkboolean(L, 1);
			GResources.UnloadUnusedAssets(immediately);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AssetPathToBundlePath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string assetPath = ToLua.CheckString(L, 1);
			string s = GResources.AssetPathToBundlePath(assetPath);
			// The mapped bundle path is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddReferenceCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			// The integer returned by AddReferenceCount is pushed back as a Lua integer.
			int num = GResources.AddReferenceCount(fileName);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DecReferenceCount(IntPtr L)
	{
		int result;
		try
		{
			// Dispatches on the argument count, because two overloads of DecReferenceCount are
			// exposed under one Lua name.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				string fileName = ToLua.CheckString(L, 1);
				// With only the file name given, 0 is passed explicitly as the second argument.
				GResources.DecReferenceCount(fileName, 0);
				result = 0;
			}
			else if (num == 2)
			{
				string fileName2 = ToLua.CheckString(L, 1);
				// A fractional count is truncated by the cast, so 2.9 becomes 2.
				int refCount = (int)LuaDLL.luaL_checknumber(L, 2);
				GResources.DecReferenceCount(fileName2, refCount);
				result = 0;
			}
			else
			{
				// Any other argument count, for example zero or three arguments, raises a Lua
				// error with this message.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GResources.DecReferenceCount");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetReleaseWaitTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first argument is converted to a C# string array, so the same wait time is
			// applied to several names in one call.
			string[] array = ToLua.CheckStringArray(L, 1);
			// The wait time is truncated to int the same way as the other numeric arguments.
			int time = (int)LuaDLL.luaL_checknumber(L, 2);
			GResources.SetReleaseWaitTime(array, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetWorkerQueueLimit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 1);
			// The int returned by SetWorkerQueueLimit is pushed back to the caller.
			int num2 = GResources.SetWorkerQueueLimit(num);
			LuaDLL.lua_pushinteger(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLogEnabled(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes one boolean, forwarded to SetLogEnabled; nothing is pushed.
			bool enable = LuaDLL.luaL_checkboolean(L, 1);
			GResources.SetLogEnabled(enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FetchGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			UnityEngine.GameObject gameObject = GResources.FetchGameObject(fileName);
			// PushSealed pushes the value specifically as a GameObject for the Lua side.
			ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FetchGameObjectAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			string fileName = ToLua.CheckString(L, 1);
			LuaFunction func = ToLua.CheckLuaFunction(L, 2);
			string arg0 = ToLua.CheckString(L, 3);
			// The fourth argument is truncated to int before it is forwarded with the callback and
			// the string.
			int num = (int)LuaDLL.luaL_checknumber(L, 4);
			GResources.FetchGameObjectAsync(fileName, func, arg0, num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecycleGameObject(IntPtr L)
	{
		int result;
		try
		{
			// One argument recycles with the default overload; a second boolean argument is
			// forwarded as needDelay.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// CheckObject verifies that the Lua value is a GameObject before the cast.
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				GResources.RecycleGameObject(gameObject);
				result = 0;
			}
			else if (num == 2)
			{
				UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				bool needDelay = LuaDLL.luaL_checkboolean(L, 2);
				GResources.RecycleGameObject(gameObject2, needDelay);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GResources.RecycleGameObject");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateGameObject(IntPtr L)
	{
		int result;
		try
		{
			// Three argument counts are accepted: 1 (original only), 2 (original and parent) and 5
			// (original, parent, local position, Euler angles, scale). Calls with 3 or 4 arguments
			// fall through to the error below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.GameObject original = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject gameObject = GResources.InstantiateGameObject(original);
				ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
				result = 1;
			}
			else if (num == 2)
			{
				UnityEngine.GameObject original2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// The parent is read with the generic CheckObject overload for Transform.
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.GameObject gameObject2 = GResources.InstantiateGameObject(original2, transform);
				ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject2);
				result = 1;
			}
			else if (num == 5)
			{
				UnityEngine.GameObject original3 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UnityEngine.Transform parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// Positions 3 to 5 are converted with ToVector3, not a Check call, and are used as
				// local position, local Euler angles and local scale.
				UnityEngine.Vector3 localPosition = ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 localEulerAngle = ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 localScale = ToLua.ToVector3(L, 5);
				// Every branch pushes exactly one GameObject, so the result count stays 1
				// whichever overload ran.
				UnityEngine.GameObject gameObject3 = GResources.InstantiateGameObject(original3, parent, localPosition, localEulerAngle, localScale);
				ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject3);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.GResources.InstantiateGameObject");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Exactly one argument is accepted, and it must be a GameObject.
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			GResources.DestroyGameObject(gameObject);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginLoadScene(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments are required; calling with any argument is rejected.
			ToLua.CheckArgsCount(L, 0);
			GResources.BeginLoadScene();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneLoaded(IntPtr L)
	{
		int result;
		try
		{
			// Takes no arguments and returns nothing, like BeginLoadScene above.
			ToLua.CheckArgsCount(L, 0);
			GResources.SceneLoaded();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAdorningScene(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The boolean result of IsAdorningScene is pushed as the only return value.
			bool b = GResources.IsAdorningScene();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdorningProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float adorningProgress = GResources.GetAdorningProgress();
			// The float progress is widened to double for Lua, the same as in
			// GetAssetLoadProgress.
			LuaDLL.lua_pushnumber(L, (double)adorningProgress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAdorningProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes nothing.
			GResources.ClearAdorningProgress();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseAdorningLoad(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes nothing; ResumeAdorningLoad below has the same shape.
			GResources.PauseAdorningLoad();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResumeAdorningLoad(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GResources.ResumeAdorningLoad();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onInitalizeFinish(IntPtr L)
	{
		int result;
		try
		{
			// PushObject pushes the current value of onInitalizeFinish as a general object,
			// without a declared type.
			ToLua.PushObject(L, GResources.onInitalizeFinish);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onAssetBeginLoad(IntPtr L)
	{
		int result;
		try
		{
			// Same as the getter above, for onAssetBeginLoad.
			ToLua.PushObject(L, GResources.onAssetBeginLoad);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onAssetFinishLoad(IntPtr L)
	{
		int result;
		try
		{
			// Same as the getter above, for onAssetFinishLoad.
			ToLua.PushObject(L, GResources.onAssetFinishLoad);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unloadNotDelayCache(IntPtr L)
	{
		int result;
		try
		{
			// Reads the flag on each access, so Lua always sees the current C# value and never a
			// copy taken at registration.
			LuaDLL.lua_pushboolean(L, GResources.unloadNotDelayCache);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isValid(IntPtr L)
	{
		int result;
		try
		{
			// Read-only from Lua, because no setter was registered for isValid.
			LuaDLL.lua_pushboolean(L, GResources.isValid);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initalized(IntPtr L)
	{
		int result;
		try
		{
			// Read-only from Lua, like isValid.
			LuaDLL.lua_pushboolean(L, GResources.initalized);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unloadNotDelayCache(IntPtr L)
	{
		int result;
		try
		{
			// The assigned value is taken from stack index 2, and index 1 is not read. It must be
			// a boolean, or the assignment raises a Lua error.
			bool unloadNotDelayCache = LuaDLL.luaL_checkboolean(L, 2);
			GResources.unloadNotDelayCache = unloadNotDelayCache;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
