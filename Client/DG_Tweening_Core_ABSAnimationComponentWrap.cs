/*
 * Exposes the ABSAnimationComponent type to Lua. Register declares it as a class whose base is
 * MonoBehaviour, maps Lua's == to op_Equality, and binds a readable and writable tween field. Each
 * callback reads its arguments from the Lua stack and returns the number of results it pushed.
 */
using LuaInterface;

public class DG_Tweening_Core_ABSAnimationComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.ABSAnimationComponent), typeof(UnityEngine.MonoBehaviour), "ABSAnimationComponent");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("tween", get_tween, set_tween);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both sides are compared as UnityEngine.Object so that Unity's own == operator runs.
			// That operator also treats a destroyed object as equal to nil.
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
	static int get_tween(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read, possibly null, into
		// the error text about indexing a nil value.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.ABSAnimationComponent obj = (DG.Tweening.Core.ABSAnimationComponent)o;
			DG.Tweening.Tween ret = obj.tween;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tween on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tween(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.ABSAnimationComponent obj = (DG.Tweening.Core.ABSAnimationComponent)o;
			DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Tween));
			obj.tween = arg0;
			// Zero, because a setter pushes no results back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tween on a nil value");
		}
	}
}
