/*
 * Exposes the SkillTargetCollector class to Lua scripts so they can create collectors, set their
 * filtering and range fields, and ask for target lists or a best position for a caster id.
 * Register runs once per LuaState and binds every Lua-visible name to one of the static callbacks
 * below; after that, Lua drives each callback. Each callback reads its arguments from the Lua
 * stack, calls the matching SkillTargetCollector member, pushes any result, and returns how many
 * values it pushed. Any exception inside a callback is caught and turned into a Lua error rather
 * than escaping into native code.
 */
using System;
using LuaInterface;
using calrivio;
using UnityEngine;

/// <summary>
/// Holds no state of its own, so several Lua states can share these static callbacks.
/// </summary>
public class calrivio_SkillTargetCollectorWrap
{
	/// <summary>
	/// Must run while the LuaState is registering types; without it, Lua code that names
	/// SkillTargetCollector finds nothing to call.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table under the Lua name SkillTargetCollector with object as its base
		// type; every RegFunction and RegVar call after it lands in this table until EndClass.
		L.BeginClass(typeof(SkillTargetCollector), typeof(object), "SkillTargetCollector");
		L.RegFunction("CollectMainTarget", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.CollectMainTarget));
		L.RegFunction("CollectHitedTarget", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.CollectHitedTarget));
		L.RegFunction("FindBestPos", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.FindBestPos));
		// Lua constructs instances with SkillTargetCollector.New(), which reaches the constructor
		// callback below rather than a C# constructor directly.
		L.RegFunction("New", new LuaCSFunction(calrivio_SkillTargetCollectorWrap._Createrkt_SkillTargetCollector));
		// Converting a collector with tostring in Lua goes through the library's shared
		// op_ToString helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so from Lua, collector.EntityTypeFilter reads
		// through get_EntityTypeFilter and assigning to it calls set_EntityTypeFilter.
		L.RegVar("EntityTypeFilter", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_EntityTypeFilter), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_EntityTypeFilter));
		L.RegVar("AttackDistance", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_AttackDistance), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_AttackDistance));
		L.RegVar("SelectType", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_SelectType), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_SelectType));
		L.RegVar("CenterType", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_CenterType), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_CenterType));
		L.RegVar("RangeType", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_RangeType), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_RangeType));
		// The three RangeArg fields travel as Lua numbers and are stored as float on the C# side.
		L.RegVar("RangeArg0", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_RangeArg0), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_RangeArg0));
		L.RegVar("RangeArg1", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_RangeArg1), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_RangeArg1));
		L.RegVar("RangeArg2", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_RangeArg2), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_RangeArg2));
		L.RegVar("CastBlockMask", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_CastBlockMask), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_CastBlockMask));
		L.RegVar("HitBlockMask", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_HitBlockMask), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_HitBlockMask));
		L.RegVar("TargetFilterFlagDead", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetFilterFlagDead), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetFilterFlagDead));
		L.RegVar("TargetFilterFlagAlive", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetFilterFlagAlive), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetFilterFlagAlive));
		L.RegVar("TargetFilterFlagTeam", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetFilterFlagTeam), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetFilterFlagTeam));
		L.RegVar("TargetFilterFlagAlly", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetFilterFlagAlly), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetFilterFlagAlly));
		L.RegVar("TargetFilterFlagEnemy", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetFilterFlagEnemy), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetFilterFlagEnemy));
		L.RegVar("TargetOrderType", new LuaCSFunction(calrivio_SkillTargetCollectorWrap.get_TargetOrderType), new LuaCSFunction(calrivio_SkillTargetCollectorWrap.set_TargetOrderType));
		// Closes the class table opened by BeginClass; registering more names after this point
		// would not attach them to SkillTargetCollector.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method back under ahead-of-time
	/// compilation; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createrkt_SkillTargetCollector(IntPtr L)
	{
		int result;
		try
		{
			// The stack top gives the argument count; New() called with nothing leaves it at 0.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				// Only the parameterless constructor is reachable from Lua.
				SkillTargetCollector o = new SkillTargetCollector();
				ToLua.PushObject(L, o);
				// Returning 1 tells Lua that exactly one value, the new collector, was pushed.
				result = 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message instead
				// of ignoring the extra values.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.SkillTargetCollector.New");
			}
		}
		catch (Exception e)
		{
			// Converts a C# exception into a Lua error, so a failure never unwinds through the
			// native caller.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Supports two call shapes chosen by argument count, both returning the collected targets as a
	/// Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CollectMainTarget(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With method-call syntax the collector itself sits at index 1, so
			// collector:CollectMainTarget(id, pos) leaves 3 values on the stack and takes this
			// branch.
			if (num == 3)
			{
				// CheckObject raises a Lua error if index 1 is not a SkillTargetCollector, so a
				// plain table or number cannot reach the method.
				SkillTargetCollector skillTargetCollector = (SkillTargetCollector)ToLua.CheckObject<SkillTargetCollector>(L, 1);
				// The caster id is read as a 64-bit integer to keep its full range.
				long casterId = LuaDLL.tolua_checkint64(L, 2);
				// Index 3 is converted to a Vector3 without a type check like the one on index 1.
				Vector3 param = ToLua.ToVector3(L, 3);
				// When the angle argument is omitted, 180 is passed; for example, a call with just
				// id and pos calls CollectMainTarget(id, pos, 180f).
				LuaTable o = skillTargetCollector.CollectMainTarget(casterId, param, 180f);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 4)
			{
				// Four values means an explicit angle follows the position, for example
				// collector:CollectMainTarget(id, pos, 90).
				SkillTargetCollector skillTargetCollector2 = (SkillTargetCollector)ToLua.CheckObject<SkillTargetCollector>(L, 1);
				long casterId2 = LuaDLL.tolua_checkint64(L, 2);
				Vector3 param2 = ToLua.ToVector3(L, 3);
				// The angle arrives as a Lua double and is narrowed to float before the call.
				float inAngle = (float)LuaDLL.luaL_checknumber(L, 4);
				LuaTable o2 = skillTargetCollector2.CollectMainTarget(casterId2, param2, inAngle);
				ToLua.Push(L, o2);
				result = 1;
			}
			else
			{
				// Argument counts other than 3 or 4 (for example 2, when the position is omitted)
				// raise this error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.SkillTargetCollector.CollectMainTarget");
			}
		}
		catch (Exception e)
		{
			// Exceptions from either branch, including those thrown inside CollectMainTarget
			// itself, end up here.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the collector, a caster id and two positions, and returns the collected targets as a
	/// Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CollectHitedTarget(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly 4 stack values (collector plus three arguments); any other count
			// raises an error before anything is read.
			ToLua.CheckArgsCount(L, 4);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)ToLua.CheckObject<SkillTargetCollector>(L, 1);
			long casterId = LuaDLL.tolua_checkint64(L, 2);
			// The two Vector3 arguments are passed in stack order: index 3 first, index 4 second.
			Vector3 param = ToLua.ToVector3(L, 3);
			Vector3 param2 = ToLua.ToVector3(L, 4);
			LuaTable o = skillTargetCollector.CollectHitedTarget(casterId, param, param2);
			// The LuaTable produced on the C# side is pushed back as the single return value.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Returns a single Vector3 computed for the given caster id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindBestPos(IntPtr L)
	{
		int result;
		try
		{
			// Exactly 2 stack values are allowed: the collector and the caster id.
			ToLua.CheckArgsCount(L, 2);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)ToLua.CheckObject<SkillTargetCollector>(L, 1);
			long casterId = LuaDLL.tolua_checkint64(L, 2);
			// All position logic lives in SkillTargetCollector; this callback only converts the id
			// in and the vector out.
			Vector3 d = skillTargetCollector.FindBestPos(casterId);
			ToLua.Push(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Field getter: Lua passes the collector at index 1 and receives the field's current value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EntityTypeFilter(IntPtr L)
	{
		// obj is declared outside the try block so the catch clause can pass it to the exception
		// helper, which receives null when index 1 holds nil.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check, unlike CheckObject in the method callbacks.
			obj = ToLua.ToObject(L, 1);
			// A wrong object type at index 1 makes this cast throw, and the exception is reported
			// through the catch block.
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int[] entityTypeFilter = skillTargetCollector.EntityTypeFilter;
			// The int array is pushed as an Array, so Lua receives the array object rather than a
			// new Lua table.
			ToLua.Push(L, (Array)entityTypeFilter);
			result = 1;
		}
		catch (Exception e)
		{
			// The message names the field so a nil receiver in Lua produces a readable error.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EntityTypeFilter on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same pattern as the other getters: fetch the receiver, read one field, push one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttackDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float attackDistance = skillTargetCollector.AttackDistance;
			// The float is widened to double, which Lua numbers use, without changing its value.
			LuaDLL.lua_pushnumber(L, (double)attackDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AttackDistance on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getters for int fields push Lua integers; those for float fields push Lua numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SelectType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int selectType = skillTargetCollector.SelectType;
			// SelectType is pushed unchanged; what each value selects is decided inside
			// SkillTargetCollector.
			LuaDLL.lua_pushinteger(L, selectType);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectType on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CenterType is read and returned the same way as SelectType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CenterType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int centerType = skillTargetCollector.CenterType;
			LuaDLL.lua_pushinteger(L, centerType);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CenterType on a nil value");
		}
		return result;
	}

	/// <summary>
	/// RangeType is exposed as a plain int, and its three companion values are the RangeArg fields
	/// below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RangeType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int rangeType = skillTargetCollector.RangeType;
			LuaDLL.lua_pushinteger(L, rangeType);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeType on a nil value");
		}
		return result;
	}

	/// <summary>
	/// RangeArg0 through RangeArg2 share identical getter bodies apart from the field they read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RangeArg0(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float rangeArg = skillTargetCollector.RangeArg0;
			// Widening the float to double keeps it exact; for example, 2.5f reaches Lua as 2.5.
			LuaDLL.lua_pushnumber(L, (double)rangeArg);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg0 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RangeArg1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float rangeArg = skillTargetCollector.RangeArg1;
			LuaDLL.lua_pushnumber(L, (double)rangeArg);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RangeArg2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float rangeArg = skillTargetCollector.RangeArg2;
			LuaDLL.lua_pushnumber(L, (double)rangeArg);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The two block masks are passed to Lua as plain ints, so any bit layout they carry is handled
	/// in Lua as integer values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CastBlockMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int castBlockMask = skillTargetCollector.CastBlockMask;
			LuaDLL.lua_pushinteger(L, castBlockMask);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CastBlockMask on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HitBlockMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int hitBlockMask = skillTargetCollector.HitBlockMask;
			LuaDLL.lua_pushinteger(L, hitBlockMask);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index HitBlockMask on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The five TargetFilterFlag getters push Lua booleans, so Lua sees true or false rather than 1
	/// or 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetFilterFlagDead(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagDead = skillTargetCollector.TargetFilterFlagDead;
			// The bool goes straight onto the stack with no conversion.
			LuaDLL.lua_pushboolean(L, targetFilterFlagDead);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagDead on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetFilterFlagAlive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagAlive = skillTargetCollector.TargetFilterFlagAlive;
			LuaDLL.lua_pushboolean(L, targetFilterFlagAlive);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagAlive on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetFilterFlagTeam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagTeam = skillTargetCollector.TargetFilterFlagTeam;
			LuaDLL.lua_pushboolean(L, targetFilterFlagTeam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagTeam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetFilterFlagAlly(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagAlly = skillTargetCollector.TargetFilterFlagAlly;
			LuaDLL.lua_pushboolean(L, targetFilterFlagAlly);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagAlly on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetFilterFlagEnemy(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagEnemy = skillTargetCollector.TargetFilterFlagEnemy;
			LuaDLL.lua_pushboolean(L, targetFilterFlagEnemy);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagEnemy on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Last getter; TargetOrderType is pushed as an integer like the other type codes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetOrderType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int targetOrderType = skillTargetCollector.TargetOrderType;
			LuaDLL.lua_pushinteger(L, targetOrderType);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetOrderType on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter: Lua passes the collector at index 1 and the new value at index 2, and nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EntityTypeFilter(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// CheckNumberArray raises an error unless index 2 converts to an int array, and the
			// field is then replaced with that array.
			int[] entityTypeFilter = ToLua.CheckNumberArray<int>(L, 2);
			skillTargetCollector.EntityTypeFilter = entityTypeFilter;
			// A setter returns 0 because assignment from Lua expects no result values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EntityTypeFilter on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Float setters read a Lua number and narrow it from double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AttackDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// luaL_checknumber raises a Lua error if the value is not a number, so a string such
			// as "far" never reaches the field.
			float attackDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.AttackDistance = attackDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AttackDistance on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Int setters read a Lua number, then convert it with a C# cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SelectType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// The double-to-int cast truncates toward zero: assigning 2.7 stores 2, and assigning
			// -1.9 stores -1.
			int selectType = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.SelectType = selectType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CenterType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int centerType = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.CenterType = centerType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CenterType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RangeType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int rangeType = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.RangeType = rangeType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeType on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same float narrowing as AttackDistance; a value such as 0.1 may round slightly when stored
	/// as float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RangeArg0(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// The range value is stored without a range check, so negative numbers are accepted as
			// well.
			float rangeArg = (float)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.RangeArg0 = rangeArg;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg0 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RangeArg1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float rangeArg = (float)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.RangeArg1 = rangeArg;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg1 on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RangeArg2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			float rangeArg = (float)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.RangeArg2 = rangeArg;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RangeArg2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The mask arrives as a Lua number, and the int cast keeps only its truncated integer part.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CastBlockMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// A mask given as 5.0 stores 5, and 5.5 also stores 5.
			int castBlockMask = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.CastBlockMask = castBlockMask;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CastBlockMask on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HitBlockMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			int hitBlockMask = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.HitBlockMask = hitBlockMask;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index HitBlockMask on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setters use luaL_checkboolean for the value at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetFilterFlagDead(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// Only a Lua boolean is read here; the assignment then overwrites the flag regardless
			// of its previous state.
			bool targetFilterFlagDead = LuaDLL.luaL_checkboolean(L, 2);
			skillTargetCollector.TargetFilterFlagDead = targetFilterFlagDead;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagDead on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetFilterFlagAlive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagAlive = LuaDLL.luaL_checkboolean(L, 2);
			skillTargetCollector.TargetFilterFlagAlive = targetFilterFlagAlive;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagAlive on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetFilterFlagTeam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagTeam = LuaDLL.luaL_checkboolean(L, 2);
			skillTargetCollector.TargetFilterFlagTeam = targetFilterFlagTeam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagTeam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetFilterFlagAlly(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagAlly = LuaDLL.luaL_checkboolean(L, 2);
			skillTargetCollector.TargetFilterFlagAlly = targetFilterFlagAlly;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagAlly on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetFilterFlagEnemy(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			bool targetFilterFlagEnemy = LuaDLL.luaL_checkboolean(L, 2);
			skillTargetCollector.TargetFilterFlagEnemy = targetFilterFlagEnemy;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetFilterFlagEnemy on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Last setter, following the same int-cast pattern as SelectType, CenterType and RangeType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetOrderType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SkillTargetCollector skillTargetCollector = (SkillTargetCollector)obj;
			// Fractional order codes are truncated, so 1.9 stores 1.
			int targetOrderType = (int)LuaDLL.luaL_checknumber(L, 2);
			skillTargetCollector.TargetOrderType = targetOrderType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index TargetOrderType on a nil value");
		}
		return result;
	}
}
