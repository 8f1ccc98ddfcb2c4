/*
 * Binds UnityEngine.Material to Lua as a class whose base type is UnityEngine.Object. It exposes
 * shader-property setters and getters, texture offset and scale, keyword and pass control, a
 * constructor, __eq, __tostring, and fields such as shader, renderQueue and shaderKeywords that
 * Lua can both read and write. Methods fetch the material from slot 1 with CheckObject and return
 * the number of values they push. Overloaded methods test the argument count first, then whether
 * slot 2 is a string name or an integer property id, trying the name first. Field accessors fetch
 * slot 1 with ToObject and a cast instead, and pass the field's name to the error helper when they
 * fail. Every callback catches exceptions and returns through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_MaterialWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument registers UnityEngine.Object as the base type. Every registration up
		// to EndClass attaches to the Material class.
		L.BeginClass(typeof(UnityEngine.Material), typeof(UnityEngine.Object), "Material");
		L.RegFunction("HasProperty", HasProperty);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("SetInt", SetInt);
		L.RegFunction("GetInt", GetInt);
		L.RegFunction("SetColor", SetColor);
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("SetVector", SetVector);
		L.RegFunction("GetVector", GetVector);
		L.RegFunction("SetTexture", SetTexture);
		L.RegFunction("GetTexture", GetTexture);
		L.RegFunction("SetTextureOffset", SetTextureOffset);
		L.RegFunction("SetTextureScale", SetTextureScale);
		L.RegFunction("EnableKeyword", EnableKeyword);
		L.RegFunction("DisableKeyword", DisableKeyword);
		L.RegFunction("SetPass", SetPass);
		L.RegFunction("FindPass", FindPass);
		L.RegFunction("SetShaderPassEnabled", SetShaderPassEnabled);
		L.RegFunction("New", _CreateUnityEngine_Material);
		// __eq routes Lua's == between two materials to op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so all eight fields registered here can be
		// assigned from Lua.
		L.RegVar("shader", get_shader, set_shader);
		L.RegVar("renderQueue", get_renderQueue, set_renderQueue);
		L.RegVar("color", get_color, set_color);
		L.RegVar("mainTexture", get_mainTexture, set_mainTexture);
		L.RegVar("enableInstancing", get_enableInstancing, set_enableInstancing);
		L.RegVar("doubleSidedGI", get_doubleSidedGI, set_doubleSidedGI);
		L.RegVar("globalIlluminationFlags", get_globalIlluminationFlags, set_globalIlluminationFlags);
		L.RegVar("shaderKeywords", get_shaderKeywords, set_shaderKeywords);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Material(System.IntPtr L)
	{
		try
		{
			// Both constructor overloads take one argument, so the type test decides which
			// applies. A Shader at slot 1 builds a new material from that shader, and a Material
			// at slot 1 builds a copy of that material. The Shader test runs first.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Shader>(L, 1))
			{
				UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Shader));
				UnityEngine.Material obj = new UnityEngine.Material(arg0);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Material>(L, 1))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Material));
				UnityEngine.Material obj = new UnityEngine.Material(arg0);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				// Reached for any other argument count, or for a single argument that is neither a
				// Shader nor a Material. The raised error names Material.New.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Material.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasProperty(System.IntPtr L)
	{
		try
		{
			// HasProperty accepts either a name or an integer id in slot 2. The string check comes
			// first, so the name overload wins when a value passes both checks.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool o = obj.HasProperty(arg0);
				// The boolean answer is pushed, and returning 1 tells Lua that one value is on the
				// stack.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.HasProperty(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.HasProperty");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Takes three arguments: the material, the key and the value. The key's type picks the
			// SetFloat overload, and the value must also pass as a float.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, float>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The Lua number arrives as a double and is narrowed to float, so 0.1 is stored as
				// the nearest float value rather than exactly.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, float>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				// The integer id is obtained by truncating the Lua number, so 3.9 is treated as id
				// 3.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.SetFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Takes two arguments, the material and the key, and tests the name form before the
			// integer id.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float o = obj.GetFloat(arg0);
				// The float result widens to a Lua number without loss.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = obj.GetFloat(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.GetFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The dispatch is the same as in SetFloat, except that the value in slot 3 must pass
			// as an int.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The int cast truncates the value toward zero, so 2.7 sets 2 and -2.7 sets -2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetInt(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetInt(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.SetInt");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int o = obj.GetInt(arg0);
				// lua_pushinteger pushes the result as an integer rather than as a floating-point
				// number.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetInt(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.GetInt");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes matches the Color value first, and ToColor then converts it without a
			// second check.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Color>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				obj.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Color>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				obj.SetColor(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.SetColor");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetColor(System.IntPtr L)
	{
		try
		{
			// Unlike the MaterialPropertyBlock binding, GetColor here binds both the name overload
			// and the integer-id overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Color o = obj.GetColor(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color o = obj.GetColor(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.GetColor");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVector(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes matches the Vector4 argument, and ToVector4 then reads it directly.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Vector4>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
				obj.SetVector(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Vector4>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
				obj.SetVector(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.SetVector");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVector(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The name form is tried before the id form, as in every overloaded getter in this
			// class.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Vector4 o = obj.GetVector(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector4 o = obj.GetVector(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.GetVector");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTexture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckObject with an explicit type validates the texture at slot 3 again before the
			// engine call.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Texture));
				obj.SetTexture(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Texture));
				obj.SetTexture(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.SetTexture");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTexture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Looks up the texture bound to a name or an id and pushes whatever the engine returns
			// as the single result.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Texture o = obj.GetTexture(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture o = obj.GetTexture(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Material.GetTexture");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTextureOffset(System.IntPtr L)
	{
		try
		{
			// Only the name overload is bound. CheckArgsCount requires exactly three arguments,
			// and ToVector2 reads the offset from slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.SetTextureOffset(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTextureScale(System.IntPtr L)
	{
		try
		{
			// Has the same shape as SetTextureOffset but applies the Vector2 at slot 3 as the
			// texture scale.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.SetTextureScale(arg0, arg1);
			return 0;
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
			// Requires exactly two arguments, the material and the keyword string, and returns
			// nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.EnableKeyword(arg0);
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
			// Mirrors EnableKeyword and switches the named keyword off.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DisableKeyword(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPass(System.IntPtr L)
	{
		try
		{
			// The pass index is truncated from the Lua number, so 1.5 selects pass 1. The engine's
			// boolean result is then pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SetPass(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindPass(System.IntPtr L)
	{
		try
		{
			// The engine's integer result for the pass name is pushed with lua_pushinteger.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int o = obj.FindPass(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetShaderPassEnabled(System.IntPtr L)
	{
		try
		{
			// Takes three arguments: the material, a pass name string and a boolean flag read by
			// luaL_checkboolean.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Material obj = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetShaderPassEnabled(arg0, arg1);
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
			// Both operands are fetched with ToObject and cast to UnityEngine.Object, so an
			// operand of another type throws InvalidCastException and lands in the catch.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Because both locals are typed as UnityEngine.Object, C# resolves this == to
			// UnityEngine.Object's overloaded operator rather than to plain reference comparison
			// on object.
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
	static int get_shader(System.IntPtr L)
	{
		// o sits outside the try so that the catch can pass on the fetched object, or null if
		// fetching it failed.
		object o = null;

		try
		{
			// ToObject performs no type check. A non-Material fails at the cast, and a nil slot
			// gives a null obj that fails when shader is read; both cases are reported by the
			// catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			UnityEngine.Shader ret = obj.shader;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The error helper gets the exception, the fetched object and a message that names the
			// shader field. Every accessor below ends the same way, with its own field name.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The new value at slot 2 must check as a Shader before it is assigned. The setter
			// pushes nothing and returns 0.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.shader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderQueue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// renderQueue is an int, so it is pushed as a Lua integer.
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
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The queue value is truncated toward zero, so 2450.6 sets 2450.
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
	static int get_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// Reads the material's color property and pushes it as one Color value.
			UnityEngine.Color ret = obj.color;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// ToColor converts slot 2 into the Color that replaces the material's color property.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The engine's mainTexture value is pushed as returned, as the single result.
			UnityEngine.Texture ret = obj.mainTexture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mainTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// Slot 2 must check as a Texture before mainTexture is replaced.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture));
			obj.mainTexture = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableInstancing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The flag is pushed as a Lua boolean.
			bool ret = obj.enableInstancing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableInstancing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableInstancing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// luaL_checkboolean reads slot 2 as the new instancing flag.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enableInstancing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableInstancing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_doubleSidedGI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			bool ret = obj.doubleSidedGI;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index doubleSidedGI on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_doubleSidedGI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// Works like set_enableInstancing but applies the flag to doubleSidedGI.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.doubleSidedGI = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index doubleSidedGI on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_globalIlluminationFlags(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The flags enum value is pushed through the generic ToLua.Push.
			UnityEngine.MaterialGlobalIlluminationFlags ret = obj.globalIlluminationFlags;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalIlluminationFlags on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_globalIlluminationFlags(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// CheckObject validates slot 2 against MaterialGlobalIlluminationFlags and returns it
			// boxed, and the cast unboxes it to the enum.
			UnityEngine.MaterialGlobalIlluminationFlags arg0 = (UnityEngine.MaterialGlobalIlluminationFlags)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.MaterialGlobalIlluminationFlags));
			obj.globalIlluminationFlags = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalIlluminationFlags on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shaderKeywords(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// The whole keyword array is pushed as a single Lua value.
			string[] ret = obj.shaderKeywords;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shaderKeywords on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shaderKeywords(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Material obj = (UnityEngine.Material)o;
			// CheckStringArray converts slot 2 into a string array, which is assigned as the
			// material's entire keyword list.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			obj.shaderKeywords = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shaderKeywords on a nil value");
		}
	}
}
