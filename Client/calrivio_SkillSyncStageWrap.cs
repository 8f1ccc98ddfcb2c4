/*
 * Binds calrivio.SkillSyncStage to Lua as a class with no base. Scripts construct it from a
 * SkillSyncEntity and then drive it through instance methods for creating, running, waiting,
 * stopping and ending, and for handling hit, damage, break, search and event messages. Its public
 * state is exposed as read/write variables, each backed by a getter and setter pair, along with
 * two integer constants and a read-only isClientStage flag. Method callbacks take the stage from
 * slot 1 and validated arguments after it, call the C# member, push at most one result and turn
 * exceptions into Lua errors.
 */
using LuaInterface;

public class calrivio_SkillSyncStageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registration ties each Lua name to a static callback: RegFunction entries become
		// callable members, RegVar pairs become properties whose reads and writes call the getter
		// or setter, and RegConstant adds fixed numbers. A Lua name with no entry here has no
		// binding on this table.
		L.BeginClass(typeof(calrivio.SkillSyncStage), null, "SkillSyncStage");
		L.RegFunction("Release", Release);
		L.RegFunction("Sync_skill_target", Sync_skill_target);
		L.RegFunction("Create", Create);
		L.RegFunction("CreateFromStruct", CreateFromStruct);
		L.RegFunction("OnCreate", OnCreate);
		L.RegFunction("Stop", Stop);
		L.RegFunction("StopExhibit", StopExhibit);
		L.RegFunction("Endup", Endup);
		L.RegFunction("Run", Run);
		L.RegFunction("BeginWait", BeginWait);
		L.RegFunction("ClearWait", ClearWait);
		L.RegFunction("OnTickWait", OnTickWait);
		L.RegFunction("CheckUnawakeFeedbackAndDamage", CheckUnawakeFeedbackAndDamage);
		L.RegFunction("CheckUnawakePreviousSegment", CheckUnawakePreviousSegment);
		L.RegFunction("CheckUnawakeCurrentSegment", CheckUnawakeCurrentSegment);
		L.RegFunction("CheckUnawakeAllSegment", CheckUnawakeAllSegment);
		L.RegFunction("CheckUnawakeSegment", CheckUnawakeSegment);
		L.RegFunction("OnActionUserSkillS", OnActionUserSkillS);
		L.RegFunction("HandleHit", HandleHit);
		L.RegFunction("HandleDamage", HandleDamage);
		L.RegFunction("HandleBreakSkill", HandleBreakSkill);
		L.RegFunction("HandleSearchTarget", HandleSearchTarget);
		L.RegFunction("HandleEvent_HitFeedback", HandleEvent_HitFeedback);
		L.RegFunction("HandleEvent_CreatureDie", HandleEvent_CreatureDie);
		L.RegFunction("New", _Createcalrivio_SkillSyncStage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("server_pos", get_server_pos, set_server_pos);
		L.RegVar("uid_user", get_uid_user, set_uid_user);
		L.RegVar("skill_id", get_skill_id, set_skill_id);
		L.RegVar("skill_level", get_skill_level, set_skill_level);
		L.RegVar("skill_original_id", get_skill_original_id, set_skill_original_id);
		L.RegVar("progress_segment", get_progress_segment, set_progress_segment);
		L.RegVar("server_no", get_server_no, set_server_no);
		L.RegVar("last_progress_segment", get_last_progress_segment, set_last_progress_segment);
		L.RegVar("uid_select_target", get_uid_select_target, set_uid_select_target);
		L.RegVar("user_dir", get_user_dir, set_user_dir);
		L.RegVar("skill_dir", get_skill_dir, set_skill_dir);
		L.RegVar("select_pos", get_select_pos, set_select_pos);
		L.RegVar("joystick_dir", get_joystick_dir, set_joystick_dir);
		L.RegVar("forward_angle", get_forward_angle, set_forward_angle);
		L.RegVar("save_target_pos", get_save_target_pos, set_save_target_pos);
		L.RegVar("skill_target_pos_group", get_skill_target_pos_group, set_skill_target_pos_group);
		L.RegVar("skill_target_group", get_skill_target_group, set_skill_target_group);
		L.RegVar("target_num", get_target_num, set_target_num);
		L.RegVar("ok", get_ok, set_ok);
		L.RegVar("active", get_active, set_active);
		L.RegVar("is_finished", get_is_finished, set_is_finished);
		L.RegVar("run_background", get_run_background, set_run_background);
		L.RegVar("trigger_index", get_trigger_index, set_trigger_index);
		L.RegVar("wait_index", get_wait_index, set_wait_index);
		L.RegVar("is_endup", get_is_endup, set_is_endup);
		L.RegVar("is_prepare_notstopmove", get_is_prepare_notstopmove, set_is_prepare_notstopmove);
		L.RegVar("m_wait_period", get_m_wait_period, set_m_wait_period);
		L.RegVar("m_wait_is_waiting", get_m_wait_is_waiting, set_m_wait_is_waiting);
		L.RegVar("m_wait_expect_end_tick", get_m_wait_expect_end_tick, set_m_wait_expect_end_tick);
		L.RegVar("m_wait_begin_tick", get_m_wait_begin_tick, set_m_wait_begin_tick);
		L.RegVar("play_exhibit_context_id", get_play_exhibit_context_id, set_play_exhibit_context_id);
		L.RegVar("effect_context", get_effect_context, set_effect_context);
		L.RegVar("can_use_server_target_table", get_can_use_server_target_table, set_can_use_server_target_table);
		L.RegVar("prepare_can_move", get_prepare_can_move, set_prepare_can_move);
		L.RegVar("change_resed", get_change_resed, set_change_resed);
		// These constants put the values 1 (Auto) and 2 (Manual) on the class table under these
		// names, so Lua can compare against them instead of literal numbers.
		L.RegConstant("emSkillCastProp_CastMode_Auto", 1);
		L.RegConstant("emSkillCastProp_CastMode_Manual", 2);
		// A null setter makes isClientStage read-only through this binding; only get_isClientStage
		// below serves it.
		L.RegVar("isClientStage", get_isClientStage, null);
		L.EndClass();
	}

	/// <summary>
	/// New requires exactly one argument, a SkillSyncEntity checked by CheckObject. With zero or
	/// two arguments the call raises a Lua error naming the constructor and no stage is built.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_SkillSyncStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				calrivio.SkillSyncEntity arg0 = (calrivio.SkillSyncEntity)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.SkillSyncEntity));
				calrivio.SkillSyncStage obj = new calrivio.SkillSyncStage(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.SkillSyncStage.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Release takes only the stage. CheckObject&lt;SkillSyncStage&gt; accepts any value whose type
	/// is SkillSyncStage or derives from it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.Release();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing. A SkillClientStage value finds its own
	/// Sync_skill_target entry first, so this one serves plain SkillSyncStage values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sync_skill_target(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.Sync_skill_target();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Create needs six stack values: the stage, a SkillContext, a boolean, a number truncated
	/// toward zero to int, a Lua array converted to long[], and a vector. A wrong count or a failed
	/// type check raises a Lua error before Create runs, so a partly converted call never reaches
	/// the stage.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			torvefen.SkillContext arg0 = (torvefen.SkillContext)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.SkillContext));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			long[] arg3 = LuaInterface.ToLua.CheckNumberArray<long>(L, 5);
			// The vector is read with ToVector3 from slot 6, the last argument, so it is converted
			// after all the other checks have passed.
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			// Create's bool result is pushed back, so Lua gets one value from this call.
			bool o = obj.Create(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same six-slot layout and checks as Create, forwarded to CreateFromStruct, whose bool result
	/// is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateFromStruct(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			torvefen.SkillContext arg0 = (torvefen.SkillContext)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.SkillContext));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			long[] arg3 = LuaInterface.ToLua.CheckNumberArray<long>(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			bool o = obj.CreateFromStruct(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnCreate takes four stack values: the stage, an int taken by truncating a Lua number (5.7
	/// becomes 5), a long[] built from a Lua array, and a Vector3. It returns one boolean to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCreate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			long[] arg1 = LuaInterface.ToLua.CheckNumberArray<long>(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			bool o = obj.OnCreate(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage; extra arguments fail the count check rather than being ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same single-argument shape as Stop, forwarded to StopExhibit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopExhibit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.StopExhibit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Endup is overloaded in C#, so this callback picks the overload by argument count rather than
	/// by CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Endup(System.IntPtr L)
	{
		try
		{
			// The count includes the stage itself: stage:Endup() gives 1 and calls Endup(), while
			// stage:Endup(true) gives 2 and calls Endup(bool) after luaL_checkboolean accepts slot
			// 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
				obj.Endup();
				return 0;
			}
			else if (count == 2)
			{
				calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Endup(arg0);
				return 0;
			}
			else
			{
				// With three or more values, or none, no overload matches and a Lua error naming
				// Endup is raised.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.SkillSyncStage.Endup");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Run(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.Run();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The wait argument is a Lua number cast to int, which truncates toward zero, so BeginWait
	/// receives 300 when Lua passes 300.9.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BeginWait(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BeginWait(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearWait(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.ClearWait();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The tick argument is converted from a double to uint, dropping any fraction, so 1200.5
	/// arrives as 1200.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTickWait(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnTickWait(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckUnawakeFeedbackAndDamage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.CheckUnawakeFeedbackAndDamage();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckUnawakePreviousSegment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.CheckUnawakePreviousSegment();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckUnawakeCurrentSegment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.CheckUnawakeCurrentSegment();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckUnawakeAllSegment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.CheckUnawakeAllSegment();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the stage and two numbers, each truncated to int before the call, so passing 2.0 and
	/// 3.0 calls CheckUnawakeSegment(2, 3).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckUnawakeSegment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.CheckUnawakeSegment(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The SkillContext in slot 2 must pass CheckObject; the int result is pushed with
	/// lua_pushinteger as the single return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnActionUserSkillS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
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
	/// Slot 2 must hold a torvefen.SkillHitInfo; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleHit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			torvefen.SkillHitInfo arg0 = (torvefen.SkillHitInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.SkillHitInfo));
			obj.HandleHit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must hold a torvefen.stMsgActionPrepareDamageS. A SkillClientStage value uses the
	/// HandleDamage entry registered on its own table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleDamage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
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
	/// Slot 2 must hold a torvefen.stMsgActionBreakSkillS; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleBreakSkill(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			torvefen.stMsgActionBreakSkillS arg0 = (torvefen.stMsgActionBreakSkillS)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.stMsgActionBreakSkillS));
			obj.HandleBreakSkill(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must hold a torvefen.stMsgActionSearchTargetSC. The bool result of HandleSearchTarget
	/// is pushed as the only return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleSearchTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			torvefen.stMsgActionSearchTargetSC arg0 = (torvefen.stMsgActionSearchTargetSC)LuaInterface.ToLua.CheckObject(L, 2, typeof(torvefen.stMsgActionSearchTargetSC));
			bool o = obj.HandleSearchTarget(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleEvent_HitFeedback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.HandleEvent_HitFeedback();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the stage and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleEvent_CreatureDie(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)LuaInterface.ToLua.CheckObject<calrivio.SkillSyncStage>(L, 1);
			obj.HandleEvent_CreatureDie();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every accessor from here on follows the same shape: slot 1 is the stage, slot 2 is the new
	/// value for setters, and the catch passes o so a nil stage produces the fixed message naming
	/// the member. Getters report one result; setters report zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_server_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type test; the cast on the next line throws if slot 1 holds another
			// C# type, and the catch converts that into a Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			// Vector3 is a struct, so this reads a copy. Changing the vector on the Lua side
			// therefore leaves the stage unchanged until a whole vector is assigned back through
			// set_server_pos.
			UnityEngine.Vector3 ret = obj.server_pos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When slot 1 was nil, o is still null here and the error carries the given nil-value
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_pos on a nil value");
		}
	}

	/// <summary>
	/// The whole vector is replaced at once from slot 2 via ToVector3; there is no per-component
	/// setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_server_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.server_pos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_pos on a nil value");
		}
	}

	/// <summary>
	/// The long goes out through ToLua.Push, ToLua's 64-bit path, rather than lua_pushnumber, which
	/// matches the tolua_checkint64 read in the setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uid_user(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long ret = obj.uid_user;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uid_user on a nil value");
		}
	}

	/// <summary>
	/// tolua_checkint64 reads slot 2 as a 64-bit integer and raises a Lua error if it cannot
	/// convert it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uid_user(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.uid_user = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uid_user on a nil value");
		}
	}

	/// <summary>
	/// An int is pushed with lua_pushinteger, so Lua receives a whole number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.skill_id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_id on a nil value");
		}
	}

	/// <summary>
	/// The Lua number is truncated toward zero before storage, so assigning 1001.6 stores 1001 and
	/// -1.5 stores -1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.skill_id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_id on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_level(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.skill_level;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_level on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_level(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.skill_level = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_level on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_original_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.skill_original_id;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_original_id on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id; a non-number raises a Lua error from luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_original_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.skill_original_id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_original_id on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_progress_segment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.progress_segment;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index progress_segment on a nil value");
		}
	}

	/// <summary>
	/// Stored after truncation to int, so 2.9 becomes 2. Nothing here ties it to
	/// last_progress_segment; each field is set on its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_progress_segment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.progress_segment = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index progress_segment on a nil value");
		}
	}

	/// <summary>
	/// A uint is pushed with lua_pushnumber as a double, which holds every uint value exactly,
	/// including 4294967295.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_server_no(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint ret = obj.server_no;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_no on a nil value");
		}
	}

	/// <summary>
	/// The double is cast to uint and any fraction is dropped, so 17.8 stores 17.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_server_no(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.server_no = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_no on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_last_progress_segment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.last_progress_segment;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index last_progress_segment on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_last_progress_segment(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.last_progress_segment = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index last_progress_segment on a nil value");
		}
	}

	/// <summary>
	/// Uses the same 64-bit push as get_uid_user, not lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uid_select_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long ret = obj.uid_select_target;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uid_select_target on a nil value");
		}
	}

	/// <summary>
	/// Read with tolua_checkint64 like set_uid_user, so values are not routed through int
	/// truncation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uid_select_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.uid_select_target = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uid_select_target on a nil value");
		}
	}

	/// <summary>
	/// Same Vector3 copy semantics as server_pos: edit the vector in Lua, then assign it back to
	/// apply it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_user_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 ret = obj.user_dir;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index user_dir on a nil value");
		}
	}

	/// <summary>
	/// Replaces the whole user_dir vector from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_user_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.user_dir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index user_dir on a nil value");
		}
	}

	/// <summary>
	/// Returns a copy of the skill_dir struct.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 ret = obj.skill_dir;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_dir on a nil value");
		}
	}

	/// <summary>
	/// Replaces the whole skill_dir vector from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.skill_dir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_dir on a nil value");
		}
	}

	/// <summary>
	/// Returns a copy of the select_pos struct.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_select_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 ret = obj.select_pos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index select_pos on a nil value");
		}
	}

	/// <summary>
	/// Replaces the whole select_pos vector from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_select_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.select_pos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index select_pos on a nil value");
		}
	}

	/// <summary>
	/// Returns a copy of the joystick_dir struct.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_joystick_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 ret = obj.joystick_dir;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index joystick_dir on a nil value");
		}
	}

	/// <summary>
	/// Replaces the whole joystick_dir vector from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_joystick_dir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.joystick_dir = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index joystick_dir on a nil value");
		}
	}

	/// <summary>
	/// A float widened to a double for Lua; the widening is exact.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_forward_angle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			float ret = obj.forward_angle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index forward_angle on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber's double is narrowed to float, so for example 45.1 is stored as the nearest
	/// float, about 45.0999985.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_forward_angle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.forward_angle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index forward_angle on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_save_target_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.save_target_pos;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index save_target_pos on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean rejects non-boolean values, so Lua truthiness does not apply: assigning 1
	/// or nil raises an error instead of storing true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_save_target_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.save_target_pos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index save_target_pos on a nil value");
		}
	}

	/// <summary>
	/// The Vector3[] is handed to ToLua.Push as an array; this binding has no way to set a single
	/// element by index.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_target_pos_group(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3[] ret = obj.skill_target_pos_group;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_target_pos_group on a nil value");
		}
	}

	/// <summary>
	/// CheckStructArray&lt;Vector3&gt; builds a Vector3[] from slot 2 and raises an error if it
	/// cannot, then the field's array reference is replaced as a whole.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_target_pos_group(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.skill_target_pos_group = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_target_pos_group on a nil value");
		}
	}

	/// <summary>
	/// The long[] is handed to ToLua.Push as an array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skill_target_group(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long[] ret = obj.skill_target_group;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_target_group on a nil value");
		}
	}

	/// <summary>
	/// CheckNumberArray&lt;long&gt; converts the Lua array in slot 2 to a long[], the same
	/// conversion used for the target arguments of Create and OnCreate, and the field gets that
	/// array as a whole.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skill_target_group(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			long[] arg0 = LuaInterface.ToLua.CheckNumberArray<long>(L, 2);
			obj.skill_target_group = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skill_target_group on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id. The binding keeps target_num and skill_target_group separate,
	/// so setting one does not change the other.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_num(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.target_num;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target_num on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_num(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.target_num = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target_num on a nil value");
		}
	}

	/// <summary>
	/// Pushes the ok flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ok(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.ok;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ok on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ok(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ok = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ok on a nil value");
		}
	}

	/// <summary>
	/// Pushes the active flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_active(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.active;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_active(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.active = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}

	/// <summary>
	/// Pushes the is_finished flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_finished(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.is_finished;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_finished on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_finished(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_finished = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_finished on a nil value");
		}
	}

	/// <summary>
	/// Pushes the run_background flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_run_background(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.run_background;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index run_background on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_run_background(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.run_background = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index run_background on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_trigger_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.trigger_index;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger_index on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_trigger_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.trigger_index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger_index on a nil value");
		}
	}

	/// <summary>
	/// Same integer read as skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_wait_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.wait_index;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wait_index on a nil value");
		}
	}

	/// <summary>
	/// Same int truncation as set_skill_id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_wait_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wait_index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wait_index on a nil value");
		}
	}

	/// <summary>
	/// Pushes is_endup as a Lua boolean. This is a plain field read and does not call Endup.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_endup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.is_endup;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_endup on a nil value");
		}
	}

	/// <summary>
	/// Writing this flag only sets the field; it does not run Endup.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_endup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_endup = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_endup on a nil value");
		}
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_prepare_notstopmove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.is_prepare_notstopmove;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_prepare_notstopmove on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_prepare_notstopmove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_prepare_notstopmove = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_prepare_notstopmove on a nil value");
		}
	}

	/// <summary>
	/// An int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_wait_period(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int ret = obj.m_wait_period;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_period on a nil value");
		}
	}

	/// <summary>
	/// Truncated to int like set_skill_id. This only writes the field and does not run BeginWait.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_wait_period(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_wait_period = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_period on a nil value");
		}
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_wait_is_waiting(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.m_wait_is_waiting;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_is_waiting on a nil value");
		}
	}

	/// <summary>
	/// Writing the flag directly bypasses BeginWait and ClearWait, which are bound separately
	/// above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_wait_is_waiting(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.m_wait_is_waiting = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_is_waiting on a nil value");
		}
	}

	/// <summary>
	/// A uint pushed as a double, which is exact for the full uint range.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_wait_expect_end_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint ret = obj.m_wait_expect_end_tick;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_expect_end_tick on a nil value");
		}
	}

	/// <summary>
	/// Stored after the double-to-uint cast, dropping any fraction, as in set_server_no.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_wait_expect_end_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_wait_expect_end_tick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_expect_end_tick on a nil value");
		}
	}

	/// <summary>
	/// A uint pushed as a double, as in get_m_wait_expect_end_tick.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_wait_begin_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint ret = obj.m_wait_begin_tick;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_begin_tick on a nil value");
		}
	}

	/// <summary>
	/// Stored after the same double-to-uint cast as set_m_wait_expect_end_tick.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_wait_begin_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_wait_begin_tick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_wait_begin_tick on a nil value");
		}
	}

	/// <summary>
	/// Pushed with lua_pushstring as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_play_exhibit_context_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			string ret = obj.play_exhibit_context_id;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index play_exhibit_context_id on a nil value");
		}
	}

	/// <summary>
	/// CheckString refuses non-string values in slot 2 with a Lua error before the field is
	/// written.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_play_exhibit_context_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.play_exhibit_context_id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index play_exhibit_context_id on a nil value");
		}
	}

	/// <summary>
	/// PushObject hands the EntitySkillEffectContext to Lua as a C# object, so Lua works with that
	/// object rather than a table of its fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_effect_context(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			calrivio.EntitySkillEffectContext ret = obj.effect_context;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index effect_context on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must pass the CheckObject test for EntitySkillEffectContext before the field is
	/// replaced.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_effect_context(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			calrivio.EntitySkillEffectContext arg0 = (calrivio.EntitySkillEffectContext)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.EntitySkillEffectContext));
			obj.effect_context = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index effect_context on a nil value");
		}
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_can_use_server_target_table(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.can_use_server_target_table;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index can_use_server_target_table on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_can_use_server_target_table(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.can_use_server_target_table = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index can_use_server_target_table on a nil value");
		}
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_prepare_can_move(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.prepare_can_move;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index prepare_can_move on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_prepare_can_move(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.prepare_can_move = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index prepare_can_move on a nil value");
		}
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_change_resed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool ret = obj.change_resed;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index change_resed on a nil value");
		}
	}

	/// <summary>
	/// Same strict boolean check as set_save_target_pos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_change_resed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.change_resed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index change_resed on a nil value");
		}
	}

	/// <summary>
	/// The only accessor for isClientStage, which was registered with no setter. For a
	/// SkillClientStage value, its own get_isClientStage entry is found first.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isClientStage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.SkillSyncStage obj = (calrivio.SkillSyncStage)o;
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
