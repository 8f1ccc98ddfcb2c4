/*
 * Exposes Unity's SceneManager to Lua as a static library named SceneManager. Register binds each
 * wrapper function and the two scene-count properties into the Lua state. On a Lua call, each
 * wrapper reads its arguments from the Lua stack, calls the matching SceneManager member and
 * pushes any result back. Each wrapper returns the number of values it left on the stack: 1 means
 * one result, 0 means none. Any .NET exception raised while checking arguments or calling Unity is
 * caught, and the result of toluaL_exception is returned, so the exception does not leave the
 * callback.
 */
using LuaInterface;

public class UnityEngine_SceneManagement_SceneManagerWrap
{
	/// <summary>
	/// BeginStaticLibs and EndStaticLibs bracket the registrations so each name lands in the
	/// SceneManager table. sceneCount is registered with a null setter, so it has no assignment
	/// path from Lua; sceneCountInBuildSettings gets both a getter and a setter.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("SceneManager");
		L.RegFunction("GetActiveScene", GetActiveScene);
		L.RegFunction("SetActiveScene", SetActiveScene);
		L.RegFunction("GetSceneAt", GetSceneAt);
		L.RegFunction("GetSceneByName", GetSceneByName);
		L.RegFunction("GetSceneByBuildIndex", GetSceneByBuildIndex);
		L.RegFunction("LoadScene", LoadScene);
		L.RegFunction("LoadSceneAsync", LoadSceneAsync);
		L.RegFunction("UnloadSceneAsync", UnloadSceneAsync);
		L.RegVar("sceneCount", get_sceneCount, null);
		L.RegVar("sceneCountInBuildSettings", get_sceneCountInBuildSettings, set_sceneCountInBuildSettings);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction delegate type,
	/// which Lua invokes with its state pointer L.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetActiveScene(System.IntPtr L)
	{
		try
		{
			// Rejects a call that passes any argument, so a call with an extra value fails instead
			// of ignoring it.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.SceneManagement.Scene o = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			// Scene is a struct, so it is pushed with PushValue; AsyncOperation results further
			// down use PushObject.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetActiveScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject yields an object that is unboxed to Scene. A nil or non-Scene argument
			// makes the check or the cast throw, and the catch below handles it.
			UnityEngine.SceneManagement.Scene arg0 = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
			bool o = UnityEngine.SceneManagement.SceneManager.SetActiveScene(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSceneAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as double and the cast truncates toward zero, so GetSceneAt(1.9)
			// asks for index 1 and -0.5 becomes 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.SceneManagement.Scene o = UnityEngine.SceneManagement.SceneManager.GetSceneAt(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSceneByName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.SceneManagement.Scene o = UnityEngine.SceneManagement.SceneManager.GetSceneByName(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSceneByBuildIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same truncation as in GetSceneAt: a build index of 2.6 is read as 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.SceneManagement.Scene o = UnityEngine.SceneManagement.SceneManager.GetSceneByBuildIndex(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadScene(System.IntPtr L)
	{
		try
		{
			// Overloads are chosen first by argument count, then by the types found on the stack,
			// tried in the order written; the first branch that matches wins.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// LoadScene("Main") takes this branch, while LoadScene(3) fails the string test and
			// falls through to the int branch.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.SceneManagement.SceneManager.LoadScene(arg0);
				// LoadScene returns void, so nothing is pushed and the Lua call yields no values.
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.SceneManagement.SceneManager.LoadScene(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SceneManagement.LoadSceneMode>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.SceneManagement.LoadSceneMode arg1 = (UnityEngine.SceneManagement.LoadSceneMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.SceneManagement.LoadSceneMode));
				UnityEngine.SceneManagement.SceneManager.LoadScene(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.SceneManagement.LoadSceneMode>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.SceneManagement.LoadSceneMode arg1 = (UnityEngine.SceneManagement.LoadSceneMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.SceneManagement.LoadSceneMode));
				UnityEngine.SceneManagement.SceneManager.LoadScene(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached when no branch matched, for example a call with zero or three arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.SceneManagement.SceneManager.LoadScene");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadSceneAsync(System.IntPtr L)
	{
		try
		{
			// Dispatches the same four overloads, in the same order, as LoadScene; each branch
			// here also returns the AsyncOperation to Lua.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(arg0);
				// AsyncOperation is a class, so it is pushed as an object with PushObject rather
				// than PushValue.
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SceneManagement.LoadSceneMode>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.SceneManagement.LoadSceneMode arg1 = (UnityEngine.SceneManagement.LoadSceneMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.SceneManagement.LoadSceneMode));
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.SceneManagement.LoadSceneMode>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.SceneManagement.LoadSceneMode arg1 = (UnityEngine.SceneManagement.LoadSceneMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.SceneManagement.LoadSceneMode));
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.SceneManagement.SceneManager.LoadSceneAsync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnloadSceneAsync(System.IntPtr L)
	{
		try
		{
			// Only one-argument forms exist here: a scene name, a build index or a Scene value,
			// tested in that order.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<int>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.SceneManagement.Scene>(L, 1))
			{
				UnityEngine.SceneManagement.Scene arg0 = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
				UnityEngine.AsyncOperation o = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any call with other than one argument ends here, for example
				// UnloadSceneAsync("A", 1).
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sceneCount(System.IntPtr L)
	{
		try
		{
			// The count is pushed as a Lua integer.
			int ret = UnityEngine.SceneManagement.SceneManager.sceneCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sceneCountInBuildSettings(System.IntPtr L)
	{
		try
		{
			int ret = UnityEngine.SceneManagement.SceneManager.sceneCountInBuildSettings;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sceneCountInBuildSettings(System.IntPtr L)
	{
		try
		{
			// The value being assigned is read from slot 2; slot 1 is not read. Fractions are
			// truncated, so 4.8 is stored as 4.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.SceneManagement.SceneManager.sceneCountInBuildSettings = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
