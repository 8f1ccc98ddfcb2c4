/*
 * Binds BaseEventData for Lua as a subclass of AbstractEventData, adding a constructor named New
 * and a selectedObject field that can be read and written. New accepts exactly one argument, an
 * EventSystem, and pushes the new instance. The field accessors take the instance from slot 1, and
 * the setter also takes a GameObject from slot 2.
 */
using LuaInterface;

public class UnityEngine_EventSystems_BaseEventDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.BaseEventData), typeof(UnityEngine.EventSystems.AbstractEventData), "BaseEventData");
		L.RegFunction("New", _CreateUnityEngine_EventSystems_BaseEventData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("selectedObject", get_selectedObject, set_selectedObject);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_BaseEventData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the one-argument overload exists, so zero or two arguments fall through to the
			// throw below, which names the constructor.
			if (count == 1)
			{
				UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.EventSystems.EventSystem));
				UnityEngine.EventSystems.BaseEventData obj = new UnityEngine.EventSystems.BaseEventData(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.EventSystems.BaseEventData.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_selectedObject(System.IntPtr L)
	{
		// Declared outside the try block so the catch can hand the receiver to toluaL_exception,
		// or null if reading it failed.
		object o = null;

		try
		{
			// There is no type check on the receiver. If slot 1 is nil or not a BaseEventData, the
			// cast or property access throws and is reported as indexing selectedObject on nil.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.BaseEventData obj = (UnityEngine.EventSystems.BaseEventData)o;
			UnityEngine.GameObject ret = obj.selectedObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_selectedObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.BaseEventData obj = (UnityEngine.EventSystems.BaseEventData)o;
			// The new value must pass CheckObject against GameObject before it is assigned.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.selectedObject = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectedObject on a nil value");
		}
	}
}
