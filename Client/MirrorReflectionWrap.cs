/*
 * Exposes a MirrorReflection component to Lua through ToLua bindings. Register declares the class
 * as a MonoBehaviour subtype and attaches one method, an equality metamethod, string conversion,
 * and getter/setter pairs for four fields. Each callback reads its target from Lua stack slot 1
 * and does the work on the C# side. It then returns how many values it pushed. Exceptions are
 * caught and handed to toluaL_exception, which reports them to Lua.
 */
using System;
using LuaInterface;

public class MirrorReflectionWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the registration and EndClass closes it, so every Reg call must sit
		// between them. The string names are what Lua scripts see.
		L.BeginClass(typeof(MirrorReflection), typeof(UnityEngine.MonoBehaviour), "MirrorReflection");
		L.RegFunction("OnWillRenderObject", OnWillRenderObject);
		// Equality goes through UnityEngine.Object's overloaded == rather than plain reference
		// identity of the Lua values.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("m_DisablePixelLights", get_m_DisablePixelLights, set_m_DisablePixelLights);
		L.RegVar("m_TextureSize", get_m_TextureSize, set_m_TextureSize);
		L.RegVar("m_ClipPlaneOffset", get_m_ClipPlaneOffset, set_m_ClipPlaneOffset);
		L.RegVar("m_ReflectLayers", get_m_ReflectLayers, set_m_ReflectLayers);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnWillRenderObject(IntPtr L)
	{
		try
		{
			// Exactly one argument is expected: the instance itself, as supplied by colon-call
			// syntax.
			ToLua.CheckArgsCount(L, 1);
			MirrorReflection obj = (MirrorReflection)ToLua.CheckObject<MirrorReflection>(L, 1);
			obj.OnWillRenderObject();
			// Zero results, because the call pushes nothing onto the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used here rather than CheckObject, so either operand may be any
			// UnityEngine.Object, not only a MirrorReflection.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_DisablePixelLights(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read, null
		// included, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// No type check happens here; a wrong type fails at the cast below and lands in the
			// catch block.
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			bool ret = obj.m_DisablePixelLights;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DisablePixelLights on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_TextureSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			int ret = obj.m_TextureSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TextureSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ClipPlaneOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			float ret = obj.m_ClipPlaneOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ClipPlaneOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ReflectLayers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			UnityEngine.LayerMask ret = obj.m_ReflectLayers;
			// The LayerMask goes through ToLua's dedicated push helper, which pairs with
			// ToLayerMask in the setter.
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReflectLayers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_DisablePixelLights(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_DisablePixelLights = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DisablePixelLights on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_TextureSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 256.9
			// stores 256.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_TextureSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TextureSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ClipPlaneOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// The double from Lua is narrowed to float, so precision beyond float range is lost.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_ClipPlaneOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ClipPlaneOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ReflectLayers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// The layer mask value is read from slot 2, just after the instance in slot 1.
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			obj.m_ReflectLayers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReflectLayers on a nil value");
		}
	}
}
