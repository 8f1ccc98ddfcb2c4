/*
 * Gives Lua scripts read and write access to the individual fields of an entity view's property
 * block, plus a lookup that turns an entity id into a view handle. A script first calls
 * getEntityViewHandle with an id. It then passes the returned handle as argument 1 to any get or
 * set function, which resolves it through XEntityView.CheckEntityView and then reaches
 * entityView.Property. Setters convert their Lua arguments to the field's C# type (int, float,
 * bool, string, long or Vector3), compare, write, and then call EmitPropertyValueChanged with the
 * field's EntityPropertyID. Getters push the stored value back as three numbers for vector fields
 * and as one value otherwise.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the per-entity view settings. Every property has a getter and a setter. Each
/// one takes the entity view handle as argument 1. Setters store the value only when it differs
/// from the current one. A change notice is raised only on an actual change, so writing the same
/// value again is silent.
/// </summary>
public static class XEntityViewPropertyWrap
{
	/// <summary>
	/// The attribute lets native Lua code call this static method back on AOT platforms. Every
	/// binding here needs it, and so does any new one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShadowLevel(IntPtr L)
	{
		// Any managed exception is caught and turned into a Lua error by toluaL_exception. This
		// keeps C# exceptions from unwinding through the native Lua stack.
		try
		{
			// Argument 1 must be an entity view handle. A null result raises a Lua error, and
			// nothing after it runs.
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShadowLevel)");
			// The view can exist without a property block. That case is also reported as a Lua
			// error rather than a null dereference.
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShadowLevel)");
			// lua_tonumber yields 0 for an argument that is not a number or numeric string, so a
			// missing value sets the level to 0. The cast to int truncates toward zero: 2.9
			// becomes 2 and -2.9 becomes -2. Values outside the int range have no defined result
			// in unchecked C#.
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			// This check means the notice fires only on a real change. Removing it would raise a
			// notice on every write.
			if (v != prop.ShadowLevel)
			{
				// The value is assigned before the notice is emitted, so listeners that read the
				// property see the new value.
				prop.ShadowLevel = v;
				// The notice is raised on the view's Owner, not on the view itself, and it carries
				// the ID of the property that changed.
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShadowLevel);
			}
			// A setter returns no values to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the level that setShadowLevel stored. The setter truncates its input, so
	/// setShadowLevel(h, 2.9) followed by getShadowLevel(h) returns 2. The two guards are the same
	/// as in the setter, so a bad handle or a missing property block raises a Lua error here too
	/// rather than returning nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShadowLevel(IntPtr L)
	{
		try
		{
			// The handle is resolved again on each call. Nothing in this binding caches the view
			// between calls, so every read sees whatever CheckEntityView returns at that moment.
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShadowLevel)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShadowLevel)");
			// A getter returns exactly one value. The count returned must match the number of
			// values pushed.
			LuaDLL.lua_pushinteger(L, prop.ShadowLevel);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stores an animation name from argument 2. The number setters fall back to 0 on a bad
	/// argument, but this value goes through ToLua.CheckString instead. An argument that
	/// CheckString rejects raises its error there, before the property is compared, and nothing is
	/// written or announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setJumpGroundAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setJumpGroundAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setJumpGroundAnim)");
			// Strings are compared with C#'s value equality, which is ordinal and case-sensitive.
			// "Run" and "run" therefore count as a change.
			string v = ToLua.CheckString(L, 2);
			// C#'s string != treats two nulls as equal and null against any string as different.
			// The test therefore never throws, and writing null over a null name is silent.
			if (v != prop.JumpGroundAnim)
			{
				prop.JumpGroundAnim = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_JumpGroundAnim);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the stored name as a single Lua value. Lua strings are immutable, so editing the
	/// returned value in a script never alters the field. Only setJumpGroundAnim changes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getJumpGroundAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getJumpGroundAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getJumpGroundAnim)");
			// A null string is pushed to Lua as nil.
			LuaDLL.lua_pushstring(L, prop.JumpGroundAnim);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same string path as setJumpGroundAnim, but for a separate field with its own
	/// notice ID, EPID_JumpingAnim. The two fields are independent. Setting both to the same name
	/// raises two notices on the first write, one per ID, and none when that name is written again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setJumpingAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setJumpingAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setJumpingAnim)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.JumpingAnim)
			{
				prop.JumpingAnim = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_JumpingAnim);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pairs with setJumpingAnim and pushes the field as it is. No default name is substituted when
	/// the field was never set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getJumpingAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getJumpingAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getJumpingAnim)");
			LuaDLL.lua_pushstring(L, prop.JumpingAnim);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads argument 2 as a Lua truth value without checking its type, so every kind of value is
	/// accepted and none raises an error here. Traced: setIsDead(h, true) stores true and notifies.
	/// A following setIsDead(h, 1) finds true already stored and stays silent. setIsDead(h, nil)
	/// then stores false and notifies again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setIsDead(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setIsDead)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setIsDead)");
			// lua_toboolean treats only nil and false as false. Passing 0 or an empty string from
			// Lua therefore sets this flag to true, and a missing argument sets it to false.
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.IsDead)
			{
				prop.IsDead = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_IsDead);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean. A flag set by passing 0 reads back as true, because the
	/// setter stored the truth value of 0, not the number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getIsDead(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getIsDead)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getIsDead)");
			// Pushed as a Lua boolean, not as 0 or 1.
			LuaDLL.lua_pushboolean(L, prop.IsDead);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An integer field with the same conversion as setShadowLevel. lua_tonumber turns a numeric
	/// string such as "12" into 12 but turns "abc" into 0. A mistyped code therefore stores 0
	/// without error and, if something else was stored, announces the change under EPID_EntityType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityType)");
			// lua_tonumber returns a double, and the int cast happens before the comparison. The
			// stored int is therefore compared with the truncated value, never with the raw Lua
			// number.
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityType)
			{
				prop.EntityType = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityType);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the stored int as a Lua integer. The setter truncated the value on the way in, so it
	/// always reads back whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityType)");
			LuaDLL.lua_pushinteger(L, prop.EntityType);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Worked case: with 3 stored, setEntityJobType(h, 3.7) truncates to 3, which equals the stored
	/// value, so nothing is written or emitted. setEntityJobType(h, 4) writes 4 and emits
	/// EPID_EntityJobType. A fractional part on its own therefore never reaches the field and never
	/// causes a notice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityJobType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityJobType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityJobType)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityJobType)
			{
				prop.EntityJobType = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityJobType);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the job type exactly as the matching setter left it, as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityJobType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityJobType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityJobType)");
			LuaDLL.lua_pushinteger(L, prop.EntityJobType);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// No range is enforced here. -1 is stored as -1, and -1.5 also truncates toward zero to -1. A
	/// call with argument 2 missing writes 0, which counts as a change whenever a non-zero camp was
	/// stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCampID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setCampID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setCampID)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.CampID)
			{
				prop.CampID = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_CampID);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the camp as one integer. The handle and property checks run first, so a failure
	/// there never pushes a value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCampID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getCampID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getCampID)");
			LuaDLL.lua_pushinteger(L, prop.CampID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets an integer mode through the usual lua_tonumber path. Nothing here limits which modes
	/// can be stored, so any int that survives the cast reaches the field and its EPID_PKMode
	/// notice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPKMode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setPKMode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setPKMode)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.PKMode)
			{
				prop.PKMode = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_PKMode);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the mode as one integer, with no mapping from number to name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPKMode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getPKMode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getPKMode)");
			LuaDLL.lua_pushinteger(L, prop.PKMode);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// PKAreaName is read and stored as an int, like the other integer fields. A Lua string reaches
	/// the field only if lua_tonumber can parse it as a number. Any other text stores 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPKAreaName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setPKAreaName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setPKAreaName)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.PKAreaName)
			{
				prop.PKAreaName = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_PKAreaName);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns a Lua number, not a string, to match the int field the setter writes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPKAreaName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getPKAreaName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getPKAreaName)");
			LuaDLL.lua_pushinteger(L, prop.PKAreaName);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Example: with team 7 stored, setTeamID(h, 7.99) truncates to 7 and is ignored. setTeamID(h,
	/// 0) clears the team to 0 and raises EPID_TeamID. Passing nil also yields 0, so nil and 0
	/// behave the same here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setTeamID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setTeamID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setTeamID)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.TeamID)
			{
				prop.TeamID = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_TeamID);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the team as one integer. The result is 0 both after an explicit 0 and after a setter
	/// call that passed nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTeamID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getTeamID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getTeamID)");
			LuaDLL.lua_pushinteger(L, prop.TeamID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same integer handling as setTeamID, applied to ClanID with notice ID EPID_ClanID.
	/// Clan and team are compared and announced separately, so changing both in one script raises
	/// two notices.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setClanID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setClanID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setClanID)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ClanID)
			{
				prop.ClanID = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ClanID);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns ClanID as one integer, the truncated value its setter stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getClanID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getClanID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getClanID)");
			LuaDLL.lua_pushinteger(L, prop.ClanID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Lua number beyond float's range becomes infinity in the cast. Infinity equals itself, so
	/// repeated huge writes notify only on the first. Negative speeds are stored as given, because
	/// nothing here clamps them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMoveSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setMoveSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setMoveSpeed)");
			// The Lua number, a double, is rounded to float before the comparison. Setting 0.1
			// twice rounds to the same float both times, so the second call raises no notice.
			// Exact float comparison is used, so even the smallest difference counts as a change.
			// NaN never equals itself, so writing NaN raises a notice on every call.
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.MoveSpeed)
			{
				prop.MoveSpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_MoveSpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A script that compares the value read here with the literal it wrote may find the two
	/// unequal. Passing the read-back value to setMoveSpeed again rounds to the same float, so that
	/// write is silent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMoveSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getMoveSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getMoveSpeed)");
			// The float is widened back to a Lua number. A value set as 0.1 reads back as the
			// float-rounded value, not exactly 0.1.
			LuaDLL.lua_pushnumber(L, prop.MoveSpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same float path as setMoveSpeed, with notice ID EPID_RotateSpeed. Example: with 90
	/// stored, setRotateSpeed(h, 90.0000001) rounds to the float 90 and is treated as unchanged.
	/// 90.01 becomes a different float and is written and announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRotateSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRotateSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRotateSpeed)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RotateSpeed)
			{
				prop.RotateSpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RotateSpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the rotate speed widened from float to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRotateSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRotateSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRotateSpeed)");
			LuaDLL.lua_pushnumber(L, prop.RotateSpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts any number, including 0 and negatives. The binding clamps nothing, so listeners of
	/// EPID_EntityRadius read exactly the float that was passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityRadius(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityRadius)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityRadius)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityRadius)
			{
				prop.EntityRadius = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityRadius);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the radius as a Lua number. If the last set call omitted its argument, this is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityRadius(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityRadius)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityRadius)");
			LuaDLL.lua_pushnumber(L, prop.EntityRadius);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same float handling as setEntityRadius, for the height field. Writing 1.8 and later
	/// 1.80000001 stores one float and raises one notice, because both values round to the same
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityHeight)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityHeight)
			{
				prop.EntityHeight = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityHeight);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the height as a Lua number, widened from the stored float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityHeight)");
			LuaDLL.lua_pushnumber(L, prop.EntityHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Imposes no range on alpha, so 1.5 or -0.2 are stored as given. The comparison is exact, so a
	/// script that writes alpha every frame raises a notice only on frames where the float value
	/// actually moves.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityAlpha(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityAlpha)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityAlpha)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityAlpha)
			{
				prop.EntityAlpha = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityAlpha);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns alpha widened from float. 0.5 and other binary fractions come back exact, while
	/// values such as 0.3 come back float-rounded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityAlpha(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityAlpha)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityAlpha)");
			LuaDLL.lua_pushnumber(L, prop.EntityAlpha);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string field handled like the animation names. The code is compared by content, so writing
	/// the same text again, even from a newly built Lua string, raises no
	/// EPID_EntityFollowPathRequestCode notice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityFollowPathRequestCode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityFollowPathRequestCode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityFollowPathRequestCode)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.EntityFollowPathRequestCode)
			{
				prop.EntityFollowPathRequestCode = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityFollowPathRequestCode);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the request code last stored by its setter, as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityFollowPathRequestCode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityFollowPathRequestCode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityFollowPathRequestCode)");
			LuaDLL.lua_pushstring(L, prop.EntityFollowPathRequestCode);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean flag with the same truth-value rules as setIsDead. Passing the string "false" sets
	/// the flag to true, because every string counts as true in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityAreaDetect(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityAreaDetect)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityAreaDetect)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.EntityAreaDetect)
			{
				prop.EntityAreaDetect = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityAreaDetect);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the area-detect flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityAreaDetect(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityAreaDetect)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityAreaDetect)");
			LuaDLL.lua_pushboolean(L, prop.EntityAreaDetect);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// EntityHitedFlag is an int read through lua_tonumber, not a bool, so it can hold any whole
	/// number. Passing true from Lua is not a number and stores 0, while 1 stores 1 and 2 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityHitedFlag(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityHitedFlag)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityHitedFlag)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityHitedFlag)
			{
				prop.EntityHitedFlag = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityHitedFlag);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the value as an integer, not a boolean. A script that tests it with "if
	/// getEntityHitedFlag(h) then" sees 0 as true, because Lua treats every number as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityHitedFlag(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityHitedFlag)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityHitedFlag)");
			LuaDLL.lua_pushinteger(L, prop.EntityHitedFlag);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean flag set with lua_toboolean. Writing nil or omitting the value clears it to false,
	/// and a notice is raised only if it was true before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDontSampleHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDontSampleHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDontSampleHeight)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.DontSampleHeight)
			{
				prop.DontSampleHeight = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DontSampleHeight);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDontSampleHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDontSampleHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDontSampleHeight)");
			LuaDLL.lua_pushboolean(L, prop.DontSampleHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same truth-value conversion as the other flags, with notice ID
	/// EPID_UsingSkillMoveAnim. This flag and BeForcedSkillMoveAnim are separate fields, so setting
	/// one neither reads nor changes the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUsingSkillMoveAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setUsingSkillMoveAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setUsingSkillMoveAnim)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.UsingSkillMoveAnim)
			{
				prop.UsingSkillMoveAnim = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_UsingSkillMoveAnim);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUsingSkillMoveAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getUsingSkillMoveAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getUsingSkillMoveAnim)");
			LuaDLL.lua_pushboolean(L, prop.UsingSkillMoveAnim);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has its own field and its own notice, EPID_BeForcedSkillMoveAnim. This setter does not
	/// consult UsingSkillMoveAnim before writing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setBeForcedSkillMoveAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setBeForcedSkillMoveAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setBeForcedSkillMoveAnim)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.BeForcedSkillMoveAnim)
			{
				prop.BeForcedSkillMoveAnim = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_BeForcedSkillMoveAnim);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBeForcedSkillMoveAnim(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getBeForcedSkillMoveAnim)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getBeForcedSkillMoveAnim)");
			LuaDLL.lua_pushboolean(L, prop.BeForcedSkillMoveAnim);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The three arguments are stored as a UnityEngine.Vector3, not a Color, so no alpha is taken
	/// and nothing is clamped to 0..1. setHitedSlashColor(h, 2, -1, 0.5) stores exactly (2, -1,
	/// 0.5).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHitedSlashColor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setHitedSlashColor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setHitedSlashColor)");
			// The colour is passed as three separate numbers in arguments 2, 3 and 4, not as a
			// table. A missing component becomes 0. For example, setHitedSlashColor(view, 1, 0.5)
			// stores (1, 0.5, 0).
			UnityEngine.Vector3 v = new UnityEngine.Vector3((float)LuaDLL.lua_tonumber(L, 2), (float)LuaDLL.lua_tonumber(L, 3), (float)LuaDLL.lua_tonumber(L, 4));
			// UnityEngine.Vector3's != operator compares approximately. A colour that differs from
			// the stored one only by a tiny amount counts as equal, so it is neither stored nor
			// announced.
			if (v != prop.HitedSlashColor)
			{
				// A call with all three colour arguments missing builds (0, 0, 0). That value is
				// stored and announced unless the stored colour already matches it under the
				// approximate comparison.
				prop.HitedSlashColor = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_HitedSlashColor);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Lua caller must capture all three results, as in local r, g, b = getHitedSlashColor(h).
	/// Assigning the call to a single variable keeps only x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getHitedSlashColor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getHitedSlashColor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getHitedSlashColor)");
			// Returns three separate values, x, y and z, in the same order the setter takes them.
			LuaDLL.lua_pushnumber(L, prop.HitedSlashColor.x);
			LuaDLL.lua_pushnumber(L, prop.HitedSlashColor.y);
			LuaDLL.lua_pushnumber(L, prop.HitedSlashColor.z);
			// The count of 3 must match the three pushes above. Lua callers receive three return
			// values.
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string setter for the curve name, handled like the animation names, with notice ID
	/// EPID_HitedSlashCurveName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHitedSlashCurveName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setHitedSlashCurveName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setHitedSlashCurveName)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.HitedSlashCurveName)
			{
				prop.HitedSlashCurveName = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_HitedSlashCurveName);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the curve name as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getHitedSlashCurveName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getHitedSlashCurveName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getHitedSlashCurveName)");
			LuaDLL.lua_pushstring(L, prop.HitedSlashCurveName);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same three-number layout as setHitedSlashColor, with its own field and notice.
	/// Example: with (1, 0, 0) stored, setHairColor(h, 1, 0) builds (1, 0, 0) because the missing
	/// third value reads as 0, so nothing is written or announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHairColor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setHairColor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setHairColor)");
			UnityEngine.Vector3 v = new UnityEngine.Vector3((float)LuaDLL.lua_tonumber(L, 2), (float)LuaDLL.lua_tonumber(L, 3), (float)LuaDLL.lua_tonumber(L, 4));
			if (v != prop.HairColor)
			{
				prop.HairColor = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_HairColor);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns x, y and z in the order setHairColor takes them. Because a call in last position
	/// expands to all its results in Lua, setHairColor(h, getHairColor(h)) writes the same colour
	/// back and stays silent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getHairColor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getHairColor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getHairColor)");
			LuaDLL.lua_pushnumber(L, prop.HairColor.x);
			LuaDLL.lua_pushnumber(L, prop.HairColor.y);
			LuaDLL.lua_pushnumber(L, prop.HairColor.z);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stores a float offset with no range limit. 0 is both the value for a missing argument and a
	/// real offset, so a call without argument 2 cannot be told apart from setting 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShadowPlaneOffset(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShadowPlaneOffset)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShadowPlaneOffset)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ShadowPlaneOffset)
			{
				prop.ShadowPlaneOffset = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShadowPlaneOffset);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the offset widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShadowPlaneOffset(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShadowPlaneOffset)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShadowPlaneOffset)");
			LuaDLL.lua_pushnumber(L, prop.ShadowPlaneOffset);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Worked case: a 64-bit id such as 2^53 + 1 passes through tolua_checkint64 unchanged. The
	/// double path used by the int setters would round it to 2^53, so two different ids would then
	/// compare equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLogicMaster(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setLogicMaster)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setLogicMaster)");
			// tolua_checkint64 raises a Lua error when argument 2 cannot be read as a 64-bit
			// integer. This differs from the number setters, which fall back to 0. Going through
			// int64 keeps IDs above 2^53 exact, where a double would lose precision.
			long v = (long)LuaDLL.tolua_checkint64(L, 2);
			// Two longs are compared exactly. With 100 stored, writing 100 again is silent, while
			// 101 is written and announced.
			if (v != prop.LogicMaster)
			{
				prop.LogicMaster = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_LogicMaster);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pairs with setLogicMaster. This method pushes the stored long without casting it to int or
	/// double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLogicMaster(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getLogicMaster)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getLogicMaster)");
			// Pushed through tolua's long overload so the full 64-bit value reaches Lua, matching
			// what setLogicMaster accepts.
			ToLua.Push(L, prop.LogicMaster);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Works like setLogicMaster, for the LogicPet field and with notice EPID_LogicPet. The long
	/// comparison is exact, so any differing bit counts as a change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLogicPet(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setLogicPet)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setLogicPet)");
			// Same 64-bit handling as setLogicMaster: a non-integer argument raises an error
			// instead of storing 0.
			long v = (long)LuaDLL.tolua_checkint64(L, 2);
			if (v != prop.LogicPet)
			{
				prop.LogicPet = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_LogicPet);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns LogicPet through the same long overload as getLogicMaster, as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLogicPet(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getLogicPet)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getLogicPet)");
			ToLua.Push(L, prop.LogicPet);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A 64-bit field stored like LogicMaster, under notice ID EPID_ExhibitMaster. LogicMaster and
	/// ExhibitMaster are separate fields, so writing one does not update the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setExhibitMaster(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setExhibitMaster)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setExhibitMaster)");
			// Same 64-bit handling as setLogicMaster.
			long v = (long)LuaDLL.tolua_checkint64(L, 2);
			if (v != prop.ExhibitMaster)
			{
				prop.ExhibitMaster = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ExhibitMaster);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns ExhibitMaster through tolua's long overload, as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getExhibitMaster(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getExhibitMaster)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getExhibitMaster)");
			ToLua.Push(L, prop.ExhibitMaster);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean flag. Any value other than nil and false sets it, including 0 and the empty
	/// string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDontCullExhibit(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDontCullExhibit)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDontCullExhibit)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.DontCullExhibit)
			{
				prop.DontCullExhibit = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DontCullExhibit);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDontCullExhibit(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDontCullExhibit)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDontCullExhibit)");
			LuaDLL.lua_pushboolean(L, prop.DontCullExhibit);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Turning the flag on twice raises one EPID_LODSwitchEnabled notice. Turning it off with false
	/// or nil raises a second notice only if it was on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLODSwitchEnabled(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setLODSwitchEnabled)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setLODSwitchEnabled)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.LODSwitchEnabled)
			{
				prop.LODSwitchEnabled = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_LODSwitchEnabled);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLODSwitchEnabled(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getLODSwitchEnabled)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getLODSwitchEnabled)");
			LuaDLL.lua_pushboolean(L, prop.LODSwitchEnabled);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float height handled like the other float fields, with notice ID EPID_NameHeight. For
	/// example, 2 and 2.0 from Lua become the same float and count as equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setNameHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setNameHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setNameHeight)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.NameHeight)
			{
				prop.NameHeight = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_NameHeight);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns NameHeight as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNameHeight(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getNameHeight)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getNameHeight)");
			LuaDLL.lua_pushnumber(L, prop.NameHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only transitions between true and false are written and announced under EPID_JoyStickMoving.
	/// Repeated writes of the current state pass through the equality check and stop there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setJoyStickMoving(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setJoyStickMoving)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setJoyStickMoving)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.JoyStickMoving)
			{
				prop.JoyStickMoving = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_JoyStickMoving);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getJoyStickMoving(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getJoyStickMoving)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getJoyStickMoving)");
			LuaDLL.lua_pushboolean(L, prop.JoyStickMoving);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The record id is read through lua_tonumber and truncated to int. A missing or non-numeric
	/// argument produces 0, so it cannot be told apart from an explicit 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setAnimOverrideRecordID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setAnimOverrideRecordID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setAnimOverrideRecordID)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.AnimOverrideRecordID)
			{
				prop.AnimOverrideRecordID = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_AnimOverrideRecordID);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the record id as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAnimOverrideRecordID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getAnimOverrideRecordID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getAnimOverrideRecordID)");
			LuaDLL.lua_pushinteger(L, prop.AnimOverrideRecordID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An integer type code with notice ID EPID_HitFeedbackType. The binding accepts any int and
	/// gives no meaning to particular values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHitFeedbackType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setHitFeedbackType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setHitFeedbackType)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.HitFeedbackType)
			{
				prop.HitFeedbackType = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_HitFeedbackType);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the type code as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getHitFeedbackType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getHitFeedbackType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getHitFeedbackType)");
			LuaDLL.lua_pushinteger(L, prop.HitFeedbackType);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The curve id is stored as an int through lua_tonumber. HitedSlashCurveName, by contrast, is
	/// a string field with its own setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDodgeMotionCurveID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDodgeMotionCurveID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDodgeMotionCurveID)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.DodgeMotionCurveID)
			{
				prop.DodgeMotionCurveID = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DodgeMotionCurveID);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the curve id as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDodgeMotionCurveID(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDodgeMotionCurveID)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDodgeMotionCurveID)");
			LuaDLL.lua_pushinteger(L, prop.DodgeMotionCurveID);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string field. The empty string and null are different values for C#'s string comparison,
	/// so switching between them counts as a change and is announced under EPID_DashName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDashName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDashName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDashName)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.DashName)
			{
				prop.DashName = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DashName);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns DashName as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDashName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDashName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDashName)");
			LuaDLL.lua_pushstring(L, prop.DashName);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string field with notice ID EPID_ShowyingName, stored and compared the same way as
	/// DashName but in its own field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShowyingName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShowyingName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShowyingName)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.ShowyingName)
			{
				prop.ShowyingName = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShowyingName);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns ShowyingName as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShowyingName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShowyingName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShowyingName)");
			LuaDLL.lua_pushstring(L, prop.ShowyingName);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stored as a float with no wrapping or clamping, so 370 and 10 stay different values and
	/// switching between them is announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDashLevelDegree(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDashLevelDegree)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDashLevelDegree)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.DashLevelDegree)
			{
				prop.DashLevelDegree = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DashLevelDegree);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the value widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDashLevelDegree(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDashLevelDegree)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDashLevelDegree)");
			LuaDLL.lua_pushnumber(L, prop.DashLevelDegree);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float field kept apart from DashLevelDegree. Each has its own notice ID, so setting both
	/// raises two notices.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDashPitchDegree(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDashPitchDegree)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDashPitchDegree)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.DashPitchDegree)
			{
				prop.DashPitchDegree = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DashPitchDegree);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the value widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDashPitchDegree(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDashPitchDegree)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDashPitchDegree)");
			LuaDLL.lua_pushnumber(L, prop.DashPitchDegree);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float field with notice ID EPID_DashShowySpeed. The 0 produced by a missing argument is
	/// stored like any other speed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDashShowySpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDashShowySpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setDashShowySpeed)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.DashShowySpeed)
			{
				prop.DashShowySpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_DashShowySpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the speed widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDashShowySpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getDashShowySpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getDashShowySpeed)");
			LuaDLL.lua_pushnumber(L, prop.DashShowySpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float factor stored as given after rounding to float. 0 and negative factors are accepted
	/// without complaint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShowyGravityFactor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShowyGravityFactor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShowyGravityFactor)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ShowyGravityFactor)
			{
				prop.ShowyGravityFactor = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShowyGravityFactor);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the factor widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShowyGravityFactor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShowyGravityFactor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShowyGravityFactor)");
			LuaDLL.lua_pushnumber(L, prop.ShowyGravityFactor);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Example: with 5 stored, 5.000000000001 rounds to the float 5 and is ignored, while 5.001 is
	/// written and announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShowyVerticalInitSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShowyVerticalInitSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShowyVerticalInitSpeed)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ShowyVerticalInitSpeed)
			{
				prop.ShowyVerticalInitSpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShowyVerticalInitSpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the initial speed widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShowyVerticalInitSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShowyVerticalInitSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShowyVerticalInitSpeed)");
			LuaDLL.lua_pushnumber(L, prop.ShowyVerticalInitSpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float field with its own notice ID. Every Lua number is accepted, because lua_tonumber
	/// never fails and the cast to float never throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShowyAccelSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setShowyAccelSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setShowyAccelSpeed)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ShowyAccelSpeed)
			{
				prop.ShowyAccelSpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ShowyAccelSpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the value widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getShowyAccelSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getShowyAccelSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getShowyAccelSpeed)");
			LuaDLL.lua_pushnumber(L, prop.ShowyAccelSpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string field handled like DashName, with notice ID EPID_RollGroundName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRollGroundName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRollGroundName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRollGroundName)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.RollGroundName)
			{
				prop.RollGroundName = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RollGroundName);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns RollGroundName as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRollGroundName(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRollGroundName)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRollGroundName)");
			LuaDLL.lua_pushstring(L, prop.RollGroundName);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float distance. Negative values are stored as given, because the binding applies no
	/// bounds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRollGroundDistance(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRollGroundDistance)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRollGroundDistance)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RollGroundDistance)
			{
				prop.RollGroundDistance = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RollGroundDistance);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the distance widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRollGroundDistance(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRollGroundDistance)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRollGroundDistance)");
			LuaDLL.lua_pushnumber(L, prop.RollGroundDistance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float speed with notice ID EPID_RollGroundSpeed. It is separate from the distance and
	/// total-time fields, so each is set and announced on its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRollGroundSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRollGroundSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRollGroundSpeed)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RollGroundSpeed)
			{
				prop.RollGroundSpeed = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RollGroundSpeed);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the speed widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRollGroundSpeed(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRollGroundSpeed)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRollGroundSpeed)");
			LuaDLL.lua_pushnumber(L, prop.RollGroundSpeed);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Example: setting 1.5 and then 1.5 again raises one EPID_RollGroundTotalTime notice, because
	/// 1.5 converts to the same float both times.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRollGroundTotalTime(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRollGroundTotalTime)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRollGroundTotalTime)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RollGroundTotalTime)
			{
				prop.RollGroundTotalTime = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RollGroundTotalTime);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the total time widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRollGroundTotalTime(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRollGroundTotalTime)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRollGroundTotalTime)");
			LuaDLL.lua_pushnumber(L, prop.RollGroundTotalTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode is stored as an int. Omitting argument 2 resets the mode to 0 and announces it if
	/// another mode was stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityFollowMode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityFollowMode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityFollowMode)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntityFollowMode)
			{
				prop.EntityFollowMode = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityFollowMode);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the follow mode as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityFollowMode(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityFollowMode)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityFollowMode)");
			LuaDLL.lua_pushinteger(L, prop.EntityFollowMode);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// setEntityPathDestination(h, x, y, z) replaces all three components together. One axis cannot
	/// be changed without passing the other two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntityPathDestination(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntityPathDestination)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntityPathDestination)");
			// The destination is taken as three numbers in arguments 2 to 4, and a missing one
			// becomes 0. The approximate Vector3 != comparison means a destination moved by only a
			// tiny amount is neither stored nor announced.
			UnityEngine.Vector3 v = new UnityEngine.Vector3((float)LuaDLL.lua_tonumber(L, 2), (float)LuaDLL.lua_tonumber(L, 3), (float)LuaDLL.lua_tonumber(L, 4));
			if (v != prop.EntityPathDestination)
			{
				prop.EntityPathDestination = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntityPathDestination);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Its results can be passed straight back: setEntityPathDestination(h,
	/// getEntityPathDestination(h)) builds the same Vector3 and raises no notice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityPathDestination(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntityPathDestination)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntityPathDestination)");
			// Returns x, y and z as three values, in the same order the setter takes them.
			LuaDLL.lua_pushnumber(L, prop.EntityPathDestination.x);
			LuaDLL.lua_pushnumber(L, prop.EntityPathDestination.y);
			LuaDLL.lua_pushnumber(L, prop.EntityPathDestination.z);
			return 3;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean flag. Reading it back after a write gives the truth value of what was passed, not
	/// the value itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEnableAnimationBlend(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEnableAnimationBlend)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEnableAnimationBlend)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.EnableAnimationBlend)
			{
				prop.EnableAnimationBlend = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EnableAnimationBlend);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEnableAnimationBlend(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEnableAnimationBlend)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEnableAnimationBlend)");
			LuaDLL.lua_pushboolean(L, prop.EnableAnimationBlend);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An integer level. 2.5 truncates to 2, so levels 2 and 2.5 from Lua are the same stored value
	/// and only the first of them announces a change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setExhibitQualityLevel(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setExhibitQualityLevel)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setExhibitQualityLevel)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.ExhibitQualityLevel)
			{
				prop.ExhibitQualityLevel = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ExhibitQualityLevel);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the level as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getExhibitQualityLevel(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getExhibitQualityLevel)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getExhibitQualityLevel)");
			LuaDLL.lua_pushinteger(L, prop.ExhibitQualityLevel);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string id stored and compared by content like the other string fields, with notice ID
	/// EPID_ResidualExhibitContextId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setResidualExhibitContextId(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setResidualExhibitContextId)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setResidualExhibitContextId)");
			string v = ToLua.CheckString(L, 2);
			if (v != prop.ResidualExhibitContextId)
			{
				prop.ResidualExhibitContextId = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ResidualExhibitContextId);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the context id as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getResidualExhibitContextId(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getResidualExhibitContextId)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getResidualExhibitContextId)");
			LuaDLL.lua_pushstring(L, prop.ResidualExhibitContextId);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float offset. Writes that round to the stored float are ignored, and others are written
	/// and announced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRideHeightOffset(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRideHeightOffset)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRideHeightOffset)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RideHeightOffset)
			{
				prop.RideHeightOffset = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RideHeightOffset);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the offset widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRideHeightOffset(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRideHeightOffset)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRideHeightOffset)");
			LuaDLL.lua_pushnumber(L, prop.RideHeightOffset);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float factor with notice ID EPID_RiderHeightFactor. It is separate from RideHeightOffset,
	/// so adjusting both announces each one separately.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRiderHeightFactor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setRiderHeightFactor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setRiderHeightFactor)");
			float v = (float)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.RiderHeightFactor)
			{
				prop.RiderHeightFactor = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_RiderHeightFactor);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the factor widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRiderHeightFactor(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getRiderHeightFactor)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getRiderHeightFactor)");
			LuaDLL.lua_pushnumber(L, prop.RiderHeightFactor);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A boolean flag. true stores true, false or nil stores false, and any other value stores
	/// true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setExhibitIgnoreModelScale(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setExhibitIgnoreModelScale)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setExhibitIgnoreModelScale)");
			bool v = LuaDLL.lua_toboolean(L, 2);
			if (v != prop.ExhibitIgnoreModelScale)
			{
				prop.ExhibitIgnoreModelScale = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_ExhibitIgnoreModelScale);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the flag as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getExhibitIgnoreModelScale(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getExhibitIgnoreModelScale)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getExhibitIgnoreModelScale)");
			LuaDLL.lua_pushboolean(L, prop.ExhibitIgnoreModelScale);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An integer subtype with its own field and notice, separate from EntityType. Setting one
	/// never changes the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setEntitySubType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setEntitySubType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setEntitySubType)");
			int v = (int)LuaDLL.lua_tonumber(L, 2);
			if (v != prop.EntitySubType)
			{
				prop.EntitySubType = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_EntitySubType);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the subtype as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntitySubType(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getEntitySubType)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getEntitySubType)");
			LuaDLL.lua_pushinteger(L, prop.EntitySubType);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Example: with 5 stored, setIgnoreHideState(h, 5) is silent and setIgnoreHideState(h, 0)
	/// stores 0 and notifies. A call with no value fails in tolua_checkint64 rather than storing
	/// anything.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setIgnoreHideState(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setIgnoreHideState)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.setIgnoreHideState)");
			// A 64-bit value read the same way as setLogicMaster. An unreadable argument raises a
			// Lua error rather than clearing the state to 0.
			long v = (long)LuaDLL.tolua_checkint64(L, 2);
			if (v != prop.IgnoreHideState)
			{
				prop.IgnoreHideState = v;
				calrivio.EntityViewProperty.EmitPropertyValueChanged(entityView.Owner, EntityPropertyID.EPID_IgnoreHideState);
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the 64-bit state through tolua's long overload, matching the type its setter reads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getIgnoreHideState(IntPtr L)
	{
		try
		{
			calrivio.EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (entityView == null)
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.getIgnoreHideState)");
			calrivio.EntityViewProperty prop = entityView.Property;
			if (prop == null)
				return LuaDLL.luaL_throw(L, "EntityView Property is null(XEntityView.getIgnoreHideState)");
			ToLua.Push(L, prop.IgnoreHideState);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the handle of the view of the entity id in argument 1, or 0 when the entity has no
	/// view. The other functions of the module take this handle as their argument 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEntityViewHandle(IntPtr L)
	{
		try
		{
			// The id is read with tolua_checkint64 and passed straight to the lookup. A missing or
			// non-integer id raises a Lua error instead of looking up id 0.
			calrivio.EntityView entityView = calrivio.EntityView.GetEntityView(LuaDLL.tolua_checkint64(L, 1));
			// The handle is pushed as a Lua number, with 0 meaning no view. Scripts should test
			// for 0 before passing the result as argument 1 to the other functions, where
			// CheckEntityView decides how a 0 handle is treated.
			LuaDLL.lua_pushnumber(L, entityView != null ? entityView.handle : 0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers every getter and setter under its C# method name, so Lua calls such as
	/// getShadowLevel or setShadowLevel map one-to-one. A binding that is not listed here cannot be
	/// reached from Lua, and registering one name twice lets the later entry replace the earlier
	/// one.
	/// </summary>
	public static void Register(LuaState L)
	{
		// getEntityViewHandle is registered first, then each getter before its setter. The names
		// in this list are distinct, so the order only matters if a duplicate is added.
		L.RegFunction("getEntityViewHandle", getEntityViewHandle);
		L.RegFunction("getShadowLevel", getShadowLevel);
		L.RegFunction("setShadowLevel", setShadowLevel);
		L.RegFunction("getJumpGroundAnim", getJumpGroundAnim);
		L.RegFunction("setJumpGroundAnim", setJumpGroundAnim);
		L.RegFunction("getJumpingAnim", getJumpingAnim);
		L.RegFunction("setJumpingAnim", setJumpingAnim);
		L.RegFunction("getIsDead", getIsDead);
		L.RegFunction("setIsDead", setIsDead);
		L.RegFunction("getEntityType", getEntityType);
		L.RegFunction("setEntityType", setEntityType);
		L.RegFunction("getEntityJobType", getEntityJobType);
		L.RegFunction("setEntityJobType", setEntityJobType);
		L.RegFunction("getCampID", getCampID);
		L.RegFunction("setCampID", setCampID);
		L.RegFunction("getPKMode", getPKMode);
		L.RegFunction("setPKMode", setPKMode);
		L.RegFunction("getPKAreaName", getPKAreaName);
		L.RegFunction("setPKAreaName", setPKAreaName);
		L.RegFunction("getTeamID", getTeamID);
		L.RegFunction("setTeamID", setTeamID);
		L.RegFunction("getClanID", getClanID);
		L.RegFunction("setClanID", setClanID);
		L.RegFunction("getMoveSpeed", getMoveSpeed);
		L.RegFunction("setMoveSpeed", setMoveSpeed);
		L.RegFunction("getRotateSpeed", getRotateSpeed);
		L.RegFunction("setRotateSpeed", setRotateSpeed);
		L.RegFunction("getEntityRadius", getEntityRadius);
		L.RegFunction("setEntityRadius", setEntityRadius);
		L.RegFunction("getEntityHeight", getEntityHeight);
		L.RegFunction("setEntityHeight", setEntityHeight);
		L.RegFunction("getEntityAlpha", getEntityAlpha);
		L.RegFunction("setEntityAlpha", setEntityAlpha);
		L.RegFunction("getEntityFollowPathRequestCode", getEntityFollowPathRequestCode);
		L.RegFunction("setEntityFollowPathRequestCode", setEntityFollowPathRequestCode);
		L.RegFunction("getEntityAreaDetect", getEntityAreaDetect);
		L.RegFunction("setEntityAreaDetect", setEntityAreaDetect);
		L.RegFunction("getEntityHitedFlag", getEntityHitedFlag);
		L.RegFunction("setEntityHitedFlag", setEntityHitedFlag);
		L.RegFunction("getDontSampleHeight", getDontSampleHeight);
		L.RegFunction("setDontSampleHeight", setDontSampleHeight);
		L.RegFunction("getUsingSkillMoveAnim", getUsingSkillMoveAnim);
		L.RegFunction("setUsingSkillMoveAnim", setUsingSkillMoveAnim);
		L.RegFunction("getBeForcedSkillMoveAnim", getBeForcedSkillMoveAnim);
		L.RegFunction("setBeForcedSkillMoveAnim", setBeForcedSkillMoveAnim);
		L.RegFunction("getHitedSlashColor", getHitedSlashColor);
		L.RegFunction("setHitedSlashColor", setHitedSlashColor);
		L.RegFunction("getHitedSlashCurveName", getHitedSlashCurveName);
		L.RegFunction("setHitedSlashCurveName", setHitedSlashCurveName);
		L.RegFunction("getHairColor", getHairColor);
		L.RegFunction("setHairColor", setHairColor);
		L.RegFunction("getShadowPlaneOffset", getShadowPlaneOffset);
		L.RegFunction("setShadowPlaneOffset", setShadowPlaneOffset);
		L.RegFunction("getLogicMaster", getLogicMaster);
		L.RegFunction("setLogicMaster", setLogicMaster);
		L.RegFunction("getLogicPet", getLogicPet);
		L.RegFunction("setLogicPet", setLogicPet);
		L.RegFunction("getExhibitMaster", getExhibitMaster);
		L.RegFunction("setExhibitMaster", setExhibitMaster);
		L.RegFunction("getDontCullExhibit", getDontCullExhibit);
		L.RegFunction("setDontCullExhibit", setDontCullExhibit);
		L.RegFunction("getLODSwitchEnabled", getLODSwitchEnabled);
		L.RegFunction("setLODSwitchEnabled", setLODSwitchEnabled);
		L.RegFunction("getNameHeight", getNameHeight);
		L.RegFunction("setNameHeight", setNameHeight);
		L.RegFunction("getJoyStickMoving", getJoyStickMoving);
		L.RegFunction("setJoyStickMoving", setJoyStickMoving);
		L.RegFunction("getAnimOverrideRecordID", getAnimOverrideRecordID);
		L.RegFunction("setAnimOverrideRecordID", setAnimOverrideRecordID);
		L.RegFunction("getHitFeedbackType", getHitFeedbackType);
		L.RegFunction("setHitFeedbackType", setHitFeedbackType);
		L.RegFunction("getDodgeMotionCurveID", getDodgeMotionCurveID);
		L.RegFunction("setDodgeMotionCurveID", setDodgeMotionCurveID);
		L.RegFunction("getDashName", getDashName);
		L.RegFunction("setDashName", setDashName);
		L.RegFunction("getShowyingName", getShowyingName);
		L.RegFunction("setShowyingName", setShowyingName);
		L.RegFunction("getDashLevelDegree", getDashLevelDegree);
		L.RegFunction("setDashLevelDegree", setDashLevelDegree);
		L.RegFunction("getDashPitchDegree", getDashPitchDegree);
		L.RegFunction("setDashPitchDegree", setDashPitchDegree);
		L.RegFunction("getDashShowySpeed", getDashShowySpeed);
		L.RegFunction("setDashShowySpeed", setDashShowySpeed);
		L.RegFunction("getShowyGravityFactor", getShowyGravityFactor);
		L.RegFunction("setShowyGravityFactor", setShowyGravityFactor);
		L.RegFunction("getShowyVerticalInitSpeed", getShowyVerticalInitSpeed);
		L.RegFunction("setShowyVerticalInitSpeed", setShowyVerticalInitSpeed);
		L.RegFunction("getShowyAccelSpeed", getShowyAccelSpeed);
		L.RegFunction("setShowyAccelSpeed", setShowyAccelSpeed);
		L.RegFunction("getRollGroundName", getRollGroundName);
		L.RegFunction("setRollGroundName", setRollGroundName);
		L.RegFunction("getRollGroundDistance", getRollGroundDistance);
		L.RegFunction("setRollGroundDistance", setRollGroundDistance);
		L.RegFunction("getRollGroundSpeed", getRollGroundSpeed);
		L.RegFunction("setRollGroundSpeed", setRollGroundSpeed);
		L.RegFunction("getRollGroundTotalTime", getRollGroundTotalTime);
		L.RegFunction("setRollGroundTotalTime", setRollGroundTotalTime);
		L.RegFunction("getEntityFollowMode", getEntityFollowMode);
		L.RegFunction("setEntityFollowMode", setEntityFollowMode);
		L.RegFunction("getEntityPathDestination", getEntityPathDestination);
		L.RegFunction("setEntityPathDestination", setEntityPathDestination);
		L.RegFunction("getEnableAnimationBlend", getEnableAnimationBlend);
		L.RegFunction("setEnableAnimationBlend", setEnableAnimationBlend);
		L.RegFunction("getExhibitQualityLevel", getExhibitQualityLevel);
		L.RegFunction("setExhibitQualityLevel", setExhibitQualityLevel);
		L.RegFunction("getResidualExhibitContextId", getResidualExhibitContextId);
		L.RegFunction("setResidualExhibitContextId", setResidualExhibitContextId);
		L.RegFunction("getRideHeightOffset", getRideHeightOffset);
		L.RegFunction("setRideHeightOffset", setRideHeightOffset);
		L.RegFunction("getRiderHeightFactor", getRiderHeightFactor);
		L.RegFunction("setRiderHeightFactor", setRiderHeightFactor);
		L.RegFunction("getExhibitIgnoreModelScale", getExhibitIgnoreModelScale);
		L.RegFunction("setExhibitIgnoreModelScale", setExhibitIgnoreModelScale);
		L.RegFunction("getEntitySubType", getEntitySubType);
		L.RegFunction("setEntitySubType", setEntitySubType);
		L.RegFunction("getIgnoreHideState", getIgnoreHideState);
		L.RegFunction("setIgnoreHideState", setIgnoreHideState);
	}
}
