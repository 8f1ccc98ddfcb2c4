/*
 * Exposes UnityEngine.Object to Lua as the class table "Object". Register binds each static
 * callback below to a Lua name. Each callback reads its arguments from the Lua stack behind the
 * state pointer it receives, calls the matching Unity API, pushes any result and returns how many
 * values it pushed. Overloads are picked at run time by argument count, plus a type check where
 * one count fits two signatures. The name and hideFlags accessors take the instance from stack
 * slot 1, and every callback catches managed exceptions and returns through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_ObjectWrap
{
	/// <summary>
	/// Lua code sees none of these names until this has run. BeginClass and EndClass bracket the
	/// registrations, so every RegFunction and RegVar between them lands on the same class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The null second argument registers no base type for Object. Wrappers such as
		// RectTransform's pass their parent type in this position instead.
		L.BeginClass(typeof(UnityEngine.Object), null, "Object");
		L.RegFunction("GetInstanceID", GetInstanceID);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("DestroyImmediate", DestroyImmediate);
		L.RegFunction("DestroyObject", DestroyObject);
		L.RegFunction("DontDestroyOnLoad", DontDestroyOnLoad);
		L.RegFunction("Instantiate", Instantiate);
		L.RegFunction("FindObjectOfType", FindObjectOfType);
		L.RegFunction("FindObjectsOfType", FindObjectsOfType);
		// New is the Lua-side constructor and accepts only the zero-argument form.
		L.RegFunction("New", _CreateUnityEngine_Object);
		// Binding __eq sends Lua's == on these values through op_Equality, and so through Unity's
		// overloaded equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so reading obj.name in Lua goes through get_name
		// and assigning it goes through set_name.
		L.RegVar("name", get_name, set_name);
		L.RegVar("hideFlags", get_hideFlags, set_hideFlags);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a LuaCSFunction callback that native Lua can
	/// invoke on AOT platforms. With no arguments it pushes one new Object and returns 1. Any other
	/// count raises a Lua error through luaL_throw with the ctor message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Object(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Object obj = new UnityEngine.Object();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Object.New");
			}
		}
		catch (System.Exception e)
		{
			// The catch turns every managed exception into a Lua error via toluaL_exception, so
			// none propagates into the native Lua frames that called this function. The same
			// pattern closes every callback below.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as obj:GetInstanceID(). CheckArgsCount demands exactly one value, the instance
	/// itself, and CheckObject&lt;T&gt; requires it to be a UnityEngine.Object before its id is
	/// pushed as an integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstanceID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 1);
			int o = obj.GetInstanceID();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// There are two overloads, chosen by argument count: Destroy(obj) and Destroy(obj, t). The
	/// delay t is read as a Lua number and narrowed to float, so Destroy(go, 2.5) passes 2.5f. No
	/// values are returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object.Destroy(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Object.Destroy(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.Destroy");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same count-based dispatch as Destroy, but the optional second argument must be a
	/// Lua boolean. luaL_checkboolean reads it, and it becomes DestroyImmediate's bool parameter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyImmediate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object.DestroyImmediate(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Object.DestroyImmediate(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.DestroyImmediate");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors Destroy exactly, forwarding the same one- or two-argument forms to
	/// Object.DestroyObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object.DestroyObject(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Object.DestroyObject(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.DestroyObject");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Object and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DontDestroyOnLoad(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.DontDestroyOnLoad(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five overloads share this entry point. Counts 1, 2 and 4 map to one signature each. Count 3
	/// fits both (Object, Transform, bool) and (Object, Vector3, Quaternion), so
	/// TypeChecker.CheckTypes inspects slots 1 to 3 to choose between them. A three-argument call
	/// matching neither falls through to the luaL_throw error. Each branch pushes the clone as its
	/// single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Instantiate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// With two arguments, the second is taken as the parent Transform.
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Object, UnityEngine.Transform, bool>(L, 1))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Object, UnityEngine.Vector3, UnityEngine.Quaternion>(L, 1))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				// Vector3 and Quaternion are read with the dedicated converters ToVector3 and
				// ToQuaternion rather than CheckObject.
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion arg2 = LuaInterface.ToLua.ToQuaternion(L, 3);
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				// No TypeChecker call guards the four-argument form. Argument types are enforced
				// only by the individual reads of position, rotation and parent.
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion arg2 = LuaInterface.ToLua.ToQuaternion(L, 3);
				UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.Transform));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.Instantiate");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckMonoType reads slot 1 as a System.Type, so Lua passes a type, not an instance. Unity
	/// returns null when nothing matches, and that null is what gets pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindObjectOfType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 1);
			UnityEngine.Object o = UnityEngine.Object.FindObjectOfType(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Works like FindObjectOfType, but the whole array result is pushed as a single Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindObjectsOfType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 1);
			UnityEngine.Object[] o = UnityEngine.Object.FindObjectsOfType(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The operands are fetched with ToObject and cast rather than checked, so a value of another
	/// type makes the cast throw into the catch. The comparison uses UnityEngine.Object's ==
	/// operator, which also treats a destroyed object as equal to null.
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
	/// This property getter takes the instance from slot 1. o is declared outside the try so the
	/// catch can hand it, with the nil-index message, to toluaL_exception. When slot 1 resolves to
	/// null, the cast yields null and reading name throws into that catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)o;
			string ret = obj.name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// In this setter counterpart, slot 2 holds the new value, and CheckString requires it to be a
	/// string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hideFlags(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)o;
			UnityEngine.HideFlags ret = obj.hideFlags;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hideFlags on a nil value");
		}
	}

	/// <summary>
	/// hideFlags arrives as an enum object in slot 2, is read with CheckObject and is cast to
	/// HideFlags.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_hideFlags(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)o;
			UnityEngine.HideFlags arg0 = (UnityEngine.HideFlags)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.HideFlags));
			obj.hideFlags = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hideFlags on a nil value");
		}
	}
}
