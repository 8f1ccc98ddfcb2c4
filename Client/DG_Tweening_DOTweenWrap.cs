/*
 * Exposes DOTween's static API to Lua as a library named DOTween. Register binds twenty functions
 * and three global settings. Each callback reads its arguments from the Lua stack, calls the
 * matching DOTween member, pushes the result and returns how many values it pushed. Methods with
 * optional parameters choose an overload by the argument count from lua_gettop, and To also tests
 * argument types branch by branch. A count or type with no matching overload raises a Lua error
 * naming the method, and any C# exception is turned into a Lua error by toluaL_exception.
 */
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs opens a static table rather than a class, so these functions are called
		// without an instance and the settings are read and assigned as fields of that table.
		L.BeginStaticLibs("DOTween");
		L.RegFunction("To", To);
		L.RegFunction("Sequence", Sequence);
		L.RegFunction("Kill", Kill);
		L.RegFunction("KillAll", KillAll);
		L.RegFunction("Pause", Pause);
		L.RegFunction("PauseAll", PauseAll);
		L.RegFunction("Play", Play);
		L.RegFunction("PlayAll", PlayAll);
		L.RegFunction("PlayForward", PlayForward);
		L.RegFunction("PlayBackwards", PlayBackwards);
		L.RegFunction("Restart", Restart);
		L.RegFunction("Rewind", Rewind);
		L.RegFunction("SmoothRewind", SmoothRewind);
		L.RegFunction("Complete", Complete);
		L.RegFunction("Flip", Flip);
		L.RegFunction("Goto", Goto);
		L.RegFunction("TogglePause", TogglePause);
		L.RegFunction("IsTweening", IsTweening);
		L.RegFunction("TweensByTarget", TweensByTarget);
		L.RegFunction("TweensById", TweensById);
		// These three pairs read and write DOTween's static settings. An assignment from Lua
		// changes process-wide state that every caller, Lua or C#, sees afterwards.
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.RegVar("defaultEaseType", get_defaultEaseType, set_defaultEaseType);
		L.RegVar("defaultAutoKill", get_defaultAutoKill, set_defaultAutoKill);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int To(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. Every branch below needs
			// exactly four: getter, setter, end value and duration.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The branches are tried top to bottom, and the first whose CheckTypes accepts slots 1
			// to 4 is taken. When a call could satisfy several branches, their order decides which
			// typed tween is built, so inserting a new type above an existing one can change what
			// current callers get.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<float>, DG.Tweening.Core.DOSetter<float>, float, float>(L, 1))
			{
				// CheckDelegate turns the Lua function in slot 1 into a typed DOGetter, and slot 2
				// likewise becomes the DOSetter. DOTween then calls both from C# to read and write
				// the animated value.
				DG.Tweening.Core.DOGetter<float> arg0 = (DG.Tweening.Core.DOGetter<float>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<float>>(L, 1);
				DG.Tweening.Core.DOSetter<float> arg1 = (DG.Tweening.Core.DOSetter<float>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<float>>(L, 2);
				// luaL_checknumber returns a double, narrowed here to float, and raises a Lua
				// error if the slot does not hold a number.
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// PushObject hands the new Tweener to Lua as userdata, so Lua holds a reference to
				// the live tween and one result is reported.
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<double>, DG.Tweening.Core.DOSetter<double>, double, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<double> arg0 = (DG.Tweening.Core.DOGetter<double>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<double>>(L, 1);
				DG.Tweening.Core.DOSetter<double> arg1 = (DG.Tweening.Core.DOSetter<double>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<double>>(L, 2);
				// The end value stays a double so it loses no precision; only the duration is
				// narrowed to float.
				double arg2 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<int>, DG.Tweening.Core.DOSetter<int>, int, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<int> arg0 = (DG.Tweening.Core.DOGetter<int>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<int>>(L, 1);
				DG.Tweening.Core.DOSetter<int> arg1 = (DG.Tweening.Core.DOSetter<int>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<int>>(L, 2);
				// The cast truncates toward zero, so an end value of 2.7 becomes 2 and -2.7
				// becomes -2.
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<uint>, DG.Tweening.Core.DOSetter<uint>, uint, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<uint> arg0 = (DG.Tweening.Core.DOGetter<uint>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<uint>>(L, 1);
				DG.Tweening.Core.DOSetter<uint> arg1 = (DG.Tweening.Core.DOSetter<uint>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<uint>>(L, 2);
				// Truncated the same way as the int branch, so 9.9 becomes 9.
				uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<long>, DG.Tweening.Core.DOSetter<long>, long, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<long> arg0 = (DG.Tweening.Core.DOGetter<long>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<long>>(L, 1);
				DG.Tweening.Core.DOSetter<long> arg1 = (DG.Tweening.Core.DOSetter<long>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<long>>(L, 2);
				// tolua_checkint64 reads slot 3 as a 64-bit integer instead of going through
				// luaL_checknumber's double.
				long arg2 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<ulong>, DG.Tweening.Core.DOSetter<ulong>, ulong, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<ulong> arg0 = (DG.Tweening.Core.DOGetter<ulong>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<ulong>>(L, 1);
				DG.Tweening.Core.DOSetter<ulong> arg1 = (DG.Tweening.Core.DOSetter<ulong>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<ulong>>(L, 2);
				// The signed 64-bit read is cast to ulong. In C#'s default unchecked context a
				// negative value wraps, so -1 arrives as 18446744073709551615.
				ulong arg2 = (ulong)LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>, DG.Tweening.Core.DOSetter<UnityEngine.Vector2>, UnityEngine.Vector2, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Vector2> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Vector2> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(L, 2);
				// ToVector2 reads slot 3 as a Unity Vector2; the Vector3, Vector4 and Color
				// branches below use their own ToLua readers in the same way.
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>, DG.Tweening.Core.DOSetter<UnityEngine.Vector3>, UnityEngine.Vector3, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Vector3> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Vector3> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(L, 2);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>, DG.Tweening.Core.DOSetter<UnityEngine.Vector4>, UnityEngine.Vector4, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Vector4> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Vector4> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(L, 2);
				UnityEngine.Vector4 arg2 = LuaInterface.ToLua.ToVector4(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>, UnityEngine.Vector3, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(L, 2);
				// For the Quaternion getter and setter, the end value is read as a Vector3, not a
				// Quaternion. This matches both the CheckTypes test above and the DOTween.To
				// overload that this branch calls.
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Color>, DG.Tweening.Core.DOSetter<UnityEngine.Color>, UnityEngine.Color, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Color> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Color>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Color> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Color>>(L, 2);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Core.DOGetter<UnityEngine.Rect>, DG.Tweening.Core.DOSetter<UnityEngine.Rect>, UnityEngine.Rect, float>(L, 1))
			{
				DG.Tweening.Core.DOGetter<UnityEngine.Rect> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(L, 1);
				DG.Tweening.Core.DOSetter<UnityEngine.Rect> arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(L, 2);
				// Rect goes through CheckObject and an unboxing cast instead of a dedicated
				// reader. CheckObject raises a Lua error if slot 3 does not hold a Rect, before
				// the cast is reached.
				UnityEngine.Rect arg2 = (UnityEngine.Rect)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Rect));
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached when the count is not four or when no branch's types matched. The
				// message names the DOTween method so the Lua error shows which binding rejected
				// the call.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.To");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from argument conversion or from DOTween itself are reported to Lua as
			// errors here instead of propagating out of the native callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sequence(System.IntPtr L)
	{
		try
		{
			// Sequence takes no arguments, and CheckArgsCount raises a Lua error if any are
			// passed.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			DG.Tweening.Sequence o = DG.Tweening.DOTween.Sequence();
			// The new Sequence is pushed with PushSealed, unlike the Tweener results of To, which
			// use PushObject.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Kill(System.IntPtr L)
	{
		try
		{
			// One argument calls the one-parameter Kill. Two arguments add a boolean passed as
			// Kill's second parameter. Any other count is rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// ToVarObject accepts any Lua value, so the first argument can be a target object
				// or an id such as a number or string, and DOTween matches tweens against it.
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				int o = DG.Tweening.DOTween.Kill(arg0);
				// The integer DOTween returns is pushed unchanged as the single result; most
				// functions below report their result the same way.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				// luaL_checkboolean requires slot 2 to be a boolean and raises a Lua error
				// otherwise.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = DG.Tweening.DOTween.Kill(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.Kill");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int KillAll(System.IntPtr L)
	{
		try
		{
			// Zero arguments call the parameterless KillAll. One argument must be a boolean and
			// selects the other overload. More arguments are rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				int o = DG.Tweening.DOTween.KillAll();
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 1)
			{
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
				int o = DG.Tweening.DOTween.KillAll(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.KillAll");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the target or id, is required; CheckArgsCount raises a Lua
			// error for any other count.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.Pause(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PauseAll(System.IntPtr L)
	{
		try
		{
			// PauseAll, like PlayAll below, accepts no arguments at all.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = DG.Tweening.DOTween.PauseAll();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Converted with ToVarObject like Kill's first argument, so Play accepts a target or
			// an id.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.Play(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = DG.Tweening.DOTween.PlayAll();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayForward(System.IntPtr L)
	{
		try
		{
			// PlayForward and PlayBackwards each bind only the one-argument form, so a second
			// argument is an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.PlayForward(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBackwards(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.PlayBackwards(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Restart(System.IntPtr L)
	{
		try
		{
			// Restart uses the same count dispatch as Kill, and its optional boolean is forwarded
			// as Restart's second parameter.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				int o = DG.Tweening.DOTween.Restart(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = DG.Tweening.DOTween.Restart(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.Restart");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rewind(System.IntPtr L)
	{
		try
		{
			// Rewind follows the same one-or-two argument dispatch, with the boolean passed as
			// Rewind's second parameter.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				int o = DG.Tweening.DOTween.Rewind(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = DG.Tweening.DOTween.Rewind(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.Rewind");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SmoothRewind(System.IntPtr L)
	{
		try
		{
			// Only the one-argument form of SmoothRewind is bound, so a second argument is an
			// error here, unlike Rewind.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.SmoothRewind(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Complete(System.IntPtr L)
	{
		try
		{
			// Complete follows the same one-or-two argument dispatch as Kill.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				int o = DG.Tweening.DOTween.Complete(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = DG.Tweening.DOTween.Complete(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.Complete");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Flip(System.IntPtr L)
	{
		try
		{
			// Flip binds only the one-argument form.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.Flip(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Goto(System.IntPtr L)
	{
		try
		{
			// Goto needs at least a target or id plus a time. Two arguments pass the time as a
			// float, and three add a boolean passed as Goto's third parameter. A single argument
			// is rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				// The time arrives as a Lua double and is narrowed to float.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int o = DG.Tweening.DOTween.Goto(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				int o = DG.Tweening.DOTween.Goto(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTween.Goto");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TogglePause(System.IntPtr L)
	{
		try
		{
			// TogglePause binds only the one-argument form.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = DG.Tweening.DOTween.TogglePause(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsTweening(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			// Unlike the other target-or-id functions, this pushes a boolean rather than a count.
			bool o = DG.Tweening.DOTween.IsTweening(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TweensByTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			// The List is pushed with PushObject as a C# object, so Lua receives a reference to
			// the list rather than a Lua table.
			System.Collections.Generic.List<DG.Tweening.Tween> o = DG.Tweening.DOTween.TweensByTarget(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TweensById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			// Same conversion as TweensByTarget, but DOTween looks tweens up by id instead of by
			// target.
			System.Collections.Generic.List<DG.Tweening.Tween> o = DG.Tweening.DOTween.TweensById(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeScale(System.IntPtr L)
	{
		try
		{
			// The float is widened and pushed as a Lua number.
			float ret = DG.Tweening.DOTween.timeScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeScale(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack index 2; index 1 is not used by this setter.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.DOTween.timeScale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultEaseType(System.IntPtr L)
	{
		try
		{
			DG.Tweening.Ease ret = DG.Tweening.DOTween.defaultEaseType;
			// ToLua.Push passes the enum in the same form as the constants of the Ease table, so
			// the two can be compared in Lua.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_defaultEaseType(System.IntPtr L)
	{
		try
		{
			// CheckObject expects an Ease in slot 2 and raises a Lua error otherwise; the boxed
			// result is then unboxed into the enum.
			DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
			DG.Tweening.DOTween.defaultEaseType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultAutoKill(System.IntPtr L)
	{
		try
		{
			// Pushed as a plain Lua boolean.
			bool ret = DG.Tweening.DOTween.defaultAutoKill;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_defaultAutoKill(System.IntPtr L)
	{
		try
		{
			// Read from index 2 like the other setters; a non-boolean raises a Lua error.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			DG.Tweening.DOTween.defaultAutoKill = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
