/*
 * Binds DG.Tweening.Tween's configuration, control, query and property members to Lua. The
 * wrappers fall into three groups. Setters and callback registrations return the tween, so calls
 * can chain. Playback controls return nothing. Queries push a number or boolean. Methods with
 * optional arguments pick an overload from lua_gettop, and the rest require an exact count.
 * Property accessors read the object without a type check and report failures with an indexing
 * message. Every path catches C# exceptions and turns them into Lua errors.
 */
using LuaInterface;

public class DG_Tweening_TweenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is null, so Tween is registered as a root class. The Sequence registration
		// names it as its own base.
		L.BeginClass(typeof(DG.Tweening.Tween), null, "Tween");
		L.RegFunction("SetEase", SetEase);
		L.RegFunction("SetLoops", SetLoops);
		L.RegFunction("SetDelay", SetDelay);
		L.RegFunction("SetUpdate", SetUpdate);
		L.RegFunction("SetAutoKill", SetAutoKill);
		L.RegFunction("SetId", SetId);
		L.RegFunction("SetTarget", SetTarget);
		L.RegFunction("SetRelative", SetRelative);
		L.RegFunction("OnStart", OnStart);
		L.RegFunction("OnPlay", OnPlay);
		L.RegFunction("OnPause", OnPause);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("OnStepComplete", OnStepComplete);
		L.RegFunction("OnComplete", OnComplete);
		L.RegFunction("OnKill", OnKill);
		L.RegFunction("OnRewind", OnRewind);
		L.RegFunction("Kill", Kill);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Play", Play);
		L.RegFunction("PlayForward", PlayForward);
		L.RegFunction("PlayBackwards", PlayBackwards);
		L.RegFunction("TogglePause", TogglePause);
		L.RegFunction("Flip", Flip);
		L.RegFunction("Restart", Restart);
		L.RegFunction("Rewind", Rewind);
		L.RegFunction("SmoothRewind", SmoothRewind);
		L.RegFunction("Complete", Complete);
		L.RegFunction("Goto", Goto);
		L.RegFunction("Duration", Duration);
		L.RegFunction("Elapsed", Elapsed);
		L.RegFunction("ElapsedPercentage", ElapsedPercentage);
		L.RegFunction("CompletedLoops", CompletedLoops);
		L.RegFunction("IsActive", IsActive);
		L.RegFunction("IsPlaying", IsPlaying);
		L.RegFunction("IsComplete", IsComplete);
		L.RegFunction("IsBackwards", IsBackwards);
		// op_ToString gives Lua's tostring the C# object's string form.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// These four are read-write fields: each has both a getter and a setter, unlike the
		// null-setter enum members registered elsewhere.
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.RegVar("isBackwards", get_isBackwards, set_isBackwards);
		L.RegVar("id", get_id, set_id);
		L.RegVar("target", get_target, set_target);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEase(System.IntPtr L)
	{
		try
		{
			// The stack height counts the tween itself, so tween:SetEase(x) gives 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Ease enum is tried first, then AnimationCurve. A value of either type is
			// dispatched to the matching SetEase overload.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Ease>(L, 2))
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				DG.Tweening.Tween o = obj.SetEase(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.AnimationCurve>(L, 2))
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
				DG.Tweening.Tween o = obj.SetEase(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, or a second argument of neither type, ends up here and raises a
				// Lua error that names the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.SetEase");
			}
		}
		catch (System.Exception e)
		{
			// luaL_throw and argument-check failures surface as Lua errors. This catch covers C#
			// exceptions from the casts or from the tween call itself.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoops(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two values means only a loop count. Three values adds a LoopType, which picks the
			// two-argument SetLoops overload.
			if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// The Lua number is truncated to int, so 2.5 loops becomes 2.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				DG.Tweening.Tween o = obj.SetLoops(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Index 3 must hold a LoopType value, such as one read from the LoopType table
				// that DG_Tweening_LoopTypeWrap registers.
				DG.Tweening.LoopType arg1 = (DG.Tweening.LoopType)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.LoopType));
				DG.Tweening.Tween o = obj.SetLoops(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.SetLoops");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelay(System.IntPtr L)
	{
		try
		{
			// SetDelay has no overloads here, so exactly two values are required: the tween and
			// the delay.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// The delay is checked as a number and narrowed to float before the call.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Tween o = obj.SetDelay(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// Only the single-boolean form of SetUpdate is bound. The flag is read through
			// luaL_checkboolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			DG.Tweening.Tween o = obj.SetUpdate(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAutoKill(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With only the tween on the stack, the parameterless SetAutoKill is used. Passing a
			// boolean selects the overload that takes the flag.
			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween o = obj.SetAutoKill();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween o = obj.SetAutoKill(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.SetAutoKill");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// ToVarObject accepts any Lua value here, so the id can be a string, a number or
			// another object, converted to its C# form.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			DG.Tweening.Tween o = obj.SetId(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// The target is taken as a plain object in the same way as SetId, with no type
			// restriction.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			DG.Tweening.Tween o = obj.SetTarget(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRelative(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// As with SetAutoKill, one value calls the bare overload and two values pass an
			// explicit boolean.
			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween o = obj.SetRelative();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween o = obj.SetRelative(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.SetRelative");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStart(System.IntPtr L)
	{
		try
		{
			// The callback registration wrappers from here through OnRewind share one shape.
			// Exactly two values are required, and the Lua value at index 2 is converted by
			// CheckDelegate into a TweenCallback.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// Converting to a TweenCallback delegate lets the tween invoke a Lua function when the
			// event occurs.
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween o = obj.OnStart(arg0);
			// The tween is pushed with PushObject as the single result, so handlers can be
			// chained, as in t:OnStart(f):OnComplete(g).
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween o = obj.OnPlay(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			// Same two-value shape as OnStart. Only the event the delegate is attached to differs.
			DG.Tweening.Tween o = obj.OnPause(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween o = obj.OnUpdate(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStepComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween o = obj.OnStepComplete(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			// Same shape again: the Lua function at index 2 becomes the delegate handed to
			// OnComplete.
			DG.Tweening.Tween o = obj.OnComplete(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKill(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween o = obj.OnKill(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRewind(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			// Last of the callback wrappers, with the same exact-count and delegate-conversion
			// steps.
			DG.Tweening.Tween o = obj.OnRewind(arg0);
			LuaInterface.ToLua.PushObject(L, o);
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
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One value calls Kill with no argument. A second value must be a boolean and is
			// passed to the one-argument overload.
			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				obj.Kill();
				// Returning 0 tells Lua that this call leaves no results.
				return 0;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Kill(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Kill");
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
			// The playback controls from Pause through Flip take only the tween, so any extra
			// argument fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.Pause();
			return 0;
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
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.Play();
			return 0;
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.PlayForward();
			return 0;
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
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.PlayBackwards();
			return 0;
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.TogglePause();
			return 0;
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.Flip();
			return 0;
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
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Restart follows the same one-or-two dispatch as Kill: an optional boolean selects
			// the overload.
			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				obj.Restart();
				return 0;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Restart(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Restart");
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
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The same count-based choice applies to Rewind, with the boolean read only when two
			// values are present.
			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				obj.Rewind();
				return 0;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Rewind(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Rewind");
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
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.SmoothRewind();
			return 0;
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
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// Complete also has an optional boolean, chosen by stack height.
				obj.Complete();
				return 0;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Complete(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Complete");
			}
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
			// Goto needs all three values in order: the tween, a time narrowed to float, and a
			// boolean. Both trailing arguments are checked before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.Goto(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Duration(System.IntPtr L)
	{
		try
		{
			// Duration, Elapsed and ElapsedPercentage share this dispatch. A lone tween calls the
			// bare query, and an added boolean is passed through.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				float o = obj.Duration();
				// The float result is widened to a Lua number, and one result is reported.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				float o = obj.Duration(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Duration");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Elapsed(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// Same query pattern as Duration, pushing the float from Elapsed.
				float o = obj.Elapsed();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				float o = obj.Elapsed(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.Elapsed");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ElapsedPercentage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// Pushes ElapsedPercentage's float. Its range is whatever the C# method returns.
				float o = obj.ElapsedPercentage();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				float o = obj.ElapsedPercentage(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tween.ElapsedPercentage");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompletedLoops(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			int o = obj.CompletedLoops();
			// The loop count is pushed as a Lua integer rather than a float number.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// The queries from IsActive through IsBackwards each take only the tween and push one
			// boolean.
			bool o = obj.IsActive();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPlaying(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			bool o = obj.IsPlaying();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			bool o = obj.IsComplete();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsBackwards(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			bool o = obj.IsBackwards();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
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
		// o is declared before the try so the catch can pass it to toluaL_exception. That call
		// then receives whatever was read from index 1, which is null if the read never completed
		// or the value was nil.
		object o = null;

		try
		{
			// ToObject does no type check, and the cast throws if the value is not a Tween. A nil
			// value gives null, and reading timeScale on it throws, which the catch reports.
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			float ret = obj.timeScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message is meant for a nil receiver. toluaL_exception gets both the exception
			// and o to build the Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// The new time scale must be a number and is narrowed to float before assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.timeScale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isBackwards(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// Reads the isBackwards field and pushes it as a Lua boolean.
			bool ret = obj.isBackwards;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isBackwards on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isBackwards(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// The assigned value goes through the same checked boolean read as the method
			// arguments.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isBackwards = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isBackwards on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// id is typed object, so the generic Push chooses the Lua representation from the
			// runtime value.
			object ret = obj.id;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// Any Lua value is accepted for id through ToVarObject, matching how SetId reads its
			// argument.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// target is pushed through the generic object Push, like id.
			object ret = obj.target;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)o;
			// Assigns whatever Lua value is given, as SetTarget does, with no type restriction.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.target = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}
}
