/*
 * Binds calrivio.SkillClientStage to Lua as a subclass of SkillSyncStage, so members not
 * registered here resolve through the SkillSyncStage binding. It adds a New that takes a
 * SkillSyncEntity, instance methods for release, attaching a Lua table, updating and syncing skill
 * targets, a skill action and damage, and a read-only isClientStage flag. Every method callback
 * takes the stage from slot 1, which a Lua colon call fills. It checks the exact argument count,
 * converts the other slots, calls the C# method and pushes at most one result.
 */
using LuaInterface;

public class calrivio_SkillClientStageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Several names here, such as Release, Sync_skill_target, OnActionUserSkillS and
		// HandleDamage, are also registered on the base table. These entries sit on this class's
		// own table, so a SkillClientStage value finds them before any base lookup.
		L.BeginClass(typeof(calrivio.SkillClientStage), typeof(calrivio.SkillSyncStage), "SkillClientStage");
		L.RegFunction("Release", Release);
		L.RegFunction("SetLuaStage", SetLuaStage);
		L.RegFunction("Update_skill_target", Update_skill_target);
		L.RegFunction("Sync_skill_target", Sync_skill_target);
		L.RegFunction("Sync", Sync);
		L.RegFunction("OnActionUserSkillS", OnActionUserSkillS);
		L.RegFunction("HandleDamage", HandleDamage);
		L.RegFunction("New", _Createcalrivio_SkillClientStage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isClientStage", get_isClientStage, null);
		L.EndClass();
	}

	/// <summary>
	/// New requires exactly one Lua argument, checked by CheckObject to be a SkillSyncEntity or a
	/// type assignable to it; any other count raises a Lua error naming the constructor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_SkillClientStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				calrivio.SkillSyncEntity arg0 = (calrivio.SkillSyncEntity)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.SkillSyncEntity));
				calrivio.SkillClientStage obj = new calrivio.SkillClientStage(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.SkillClientStage.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 1 is checked with CheckObject&lt;SkillClientStage&gt;, so passing a plain
	/// SkillSyncStage as self to this function raises a type error instead of calling the method.
	/// The count of 1 is the self argument alone.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			obj.Release();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetLuaStage needs the stage and a Lua table; CheckLuaTable wraps slot 2 as a LuaTable and
	/// rejects any non-table value with an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLuaStage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.SetLuaStage(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes four stack values: the stage, a 64-bit value read with tolua_checkint64, a Lua array
	/// turned into long[] by CheckNumberArray, and a number truncated toward zero to int, so 2.9
	/// becomes 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update_skill_target(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			long[] arg1 = LuaInterface.ToLua.CheckNumberArray<long>(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.Update_skill_target(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sync_skill_target(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			obj.Sync_skill_target();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The bool from Sync is pushed, so this callback reports one result, unlike the void methods
	/// around it that report zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			bool o = obj.Sync();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int result of OnActionUserSkillS is pushed with lua_pushinteger; the SkillContext in
	/// slot 2 must pass the CheckObject type test.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnActionUserSkillS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			torvefen.SkillContext arg0 = (torvefen.SkillContext)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.SkillContext));
			int o = obj.OnActionUserSkillS(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be a torvefen.stMsgActionPrepareDamageS object; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleDamage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)LuaInterface.ToLua.CheckObject<calrivio.SkillClientStage>(L, 1);
			torvefen.stMsgActionPrepareDamageS arg0 = (torvefen.stMsgActionPrepareDamageS)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.stMsgActionPrepareDamageS));
			obj.HandleDamage(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only a getter is registered for isClientStage, so this binding gives Lua no way to assign
	/// it. A nil self triggers the nil-value message from the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isClientStage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillClientStage obj = (calrivio.SkillClientStage)o;
			bool ret = obj.isClientStage;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isClientStage on a nil value");
		}
	}
}
