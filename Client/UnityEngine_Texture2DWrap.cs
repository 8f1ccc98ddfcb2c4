/*
 * Exposes UnityEngine.Texture2D to Lua as "Texture2D" on top of the Texture binding. It covers
 * constructors through New, pixel writes, Apply, image decoding, and the read-only format and
 * blackTexture. Methods expect the texture at stack index 1, so Lua calls them with a colon, and
 * their overloads are chosen purely by argument count. Pixel writes change only the texture's
 * CPU-side data, so Lua must call SetPixel, SetPixels or SetPixels32 and then Apply for the
 * changes to reach the GPU.
 */
using LuaInterface;

public class UnityEngine_Texture2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Texture2D), typeof(UnityEngine.Texture), "Texture2D");
		L.RegFunction("SetPixel", SetPixel);
		L.RegFunction("SetPixels", SetPixels);
		L.RegFunction("SetPixels32", SetPixels32);
		L.RegFunction("Apply", Apply);
		L.RegFunction("LoadImage", LoadImage);
		L.RegFunction("New", _CreateUnityEngine_Texture2D);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("format", get_format, null);
		L.RegVar("blackTexture", get_blackTexture, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Texture2D(System.IntPtr L)
	{
		try
		{
			// Only 2, 4 or 5 arguments are accepted: width and height, then format and mipChain,
			// then linear. For example, Texture2D.New(256, 128) creates a 256 by 128 texture with
			// Unity's defaults, while a call with 3 arguments falls through to luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// CheckObject returns the format as a boxed object, and the cast unboxes it to
				// TextureFormat.
				UnityEngine.TextureFormat arg2 = (UnityEngine.TextureFormat)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.TextureFormat));
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.TextureFormat arg2 = (UnityEngine.TextureFormat)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.TextureFormat));
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				UnityEngine.Texture2D obj = new UnityEngine.Texture2D(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Texture2D.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPixel(System.IntPtr L)
	{
		try
		{
			// There are four slots: the texture, x, y and the color. x and y are truncated to int,
			// so SetPixel(10.9, 3, c) writes pixel (10, 3).
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 4);
			obj.SetPixel(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPixels(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
			// CheckStructArray builds a Color array from the Lua value. Unity fills the whole
			// texture from it row by row, starting at the bottom, so it needs width times height
			// entries, for example 32768 for a 256 by 128 texture.
			UnityEngine.Color[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
			obj.SetPixels(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPixels32(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
			// This mirrors SetPixels, but with Color32 entries.
			UnityEngine.Color32[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 2);
			obj.SetPixels32(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Apply(System.IntPtr L)
	{
		try
		{
			// With no extra argument, Apply uploads and recalculates mipmaps. One boolean sets
			// updateMipmaps, and a second sets makeNoLongerReadable, after which pixel writes from
			// Lua fail.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
				obj.Apply();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Apply(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.Apply(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Texture2D.Apply");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadImage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
				// CheckByteBuffer reads the encoded image bytes, and LoadImage decodes them and
				// resizes the texture to match. It pushes true on success and false when the bytes
				// cannot be decoded.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				bool o = obj.LoadImage(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Texture2D obj = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				// The extra boolean is markNonReadable, which drops the CPU copy after loading.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.LoadImage(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Texture2D.LoadImage");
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
	static int get_format(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Texture2D obj = (UnityEngine.Texture2D)o;
			UnityEngine.TextureFormat ret = obj.format;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index format on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blackTexture(System.IntPtr L)
	{
		try
		{
			// blackTexture is static, so no receiver is read from the stack, and the catch has
			// none to report.
			UnityEngine.Texture2D ret = UnityEngine.Texture2D.blackTexture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
