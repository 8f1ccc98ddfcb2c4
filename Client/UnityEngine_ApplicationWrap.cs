/*
 * Exposes UnityEngine.Application to Lua as a static library table named Application, filled by
 * Register with the static callbacks below. Lua code sees these names only after Register has run
 * against its LuaState, because Register is what binds each Lua name to its callback. Functions
 * are bound with RegFunction, and properties with RegVar getter and setter pairs. Each callback
 * receives the raw Lua state pointer, reads its arguments from the Lua stack, forwards them to the
 * matching Application member, pushes any result and returns how many values it left on the stack.
 * Every callback wraps its work in try/catch, so a managed exception becomes a Lua error instead
 * of escaping into native code. The class keeps no state of its own; every value is read from or
 * written straight to Application.
 */
using LuaInterface;

public class UnityEngine_ApplicationWrap
{
	/// <summary>
	/// Builds the Application table. Every RegFunction and RegVar call between BeginStaticLibs and
	/// EndStaticLibs adds one entry to it, so new bindings must go inside that pair.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the static library scope. The name given here is the name Lua scripts use to reach
		// these members, so renaming it breaks every script that reads Application.x.
		L.BeginStaticLibs("Application");
		// RegFunction binds a Lua-visible name to one callback. The string is what scripts call,
		// and it is matched against the script side, not against the C# method name.
		L.RegFunction("RaiseLowMemory", RaiseLowMemory);
		L.RegFunction("Quit", Quit);
		L.RegFunction("CancelQuit", CancelQuit);
		L.RegFunction("OpenURL", OpenURL);
		// RegVar takes a getter and a setter: a Lua read of Application.dataPath goes to the
		// getter, and an assignment goes to the setter.
		L.RegVar("dataPath", get_dataPath, set_dataPath);
		L.RegVar("persistentDataPath", get_persistentDataPath, set_persistentDataPath);
		L.RegVar("streamingAssetsPath", get_streamingAssetsPath, set_streamingAssetsPath);
		L.RegVar("temporaryCachePath", get_temporaryCachePath, set_temporaryCachePath);
		L.RegVar("platform", get_platform, set_platform);
		// A null setter leaves the property with no write callback on the Lua side, as for
		// isPlaying, isEditor and the other entries registered with null.
		L.RegVar("isPlaying", get_isPlaying, null);
		L.RegVar("isEditor", get_isEditor, null);
		L.RegVar("isMobilePlatform", get_isMobilePlatform, null);
		L.RegVar("isConsolePlatform", get_isConsolePlatform, null);
		L.RegVar("isFocused", get_isFocused, set_isFocused);
		L.RegVar("version", get_version, set_version);
		L.RegVar("identifier", get_identifier, set_identifier);
		L.RegVar("bundleIdentifier", get_bundleIdentifier, null);
		L.RegVar("productName", get_productName, set_productName);
		L.RegVar("companyName", get_companyName, set_companyName);
		L.RegVar("unityVersion", get_unityVersion, set_unityVersion);
		L.RegVar("installerName", get_installerName, set_installerName);
		L.RegVar("cloudProjectId", get_cloudProjectId, set_cloudProjectId);
		L.RegVar("internetReachability", get_internetReachability, set_internetReachability);
		L.RegVar("targetFrameRate", get_targetFrameRate, set_targetFrameRate);
		L.RegVar("runInBackground", get_runInBackground, set_runInBackground);
		L.RegVar("isShowingSplashScreen", get_isShowingSplashScreen, null);
		L.RegVar("QuitExitCode", get_QuitExitCode, null);
		// Closes the scope opened by BeginStaticLibs; the two calls must stay paired around all
		// registrations.
		L.EndStaticLibs();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as called from native Lua through the LuaCSFunction
	/// delegate type. Ahead-of-time compiled builds such as IL2CPP need it to produce a native
	/// entry point, and the same attribute sits on every callback below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RaiseLowMemory(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly zero arguments were passed, so a call with an
			// extra argument fails instead of silently ignoring it.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Application.RaiseLowMemory();
			// Returns 0 because nothing was pushed. Every callback's return value is the count of
			// results it left on the Lua stack for the caller.
			return 0;
		}
		catch (System.Exception e)
		{
			// Turns the managed exception into a Lua error seen by the calling script, so the
			// exception is caught here and never unwinds into native Lua code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Quit(System.IntPtr L)
	{
		try
		{
			// Quit has two overloads, so the number of values Lua passed, as returned by
			// lua_gettop, picks one of them.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// No arguments: the parameterless overload runs.
				UnityEngine.Application.Quit();
				return 0;
			}
			else if (count == 1)
			{
				// luaL_checknumber yields a double, and the cast truncates toward zero. For
				// example, Application.Quit(3.7) exits with code 3 and Quit(-1.5) with -1. A
				// non-number argument raises a Lua error before Quit is reached.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Application.Quit(arg0);
				return 0;
			}
			else
			{
				// Two or more arguments match neither overload, so this reports a Lua error naming
				// the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Application.Quit");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelQuit(System.IntPtr L)
	{
		try
		{
			// Uses the same zero-argument rule as RaiseLowMemory, so extra arguments raise a Lua
			// error before CancelQuit runs.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Application.CancelQuit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenURL(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required; a call with none or with extras fails here before
			// the string is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 is the URL. CheckString reads that slot and raises a Lua error for a
			// value it does not accept as a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Application.OpenURL(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dataPath(System.IntPtr L)
	{
		try
		{
			// Getters ignore the stack because the property is static. The value is read from
			// Application on every Lua access and is not cached in this class.
			string ret = UnityEngine.Application.dataPath;
			// Pushes the path as a Lua string; returning 1 tells Lua that the getter produced
			// exactly one value.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dataPath(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.dataPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_persistentDataPath(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.persistentDataPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_persistentDataPath(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.persistentDataPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_streamingAssetsPath(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.streamingAssetsPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_streamingAssetsPath(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.streamingAssetsPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_temporaryCachePath(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.temporaryCachePath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_temporaryCachePath(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.temporaryCachePath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_platform(System.IntPtr L)
	{
		try
		{
			UnityEngine.RuntimePlatform ret = UnityEngine.Application.platform;
			// Enum results go through ToLua.Push rather than a raw LuaDLL push, which leaves the
			// Lua-side form of the enum to tolua.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_platform(System.IntPtr L)
	{
		try
		{
			UnityEngine.RuntimePlatform arg0 = (UnityEngine.RuntimePlatform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RuntimePlatform));
			UnityEngine.Application.platform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPlaying(System.IntPtr L)
	{
		try
		{
			// Pushed as a Lua boolean, so a script can test it directly in a condition.
			bool ret = UnityEngine.Application.isPlaying;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEditor(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.Application.isEditor;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isMobilePlatform(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.Application.isMobilePlatform;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isConsolePlatform(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.Application.isConsolePlatform;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isFocused(System.IntPtr L)
	{
		try
		{
			bool ret = UnityEngine.Application.isFocused;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isFocused(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Application.isFocused = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_version(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.version;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_version(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.version = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_identifier(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.identifier;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_identifier(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.identifier = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bundleIdentifier(System.IntPtr L)
	{
		try
		{
			// Registered with a null setter, so this string can only be read from Lua.
			string ret = UnityEngine.Application.bundleIdentifier;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_productName(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.productName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_productName(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.productName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_companyName(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.companyName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_companyName(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.companyName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unityVersion(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.unityVersion;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_unityVersion(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.unityVersion = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_installerName(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.installerName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_installerName(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.installerName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cloudProjectId(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Application.cloudProjectId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cloudProjectId(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Application.cloudProjectId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_internetReachability(System.IntPtr L)
	{
		try
		{
			UnityEngine.NetworkReachability ret = UnityEngine.Application.internetReachability;
			// Pushed through ToLua.Push, the same way as the platform enum.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_internetReachability(System.IntPtr L)
	{
		try
		{
			UnityEngine.NetworkReachability arg0 = (UnityEngine.NetworkReachability)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.NetworkReachability));
			UnityEngine.Application.internetReachability = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_targetFrameRate(System.IntPtr L)
	{
		try
		{
			// targetFrameRate is an int, and lua_pushinteger hands Lua a whole number rather than
			// a float.
			int ret = UnityEngine.Application.targetFrameRate;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_targetFrameRate(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack slot 2, as in every setter here, and slot 1 is not
			// read. The double from luaL_checknumber is truncated by the cast, so
			// Application.targetFrameRate = 59.9 stores 59.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Application.targetFrameRate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_runInBackground(System.IntPtr L)
	{
		try
		{
			// runInBackground is registered with both a getter and a setter, so Lua can read and
			// change it.
			bool ret = UnityEngine.Application.runInBackground;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_runInBackground(System.IntPtr L)
	{
		try
		{
			// luaL_checkboolean reads slot 2 as the new flag, and a value the checker does not
			// accept raises a Lua error before the assignment.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Application.runInBackground = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isShowingSplashScreen(System.IntPtr L)
	{
		try
		{
			// Registered with a null setter, so Lua can only read this flag.
			bool ret = UnityEngine.Application.isShowingSplashScreen;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_QuitExitCode(System.IntPtr L)
	{
		try
		{
			// Read-only from Lua through a null setter, and pushed with lua_pushinteger in the
			// same way as targetFrameRate.
			int ret = UnityEngine.Application.QuitExitCode;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
