/*
 * Exposes the UIFullScreenWidgetFitter component to Lua as a MonoBehaviour subclass with equality,
 * string conversion and a read-write DoFit flag. Register must run on the Lua state before scripts
 * touch the class. Each callback then reads its arguments from the Lua stack and returns the
 * number of values it pushed.
 */
using LuaInterface;

public class calrivio_UIFullScreenWidgetFitterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.UIFullScreenWidgetFitter), typeof(UnityEngine.MonoBehaviour), "UIFullScreenWidgetFitter");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("DoFit", get_DoFit, set_DoFit);
		L.EndClass();
	}

	/// <summary>
	/// Used as __eq. Unity's overloaded == makes a destroyed component compare equal to null, and a
	/// non-Unity argument fails the cast and is raised as a Lua error.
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
	static int get_DoFit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			bool ret = obj.DoFit;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// o stays null when the first argument was nil, so the nil-index message can name
			// DoFit.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DoFit on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DoFit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.DoFit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DoFit on a nil value");
		}
	}
}
