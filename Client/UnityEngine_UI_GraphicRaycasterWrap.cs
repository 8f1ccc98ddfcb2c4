/*
 * Binds GraphicRaycaster for Lua with BaseRaycaster as its base, exposing Raycast, equality,
 * string conversion and eventCamera. Raycast returns nothing to Lua; its hits land in a list the
 * caller supplies.
 */
using LuaInterface;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.GraphicRaycaster), typeof(UnityEngine.EventSystems.BaseRaycaster), "GraphicRaycaster");
		L.RegFunction("Raycast", Raycast);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// eventCamera has a null setter, so Lua can read it but not assign it.
		L.RegVar("eventCamera", get_eventCamera, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Raycast(System.IntPtr L)
	{
		try
		{
			// Three slots are needed: the raycaster, a PointerEventData and a List<RaycastResult>.
			// The list must already exist as a C# object, because Raycast appends its hits to it
			// and the callback pushes nothing back. Lua reads the results from that same list
			// after the call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)LuaInterface.ToLua.CheckObject<UnityEngine.UI.GraphicRaycaster>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
			obj.Raycast(arg0, arg1);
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
	static int get_eventCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;
			UnityEngine.Camera ret = obj.eventCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index eventCamera on a nil value");
		}
	}
}
