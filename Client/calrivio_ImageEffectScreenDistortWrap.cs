/*
 * Binds the calrivio.ImageEffectScreenDistort component to Lua with PostEffectsBase linked as its
 * Lua base class. Lua can run CheckResources and CheckAffectors, compare instances with ==, and
 * read or assign fastDistortShader. Each callback checks the stack, calls the C# member and turns
 * exceptions into Lua errors.
 */
using LuaInterface;

public class calrivio_ImageEffectScreenDistortWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type names the Lua base class, so members not found here are looked up in
		// PostEffectsBase's table.
		L.BeginClass(typeof(calrivio.ImageEffectScreenDistort), typeof(calrivio.PostEffectsBase), "ImageEffectScreenDistort");
		L.RegFunction("CheckResources", CheckResources);
		L.RegFunction("CheckAffectors", CheckAffectors);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("fastDistortShader", get_fastDistortShader, set_fastDistortShader);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckResources(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ImageEffectScreenDistort obj = (calrivio.ImageEffectScreenDistort)LuaInterface.ToLua.CheckObject<calrivio.ImageEffectScreenDistort>(L, 1);
			// The bool from CheckResources becomes the single Lua result.
			bool o = obj.CheckResources();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckAffectors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.ImageEffectScreenDistort obj = (calrivio.ImageEffectScreenDistort)LuaInterface.ToLua.CheckObject<calrivio.ImageEffectScreenDistort>(L, 1);
			obj.CheckAffectors();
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject without a type check lets either side be nil. The == below is
			// UnityEngine.Object's operator, which also treats a destroyed object as equal to
			// null.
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
	static int get_fastDistortShader(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil receiver makes the property read throw, and the catch reports the nil-index
			// message using o.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ImageEffectScreenDistort obj = (calrivio.ImageEffectScreenDistort)o;
			UnityEngine.Shader ret = obj.fastDistortShader;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fastDistortShader on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fastDistortShader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.ImageEffectScreenDistort obj = (calrivio.ImageEffectScreenDistort)o;
			// Index 2 must hold a UnityEngine.Shader; the typed CheckObject raises a Lua error for
			// other userdata before the field is assigned.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.fastDistortShader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fastDistortShader on a nil value");
		}
	}
}
