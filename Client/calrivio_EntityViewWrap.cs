/*
 * Exposes calrivio.EntityView to Lua scripts through the tolua LuaInterface layer. Register is
 * called once with a LuaState and declares the class under the Lua name "EntityView", mapping each
 * Lua-visible name to one static callback in this class. Each callback receives only the raw
 * lua_State pointer and reads its arguments from fixed stack slots. It converts them to C# types,
 * forwards them to the matching EntityView member and pushes any result back, and the integer it
 * returns is the number of values it left on the Lua stack. Instance callbacks expect the
 * EntityView in slot 1, so Lua must call them with colon syntax, while static ones such as
 * CreateEntityView read their first real argument from slot 1. A C# exception inside a callback is
 * caught and passed to toluaL_exception, which reports it as a Lua error instead of letting it
 * unwind through native code.
 */
using LuaInterface;

/// <summary>
/// Holds no fields or state of its own; every member is a static bridge between the Lua stack and
/// calrivio.EntityView, so all entity state lives in EntityView instances and statics.
/// </summary>
public class calrivio_EntityViewWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registration: every RegFunction and RegVar issued
	/// between them attaches to the EntityView class table, so a new binding must be added before
	/// EndClass or it lands outside the class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The third argument is the name Lua code uses to reach this class; the null second
		// argument passes no base type. Renaming the string breaks every script that indexes
		// EntityView by that name.
		L.BeginClass(typeof(calrivio.EntityView), null, "EntityView");
		// Each string is the exact key Lua indexes on the class table, and Lua keys are
		// case-sensitive, so "setDirection" must be called with that lower-case first letter while
		// "Destroy" keeps its capital.
		L.RegFunction("setDirection", setDirection);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SetString", SetString);
		L.RegFunction("SetInteger", SetInteger);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("SetDouble", SetDouble);
		L.RegFunction("SetLongInteger", SetLongInteger);
		L.RegFunction("SetBoolean", SetBoolean);
		L.RegFunction("SetVector3", SetVector3);
		// The Get calls mirror the Set calls above one for one, each taking the same integer key
		// type in slot 2, so a script pairs SetFloat with GetFloat using the same key number.
		L.RegFunction("GetString", GetString);
		L.RegFunction("GetInteger", GetInteger);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("GetDouble", GetDouble);
		L.RegFunction("GetLongInteger", GetLongInteger);
		L.RegFunction("GetBoolean", GetBoolean);
		L.RegFunction("GetVector3", GetVector3);
		L.RegFunction("SetLogicEntity", SetLogicEntity);
		L.RegFunction("TriggerEvent", TriggerEvent);
		L.RegFunction("RegisterEvent", RegisterEvent);
		L.RegFunction("UnregisterEvent", UnregisterEvent);
		L.RegFunction("UnregisterAllEvent", UnregisterAllEvent);
		L.RegFunction("RegisterVote", RegisterVote);
		L.RegFunction("UnregisterVote", UnregisterVote);
		L.RegFunction("GetVirtualNode", GetVirtualNode);
		L.RegFunction("SetCollider", SetCollider);
		L.RegFunction("SetObstacle", SetObstacle);
		L.RegFunction("DisableObstacle", DisableObstacle);
		L.RegFunction("ChangeBodyPart", ChangeBodyPart);
		L.RegFunction("UseEntityBodyPart", UseEntityBodyPart);
		L.RegFunction("GetBodyPart", GetBodyPart);
		L.RegFunction("SetShadowQuadVisiable", SetShadowQuadVisiable);
		L.RegFunction("SetEffectsVisiable", SetEffectsVisiable);
		L.RegFunction("SetVisiable", SetVisiable);
		L.RegFunction("SetBodyPartVisiable", SetBodyPartVisiable);
		L.RegFunction("ChangeAnimatorController", ChangeAnimatorController);
		L.RegFunction("ChangeBodyPartScale", ChangeBodyPartScale);
		L.RegFunction("ChangeAnimationEventList", ChangeAnimationEventList);
		L.RegFunction("IsAnimationEventListLoaded", IsAnimationEventListLoaded);
		L.RegFunction("ChangeAnimatorSpeedScale", ChangeAnimatorSpeedScale);
		L.RegFunction("ChangeAnimatorStateSpeedScale", ChangeAnimatorStateSpeedScale);
		L.RegFunction("ChangeBodyPartAttachNode", ChangeBodyPartAttachNode);
		L.RegFunction("GetBodyPartStandAnim", GetBodyPartStandAnim);
		L.RegFunction("SetBodyPartStandAnim", SetBodyPartStandAnim);
		L.RegFunction("GetBodyPartMoveAnim", GetBodyPartMoveAnim);
		L.RegFunction("SetBodyPartMoveAnim", SetBodyPartMoveAnim);
		L.RegFunction("EnableAnimationBlend", EnableAnimationBlend);
		// Members with several C# overloads, such as Play, CrossFade, dodgeBegin and
		// SamplePosition, are registered once each; the single callback chooses the overload
		// itself by counting the arguments on the stack.
		L.RegFunction("Play", Play);
		L.RegFunction("CrossFade", CrossFade);
		L.RegFunction("GetAnimationClipLength", GetAnimationClipLength);
		L.RegFunction("Move", Move);
		L.RegFunction("MoveCSharp", MoveCSharp);
		L.RegFunction("PlayExhibit", PlayExhibit);
		L.RegFunction("StopExhibit", StopExhibit);
		L.RegFunction("IsExhibitPlaying", IsExhibitPlaying);
		L.RegFunction("AddDynamicFrame", AddDynamicFrame);
		L.RegFunction("RemoveDynamicFrame", RemoveDynamicFrame);
		L.RegFunction("PreloadDodgeMotionCurve", PreloadDodgeMotionCurve);
		L.RegFunction("PreloadAnimOverrideInfo", PreloadAnimOverrideInfo);
		L.RegFunction("PreloadAnimState", PreloadAnimState);
		L.RegFunction("switchToDodgeMode", switchToDodgeMode);
		L.RegFunction("BackToGroundMode", BackToGroundMode);
		L.RegFunction("dodgeBegin", dodgeBegin);
		L.RegFunction("gravityFallBegin", gravityFallBegin);
		L.RegFunction("revertNormalMove", revertNormalMove);
		L.RegFunction("AddChildAnimaPart", AddChildAnimaPart);
		L.RegFunction("RemoveChildAnimaPart", RemoveChildAnimaPart);
		L.RegFunction("SetSkeleton", SetSkeleton);
		L.RegFunction("SetWeapon", SetWeapon);
		L.RegFunction("SetPartMesh", SetPartMesh);
		L.RegFunction("UpdateActorForm", UpdateActorForm);
		L.RegFunction("SetSubBodyPart", SetSubBodyPart);
		L.RegFunction("AddSkillSpeed", AddSkillSpeed);
		L.RegFunction("ClrSkillSpeed", ClrSkillSpeed);
		L.RegFunction("UpdateFollowers", UpdateFollowers);
		L.RegFunction("UpdateSwimmingState", UpdateSwimmingState);
		L.RegFunction("SubEntityPartAttachedEvent", SubEntityPartAttachedEvent);
		L.RegFunction("UnsubEntityPartAttachedEvent", UnsubEntityPartAttachedEvent);
		L.RegFunction("GetAnimAbortCondition", GetAnimAbortCondition);
		L.RegFunction("SetAnimAbortCondition", SetAnimAbortCondition);
		L.RegFunction("ClrAnimAbortCondition", ClrAnimAbortCondition);
		L.RegFunction("SubAnimStateLeave", SubAnimStateLeave);
		L.RegFunction("UnsubAnimStateLeave", UnsubAnimStateLeave);
		L.RegFunction("SetFootPrint", SetFootPrint);
		L.RegFunction("EnableFootEffect", EnableFootEffect);
		L.RegFunction("SetMaxShowPrintNum", SetMaxShowPrintNum);
		L.RegFunction("SetPrintShowInterval", SetPrintShowInterval);
		L.RegFunction("SetMountScaleInv", SetMountScaleInv);
		L.RegFunction("SetFloatageHeightOffset", SetFloatageHeightOffset);
		// From here down to CreateTinyEntity the registered callbacks wrap static EntityView
		// methods, so Lua calls them as EntityView.Name(...) with a dot and no instance in slot 1.
		L.RegFunction("SamplePosition", SamplePosition);
		L.RegFunction("GetEntityView", GetEntityView);
		L.RegFunction("GetEntityViewFromGameObject", GetEntityViewFromGameObject);
		L.RegFunction("CreateEntityView", CreateEntityView);
		L.RegFunction("CopyEntityView", CopyEntityView);
		L.RegFunction("DestroyEntityView", DestroyEntityView);
		L.RegFunction("SetMainPlayer", SetMainPlayer);
		L.RegFunction("ChangeGameState", ChangeGameState);
		L.RegFunction("PreloadExhibit", PreloadExhibit);
		L.RegFunction("CreateEffect", CreateEffect);
		L.RegFunction("OnChangeScene", OnChangeScene);
		L.RegFunction("OnDestroyScene", OnDestroyScene);
		L.RegFunction("RegisterStaticEvent", RegisterStaticEvent);
		L.RegFunction("RegisterStaticVote", RegisterStaticVote);
		L.RegFunction("CreateTinyEntity", CreateTinyEntity);
		// Installing the __tostring metamethod makes tostring(view) and print(view) in Lua produce
		// text through ToLua.op_ToString instead of a bare userdata address.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and a setter callback under one property name; MaxTileEntityNum
		// through CrowdedTogetherFlag are static on EntityView, so a change made through any
		// reference is seen by all entity views.
		L.RegVar("MaxTileEntityNum", get_MaxTileEntityNum, set_MaxTileEntityNum);
		L.RegVar("ShadowQuadPrefabPath", get_ShadowQuadPrefabPath, set_ShadowQuadPrefabPath);
		L.RegVar("GroundCheckMask", get_GroundCheckMask, set_GroundCheckMask);
		L.RegVar("lodMinDistance", get_lodMinDistance, set_lodMinDistance);
		L.RegVar("lodMaxDistance", get_lodMaxDistance, set_lodMaxDistance);
		L.RegVar("HeroLongPath", get_HeroLongPath, set_HeroLongPath);
		L.RegVar("HeroLongPathBeginIndex", get_HeroLongPathBeginIndex, set_HeroLongPathBeginIndex);
		L.RegVar("HeroLongPathEndIndex", get_HeroLongPathEndIndex, set_HeroLongPathEndIndex);
		L.RegVar("ZoneForceLowModel", get_ZoneForceLowModel, set_ZoneForceLowModel);
		L.RegVar("CrowdedTogetherFlag", get_CrowdedTogetherFlag, set_CrowdedTogetherFlag);
		// A null setter leaves the property with a getter only, so EntityId, destroyed, transform,
		// IsSwimming, IsPerson, physicsMoving and enableSwimming can be read but are given no
		// assignment path from Lua.
		L.RegVar("EntityId", get_EntityId, null);
		L.RegVar("destroyed", get_destroyed, null);
		L.RegVar("LiteMode", get_LiteMode, set_LiteMode);
		L.RegVar("CloakMode", get_CloakMode, set_CloakMode);
		L.RegVar("transform", get_transform, null);
		L.RegVar("position", get_position, set_position);
		L.RegVar("forward", get_forward, set_forward);
		// dontSampleHeight is the reverse case: a null getter with a setter, so scripts can assign
		// it but are given no callback to read it back.
		L.RegVar("dontSampleHeight", null, set_dontSampleHeight);
		L.RegVar("IsSwimming", get_IsSwimming, null);
		L.RegVar("IsPerson", get_IsPerson, null);
		// physicsMoving and enableSwimming are read from static EntityView members even though
		// they sit on the same class table as per-instance properties such as position.
		L.RegVar("physicsMoving", get_physicsMoving, null);
		L.RegVar("enableSwimming", get_enableSwimming, null);
		// EndClass finishes the class table; registrations after this point would not belong to
		// EntityView.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a target that native Lua code may call through a
	/// LuaCSFunction pointer, which ahead-of-time compiled runtimes need for static methods handed
	/// to native code; every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setDirection(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver: view:setDirection(90) puts view in slot 1 and 90 in
			// slot 2, giving 2; a different count is rejected here before the object is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds an EntityView; a dot-style call
			// view.setDirection(90) puts the number in slot 1 and fails at this check.
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			// luaL_checknumber yields a double, which is narrowed to the float the C# method
			// takes, so very precise Lua values lose digits here.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setDirection(arg0);
			// Returning 0 tells Lua that no results were pushed, so the Lua call expression
			// evaluates to nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// Whatever toluaL_exception returns is handed straight back to Lua, so the exception
			// surfaces to the script as an error raised by this call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver and pushes nothing back, so the script gets no confirmation value
	/// from the destroy call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stores a string under an integer key: slot 2 is the key and slot 3 the value, with three
	/// slots counted including the receiver.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			// The key arrives as a Lua double and the cast truncates toward zero, so 3.7 becomes
			// key 3 and -1.2 becomes key -1; fractional keys written in Lua therefore collapse
			// onto whole keys.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckString rejects slot 3 unless it can be read as a string; the string is
			// converted to a C# string before being forwarded.
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same key-and-value layout as SetString, but slot 3 is also cast from double to int, so 2.9
	/// is stored as 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetInteger(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 is narrowed from double to float before SetFloat, so a value such as 0.1 is stored at
	/// float precision rather than the double the script held.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetFloat(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike SetFloat, slot 3 stays a double, so the value keeps the full precision of a Lua
	/// number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			double arg1 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetDouble(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The key still goes through a double-to-int cast, but the value is read by tolua_checkint64
	/// as a 64-bit integer rather than being narrowed through the float path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLongInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// tolua_checkint64 reads slot 3 as a long, so entity-style identifiers are forwarded
			// as long.
			long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
			obj.SetLongInteger(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 is read as a boolean with luaL_checkboolean rather than by Lua truthiness, so the
	/// check decides what counts as a valid flag, not the SetBoolean call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBoolean(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBoolean(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 is converted with ToVector3, which reads a Lua-side Vector3 value into a
	/// UnityEngine.Vector3 struct.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVector3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetVector3(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the string stored under the key in slot 2 and pushes it as a single Lua result, hence
	/// the return of 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			// The same double-to-int truncation as the setters applies, so GetString(3.7) reads
			// key 3, matching what SetString(3.7, ...) wrote.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the stored value with lua_pushinteger, so the script receives it as a whole number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetInteger(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is widened to a Lua number when pushed; the value itself was already
	/// limited to float precision by SetFloat.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = obj.GetFloat(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			double o = obj.GetDouble(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the long through the ToLua.Push overload for long instead of lua_pushnumber, so the
	/// 64-bit value reaches Lua through the library's int64 path rather than being converted to a
	/// double here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLongInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			long o = obj.GetLongInteger(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes a real Lua boolean, so scripts can test the result directly in an if statement.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBoolean(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.GetBoolean(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Vector3 result is pushed through ToLua.Push, which hands Lua a Vector3 value rather than
	/// three separate numbers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVector3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetVector3(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be a Lua table; CheckLuaTable wraps it in a LuaTable handle, so the EntityView
	/// receives a reference to the script's table and not a converted C# structure.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLogicEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.SetLogicEntity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Raises an event on this view: slot 2 is the integer event id and slot 3 the argument object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TriggerEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The non-generic CheckObject with typeof(calrivio.IEventArgs) checks slot 3 against
			// that interface type before it is cast and forwarded.
			calrivio.IEventArgs arg1 = (calrivio.IEventArgs)LuaInterface.ToLua.CheckObject(L, 3, typeof(calrivio.IEventArgs));
			obj.TriggerEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 must be a Lua function; CheckDelegate wraps it as a calrivio.UtilEventHandler so C#
	/// event code can invoke it later under the id from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.UtilEventHandler arg1 = (calrivio.UtilEventHandler)LuaInterface.ToLua.CheckDelegate<calrivio.UtilEventHandler>(L, 3);
			obj.RegisterEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same id and handler shape as RegisterEvent; the delegate is rebuilt from slot 3 on
	/// every call, and whether it matches the registered one is decided inside
	/// EntityView.UnregisterEvent.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.UtilEventHandler arg1 = (calrivio.UtilEventHandler)LuaInterface.ToLua.CheckDelegate<calrivio.UtilEventHandler>(L, 3);
			obj.UnregisterEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is read, so all registrations are dropped in one call without the script
	/// naming ids or handlers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterAllEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.UnregisterAllEvent();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as RegisterEvent, with the Lua function in slot 3 wrapped as a
	/// calrivio.UtilVoteHandler instead of an event handler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterVote(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.UtilVoteHandler arg1 = (calrivio.UtilVoteHandler)LuaInterface.ToLua.CheckDelegate<calrivio.UtilVoteHandler>(L, 3);
			obj.RegisterVote(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors RegisterVote's arguments; removal depends on how EntityView.UnregisterVote matches
	/// the newly wrapped delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterVote(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.UtilVoteHandler arg1 = (calrivio.UtilVoteHandler)LuaInterface.ToLua.CheckDelegate<calrivio.UtilVoteHandler>(L, 3);
			obj.UnregisterVote(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up a Transform by an integer in slot 2 and a string in slot 3, then pushes the
	/// Transform as a single Unity object result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVirtualNode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Transform o = obj.GetVirtualNode(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses between two C# overloads by the number of stack slots instead of a fixed count
	/// check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCollider(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every slot including the receiver and any nil passed explicitly:
			// view:SetCollider(c, s) gives 3 and view:SetCollider(c, s, true) gives 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three slots means receiver plus two vectors, forwarded to the two-parameter
			// SetCollider.
			if (count == 3)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				obj.SetCollider(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetCollider(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any count other than 3 or 4, such as view:SetCollider(c), ends here with an
				// error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.SetCollider");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike SetCollider this has one form only: receiver, two vectors and a boolean, exactly four
	/// slots.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObstacle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetObstacle(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver; it is the counterpart that scripts call after SetObstacle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisableObstacle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.DisableObstacle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is an integer part index and slot 3 a string, forwarded unchanged to ChangeBodyPart.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeBodyPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ChangeBodyPart(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs four slots: an integer part index, a 64-bit value read with tolua_checkint64 from slot
	/// 3, and a string in slot 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UseEntityBodyPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.UseEntityBodyPart(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the GameObject for the integer part index in slot 2 as one Unity object result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBodyPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetBodyPart(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean after the receiver; the flag is forwarded to SetShadowQuadVisiable.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetShadowQuadVisiable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetShadowQuadVisiable(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same one-boolean shape as SetShadowQuadVisiable, forwarded to SetEffectsVisiable.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectsVisiable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEffectsVisiable(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on slot count: 2 slots call SetVisiable with one flag, 3 slots with two flags,
	/// and any other count is reported as invalid arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVisiable(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// view:SetVisiable(true) gives receiver plus one boolean, 2 slots.
			if (count == 2)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.SetVisiable(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetVisiable(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.SetVisiable");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is an integer part index and slot 3 the visibility flag for that part.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBodyPartVisiable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBodyPartVisiable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer index in slot 2 and string in slot 3, forwarded to ChangeAnimatorController.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeAnimatorController(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ChangeAnimatorController(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The scale in slot 3 is narrowed to float; the index in slot 2 is truncated to int as in the
	/// other part calls.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeBodyPartScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeBodyPartScale(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same index-plus-string layout as ChangeAnimatorController, forwarded to
	/// ChangeAnimationEventList.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeAnimationEventList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ChangeAnimationEventList(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns two Lua results: the boolean from the call and the string written to its out
	/// parameter, so scripts write ok, s = view:IsAnimationEventListLoaded(i, nil).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsAnimationEventListLoaded(System.IntPtr L)
	{
		try
		{
			// The expected count of 3 includes a slot for the out parameter; only slots 1 and 2
			// are read, so the third value is a placeholder and its content is ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// arg1 starts unassigned and is filled by the out parameter inside the call, then
			// pushed as the second result.
			string arg1;
			bool o = obj.IsAnimationEventListLoaded(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.LuaDLL.lua_pushstring(L, arg1);
			// Returning 2 matches the two pushes above: boolean first, string second.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer index in slot 2 and a float speed scale in slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeAnimatorSpeedScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeAnimatorSpeedScale(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four slots: an integer index, a string state name and a float scale, in that order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeAnimatorStateSpeedScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.ChangeAnimatorStateSpeedScale(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both arguments are integers, each truncated from the Lua double before being forwarded.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeBodyPartAttachNode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeBodyPartAttachNode(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes one string result read for the integer part index in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBodyPartStandAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetBodyPartStandAnim(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets the string counterpart of GetBodyPartStandAnim for the part index in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBodyPartStandAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetBodyPartStandAnim(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetBodyPartStandAnim, returning one string from GetBodyPartMoveAnim.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBodyPartMoveAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetBodyPartMoveAnim(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets the string counterpart read by GetBodyPartMoveAnim.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBodyPartMoveAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetBodyPartMoveAnim(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer index in slot 2 and an on or off flag in slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableAnimationBlend(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.EnableAnimationBlend(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks between two Play overloads by slot count; both share the first three arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// view:Play(i, name, t) gives 4 slots: index, string name and float, forwarded to the
			// three-parameter Play.
			if (count == 4)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.Play(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.Play(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, for example a call missing the float, ends here with an error
				// naming Play.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.Play");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern as Play with one more float: 5 slots choose the four-parameter CrossFade and 6
	/// slots add an integer for the five-parameter one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CrossFade(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// view:CrossFade(i, name, a, b) gives 5 slots, both floats narrowed from Lua doubles.
			if (count == 5)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.CrossFade(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.CrossFade(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.CrossFade");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one number: the float from GetAnimationClipLength for the integer index and string
	/// name supplied.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAnimationClipLength(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			float o = obj.GetAnimationClipLength(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 must be convertible to a Vector3 array by CheckStructArray, giving the point list
	/// handed to Move together with the index and flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Move(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The Lua array of Vector3 values is converted into a C# UnityEngine.Vector3[] before
			// the call.
			UnityEngine.Vector3[] arg1 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.Move(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like Move, but slot 3 carries a calrivio.CommandMoveBase_CSharp object checked by type
	/// instead of a point array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveCSharp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.CommandMoveBase_CSharp arg1 = (calrivio.CommandMoveBase_CSharp)LuaInterface.ToLua.CheckObject(L, 3, typeof(calrivio.CommandMoveBase_CSharp));
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.MoveCSharp(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one argument, a calrivio.EntitySkillEffectContext checked by type in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayExhibit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			calrivio.EntitySkillEffectContext arg0 = (calrivio.EntitySkillEffectContext)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.EntitySkillEffectContext));
			obj.PlayExhibit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three forms are told apart by slot count and, for the two-slot case, by the type found in
	/// slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopExhibit(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test runs first, so view:StopExhibit("name") always takes this branch
			// before the delegate test is tried.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.StopExhibit(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Func<calrivio.EntitySkillEffectContext, bool>>(L, 2))
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				// CheckDelegate wraps the Lua function so StopExhibit can call it with each
				// context and read back a bool.
				System.Func<calrivio.EntitySkillEffectContext, bool> arg0 = (System.Func<calrivio.EntitySkillEffectContext, bool>)LuaInterface.ToLua.CheckDelegate<System.Func<calrivio.EntitySkillEffectContext, bool>>(L, 2);
				obj.StopExhibit(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.StopExhibit(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, or 2 slots holding a value that passes neither type test, is
				// reported as invalid arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.StopExhibit");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one boolean for the integer index and string name given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsExhibitPlaying(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			bool o = obj.IsExhibitPlaying(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must hold an AnimationEventStruct, checked by type before AddDynamicFrame receives
	/// it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDynamicFrame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			AnimationEventStruct arg0 = (AnimationEventStruct)LuaInterface.ToLua.CheckObject(L, 2, typeof(AnimationEventStruct));
			obj.AddDynamicFrame(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two forms: 2 slots pass the AnimationEventStruct itself, 4 slots pass an integer, a string
	/// and a second integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveDynamicFrame(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// view:RemoveDynamicFrame(frame) gives 2 slots and forwards the struct object.
			if (count == 2)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				AnimationEventStruct arg0 = (AnimationEventStruct)LuaInterface.ToLua.CheckObject(L, 2, typeof(AnimationEventStruct));
				obj.RemoveDynamicFrame(arg0);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.RemoveDynamicFrame(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.RemoveDynamicFrame");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer in slot 2 and string in slot 3, forwarded to PreloadDodgeMotionCurve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadDodgeMotionCurve(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.PreloadDodgeMotionCurve(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same integer-then-string layout as PreloadDodgeMotionCurve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadAnimOverrideInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.PreloadAnimOverrideInfo(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The order differs from the other preload calls: the string comes first in slot 2 and the
	/// integer second in slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadAnimState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.PreloadAnimState(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; no arguments and no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int switchToDodgeMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.switchToDodgeMode();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the counterpart call that scripts use after switchToDodgeMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BackToGroundMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.BackToGroundMode();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five overloads chosen purely by slot count, each adding one trailing argument to the
	/// previous form.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int dodgeBegin(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// 2 slots: receiver and a Vector3 only.
			if (count == 2)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				obj.dodgeBegin(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.dodgeBegin(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.dodgeBegin(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.dodgeBegin(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.dodgeBegin(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// A call with only the receiver, or with more than five arguments, reaches this
				// error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.dodgeBegin");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Vector3 in slot 2 and a float in slot 3, exactly three slots.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gravityFallBegin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.gravityFallBegin(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean argument, forwarded to revertNormalMove.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int revertNormalMove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.revertNormalMove(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two integers after the receiver, each truncated from a Lua double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddChildAnimaPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AddChildAnimaPart(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-integer layout as AddChildAnimaPart.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveChildAnimaPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveChildAnimaPart(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer in slot 2 and a flag in slot 3, forwarded to SetSkeleton.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSkeleton(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetSkeleton(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer in slot 2 followed by two boolean flags in slots 3 and 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetWeapon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetWeapon(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be a calrivio.EntityBodyPart object, checked by type, followed by an integer and
	/// a flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPartMesh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			calrivio.EntityBodyPart arg0 = (calrivio.EntityBodyPart)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.EntityBodyPart));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetPartMesh(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs six slots: four integers in slots 2 to 5 and a boolean in slot 6, all passed on in
	/// that order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateActorForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.UpdateActorForm(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument layout as SetPartMesh: an EntityBodyPart object, an integer and a flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSubBodyPart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			calrivio.EntityBodyPart arg0 = (calrivio.EntityBodyPart)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.EntityBodyPart));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetSubBodyPart(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One integer argument, truncated from the Lua number before AddSkillSpeed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddSkillSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.AddSkillSpeed(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the counterpart of AddSkillSpeed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClrSkillSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.ClrSkillSpeed();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 must be convertible by CheckNumberArray to a long array, passed as one list.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateFollowers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			// Each element of the Lua array is read as a long and collected into a C# long[]
			// before the call.
			long[] arg0 = LuaInterface.ToLua.CheckNumberArray<long>(L, 2);
			obj.UpdateFollowers(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; no arguments and no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateSwimmingState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			obj.UpdateSwimmingState();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 must be a Lua function, wrapped as a UnityAction&lt;LuaTable&gt; so C# can call it
	/// back with a Lua table argument for the integer in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SubEntityPartAttachedEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<LuaInterface.LuaTable> arg1 = (UnityEngine.Events.UnityAction<LuaInterface.LuaTable>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>(L, 3);
			obj.SubEntityPartAttachedEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as SubEntityPartAttachedEvent; the Lua function is wrapped into a fresh delegate
	/// before being passed to the unsubscribe call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnsubEntityPartAttachedEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<LuaInterface.LuaTable> arg1 = (UnityEngine.Events.UnityAction<LuaInterface.LuaTable>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>(L, 3);
			obj.UnsubEntityPartAttachedEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; pushes one integer result from GetAnimAbortCondition.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAnimAbortCondition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int o = obj.GetAnimAbortCondition();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and pushes back the integer that SetAnimAbortCondition returns, so scripts
	/// can capture it from the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnimAbortCondition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.SetAnimAbortCondition(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetAnimAbortCondition: one integer in, one integer result out.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClrAnimAbortCondition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.ClrAnimAbortCondition(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four slots: an integer, a string state name and a Lua function wrapped as
	/// UnityAction&lt;LuaTable, bool&gt;, so the callback later receives a table and a flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SubAnimStateLeave(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> arg2 = (UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>>(L, 4);
			obj.SubAnimStateLeave(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three arguments as SubAnimStateLeave; the function in slot 4 is wrapped again before
	/// the unsubscribe call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnsubAnimStateLeave(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> arg2 = (UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>>(L, 4);
			obj.UnsubAnimStateLeave(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots: two strings in slots 2 and 3, an integer in slot 4 and a float in slot 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFootPrint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetFootPrint(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two boolean flags after the receiver, forwarded in order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableFootEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.EnableFootEffect(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One integer argument, truncated from the Lua number, for SetMaxShowPrintNum.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxShowPrintNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxShowPrintNum(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One float argument narrowed from the Lua double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPrintShowInterval(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetPrintShowInterval(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One float argument narrowed from the Lua double, forwarded to SetMountScaleInv.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMountScaleInv(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMountScaleInv(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer in slot 2 and a float offset in slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloatageHeightOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.EntityView obj = (calrivio.EntityView)LuaInterface.ToLua.CheckObject<calrivio.EntityView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetFloatageHeightOffset(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: there is no receiver, so slot 1 holds the first float, and the overload is chosen by
	/// how many numbers were passed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SamplePosition(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// EntityView.SamplePosition(x, y, z) gives 3 slots; a colon call
			// view:SamplePosition(x, y, z) would instead give 4 with the view in slot 1, and
			// luaL_checknumber would reject it.
			if (count == 3)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float o = calrivio.EntityView.SamplePosition(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float o = calrivio.EntityView.SamplePosition(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float o = calrivio.EntityView.SamplePosition(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float o = calrivio.EntityView.SamplePosition(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				// Fewer than three or more than six numbers end here with an error naming
				// SamplePosition.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.SamplePosition");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static lookup by a 64-bit id in slot 1; the resulting EntityView, or whatever the lookup
	/// returns, is pushed with PushObject as one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			calrivio.EntityView o = calrivio.EntityView.GetEntityView(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static lookup from a GameObject in slot 1, checked by type, with the result pushed as one
	/// object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityViewFromGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.EntityView o = calrivio.EntityView.GetEntityViewFromGameObject(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory taking four slots: a 64-bit id, a string array, a Vector3 and a string; the
	/// new view is pushed back as one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateEntityView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			// CheckStringArray converts the Lua array in slot 2 into a C# string[] before the
			// call.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			calrivio.EntityView o = calrivio.EntityView.CreateEntityView(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, no result: two 64-bit ids followed by an int array and a string array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyEntityView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			long arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			// CheckNumberArray<int> converts each element of the Lua array to an int for the third
			// parameter.
			int[] arg2 = LuaInterface.ToLua.CheckNumberArray<int>(L, 3);
			string[] arg3 = LuaInterface.ToLua.CheckStringArray(L, 4);
			calrivio.EntityView.CopyEntityView(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, by 64-bit id only; the script holds no receiver, so the view is identified purely by
	/// that id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyEntityView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			calrivio.EntityView.DestroyEntityView(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, taking a 64-bit id in slot 1 and returning nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMainPlayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			calrivio.EntityView.SetMainPlayer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, taking one integer in slot 1, truncated from the Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeGameState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.EntityView.ChangeGameState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, four slots: two strings and two integers, forwarded in order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadExhibit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			calrivio.EntityView.PreloadExhibit(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static; slot 2 must be a Lua function, kept as a LuaFunction reference so CreateEffect can
	/// call it, surrounded by a string before and a string and flag after.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			calrivio.EntityView.CreateEffect(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, two integers in slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnChangeScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.OnChangeScene(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static with a required count of zero, so EntityView.OnDestroyScene() must be called with no
	/// arguments at all.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroyScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.EntityView.OnDestroyScene();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static; 2 slots pass an integer and a Lua function, 3 slots add a string, and other counts
	/// are reported as invalid.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterStaticEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// EntityView.RegisterStaticEvent(id, fn) gives 2 slots; the function is held as a
			// LuaFunction reference.
			if (count == 2)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				calrivio.EntityView.RegisterStaticEvent(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				calrivio.EntityView.RegisterStaticEvent(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.EntityView.RegisterStaticEvent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, exactly an integer and a Lua function; there is no string overload as there is for
	/// RegisterStaticEvent.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterStaticVote(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			calrivio.EntityView.RegisterStaticVote(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory taking a 64-bit id, a Vector3, a string and two integers, and pushing the
	/// resulting calrivio.TinyEntityObject as one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateTinyEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			calrivio.TinyEntityObject o = calrivio.EntityView.CreateTinyEntity(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static getter: reads the shared value and pushes it as an integer, needing nothing from the
	/// stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxTileEntityNum(System.IntPtr L)
	{
		try
		{
			int ret = calrivio.EntityView.MaxTileEntityNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static setter: the assigned value is read from slot 2, and slot 1 is not used.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaxTileEntityNum(System.IntPtr L)
	{
		try
		{
			// The double is truncated to int, so assigning 10.9 from Lua stores 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.MaxTileEntityNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared prefab path string as one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShadowQuadPrefabPath(System.IntPtr L)
	{
		try
		{
			string ret = calrivio.EntityView.ShadowQuadPrefabPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The new path is read from slot 2 as a string and replaces the static value for every view.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShadowQuadPrefabPath(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.EntityView.ShadowQuadPrefabPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared mask as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_GroundCheckMask(System.IntPtr L)
	{
		try
		{
			int ret = calrivio.EntityView.GroundCheckMask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the mask from slot 2 through a double, so it is truncated to int before being stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_GroundCheckMask(System.IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.GroundCheckMask = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared minimum distance as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lodMinDistance(System.IntPtr L)
	{
		try
		{
			float ret = calrivio.EntityView.lodMinDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Narrows the assigned double to float before storing it in the static field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lodMinDistance(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.lodMinDistance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared maximum distance as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lodMaxDistance(System.IntPtr L)
	{
		try
		{
			float ret = calrivio.EntityView.lodMaxDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Narrows the assigned double to float; the setter does not compare it against lodMinDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lodMaxDistance(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.lodMaxDistance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the static Vector4 array through ToLua.Push as one array result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HeroLongPath(System.IntPtr L)
	{
		try
		{
			UnityEngine.Vector4[] ret = calrivio.EntityView.HeroLongPath;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts the Lua array in slot 2 with CheckStructArray&lt;Vector4&gt; and assigns the
	/// resulting array to the static field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HeroLongPath(System.IntPtr L)
	{
		try
		{
			UnityEngine.Vector4[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector4>(L, 2);
			calrivio.EntityView.HeroLongPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared begin index as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HeroLongPathBeginIndex(System.IntPtr L)
	{
		try
		{
			int ret = calrivio.EntityView.HeroLongPathBeginIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Truncates the assigned number to int before storing it; nothing here checks it against the
	/// bounds of HeroLongPath.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HeroLongPathBeginIndex(System.IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.HeroLongPathBeginIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared end index as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HeroLongPathEndIndex(System.IntPtr L)
	{
		try
		{
			int ret = calrivio.EntityView.HeroLongPathEndIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Truncates the assigned number to int and stores it without comparing it to
	/// HeroLongPathBeginIndex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HeroLongPathEndIndex(System.IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.HeroLongPathEndIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ZoneForceLowModel(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.EntityView.ZoneForceLowModel;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the boolean from slot 2 and stores it in the static flag for all views.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ZoneForceLowModel(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.EntityView.ZoneForceLowModel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the shared value as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CrowdedTogetherFlag(System.IntPtr L)
	{
		try
		{
			int ret = calrivio.EntityView.CrowdedTogetherFlag;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads slot 2 through a double and truncates it to int before storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CrowdedTogetherFlag(System.IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.EntityView.CrowdedTogetherFlag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance getter: the receiver in slot 1 is read with ToObject rather than CheckObject, so
	/// the type is enforced by the cast that follows.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EntityId(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever slot 1 held, possibly null,
		// together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			long ret = obj.EntityId;
			// The long id is pushed with the ToLua.Push overload for long.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// This overload of toluaL_exception receives the object and a property-specific
			// message, so a read on a nil receiver can be reported by property name.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EntityId on a nil value");
		}
	}

	/// <summary>
	/// Pushes the view's destroyed flag; scripts can test it before calling methods on a view they
	/// still hold.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_destroyed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool ret = obj.destroyed;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyed on a nil value");
		}
	}

	/// <summary>
	/// Reads the per-view flag from the receiver in slot 1 and pushes it as a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LiteMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool ret = obj.LiteMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LiteMode on a nil value");
		}
	}

	/// <summary>
	/// Instance setter: slot 1 is the receiver and slot 2 the new boolean, assigned to this view
	/// only.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LiteMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.LiteMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LiteMode on a nil value");
		}
	}

	/// <summary>
	/// Same receiver handling as LiteMode, returning this view's CloakMode flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CloakMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool ret = obj.CloakMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CloakMode on a nil value");
		}
	}

	/// <summary>
	/// Assigns the boolean in slot 2 to the receiver's CloakMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CloakMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.CloakMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CloakMode on a nil value");
		}
	}

	/// <summary>
	/// Pushes the receiver's Transform as a Unity object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	/// <summary>
	/// Pushes the receiver's position as a Vector3 value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			UnityEngine.Vector3 ret = obj.position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Converts slot 2 with ToVector3 and assigns it to the receiver's position property.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Pushes the receiver's forward vector as a Vector3 value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_forward(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			UnityEngine.Vector3 ret = obj.forward;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index forward on a nil value");
		}
	}

	/// <summary>
	/// Converts slot 2 with ToVector3 and assigns it to forward; the vector is passed on as given,
	/// with no normalizing here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_forward(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.forward = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index forward on a nil value");
		}
	}

	/// <summary>
	/// The only accessor for dontSampleHeight: reads the receiver from slot 1 and a boolean from
	/// slot 2, then assigns it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dontSampleHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.dontSampleHeight = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dontSampleHeight on a nil value");
		}
	}

	/// <summary>
	/// Pushes the receiver's IsSwimming state as a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsSwimming(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool ret = obj.IsSwimming;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSwimming on a nil value");
		}
	}

	/// <summary>
	/// Pushes the receiver's IsPerson state as a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPerson(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.EntityView obj = (calrivio.EntityView)o;
			bool ret = obj.IsPerson;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPerson on a nil value");
		}
	}

	/// <summary>
	/// Static getter despite being listed with the instance properties: it reads nothing from the
	/// stack and returns the shared EntityView.physicsMoving.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_physicsMoving(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.EntityView.physicsMoving;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static getter returning the shared EntityView.enableSwimming flag, with no receiver read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableSwimming(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.EntityView.enableSwimming;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
