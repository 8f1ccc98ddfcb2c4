/*
 * Exposes a MonoBehaviour-derived visibility manager to Lua through ToLua. Register declares the
 * Lua class, binds its five methods, the __eq and __tostring metamethods, and a getter/setter pair
 * for each tunable value. Every callback converts stack values to C# types, calls the manager, and
 * pushes any result. Method wrappers check the exact argument count and the type of self. Property
 * accessors fetch self without a type check and rely on the cast and the member access to fail
 * into a Lua error. The static Me accessors never read self.
 */
using System;
using LuaInterface;

/// <summary>
/// These are Lua bindings for calrivio.EntityVisibilityManager. Every function follows the Lua C
/// calling convention: arguments are read from the stack, results are pushed, and the count of
/// pushed values is returned.
/// </summary>
public class calrivio_EntityVisibilityManagerWrap
{
	/// <summary>
	/// Runs once per LuaState to build the binding. The string names are what Lua scripts see, so
	/// renaming one breaks callers even if the C# method keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar below attaches to the class opened here, so this call must
		// come first. Passing MonoBehaviour as the base type links the Lua class to that type's
		// binding.
		L.BeginClass(typeof(calrivio.EntityVisibilityManager), typeof(UnityEngine.MonoBehaviour), "EntityVisibilityManager");
        L.RegFunction("InitEntityCreateVisiable", InitEntityCreateVisiable);
        L.RegFunction("SetShowIntervalFactor", SetShowIntervalFactor);
        L.RegFunction("AddImmediateCheck", AddImmediateCheck);
        L.RegFunction("RemoveImmediateCheck", RemoveImmediateCheck);
        L.RegFunction("ClearImmediateCheckList", ClearImmediateCheckList);
        // Lua equality on two manager userdata goes through op_Equality, which compares them as
        // UnityEngine.Object rather than by Lua identity.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar ties a Lua field name to a getter and a setter. Reading
        // obj.refreshSkipInterval calls the getter with obj at stack index 1. Assigning calls the
        // setter with obj at index 1 and the new value at index 2.
        L.RegVar("refreshSkipInterval", get_refreshSkipInterval, set_refreshSkipInterval);
        L.RegVar("refreshHideInterval", get_refreshHideInterval, set_refreshHideInterval);
        L.RegVar("refreshMaxShowActorNumInterval", get_refreshMaxShowActorNumInterval, set_refreshMaxShowActorNumInterval);
        L.RegVar("ignoreRefreshMaxShowActorNumInterval", get_ignoreRefreshMaxShowActorNumInterval, set_ignoreRefreshMaxShowActorNumInterval);
        L.RegVar("refreshEffectLODInterval", get_refreshEffectLODInterval, set_refreshEffectLODInterval);
        L.RegVar("ignoreEffectLODInterval", get_ignoreEffectLODInterval, set_ignoreEffectLODInterval);
        L.RegVar("maxShowWingNum", get_maxShowWingNum, set_maxShowWingNum);
        L.RegVar("maxShowTreasureNum", get_maxShowTreasureNum, set_maxShowTreasureNum);
        L.RegVar("maxShowEffectNum", get_maxShowEffectNum, set_maxShowEffectNum);
        L.RegVar("maxShowTitleNum", get_maxShowTitleNum, set_maxShowTitleNum);
        L.RegVar("maxShowActorDist", get_maxShowActorDist, set_maxShowActorDist);
        L.RegVar("maxShowWingDist", get_maxShowWingDist, set_maxShowWingDist);
        L.RegVar("maxShowTreasureDist", get_maxShowTreasureDist, set_maxShowTreasureDist);
        L.RegVar("showTitleDist", get_showTitleDist, set_showTitleDist);
        L.RegVar("hideTitleDist", get_hideTitleDist, set_hideTitleDist);
        L.RegVar("showSkipTitle", get_showSkipTitle, set_showSkipTitle);
        L.RegVar("showSkipShadowQuad", get_showSkipShadowQuad, set_showSkipShadowQuad);
		// Me is registered like the instance fields, but both of its accessors use the static
		// member and ignore the object they are called through.
		L.RegVar("Me", get_Me, set_Me);
		L.RegVar("MaxShowActorNum", get_MaxShowActorNum, set_MaxShowActorNum);
		L.RegVar("HidePet", get_HidePet, set_HidePet);
		// Closes the class opened by BeginClass. Registrations placed after this line would not
		// belong to EntityVisibilityManager.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this as a callback that native Lua code can invoke; every wrapper below
	/// carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitEntityCreateVisiable(IntPtr L)
	{
		try
		{
			// The count includes self. A Lua call written with a dot instead of a colon passes
			// only four values and fails here before any conversion.
			ToLua.CheckArgsCount(L, 5);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			// Reads the id as a 64-bit integer instead of going through a Lua number. This keeps
			// ids beyond double precision intact.
			System.Int64 arg0 = (System.Int64)LuaDLL.tolua_checkint64(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			// luaL_checknumber returns a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -2.9 becomes -2.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool o = obj.InitEntityCreateVisiable(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			// The return value tells Lua how many values were pushed, here the one boolean.
			return 1;
		}
		catch(Exception e)
		{
			// Exceptions cannot be allowed to unwind into native Lua code. toluaL_exception turns
			// the exception into a Lua error, and its return value becomes this function's return.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShowIntervalFactor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetShowIntervalFactor(arg0);
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddImmediateCheck(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			System.Int64 arg0 = (System.Int64)LuaDLL.tolua_checkint64(L, 2);
			obj.AddImmediateCheck(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveImmediateCheck(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			System.Int64 arg0 = (System.Int64)LuaDLL.tolua_checkint64(L, 2);
			obj.RemoveImmediateCheck(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearImmediateCheckList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			obj.ClearImmediateCheckList();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_refreshSkipInterval(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was fetched to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type fails at the cast on the next line, and a
			// nil self fails when the field is read.
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.refreshSkipInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// If self was nil, the NullReferenceException is reported as an attempt to index this
			// field on nil. This matches the error Lua itself gives for indexing nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshSkipInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_refreshHideInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.refreshHideInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshHideInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_refreshMaxShowActorNumInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.refreshMaxShowActorNumInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshMaxShowActorNumInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ignoreRefreshMaxShowActorNumInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.ignoreRefreshMaxShowActorNumInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreRefreshMaxShowActorNumInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_refreshEffectLODInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.refreshEffectLODInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshEffectLODInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ignoreEffectLODInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.ignoreEffectLODInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreEffectLODInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowWingNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int ret = obj.maxShowWingNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowWingNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowTreasureNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int ret = obj.maxShowTreasureNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTreasureNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowEffectNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int ret = obj.maxShowEffectNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowEffectNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowTitleNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int ret = obj.maxShowTitleNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTitleNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowActorDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.maxShowActorDist;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowActorDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowWingDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.maxShowWingDist;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowWingDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxShowTreasureDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.maxShowTreasureDist;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTreasureDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_showTitleDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.showTitleDist;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showTitleDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hideTitleDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float ret = obj.hideTitleDist;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideTitleDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_showSkipTitle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool ret = obj.showSkipTitle;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSkipTitle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_showSkipShadowQuad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool ret = obj.showSkipShadowQuad;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSkipShadowQuad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Me(IntPtr L)
	{
		try
		{
			ToLua.Push(L, calrivio.EntityVisibilityManager.Me);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxShowActorNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int ret = obj.MaxShowActorNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxShowActorNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HidePet(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool ret = obj.HidePet;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HidePet on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_refreshSkipInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			// luaL_checknumber accepts a number or a string convertible to one, and raises a Lua
			// error for anything else. The double is narrowed to float on assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.refreshSkipInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The same nil-index message is used for writes, so assigning through a nil object
			// reports an index error on this field name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshSkipInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_refreshHideInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.refreshHideInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshHideInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_refreshMaxShowActorNumInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.refreshMaxShowActorNumInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshMaxShowActorNumInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ignoreRefreshMaxShowActorNumInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ignoreRefreshMaxShowActorNumInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreRefreshMaxShowActorNumInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_refreshEffectLODInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.refreshEffectLODInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index refreshEffectLODInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ignoreEffectLODInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ignoreEffectLODInterval = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreEffectLODInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowWingNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowWingNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowWingNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowTreasureNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowTreasureNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTreasureNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowEffectNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowEffectNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowEffectNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowTitleNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowTitleNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTitleNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowActorDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowActorDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowActorDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowWingDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowWingDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowWingDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxShowTreasureDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxShowTreasureDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxShowTreasureDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showTitleDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.showTitleDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showTitleDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_hideTitleDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.hideTitleDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideTitleDist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showSkipTitle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showSkipTitle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSkipTitle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showSkipShadowQuad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showSkipShadowQuad = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSkipShadowQuad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Me(IntPtr L)
	{
		try
		{
			calrivio.EntityVisibilityManager arg0 = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 2);
			// Replaces the shared static reference. Every later read of Me from any Lua code sees
			// this object.
			calrivio.EntityVisibilityManager.Me = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxShowActorNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxShowActorNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxShowActorNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HidePet(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager obj = (calrivio.EntityVisibilityManager)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HidePet = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HidePet on a nil value");
		}
	}
}
