/*
 * Exposes UnityEngine.Animator to Lua as Animator, registered with UnityEngine.Behaviour as its
 * base type. The parameter getters and setters, Play and CrossFade each accept either a string
 * name or an int hash. They choose the overload by argument count first and then by argument
 * types, trying the string form before the int form. Property callbacks read the animator from
 * stack slot 1 with ToObject and the new value from slot 2. Because Animator is a class, setters
 * change the shared object and need no write-back. Every callback returns the number of values it
 * pushed, and exceptions become Lua errors through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_AnimatorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Behaviour is passed as the base type, so member lookups can fall back on that type's
		// registration for anything not listed here.
		L.BeginClass(typeof(UnityEngine.Animator), typeof(UnityEngine.Behaviour), "Animator");
		// Each RegFunction binds a Lua name to the static callback below. RegVar pairs a getter
		// with a setter, or with null for a read-only property.
		L.RegFunction("StringToHash", StringToHash);
		L.RegFunction("SetBool", SetBool);
		L.RegFunction("GetBool", GetBool);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("SetInteger", SetInteger);
		L.RegFunction("GetInteger", GetInteger);
		L.RegFunction("GetLayerWeight", GetLayerWeight);
		L.RegFunction("Play", Play);
		L.RegFunction("CrossFade", CrossFade);
		L.RegFunction("HasState", HasState);
		L.RegFunction("GetCurrentAnimatorStateInfo", GetCurrentAnimatorStateInfo);
		L.RegFunction("GetNextAnimatorStateInfo", GetNextAnimatorStateInfo);
		L.RegFunction("Update", Update);
		L.RegFunction("StartPlayback", StartPlayback);
		L.RegFunction("StopPlayback", StopPlayback);
		L.RegFunction("StartRecording", StartRecording);
		L.RegFunction("StopRecording", StopRecording);
		// __eq is bound to op_Equality, so a == b between two animators in Lua uses
		// UnityEngine.Object equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// runtimeAnimatorController, speed, applyRootMotion, cullingMode, logWarnings and
		// recorderStartTime are read-write.
		L.RegVar("runtimeAnimatorController", get_runtimeAnimatorController, set_runtimeAnimatorController);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("applyRootMotion", get_applyRootMotion, set_applyRootMotion);
		L.RegVar("cullingMode", get_cullingMode, set_cullingMode);
		L.RegVar("logWarnings", get_logWarnings, set_logWarnings);
		// The null setter makes recorderMode, and likewise layerCount and parameters below,
		// read-only from Lua.
		L.RegVar("recorderMode", get_recorderMode, null);
		L.RegVar("recorderStartTime", get_recorderStartTime, set_recorderStartTime);
		L.RegVar("layerCount", get_layerCount, null);
		L.RegVar("parameters", get_parameters, null);
		// EndClass closes the table opened by BeginClass, so every Reg call for Animator must sit
		// between the two.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native Lua code, which ahead-of-time
	/// compiled platforms need for a static callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StringToHash(System.IntPtr L)
	{
		try
		{
			// Takes exactly one argument and is called as Animator.StringToHash(name) with no
			// receiver, because the method is static.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The returned int can be passed to the int overloads below. For example,
			// anim:SetBool(Animator.StringToHash("Run"), true) replaces anim:SetBool("Run", true).
			int o = UnityEngine.Animator.StringToHash(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Any exception from the argument checks or the Unity call is turned into a Lua error
			// here instead of escaping into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBool(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts the receiver too, so anim:SetBool("Run", true) gives a count of 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Types are checked from slot 2 onward, after the receiver. The string-name branch is
			// tried first, so a value that passes both checks is treated as a name.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, bool>(L, 2))
			{
				// CheckObject<Animator> rejects a receiver of any other type.
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetBool(arg0, arg1);
				// Returns 0 because a setter leaves no results for Lua.
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, bool>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				// The hash is read as a Lua number and cast to int. luaL_checknumber raises an
				// error if slot 2 is not a number.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetBool(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count or type mix ends here, such as anim:SetBool("Run") with 2
				// arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.SetBool");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBool(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Getters take two arguments, the receiver and a name or hash, and push one result.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool o = obj.GetBool(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				// One result: the parameter's current bool.
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.GetBool(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// A call with no name, such as anim:GetBool(), has a count of 1 and ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.GetBool");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Uses the same name-then-hash dispatch as SetBool. The value in slot 3 must pass the
			// float check.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The Lua number is narrowed to float, so any precision beyond float is lost.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, float>(L, 2))
			{
				// Hash form: slot 2 passes the int check and slot 3 passes the float check.
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetFloat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.SetFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float o = obj.GetFloat(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = obj.GetFloat(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.GetFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetInteger(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// Read with luaL_checknumber and cast to int, which drops any fraction: 2.9
				// becomes 2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetInteger(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetInteger(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached when the types match neither branch or the argument count is not 3.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.SetInteger");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInteger(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Uses the same two-way dispatch as GetBool and pushes the parameter's int value.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int o = obj.GetInteger(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int o = obj.GetInteger(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.GetInteger");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLayerWeight(System.IntPtr L)
	{
		try
		{
			// Takes exactly a receiver plus a layer index, and the index is truncated to int
			// before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The weight comes back as a float and is pushed as a Lua number.
			float o = obj.GetLayerWeight(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			// Six overloads spread over 2, 3 and 4 arguments: a state name or hash, then
			// optionally an int layer, then optionally a float.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments: the state only, as in anim:Play("Idle").
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.Play(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.Play(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.Play(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.Play(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, int, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The float is passed through unchanged, with no clamping or range check here.
				obj.Play(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<int, int, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.Play(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Reached for any other count, including anim:Play() with no state, or for types
				// that match no branch.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.Play");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CrossFade(System.IntPtr L)
	{
		try
		{
			// Overloads span 3 to 5 arguments: a state name or hash and a float, then optionally
			// an int layer, then optionally another float.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments: the state and a float, as in anim:CrossFade("Run", 0.2).
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.CrossFade(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.CrossFade(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, float, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.CrossFade(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<int, float, int>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.CrossFade(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes<string, float, int, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.CrossFade(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes<int, float, int, float>(L, 2))
			{
				UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.CrossFade(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// No branch matched. For example, a 2-argument anim:CrossFade("Run") lacks the
				// float and ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Animator.CrossFade");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasState(System.IntPtr L)
	{
		try
		{
			// Takes exactly three arguments: receiver, layer index and state hash. There is no
			// string-name form of HasState here.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.HasState(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentAnimatorStateInfo(System.IntPtr L)
	{
		try
		{
			// The layer index is required. The returned struct is a copy pushed with PushValue, so
			// later animator changes do not show up in it, and Lua must call again to refresh.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.AnimatorStateInfo o = obj.GetCurrentAnimatorStateInfo(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNextAnimatorStateInfo(System.IntPtr L)
	{
		try
		{
			// Same shape as GetCurrentAnimatorStateInfo, but reads the next state on the given
			// layer.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.AnimatorStateInfo o = obj.GetNextAnimatorStateInfo(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			// The float in slot 2 is passed straight to Animator.Update as its time step, with no
			// clamping done here.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartPlayback(System.IntPtr L)
	{
		try
		{
			// Takes no arguments beyond the receiver, so a count other than one raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			obj.StartPlayback();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopPlayback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			obj.StopPlayback();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartRecording(System.IntPtr L)
	{
		try
		{
			// The frame count arrives as a Lua number and is truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StartRecording(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopRecording(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			// StopRecording needs only the receiver, so a count other than one is an error.
			obj.StopRecording();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Both operands are read with ToObject and cast to UnityEngine.Object. Comparing an
			// animator with a value that is not an Object fails the cast and becomes a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used instead of plain reference equality, so
			// the comparison follows Unity's own rules for destroyed objects.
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
	static int get_runtimeAnimatorController(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject takes slot 1 without a type check, so a wrong type fails at the cast on the
			// next line.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			UnityEngine.RuntimeAnimatorController ret = obj.runtimeAnimatorController;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The receiver read so far (possibly null) is passed on with a message naming the
			// property.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeAnimatorController on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_runtimeAnimatorController(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// The new controller must pass CheckObject against RuntimeAnimatorController.
			UnityEngine.RuntimeAnimatorController arg0 = (UnityEngine.RuntimeAnimatorController)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RuntimeAnimatorController));
			// The value is applied straight to the shared Animator. No SetBack is needed because
			// Animator is a reference type, unlike the NavMeshHit setters.
			obj.runtimeAnimatorController = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeAnimatorController on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			float ret = obj.speed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			// As in the other property setters, slot 1 is the animator and slot 2 is the new
			// value. Assignments such as anim.speed = 2 reach this callback.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// The value is narrowed from a Lua number to float before assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_applyRootMotion(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			bool ret = obj.applyRootMotion;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applyRootMotion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_applyRootMotion(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is untyped here, so a non-Animator in slot 1 fails the cast, and the
			// message passed on names applyRootMotion.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.applyRootMotion = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applyRootMotion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cullingMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			UnityEngine.AnimatorCullingMode ret = obj.cullingMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cullingMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cullingMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// The mode is taken through CheckObject as an AnimatorCullingMode and cast to the
			// enum.
			UnityEngine.AnimatorCullingMode arg0 = (UnityEngine.AnimatorCullingMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimatorCullingMode));
			obj.cullingMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cullingMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_logWarnings(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			bool ret = obj.logWarnings;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index logWarnings on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_logWarnings(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Takes a Lua boolean from slot 2, read with luaL_checkboolean.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.logWarnings = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index logWarnings on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_recorderMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// Read-only from Lua, and the mode is pushed as the enum type.
			UnityEngine.AnimatorRecorderMode ret = obj.recorderMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index recorderMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_recorderStartTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			// recorderStartTime can be read and written, unlike recorderMode above it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			float ret = obj.recorderStartTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index recorderStartTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_recorderStartTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// The float from slot 2 is assigned directly, with no range check done here.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.recorderStartTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index recorderStartTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layerCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// layerCount is read-only. The layer indexes taken by the calls above run from 0 to
			// layerCount - 1.
			int ret = obj.layerCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// As in every getter, the message passed on names the property, so the Lua error
			// points at it.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layerCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_parameters(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Animator obj = (UnityEngine.Animator)o;
			// The array is fetched from the animator and pushed anew on every read of parameters.
			UnityEngine.AnimatorControllerParameter[] ret = obj.parameters;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parameters on a nil value");
		}
	}
}
