/*
 * Exposes the Scene struct to Lua as a class named Scene. Register binds two instance methods, a
 * constructor under New, equality and string metamethods, and seven properties. Method wrappers
 * take the scene as argument 1, the self of a colon call, unbox it through CheckObject and push
 * results back. Property getters read slot 1 with ToObject and unbox it directly. Each wrapper
 * returns how many values it pushed, and .NET exceptions are caught and passed to
 * toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_SceneManagement_SceneWrap
{
	/// <summary>
	/// BeginClass ties these names to the Scene type with no base type. Every RegVar here passes a
	/// null setter, so no property has a setter registered.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SceneManagement.Scene), null, "Scene");
		L.RegFunction("IsValid", IsValid);
		L.RegFunction("GetRootGameObjects", GetRootGameObjects);
		L.RegFunction("New", _CreateUnityEngine_SceneManagement_Scene);
		// __eq makes Lua's == between two Scene values call op_Equality, which compares them with
		// the C# == operator.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("handle", get_handle, null);
		L.RegVar("name", get_name, null);
		L.RegVar("path", get_path, null);
		L.RegVar("buildIndex", get_buildIndex, null);
		L.RegVar("isLoaded", get_isLoaded, null);
		L.RegVar("isDirty", get_isDirty, null);
		L.RegVar("rootCount", get_rootCount, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_SceneManagement_Scene(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless form is accepted; it pushes default(Scene), with every field
			// at its zero value.
			if (count == 0)
			{
				UnityEngine.SceneManagement.Scene obj = new UnityEngine.SceneManagement.Scene();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.SceneManagement.Scene.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsValid(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is allowed, the scene itself as passed by scene:IsValid().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
			bool o = obj.IsValid();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRootGameObjects(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are told apart by count alone. One argument returns a new array; two fill
			// the caller's list and return nothing.
			if (count == 1)
			{
				UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
				UnityEngine.GameObject[] o = obj.GetRootGameObjects();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
				// List is a reference type, so the root objects are written into the list object
				// that Lua passed in, and no value is pushed.
				System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
				obj.GetRootGameObjects(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.SceneManagement.Scene.GetRootGameObjects");
			}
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
			UnityEngine.SceneManagement.Scene arg0 = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.SceneManagement.Scene));
			UnityEngine.SceneManagement.Scene arg1 = (UnityEngine.SceneManagement.Scene)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.SceneManagement.Scene));
			// The two scenes are compared with the C# == operator.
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
	static int get_handle(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception. If slot 1 was nil, o stays null, unboxing it to Scene throws
		// NullReferenceException, and the handler gets the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			int ret = obj.handle;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index handle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			// The name is pushed as a Lua string.
			string ret = obj.name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_path(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			string ret = obj.path;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index path on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_buildIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			// The build index is pushed as a Lua integer.
			int ret = obj.buildIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index buildIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLoaded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			// isLoaded is pushed as a Lua boolean.
			bool ret = obj.isLoaded;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoaded on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDirty(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			bool ret = obj.isDirty;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDirty on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rootCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.SceneManagement.Scene obj = (UnityEngine.SceneManagement.Scene)o;
			// The root count is pushed as a Lua integer.
			int ret = obj.rootCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rootCount on a nil value");
		}
	}
}
