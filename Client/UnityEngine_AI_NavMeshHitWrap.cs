/*
 * Exposes the UnityEngine.AI.NavMeshHit struct to Lua as NavMeshHit, with a no-argument New and
 * read-write position, normal, distance, mask and hit fields. Register must run on a LuaState
 * before Lua can use the name. Each getter reads the struct at stack slot 1 and pushes one field.
 * Each setter reads the new value from slot 2, assigns it to an unboxed copy and writes that copy
 * back to slot 1. Every callback returns the number of values it left on the Lua stack.
 */
using LuaInterface;

public class UnityEngine_AI_NavMeshHitWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The null base type means no parent class is registered for the struct.
		L.BeginClass(typeof(UnityEngine.AI.NavMeshHit), null, "NavMeshHit");
		L.RegFunction("New", _CreateUnityEngine_AI_NavMeshHit);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("position", get_position, set_position);
		L.RegVar("normal", get_normal, set_normal);
		L.RegVar("distance", get_distance, set_distance);
		L.RegVar("mask", get_mask, set_mask);
		L.RegVar("hit", get_hit, set_hit);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_AI_NavMeshHit(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the empty call is accepted. NavMeshHit.New with any argument raises a Lua error
			// instead of building a value.
			if (count == 0)
			{
				UnityEngine.AI.NavMeshHit obj = new UnityEngine.AI.NavMeshHit();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.AI.NavMeshHit.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// ToObject does no type check, so a value in slot 1 that is not a NavMeshHit fails at
			// this cast and goes to the catch. The catch passes the exception, the receiver read
			// so far and a message naming the field to toluaL_exception.
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			UnityEngine.Vector3 ret = obj.position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing makes obj a copy, so the assignment below changes only that copy.
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			// SetBack stores the changed copy back into slot 1. Without it, hit.position = v in
			// Lua would leave the value Lua holds unchanged.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_normal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			UnityEngine.Vector3 ret = obj.normal;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_normal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.normal = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			float ret = obj.distance;
			// The float is widened to a Lua number here, and set_distance narrows it back to
			// float.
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
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			// luaL_checknumber raises a Lua error for a non-number, which stops the setter before
			// the field is touched.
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
	static int get_mask(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			int ret = obj.mask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mask on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mask(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			// The Lua number is cast to int, which drops any fraction: a mask of 3.7 is stored as
			// 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.mask = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mask on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			bool ret = obj.hit;
			// Pushed as a Lua boolean, so Lua can test it directly in an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hit on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_hit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshHit obj = (UnityEngine.AI.NavMeshHit)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.hit = arg0;
			// As in every setter here, the copy is written back only after the new value has been
			// read and assigned. An error before this point leaves slot 1 as it was.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hit on a nil value");
		}
	}
}
