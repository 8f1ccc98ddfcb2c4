/*
 * Exposes the EasyTouch component type to Lua as the class EasyTouch, deriving from MonoBehaviour.
 * It adds a static RaiseEvent bridge plus __eq and __tostring metamethods. Each callback reads its
 * arguments off the Lua stack, calls the .NET member, and turns any exception into a Lua error.
 */
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua find members not registered here through the
		// base class's table.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.EasyTouch), typeof(UnityEngine.MonoBehaviour), "EasyTouch");
		L.RegFunction("RaiseEvent", RaiseEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RaiseEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when slot 1 is not an EvtType value, so the cast
			// never sees a wrong type.
			HedgehogTeam.EasyTouch.EasyTouch.EvtType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.EvtType)LuaInterface.ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType));
			HedgehogTeam.EasyTouch.Gesture arg1 = (HedgehogTeam.EasyTouch.Gesture)LuaInterface.ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.Gesture));
			HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(arg0, arg1);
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
			// A value that is not a UnityEngine.Object makes this cast throw, and the catch
			// reports it. The comparison uses Unity's overloaded ==, which treats a destroyed
			// object as equal to null.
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
}
