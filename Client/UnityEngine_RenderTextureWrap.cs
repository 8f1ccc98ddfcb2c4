/*
 * Binds UnityEngine.RenderTexture to Lua as the class RenderTexture. It exposes a constructor New,
 * instance methods Create and Release, static GetTemporary and ReleaseTemporary, equality, string
 * conversion, and the properties depth, format, antiAliasing, isCreated and active. Where the C#
 * side has overloads, the number of Lua arguments from lua_gettop picks the overload. Instance
 * functions read the texture from slot 1 and their arguments from slot 2 onward, and property
 * setters take the new value from slot 2. Failures become Lua errors through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_RenderTextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass passes Texture as the base type alongside the Lua name; EndClass closes the
		// registration, so every entry must go between the two.
		L.BeginClass(typeof(UnityEngine.RenderTexture), typeof(UnityEngine.Texture), "RenderTexture");
		L.RegFunction("Create", Create);
		L.RegFunction("Release", Release);
		L.RegFunction("GetTemporary", GetTemporary);
		L.RegFunction("ReleaseTemporary", ReleaseTemporary);
		// The constructor is registered under the name New, so Lua code calls
		// RenderTexture.New(width, height, depth).
		L.RegFunction("New", _CreateUnityEngine_RenderTexture);
		// __eq and __tostring are Lua metamethods, so == between two RenderTexture values and
		// tostring on one go through these functions.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("depth", get_depth, set_depth);
		L.RegVar("format", get_format, set_format);
		L.RegVar("antiAliasing", get_antiAliasing, set_antiAliasing);
		// isCreated gets a null setter and is read-only from Lua.
		L.RegVar("isCreated", get_isCreated, null);
		L.RegVar("active", get_active, set_active);
		L.EndClass();
	}

	/// <summary>
	/// Chooses a constructor from the argument count. Three arguments give width, height and depth,
	/// four add a format, and five add a read/write mode. For example, New(512, 256, 24) has a
	/// count of 3 and builds a 512 by 256 texture with depth 24.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_RenderTexture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// luaL_checknumber returns a double and the cast truncates toward zero, so 511.9
				// becomes 511; doubles outside the int range have no defined result.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// CheckObject checks slot 4 against RenderTextureFormat, and the cast then unboxes
				// it to the enum.
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				// The read/write mode in slot 5 is checked and unboxed the same way as the format.
				UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.ToLua.CheckObject(L, 5, typeof(UnityEngine.RenderTextureReadWrite));
				UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				// Any other count, including zero, one, two or more than five, raises a Lua error
				// naming the constructor instead of guessing an overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.RenderTexture.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Create takes exactly one argument, the texture itself as in rt:Create(), and pushes the bool
	/// that RenderTexture.Create returns.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects a call unless exactly one value is on the stack, so extra
			// arguments are an error rather than being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject<UnityEngine.RenderTexture>(L, 1);
			bool o = obj.Create();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Release takes exactly one argument, the texture, and returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject<UnityEngine.RenderTexture>(L, 1);
			obj.Release();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on an argument count from 2 to 6. The arguments are width and height, then depth,
	/// format, read/write mode and a last integer, and each extra argument selects the GetTemporary
	/// overload with one more trailing parameter. For example, GetTemporary(256, 256) uses the
	/// two-parameter overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTemporary(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.ToLua.CheckObject(L, 5, typeof(UnityEngine.RenderTextureReadWrite));
				UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.ToLua.CheckObject(L, 5, typeof(UnityEngine.RenderTextureReadWrite));
				// The sixth argument is read as a number and truncated to int in the same way as
				// the dimensions.
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Counts below 2 or above 6 match no overload and raise a Lua error naming
				// GetTemporary.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.RenderTexture.GetTemporary");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ReleaseTemporary is static, so slot 1 holds the texture being handed back, normally one
	/// obtained from GetTemporary, and no receiver is read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReleaseTemporary(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RenderTexture));
			UnityEngine.RenderTexture.ReleaseTemporary(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads both operands with ToObject, so nothing checks their type before the cast. The
	/// comparison uses UnityEngine.Object's == operator, so a destroyed texture compares equal to
	/// nil. A managed object that is not a UnityEngine.Object in either slot makes the cast throw,
	/// and the catch reports that as a Lua error.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_depth(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever slot 1 produced to
		// toluaL_exception, together with the message for a nil receiver.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If obj is null, reading depth throws NullReferenceException, which the catch
			// reports; a managed object of another type fails at this cast instead.
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			int ret = obj.depth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_depth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			// The new depth comes from slot 2 and is truncated to int like the constructor's
			// arguments.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.depth = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_format(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			UnityEngine.RenderTextureFormat ret = obj.format;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index format on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_format(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			// The new format is checked against RenderTextureFormat at slot 2 before it is
			// assigned.
			UnityEngine.RenderTextureFormat arg0 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RenderTextureFormat));
			obj.format = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index format on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_antiAliasing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			// antiAliasing is pushed as a Lua integer, unlike the enum-valued format, which goes
			// through ToLua.Push.
			int ret = obj.antiAliasing;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index antiAliasing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_antiAliasing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			// The antiAliasing value from slot 2 is truncated to int before it is assigned.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.antiAliasing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index antiAliasing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCreated(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RenderTexture obj = (UnityEngine.RenderTexture)o;
			// isCreated reports the texture's state at the moment of the read.
			bool ret = obj.isCreated;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCreated on a nil value");
		}
	}

	/// <summary>
	/// active is a static property, so this getter reads no receiver and pushes
	/// RenderTexture.active, which may be null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_active(System.IntPtr L)
	{
		try
		{
			UnityEngine.RenderTexture ret = UnityEngine.RenderTexture.active;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_active(System.IntPtr L)
	{
		try
		{
			// This static setter takes the new active texture from slot 2 and never reads slot 1.
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RenderTexture));
			UnityEngine.RenderTexture.active = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
