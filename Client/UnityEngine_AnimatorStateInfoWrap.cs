/*
 * Exposes the UnityEngine.AnimatorStateInfo struct to Lua as AnimatorStateInfo, with IsName and
 * IsTag tests, a no-argument New, and hash, timing, speed and loop properties. The Animator
 * wrapper's GetCurrentAnimatorStateInfo and GetNextAnimatorStateInfo push values of this type.
 * Every property is registered with a null setter, so Lua can read the properties but not assign
 * them. Each getter reads the struct from stack slot 1 and pushes one integer, number or boolean.
 */
using LuaInterface;

public class UnityEngine_AnimatorStateInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimatorStateInfo), null, "AnimatorStateInfo");
		L.RegFunction("IsName", IsName);
		L.RegFunction("IsTag", IsTag);
		L.RegFunction("New", _CreateUnityEngine_AnimatorStateInfo);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("fullPathHash", get_fullPathHash, null);
		L.RegVar("nameHash", get_nameHash, null);
		L.RegVar("shortNameHash", get_shortNameHash, null);
		L.RegVar("tagHash", get_tagHash, null);
		L.RegVar("normalizedTime", get_normalizedTime, null);
		L.RegVar("length", get_length, null);
		L.RegVar("speed", get_speed, null);
		L.RegVar("speedMultiplier", get_speedMultiplier, null);
		L.RegVar("loop", get_loop, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_AnimatorStateInfo(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument Lua passed, so AnimatorStateInfo.New() gives 0 and
			// takes the branch below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The result is a default struct whose hashes and times are all zero. It is not a
			// snapshot of any animator.
			if (count == 0)
			{
				UnityEngine.AnimatorStateInfo obj = new UnityEngine.AnimatorStateInfo();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all raises a Lua error with this message.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.AnimatorStateInfo.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsName(System.IntPtr L)
	{
		try
		{
			// Rejects any call that is not exactly state:IsName(name), that is, a receiver plus
			// one string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Unlike the property getters, the methods check the receiver's type with CheckObject
			// before unboxing it.
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AnimatorStateInfo));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Tests this snapshot, which is a struct copy, so the result does not follow later
			// changes on the animator.
			bool o = obj.IsName(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Uses the same checks as IsName: exactly two arguments, a typed receiver and a string
			// tag.
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AnimatorStateInfo));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.IsTag(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fullPathHash(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong type in slot 1 fails at the cast below and
			// lands in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			int ret = obj.fullPathHash;
			// Hashes are ints and are pushed as Lua integers, so they can be compared with values
			// from Animator.StringToHash.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// On failure, the receiver read so far (possibly still null) is passed on with a
			// message naming the property.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fullPathHash on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_nameHash(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			int ret = obj.nameHash;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nameHash on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shortNameHash(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			int ret = obj.shortNameHash;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shortNameHash on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tagHash(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			int ret = obj.tagHash;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tagHash on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_normalizedTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			float ret = obj.normalizedTime;
			// The float is widened to a Lua number, so no precision is lost on the way to Lua.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normalizedTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_length(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			float ret = obj.length;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index length on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			float ret = obj.speed;
			// speed and speedMultiplier are separate properties, each read straight from the
			// struct without being combined here.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_speedMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			float ret = obj.speedMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speedMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
			bool ret = obj.loop;
			// loop is pushed as a Lua boolean, not as a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loop on a nil value");
		}
	}
}
