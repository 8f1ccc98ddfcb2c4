/*
 * Binds MaterialPropertyBlock to Lua as a class with no base type. It provides a zero-argument
 * New, Clear, Set/Get calls for floats, colors, vectors and textures, a read-only isEmpty field
 * and __tostring. Every callback reads its arguments from the Lua stack, with slot 1 holding the
 * block itself, then calls the engine member, pushes any result and returns how many values it
 * pushed. Methods with two engine overloads choose one by argument count and by testing slot 2 as
 * a string name before an integer property id. Any C# exception is caught and converted by
 * toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_MaterialPropertyBlockWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket every RegFunction and RegVar call so that each
		// attaches to this type. Null is passed here where the Material binding passes
		// UnityEngine.Object as its base.
		L.BeginClass(typeof(UnityEngine.MaterialPropertyBlock), null, "MaterialPropertyBlock");
		L.RegFunction("Clear", Clear);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("SetColor", SetColor);
		L.RegFunction("SetVector", SetVector);
		L.RegFunction("SetTexture", SetTexture);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("GetVector", GetVector);
		L.RegFunction("New", _CreateUnityEngine_MaterialPropertyBlock);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// isEmpty gets a null setter, so Lua can read it but not assign it.
		L.RegVar("isEmpty", get_isEmpty, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_MaterialPropertyBlock(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only an empty call matches the
			// parameterless engine constructor; any argument at all, even an explicit nil, falls
			// to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.MaterialPropertyBlock obj = new UnityEngine.MaterialPropertyBlock();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				// The error is raised through luaL_throw, whose int result is returned to fit the
				// LuaCSFunction signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.MaterialPropertyBlock.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the block, is required. Clear pushes nothing, so the callback
			// returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
			obj.Clear();
			return 0;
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
			// Both overloads take three arguments (block, key, value), so the count alone cannot
			// choose between them. CheckTypes, starting at slot 2, decides between a string name
			// and an integer property id, and it also checks that the value suits the overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, float>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checknumber returns a double, which is narrowed to float here, so a Lua
				// number with more precision than a float can hold is rounded.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, float>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				// The cast truncates the property id toward zero, so 12.8 is used as id 12.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached when the count is not 3, or when slots 2 and 3 match neither the
				// (string, float) pattern nor the (int, float) pattern.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MaterialPropertyBlock.SetFloat");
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

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Color>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// ToColor converts slot 3 into a Color struct without a second check, because
				// CheckTypes above has already matched it as a Color.
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				obj.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Color>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				obj.SetColor(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MaterialPropertyBlock.SetColor");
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

			// The dispatch is the same as in SetFloat, with the value matched as a Vector4 and
			// then read directly by ToVector4.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Vector4>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
				obj.SetVector(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Vector4>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
				obj.SetVector(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MaterialPropertyBlock.SetVector");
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

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.Texture>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The texture goes through CheckObject with an explicit type, which validates slot
				// 3 again before the cast.
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Texture));
				obj.SetTexture(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, UnityEngine.Texture>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Texture));
				obj.SetTexture(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MaterialPropertyBlock.SetTexture");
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

			// A getter takes two arguments, the block and the key. The string form is tested
			// first, so a key that passes both checks is looked up by name.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float o = obj.GetFloat(arg0);
				// The float widens to a Lua number without loss, and returning 1 tells Lua that
				// one value was pushed.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = obj.GetFloat(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MaterialPropertyBlock.GetFloat");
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
			// Only the name overload is bound here: CheckArgsCount demands exactly two arguments
			// and slot 2 is read with CheckString. There is no integer-id branch like the one
			// SetColor has.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Color o = obj.GetColor(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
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
			// Follows the same single-overload shape as GetColor and returns the Vector4 stored
			// under the given name.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)LuaInterface.ToLua.CheckObject<UnityEngine.MaterialPropertyBlock>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector4 o = obj.GetVector(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEmpty(System.IntPtr L)
	{
		// o is declared before the try so that the catch can pass on whatever was fetched from
		// slot 1, which is still null if fetching it failed.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type fails at the cast, and a nil slot casts to
			// null and fails when isEmpty is read; both cases end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.MaterialPropertyBlock obj = (UnityEngine.MaterialPropertyBlock)o;
			bool ret = obj.isEmpty;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The error helper receives the exception, the fetched object and a message that names
			// the isEmpty field.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isEmpty on a nil value");
		}
	}
}
