/*
 * Exposes EventSystem to Lua as a UIBehaviour subclass, covering selection, raycasting,
 * pointer-over checks, equality and two fields. SetSelectedGameObject and IsPointerOverGameObject
 * each have two overloads, and the callbacks choose between them purely by how many values are on
 * the Lua stack, counting the instance as the first. current is static, so its accessors never
 * read a receiver. currentSelectedGameObject belongs to each instance and can only be read.
 */
using LuaInterface;

public class UnityEngine_EventSystems_EventSystemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.EventSystem), typeof(UnityEngine.EventSystems.UIBehaviour), "EventSystem");
		L.RegFunction("SetSelectedGameObject", SetSelectedGameObject);
		L.RegFunction("RaycastAll", RaycastAll);
		L.RegFunction("IsPointerOverGameObject", IsPointerOverGameObject);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("current", get_current, set_current);
		// Passing null as the setter leaves currentSelectedGameObject readable only. Selection
		// changes go through SetSelectedGameObject instead.
		L.RegVar("currentSelectedGameObject", get_currentSelectedGameObject, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSelectedGameObject(System.IntPtr L)
	{
		try
		{
			// The argument count picks the overload. A count of 2 means self plus a GameObject,
			// and 3 adds a BaseEventData for the two-argument overload. Any other count raises a
			// Lua error naming the method.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				obj.SetSelectedGameObject(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				// In the three-slot form, slot 3 is type-checked as BaseEventData before both
				// values go to the two-argument overload.
				UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.EventSystems.BaseEventData));
				obj.SetSelectedGameObject(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.EventSystems.EventSystem.SetSelectedGameObject");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RaycastAll(System.IntPtr L)
	{
		try
		{
			// Requires self, a PointerEventData and a results List. Nothing is pushed, so the
			// caller reads the hits back out of the List it supplied.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
			obj.RaycastAll(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPointerOverGameObject(System.IntPtr L)
	{
		try
		{
			// One slot calls the parameterless overload, and two slots pass the value in slot 2 on
			// as an int.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
				bool o = obj.IsPointerOverGameObject();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
				// luaL_checknumber requires a number in slot 2, and the cast to int truncates
				// toward zero, so 1.7 becomes 1 and -1.5 becomes -1.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.IsPointerOverGameObject(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.EventSystems.EventSystem.IsPointerOverGameObject");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Implements __eq with UnityEngine.Object's ==. Both operands are cast without a type check,
	/// so a non-Unity operand throws and is reported through toluaL_exception.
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
	static int get_current(System.IntPtr L)
	{
		// Reads the static EventSystem.current and never inspects the stack, so it behaves the
		// same whether or not a receiver was passed. When no system is current, Push receives
		// null.
		try
		{
			UnityEngine.EventSystems.EventSystem ret = UnityEngine.EventSystems.EventSystem.current;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_current(System.IntPtr L)
	{
		try
		{
			// The new value comes from slot 2 and is type-checked against EventSystem. Slot 1 is
			// never read because current is static.
			UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventSystem));
			UnityEngine.EventSystems.EventSystem.current = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_currentSelectedGameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is not type-checked, so a nil or wrong object throws at the cast or
			// access and is reported as indexing currentSelectedGameObject on nil.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;
			UnityEngine.GameObject ret = obj.currentSelectedGameObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index currentSelectedGameObject on a nil value");
		}
	}
}
