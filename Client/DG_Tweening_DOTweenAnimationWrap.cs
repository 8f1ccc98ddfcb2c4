/*
 * Exposes the DOTween `DOTweenAnimation` component to Lua through ToLua. `Register` binds Lua-side
 * names to static callbacks. Some names are methods; others are properties with one getter and one
 * setter each. Every callback follows the same path: read arguments from the Lua stack, cast slot
 * 1 to the component, then call the member, read the field or assign it. It then pushes any result
 * and returns how many values it pushed. Any .NET exception is caught and turned into a Lua error.
 * `Register` must run on the `LuaState` before Lua code can reach any of these names.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

/// <summary>
/// Stateless holder for the callbacks. Nothing is cached between calls, so each callback works only
/// from what is on the Lua stack when it is entered.
/// </summary>
public class DG_Tweening_DOTweenAnimationWrap
{
	/// <summary>
	/// Builds the Lua class table: method names through `RegFunction`, then field names through
	/// `RegVar`, all between the `BeginClass` and `EndClass` calls. Renaming a string here changes
	/// the name Lua scripts must use; the C# callback names do not matter to Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing `ABSAnimationComponent` as the base type links this class to its base's Lua
		// class. Members not registered here can then still be found there. The last argument is
		// the name Lua code sees.
		L.BeginClass(typeof(DG.Tweening.DOTweenAnimation), typeof(DG.Tweening.Core.ABSAnimationComponent), "DOTweenAnimation");
		// Methods registered with `RegFunction` are called from Lua with colon syntax, as in
		// `anim:CreateTween()`. The component therefore arrives as the first stack slot, ahead of
		// any real arguments.
		L.RegFunction("CreateTween", CreateTween);
		L.RegFunction("DOPlay", DOPlay);
		L.RegFunction("DOPlayBackwards", DOPlayBackwards);
		L.RegFunction("DOPlayForward", DOPlayForward);
		L.RegFunction("DOPause", DOPause);
		L.RegFunction("DOTogglePause", DOTogglePause);
		L.RegFunction("DORewind", DORewind);
		L.RegFunction("DORestart", DORestart);
		L.RegFunction("DOComplete", DOComplete);
		L.RegFunction("DOKill", DOKill);
		L.RegFunction("DOPlayById", DOPlayById);
		L.RegFunction("DOPlayAllById", DOPlayAllById);
		L.RegFunction("DOPlayBackwardsById", DOPlayBackwardsById);
		L.RegFunction("DOPlayBackwardsAllById", DOPlayBackwardsAllById);
		L.RegFunction("DOPlayForwardById", DOPlayForwardById);
		L.RegFunction("DOPlayForwardAllById", DOPlayForwardAllById);
		L.RegFunction("DOPlayNext", DOPlayNext);
		L.RegFunction("DORewindAndPlayNext", DORewindAndPlayNext);
		L.RegFunction("DORestartById", DORestartById);
		L.RegFunction("DORestartAllById", DORestartAllById);
		L.RegFunction("GetTweens", GetTweens);
		// This one is static on the component type. Lua calls it with dot syntax on the class, so
		// its first slot holds the argument rather than an instance.
		L.RegFunction("TypeToDOTargetType", TypeToDOTargetType);
		// The `__eq` metamethod routes Lua `==` between two such objects to `op_Equality`. The
		// comparison then uses Unity's object equality instead of raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// `__tostring` uses ToLua's shared helper, so `tostring(anim)` needs no callback in this
		// file.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each `RegVar` pairs a getter and a setter. Reading `anim.delay` in Lua calls
		// `get_delay`, and assigning `anim.delay = x` calls `set_delay` with the object in slot 1
		// and the value in slot 2.
		L.RegVar("delay", get_delay, set_delay);
		L.RegVar("duration", get_duration, set_duration);
		L.RegVar("easeType", get_easeType, set_easeType);
		L.RegVar("easeCurve", get_easeCurve, set_easeCurve);
		L.RegVar("loopType", get_loopType, set_loopType);
		L.RegVar("loops", get_loops, set_loops);
		L.RegVar("id", get_id, set_id);
		L.RegVar("isRelative", get_isRelative, set_isRelative);
		L.RegVar("isFrom", get_isFrom, set_isFrom);
		L.RegVar("isIndependentUpdate", get_isIndependentUpdate, set_isIndependentUpdate);
		L.RegVar("autoKill", get_autoKill, set_autoKill);
		// `isActive` and `isValid` are registered with setters too. Lua can assign them like any
		// other field here, because each setter writes straight to the component field.
		L.RegVar("isActive", get_isActive, set_isActive);
		L.RegVar("isValid", get_isValid, set_isValid);
		L.RegVar("target", get_target, set_target);
		L.RegVar("animationType", get_animationType, set_animationType);
		L.RegVar("targetType", get_targetType, set_targetType);
		L.RegVar("forcedTargetType", get_forcedTargetType, set_forcedTargetType);
		L.RegVar("autoPlay", get_autoPlay, set_autoPlay);
		L.RegVar("useTargetAsV3", get_useTargetAsV3, set_useTargetAsV3);
		L.RegVar("endValueFloat", get_endValueFloat, set_endValueFloat);
		L.RegVar("endValueV3", get_endValueV3, set_endValueV3);
		L.RegVar("endValueV2", get_endValueV2, set_endValueV2);
		L.RegVar("endValueColor", get_endValueColor, set_endValueColor);
		L.RegVar("endValueString", get_endValueString, set_endValueString);
		L.RegVar("endValueRect", get_endValueRect, set_endValueRect);
		L.RegVar("endValueTransform", get_endValueTransform, set_endValueTransform);
		L.RegVar("optionalBool0", get_optionalBool0, set_optionalBool0);
		L.RegVar("optionalFloat0", get_optionalFloat0, set_optionalFloat0);
		L.RegVar("optionalInt0", get_optionalInt0, set_optionalInt0);
		L.RegVar("optionalRotationMode", get_optionalRotationMode, set_optionalRotationMode);
		L.RegVar("optionalScrambleMode", get_optionalScrambleMode, set_optionalScrambleMode);
		L.RegVar("optionalString", get_optionalString, set_optionalString);
		L.RegVar("pausedOnDisable", get_pausedOnDisable, set_pausedOnDisable);
		// Closes the class started by `BeginClass`. Calls to `RegFunction` and `RegVar` must stay
		// between the two.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback of the `LuaCSFunction` shape. On
	/// ahead-of-time compiled Unity targets, a managed method handed to native Lua code needs this
	/// mark.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateTween(IntPtr L)
	{
		try
		{
			// Exactly one stack value is expected: the component itself. `anim:CreateTween()`
			// passes one, while `anim:CreateTween(1)` passes two and fails this check.
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold a `DOTweenAnimation`. A nil or any other type is rejected here
			// before `CreateTween` runs, and the rejection reaches Lua as an error.
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.CreateTween();
			// The return value tells Lua how many results were pushed. It is zero because
			// `CreateTween` returns nothing.
			return 0;
		}
		catch (Exception e)
		{
			// The catch converts any exception from the check or the call into a Lua error.
			// Without it, a .NET exception would unwind through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			// Playback calls like this one take no arguments beyond the component. Their effect on
			// the tween is entirely up to DOTween.
			obj.DOPlay();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayBackwards(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOPlayBackwards();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOPlayForward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOPause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOTogglePause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOTogglePause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DORewind(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DORewind();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DORestart(IntPtr L)
	{
		try
		{
			// `DORestart` has an optional flag, so the argument count picks the overload instead
			// of a fixed `CheckArgsCount`. The count includes the component in slot 1.
			int count = LuaDLL.lua_gettop(L);

			// `anim:DORestart()` gives a count of 1 and takes this branch. `anim:DORestart(true)`
			// gives 2 and takes the next one.
			if (count == 1)
			{
				DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
				// With no flag from Lua, `false` is passed explicitly. A Lua call with no argument
				// therefore matches the C# call `DORestart(false)`.
				obj.DORestart(false);
				return 0;
			}
			else if (count == 2)
			{
				// Two-argument form: slot 1 is still the component, and the flag is read from slot
				// 2.
				DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
				// The flag must be a Lua boolean. A value such as nil or a number is rejected
				// rather than coerced by Lua truthiness.
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.DORestart(arg0);
				return 0;
			}

			// Reached for zero arguments or for three or more. For example, `anim:DORestart(true,
			// 1)` gives a count of 3 and ends here with this message rather than ignoring the
			// extra value.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.DOTweenAnimation.DORestart");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOComplete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOComplete();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOKill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOKill();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayById(IntPtr L)
	{
		try
		{
			// The id variants take the component plus one id argument, two slots in all.
			// `anim:DOPlayById("intro")` satisfies this check.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			// The id is read from slot 2 with a checked read, so a non-string value fails here
			// before `DOPlayById` is called.
			System.String arg0 = ToLua.CheckString(L, 2);
			// Unlike the plain playback calls, this one passes along the string id that Lua
			// supplied.
			obj.DOPlayById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayAllById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Same stack shape as `DOPlayById`: component then id. The difference lies only in
			// which component method receives the id.
			obj.DOPlayAllById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayBackwardsById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DOPlayBackwardsById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayBackwardsAllById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DOPlayBackwardsAllById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayForwardById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DOPlayForwardById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayForwardAllById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DOPlayForwardAllById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOPlayNext(IntPtr L)
	{
		try
		{
			// `DOPlayNext` and `DORewindAndPlayNext` take no id and no flag. Only the component is
			// on the stack.
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DOPlayNext();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DORewindAndPlayNext(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			obj.DORewindAndPlayNext();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DORestartById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DORestartById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DORestartAllById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DORestartAllById(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTweens(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)ToLua.CheckObject<DG.Tweening.DOTweenAnimation>(L, 1);
			// The list returned by the component is taken as is; this wrapper neither copies nor
			// filters it.
			System.Collections.Generic.List<DG.Tweening.Tween> o = obj.GetTweens();
			// The list reaches Lua as a userdata pushed by reference, not as a Lua table. Lua code
			// reaches the elements through the list's own bound members.
			ToLua.PushSealed(L, o);
			// One value, the list, was pushed, so one result is reported to Lua.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TypeToDOTargetType(IntPtr L)
	{
		try
		{
			// Static call: the single slot holds the type argument and there is no instance.
			// `DOTweenAnimation.TypeToDOTargetType(t)` passes one value.
			ToLua.CheckArgsCount(L, 1);
			// The argument must arrive as a `System.Type` object on the Lua side; a plain string
			// naming a type is not accepted by this read.
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// The mapping is done entirely by the component's static method. This wrapper adds no
			// fallback for an unrecognised type.
			DG.Tweening.Core.TargetType o = DG.Tweening.DOTweenAnimation.TypeToDOTargetType(arg0);
			// The `TargetType` result goes through ToLua's generic push. Lua receives it as an
			// enum value, the same form the `targetType` getter produces.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua invokes `__eq` with both operands, so exactly two slots are required.
			ToLua.CheckArgsCount(L, 2);
			// `ToObject` does no type check, so a nil operand becomes null here. A value that is
			// not a `UnityEngine.Object` makes the cast throw, which the catch turns into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's `==` on `UnityEngine.Object` compares by instance and treats a destroyed
			// object as equal to null. Two nil operands compare true.
			bool o = arg0 == arg1;
			// The boolean result is pushed as a Lua boolean, which is what the `__eq` metamethod
			// must yield.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		// `o` is declared outside the try so the catch can hand whatever was fetched from slot 1
		// to the error helper. If slot 1 was nil, `o` is still null there.
		object o = null;

		try
		{
			// No type check is made on slot 1. A nil becomes null, and reading the field below
			// then throws. That exception is what routes into the nil-index message in the catch.
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single ret = obj.delay;
			// The `float` field widens to a Lua number without loss. For example, 0.5f reaches Lua
			// as exactly 0.5.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The object and a field-specific message go to the error helper. A getter that fails
			// on a nil object then reports which field Lua tried to read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single ret = obj.duration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Ease ret = obj.easeType;
			// Enum fields use ToLua's object push rather than `lua_pushinteger`. Lua gets an enum
			// value, which the matching setter expects back.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.AnimationCurve ret = obj.easeCurve;
			// The curve is pushed as a userdata reference to the same `AnimationCurve` the
			// component holds, so Lua edits through it act on that curve object.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loopType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.LoopType ret = obj.loopType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loopType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loops(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Int32 ret = obj.loops;
			// The `int` field is pushed as a Lua integer. For example, `loops` of -1 reaches Lua
			// as -1.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loops on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.String ret = obj.id;
			// The id string is pushed as a Lua string. `set_id` reads it back with the same
			// checked string read.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isRelative(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.isRelative;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRelative on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isFrom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.isFrom;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isFrom on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isIndependentUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.isIndependentUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isIndependentUpdate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoKill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.autoKill;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoKill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isActive(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.isActive;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActive on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isValid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.isValid;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Component ret = obj.target;
			// The target component is pushed as a Unity object reference, so Lua receives the same
			// component instance the animation points at.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_animationType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.DOTweenAnimationType ret = obj.animationType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index animationType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_targetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.TargetType ret = obj.targetType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index targetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_forcedTargetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.TargetType ret = obj.forcedTargetType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forcedTargetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.autoPlay;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoPlay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useTargetAsV3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.useTargetAsV3;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useTargetAsV3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueFloat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single ret = obj.endValueFloat;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueFloat on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueV3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Vector3 ret = obj.endValueV3;
			// The `Vector3` is a value type, so Lua receives a separate value. Changing its
			// members in Lua does not alter `endValueV3` until it is assigned back through the
			// setter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueV3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueV2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Vector2 ret = obj.endValueV2;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueV2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Color ret = obj.endValueColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.String ret = obj.endValueString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Rect ret = obj.endValueRect;
			// `Rect` goes through `PushValue`, unlike the vector and colour getters which use
			// `Push`. Lua gets a copy, not a live view of the field.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueRect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endValueTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			UnityEngine.Transform ret = obj.endValueTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueTransform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalBool0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.optionalBool0;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalBool0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalFloat0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single ret = obj.optionalFloat0;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalFloat0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalInt0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Int32 ret = obj.optionalInt0;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalInt0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalRotationMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.RotateMode ret = obj.optionalRotationMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalRotationMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalScrambleMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.ScrambleMode ret = obj.optionalScrambleMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalScrambleMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_optionalString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.String ret = obj.optionalString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pausedOnDisable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean ret = obj.pausedOnDisable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pausedOnDisable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Lua numbers are doubles, and the cast rounds to the nearest `float`. For example,
			// 0.1 is stored as the nearest single-precision value, not exactly 0.1.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_easeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The new value must be an `Ease` enum value as produced by ToLua. A plain Lua number
			// is checked against the enum type here rather than cast directly.
			DG.Tweening.Ease arg0 = (DG.Tweening.Ease)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
			obj.easeType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_easeCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The assigned curve object is stored as is, so the component and any Lua holder of it
			// then share one instance.
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.easeCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_loopType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.LoopType arg0 = (DG.Tweening.LoopType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.LoopType));
			obj.loopType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loopType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_loops(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Converting the Lua double to `int` truncates toward zero. For example, 2.9 becomes 2
			// and -2.9 becomes -2, so a fractional loop count is silently shortened.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.loops = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loops on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The new id must be a string in slot 2. It replaces the id the ById playback calls
			// look for.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isRelative(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Boolean setters take only a true Lua boolean from slot 2, so `anim.isRelative = 1`
			// is rejected rather than read as true.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isRelative = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRelative on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isFrom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isFrom = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isFrom on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isIndependentUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isIndependentUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isIndependentUpdate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoKill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoKill = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoKill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isActive(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isActive = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActive on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isValid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isValid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Slot 2 is checked against `Component`. A component of any type derived from it can
			// be assigned; other objects are rejected before the field changes.
			UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			obj.target = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_animationType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.DOTweenAnimationType arg0 = (DG.Tweening.Core.DOTweenAnimationType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.DOTweenAnimationType));
			obj.animationType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index animationType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_targetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.TargetType arg0 = (DG.Tweening.Core.TargetType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.TargetType));
			obj.targetType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index targetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_forcedTargetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.Core.TargetType arg0 = (DG.Tweening.Core.TargetType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.TargetType));
			obj.forcedTargetType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forcedTargetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoPlay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoPlay on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useTargetAsV3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useTargetAsV3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useTargetAsV3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueFloat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.endValueFloat = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueFloat on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueV3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The Lua value in slot 2 is read into a `Vector3` value, and that copy is what the
			// component stores.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.endValueV3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueV3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueV2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Same conversion as `endValueV3`, but to a two-component `Vector2`.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.endValueV2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueV2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The Lua colour value is converted to a `UnityEngine.Color` struct before assignment,
			// so the field holds its own copy.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.endValueColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.endValueString = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The `Rect` is read through ToLua's `StackTraits` check for that type. This pairs
			// with the `PushValue` used by the getter.
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
			obj.endValueRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueRect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endValueTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Only a `Transform` is accepted for this field. A different component type fails the
			// check even though `target` would take it.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.endValueTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValueTransform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalBool0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.optionalBool0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalBool0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalFloat0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.optionalFloat0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalFloat0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalInt0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Same truncation as `loops`: a Lua value of 3.7 is stored as 3.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.optionalInt0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalInt0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalRotationMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// Rotation mode is read back as an enum value of `RotateMode`, matching what
			// `get_optionalRotationMode` pushes.
			DG.Tweening.RotateMode arg0 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 2, typeof(DG.Tweening.RotateMode));
			obj.optionalRotationMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalRotationMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalScrambleMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			DG.Tweening.ScrambleMode arg0 = (DG.Tweening.ScrambleMode)ToLua.CheckObject(L, 2, typeof(DG.Tweening.ScrambleMode));
			obj.optionalScrambleMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalScrambleMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_optionalString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.optionalString = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index optionalString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pausedOnDisable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DG.Tweening.DOTweenAnimation obj = (DG.Tweening.DOTweenAnimation)o;
			// The last setter follows the same pattern as the other boolean setters: a checked
			// boolean from slot 2 is written to the field, and nothing is pushed back.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.pausedOnDisable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pausedOnDisable on a nil value");
		}
	}
}
