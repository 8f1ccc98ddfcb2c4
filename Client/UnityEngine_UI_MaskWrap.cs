/*
 * Exposes UnityEngine.UI.Mask to Lua as Mask, with UIBehaviour as its base. It binds equality,
 * string conversion and the read-write boolean showMaskGraphic. The getter pushes the flag as a
 * Lua boolean, and the setter reads the Mask at stack position 1 and the new flag at 2. Exceptions
 * in either accessor are caught and returned as Lua errors naming the property.
 */
using LuaInterface;

public class UnityEngine_UI_MaskWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Mask), typeof(UnityEngine.EventSystems.UIBehaviour), "Mask");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("showMaskGraphic", get_showMaskGraphic, set_showMaskGraphic);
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
			// Unity's UnityEngine.Object operator decides, so a destroyed Mask compares equal to
			// null.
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
	static int get_showMaskGraphic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)o;
			bool ret = obj.showMaskGraphic;
			// Pushed as a Lua boolean, not as a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showMaskGraphic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showMaskGraphic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)o;
			// Argument 2 supplies the new flag through luaL_checkboolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showMaskGraphic = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showMaskGraphic on a nil value");
		}
	}
}
