/*
 * Binds ImageEffectBase for Lua under MonoBehaviour with equality, string conversion and a shader
 * property whose getter and setter read and write the component's shader directly. Each callback
 * returns how many values it pushed and turns any exception into a Lua error.
 */
using LuaInterface;

public class UnityStandardAssets_ImageEffects_ImageEffectBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityStandardAssets.ImageEffects.ImageEffectBase), typeof(UnityEngine.MonoBehaviour), "ImageEffectBase");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("shader", get_shader, set_shader);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Compared with Unity's ==, so a destroyed component equals nil.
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
		object o = null;

		try
		{
			// ToObject does no type check here; if self is nil, obj is null and reading shader
			// throws, which the catch reports with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityStandardAssets.ImageEffects.ImageEffectBase obj = (UnityStandardAssets.ImageEffects.ImageEffectBase)o;
			UnityEngine.Shader ret = obj.shader;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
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
			UnityStandardAssets.ImageEffects.ImageEffectBase obj = (UnityStandardAssets.ImageEffects.ImageEffectBase)o;
			// Unlike self, the new value is type-checked as a Shader; returning 0 pushes nothing
			// back to Lua.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.shader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}
}
