/*
 * Lets Lua create RaycastResult values and read or write five of its fields. Each getter unboxes
 * the struct at stack slot 1, reads one field and pushes it. Each setter unboxes a copy, assigns
 * the converted argument from slot 2, then calls SetBack to store the changed copy in slot 1;
 * unboxing a struct yields a copy, so without that step the change would be lost. Errors in any
 * accessor are caught and handed to toluaL_exception with a per-field message.
 */
using LuaInterface;

public class UnityEngine_EventSystems_RaycastResultWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// RaycastResult is registered with no base class, so Lua sees only the constructor,
		// tostring and the five fields listed here.
		L.BeginClass(typeof(UnityEngine.EventSystems.RaycastResult), null, "RaycastResult");
		L.RegFunction("New", _CreateUnityEngine_EventSystems_RaycastResult);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("gameObject", get_gameObject, set_gameObject);
		L.RegVar("module", get_module, set_module);
		L.RegVar("distance", get_distance, set_distance);
		L.RegVar("worldPosition", get_worldPosition, set_worldPosition);
		L.RegVar("screenPosition", get_screenPosition, set_screenPosition);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_RaycastResult(System.IntPtr L)
	{
		try
		{
			// The constructor accepts only zero arguments: RaycastResult.New() yields a default
			// struct, while RaycastResult.New(x) reaches the throw below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.EventSystems.RaycastResult obj = new UnityEngine.EventSystems.RaycastResult();
				// The new struct is the one return value.
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.EventSystems.RaycastResult.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception along with the nil-index message; if slot 1 is nil, the unboxing cast
		// below throws.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing copies the struct, which is enough for a getter that only reads.
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			// Slot 2 is checked against GameObject; a value of another type raises an error
			// handled by the catch below.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.gameObject = arg0;
			// Without this write-back the assignment would only change the local copy and the
			// Lua-side value would keep its old gameObject.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_module(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			UnityEngine.EventSystems.BaseRaycaster ret = obj.module;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index module on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_module(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			// The module field is typed BaseRaycaster, so the check is made against that type.
			UnityEngine.EventSystems.BaseRaycaster arg0 = (UnityEngine.EventSystems.BaseRaycaster)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.BaseRaycaster));
			obj.module = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index module on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			float ret = obj.distance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			// luaL_checknumber raises an error if slot 2 is not a number; the double is then
			// narrowed to float, so setting distance to 0.1 and reading it back gives about
			// 0.10000000149 because of single precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.distance = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_worldPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			UnityEngine.Vector3 ret = obj.worldPosition;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_worldPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			// ToVector3 converts the Lua-side vector in slot 2 into a Vector3 struct.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.worldPosition = arg0;
			// Stores the updated struct back into slot 1, as every setter here does.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_screenPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			UnityEngine.Vector2 ret = obj.screenPosition;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index screenPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_screenPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.RaycastResult obj = (UnityEngine.EventSystems.RaycastResult)o;
			// ToVector2 converts slot 2 into a Vector2; screenPosition holds two components while
			// worldPosition above holds three.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.screenPosition = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index screenPosition on a nil value");
		}
	}
}
