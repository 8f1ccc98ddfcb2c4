/*
 * Binds the SkillContext class to Lua through stack-based callbacks. Register declares the class
 * as SkillContext and adds New, ReadFromBuffer, WriteToBuffer and __tostring, then pairs a getter
 * with a setter for each exposed field, so every field is both readable and writable from Lua.
 * Each callback works on the raw Lua stack: the object sits in slot 1, and for setters and the
 * buffer methods the argument sits in slot 2. The returned count tells Lua how many results were
 * pushed. Every callback catches exceptions and turns them into Lua errors.
 */
using LuaInterface;

public class torvefen_SkillContextWrap
{
	/// <summary>
	/// All registrations sit between BeginClass and EndClass, which open and close the SkillContext
	/// class table being filled.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The null base type registers SkillContext with no parent class on the Lua side.
		L.BeginClass(typeof(torvefen.SkillContext), null, "SkillContext");
		// ReadFromBuffer and WriteToBuffer are exposed as methods that Lua calls with colon
		// syntax, as the two-slot checks in their callbacks expect.
		L.RegFunction("ReadFromBuffer", ReadFromBuffer);
		L.RegFunction("WriteToBuffer", WriteToBuffer);
		// Lua code calls SkillContext.New() to construct an instance. The name New is mapped to
		// the creator callback.
		L.RegFunction("New", _Createtorvefen_SkillContext);
		// tostring(ctx) in Lua goes through the shared op_ToString helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with the setter of the same field, so reading ctx.uidOperator
		// calls get_uidOperator and assigning it calls set_uidOperator.
		L.RegVar("uidOperator", get_uidOperator, set_uidOperator);
		L.RegVar("uidTarget", get_uidTarget, set_uidTarget);
		L.RegVar("selectx", get_selectx, set_selectx);
		L.RegVar("selecty", get_selecty, set_selecty);
		L.RegVar("selectz", get_selectz, set_selectz);
		L.RegVar("dirx", get_dirx, set_dirx);
		L.RegVar("diry", get_diry, set_diry);
		L.RegVar("dirz", get_dirz, set_dirz);
		L.RegVar("savedx", get_savedx, set_savedx);
		L.RegVar("savedy", get_savedy, set_savedy);
		L.RegVar("savedz", get_savedz, set_savedz);
		L.RegVar("jsdirx", get_jsdirx, set_jsdirx);
		L.RegVar("jsdiry", get_jsdiry, set_jsdiry);
		L.RegVar("jsdirz", get_jsdirz, set_jsdirz);
		L.RegVar("fForwardAngle", get_fForwardAngle, set_fForwardAngle);
		// skillId, skillSubId, originalID, result, wait_index and attackRange are narrow integer
		// fields. Their setters cast the Lua number straight to the field type.
		L.RegVar("skillId", get_skillId, set_skillId);
		L.RegVar("skillSubId", get_skillSubId, set_skillSubId);
		L.RegVar("originalID", get_originalID, set_originalID);
		L.RegVar("server_no", get_server_no, set_server_no);
		L.RegVar("result", get_result, set_result);
		L.RegVar("wait_index", get_wait_index, set_wait_index);
		L.RegVar("attackRange", get_attackRange, set_attackRange);
		L.RegVar("tick", get_tick, set_tick);
		L.RegVar("arrived_tick", get_arrived_tick, set_arrived_tick);
		// The five flags from here on are plain bools, read with lua_pushboolean and written with
		// luaL_checkboolean.
		L.RegVar("bUseTankPower", get_bUseTankPower, set_bUseTankPower);
		L.RegVar("is_new_skill", get_is_new_skill, set_is_new_skill);
		L.RegVar("is_combo", get_is_combo, set_is_combo);
		L.RegVar("is_pos_base_on_client", get_is_pos_base_on_client, set_is_pos_base_on_client);
		L.RegVar("is_prepare_notstopmove", get_is_prepare_notstopmove, set_is_prepare_notstopmove);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createtorvefen_SkillContext(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. Only a call with none, SkillContext.New(),
			// builds an object; New(1) or any other count raises the invalid-arguments error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				torvefen.SkillContext obj = new torvefen.SkillContext();
				// The new instance is pushed for Lua, and returning 1 tells Lua that one result is
				// on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, and its int result is
				// returned as the callback's result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: torvefen.SkillContext.New");
			}
		}
		catch (System.Exception e)
		{
			// Any exception thrown while constructing is converted into a Lua error here instead
			// of escaping the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFromBuffer(System.IntPtr L)
	{
		try
		{
			// Exactly two stack slots are required. With colon syntax, ctx:ReadFromBuffer(buf)
			// puts ctx in slot 1 and buf in slot 2, while ctx.ReadFromBuffer(buf) supplies one
			// slot and fails the count.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a SkillContext before the method is invoked
			// on it.
			torvefen.SkillContext obj = (torvefen.SkillContext)LuaInterface.ToLua.CheckObject<torvefen.SkillContext>(L, 1);
			// Slot 2 is checked against ByteBuffer by Type, the non-generic form of the same
			// check.
			calrivio.ByteBuffer arg0 = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.ByteBuffer));
			// The call's effect stays in obj and the buffer. Nothing is pushed, so 0 results are
			// returned.
			obj.ReadFromBuffer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteToBuffer(System.IntPtr L)
	{
		try
		{
			// Uses the same two-slot contract and type checks as ReadFromBuffer; only the method
			// invoked on obj differs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			torvefen.SkillContext obj = (torvefen.SkillContext)LuaInterface.ToLua.CheckObject<torvefen.SkillContext>(L, 1);
			calrivio.ByteBuffer arg0 = (calrivio.ByteBuffer)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.ByteBuffer));
			obj.WriteToBuffer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			// Failures from the argument checks or from WriteToBuffer itself all arrive here and
			// become Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uidOperator(System.IntPtr L)
	{
		// o is declared outside the try, so the catch can pass whatever ToObject returned, null
		// included, to the error conversion along with the field-specific message.
		object o = null;

		try
		{
			// Slot 1 is the object being indexed. The cast below throws if it holds another type,
			// and a null object fails on the field read; both land in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			long ret = obj.uidOperator;
			// uidOperator is a long, so it is pushed through the long overload of ToLua.Push
			// rather than as a plain Lua number like the float fields.
			LuaInterface.ToLua.Push(L, ret);
			// Returning 1 tells Lua that the pushed field value is the single result of the index.
			return 1;
		}
		catch (System.Exception e)
		{
			// Both a bad cast and a null object arrive here. The text naming uidOperator is handed
			// to toluaL_exception together with o.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uidOperator on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uidOperator(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters see the getter's stack plus the new value: ctx.uidOperator = v puts ctx in
			// slot 1 and v in slot 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The assigned value is read from slot 2 with the 64-bit integer check, matching the
			// getter's long push.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.uidOperator = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uidOperator on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uidTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// uidTarget uses the same long read and write path as uidOperator.
			long ret = obj.uidTarget;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uidTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uidTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The 64-bit check on slot 2 mirrors set_uidOperator.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.uidTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uidTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_selectx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// A float is widened to double by lua_pushnumber, so Lua sees the float's exact value.
			// For example, 0.1f appears as 0.100000001490116.
			float ret = obj.selectx;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_selectx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// luaL_checknumber returns a double and the cast narrows it to float. Assigning 0.1
			// and reading selectx back yields the float nearest 0.1, not 0.1 itself.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.selectx = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_selecty(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// selecty and selectz repeat the selectx getter with only the field changed.
			float ret = obj.selecty;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selecty on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_selecty(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same double-to-float narrowing as set_selectx.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.selecty = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selecty on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_selectz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.selectz;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_selectz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Each select component is assigned on its own, so setting selectz leaves selectx and
			// selecty as they were.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.selectz = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index selectz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dirx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The dir components are read and written independently, and no normalisation happens
			// in the wrapper.
			float ret = obj.dirx;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dirx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dirx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The number is stored as given after narrowing to float, so assigning 3 to dirx
			// stores 3 even if the other components are 0.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.dirx = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dirx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_diry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.diry;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index diry on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_diry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same narrowing as dirx; diry is not adjusted to keep any length.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.diry = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index diry on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dirz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.dirz;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dirz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dirz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.dirz = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dirz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_savedx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// savedx, savedy and savedz follow the float getter pattern of select and dir.
			float ret = obj.savedx;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_savedx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Narrowed from double to float and stored with no other processing.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.savedx = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_savedy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.savedy;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_savedy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.savedy = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_savedz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.savedz;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_savedz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// This setter writes only savedz; the other two saved components are untouched.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.savedz = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index savedz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_jsdirx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// jsdirx, jsdiry and jsdirz use the same float push as the other component fields.
			float ret = obj.jsdirx;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdirx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_jsdirx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The value from slot 2 is narrowed to float and assigned as given, with no
			// normalisation.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.jsdirx = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdirx on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_jsdiry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.jsdiry;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdiry on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_jsdiry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.jsdiry = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdiry on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_jsdirz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			float ret = obj.jsdirz;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdirz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_jsdirz(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same float narrowing as jsdirx and jsdiry.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.jsdirz = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index jsdirz on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fForwardAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// fForwardAngle is pushed as a widened float like the component fields.
			float ret = obj.fForwardAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fForwardAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fForwardAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Stored as given with no wrapping, so assigning 370 reads back as 370.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fForwardAngle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fForwardAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skillId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// skillId is a ushort pushed with lua_pushinteger, so Lua gets a whole number from 0
			// to 65535.
			ushort ret = obj.skillId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skillId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skillId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The cast from double drops any fraction, so assigning 12.9 stores 12.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.skillId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skillId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skillSubId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// skillSubId uses the same ushort integer push as skillId.
			ushort ret = obj.skillSubId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skillSubId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skillSubId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Like set_skillId, the double is cast to ushort and any fraction is dropped.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.skillSubId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skillSubId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_originalID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// originalID is a signed short, so unlike skillId it can come back negative.
			short ret = obj.originalID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index originalID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_originalID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The cast truncates toward zero, so -3.7 is stored as -3.
			short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.originalID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index originalID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_server_no(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			uint ret = obj.server_no;
			// server_no is a uint but is pushed with lua_pushnumber as a double. Every uint value
			// fits a double exactly, so nothing is lost.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_no on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_server_no(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Slot 2 is read as a double and cast to uint, dropping any fraction.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.server_no = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index server_no on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_result(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// result is a byte, pushed as a Lua integer from 0 to 255.
			byte ret = obj.result;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index result on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_result(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Cast from double to byte, so 200.5 is stored as 200.
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.result = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index result on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_wait_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// wait_index is another byte field, read the same way as result.
			byte ret = obj.wait_index;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wait_index on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_wait_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same double-to-byte cast as set_result.
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wait_index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wait_index on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_attackRange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// attackRange is a short pushed as an integer, so negative values reach Lua unchanged.
			short ret = obj.attackRange;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index attackRange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_attackRange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Truncated to short, so 12.5 is stored as 12.
			short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.attackRange = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index attackRange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// tick is a uint pushed as a Lua number, the same path as server_no.
			uint ret = obj.tick;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Cast from double to uint with the fraction dropped, so 1000.9 stores 1000.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_arrived_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// arrived_tick repeats the tick getter, a uint widened to a Lua number.
			uint ret = obj.arrived_tick;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arrived_tick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_arrived_tick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same uint conversion as set_tick.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.arrived_tick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arrived_tick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bUseTankPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			bool ret = obj.bUseTankPower;
			// Booleans go through lua_pushboolean, so Lua receives true or false rather than 1 or
			// 0.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bUseTankPower on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bUseTankPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// luaL_checkboolean reads slot 2 as a bool for the assignment. The remaining flag
			// setters use the same check.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.bUseTankPower = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bUseTankPower on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_new_skill(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// is_new_skill is pushed as a Lua boolean like bUseTankPower.
			bool ret = obj.is_new_skill;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_new_skill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_new_skill(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Slot 2 is checked as a boolean before being stored.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_new_skill = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_new_skill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_combo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// is_combo is pushed as a Lua boolean.
			bool ret = obj.is_combo;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_combo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_combo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same boolean check on slot 2 as the other flag setters.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_combo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_combo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_pos_base_on_client(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// is_pos_base_on_client is pushed as a Lua boolean.
			bool ret = obj.is_pos_base_on_client;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_pos_base_on_client on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_pos_base_on_client(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// The flag is replaced by the boolean read from slot 2.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_pos_base_on_client = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_pos_base_on_client on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_prepare_notstopmove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// is_prepare_notstopmove is the last registered field and uses the same boolean push.
			bool ret = obj.is_prepare_notstopmove;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_prepare_notstopmove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_prepare_notstopmove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			torvefen.SkillContext obj = (torvefen.SkillContext)o;
			// Uses the same boolean read from slot 2 as the other flag setters.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.is_prepare_notstopmove = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The message handed to the error conversion names is_prepare_notstopmove, the field
			// this setter writes.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index is_prepare_notstopmove on a nil value");
		}
	}
}
