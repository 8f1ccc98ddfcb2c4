/*
 * Exposes UnityEngine.Shader to Lua as a class named "Shader" that derives from the Object
 * binding. Register maps each Lua name to a static callback. Each callback reads its arguments
 * from the Lua stack, calls the matching Unity member, pushes any result and returns how many
 * values it pushed. Static functions start reading at stack index 1, while property accessors read
 * the shader instance at index 1 and any new value at index 2. Every callback turns a thrown .NET
 * exception into a Lua error through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_ShaderWrap
{
	/// <summary>
	/// Lua code can use Shader only after this has run. Each RegFunction or RegVar between
	/// BeginClass and EndClass lands on this class, and a null setter, as for isSupported, makes
	/// that field read-only from Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Shader), typeof(UnityEngine.Object), "Shader");
		L.RegFunction("Find", Find);
		L.RegFunction("PropertyToID", PropertyToID);
		L.RegFunction("EnableKeyword", EnableKeyword);
		L.RegFunction("DisableKeyword", DisableKeyword);
		L.RegFunction("SetGlobalFloat", SetGlobalFloat);
		L.RegFunction("SetGlobalColor", SetGlobalColor);
		L.RegFunction("SetGlobalVector", SetGlobalVector);
		L.RegFunction("SetGlobalTexture", SetGlobalTexture);
		L.RegFunction("New", _CreateUnityEngine_Shader);
		// "__eq" and "__tostring" are Lua metamethods, so == between wrapped shaders and
		// tostring() on one route to these callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("renderQueue", get_renderQueue, set_renderQueue);
		L.RegVar("isSupported", get_isSupported, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets Mono's ahead-of-time builds marshal this static method as a native Lua C
	/// function, and every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Shader(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, and only Shader.New() with none
			// is accepted.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Shader obj = new UnityEngine.Shader();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Shader.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required. Unity's Shader.Find returns null when no loaded
			// shader has that name, and that null is what gets pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Shader o = UnityEngine.Shader.Find(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PropertyToID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Unity returns the same integer for the same name, so Lua can look an ID up once and
			// pass it to the int overloads of the SetGlobal functions below.
			int o = UnityEngine.Shader.PropertyToID(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableKeyword(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Shader.EnableKeyword(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisableKeyword(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Shader.DisableKeyword(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGlobalFloat(System.IntPtr L)
	{
		try
		{
			// Overloads are tried in order, first a name string and then an integer property ID,
			// each followed by a float. SetGlobalFloat("_Glow", 0.5) takes the first branch, and
			// SetGlobalFloat(Shader.PropertyToID("_Glow"), 0.5) takes the second with the same
			// effect. Any other shape, such as a single argument, ends in luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, float>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Shader.SetGlobalFloat(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, float>(L, 1))
			{
				// The ID arrives as a Lua number and the cast to int truncates toward zero, which
				// leaves IDs from PropertyToID unchanged.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Shader.SetGlobalFloat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Shader.SetGlobalFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGlobalColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// This uses the same two-branch dispatch as SetGlobalFloat, with the value converted
			// by ToColor.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Color>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.Shader.SetGlobalColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Color>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.Shader.SetGlobalColor(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Shader.SetGlobalColor");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGlobalVector(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// This uses the same dispatch again, with a Vector4 value converted by ToVector4.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Vector4>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 2);
				UnityEngine.Shader.SetGlobalVector(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Vector4>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 2);
				UnityEngine.Shader.SetGlobalVector(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Shader.SetGlobalVector");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGlobalTexture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// This uses the same dispatch, with the value fetched by CheckObject as a
			// UnityEngine.Texture.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Texture>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture));
				UnityEngine.Shader.SetGlobalTexture(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Texture>(L, 1))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture));
				UnityEngine.Shader.SetGlobalTexture(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Shader.SetGlobalTexture");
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
			// Both operands are cast to UnityEngine.Object, so Unity's overloaded == decides
			// equality and a destroyed object compares equal to null. An operand that is not a
			// UnityEngine.Object makes the cast throw, and the catch turns that into a Lua error.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderQueue(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever receiver
		// was read, possibly null, together with a message naming the property. A nil receiver
		// makes obj.renderQueue throw and takes that path.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Shader obj = (UnityEngine.Shader)o;
			int ret = obj.renderQueue;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderQueue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderQueue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Shader obj = (UnityEngine.Shader)o;
			// The new value comes from index 2 and is truncated to int, while index 1 holds the
			// shader being assigned to.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.renderQueue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderQueue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSupported(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Shader obj = (UnityEngine.Shader)o;
			// This is true when the shader can run on the current graphics hardware.
			bool ret = obj.isSupported;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isSupported on a nil value");
		}
	}
}
