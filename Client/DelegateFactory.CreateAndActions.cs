/*
 * Turns script functions into typed .NET delegates and takes them back out of delegate chains.
 * CreateDelegate finds the factory for a delegate type in dict, returns a delegate over a cached
 * LuaDelegate target when the function's state already holds one, and otherwise calls the factory
 * and caches the target it built. Each factory gives a shared no-op for a null function, or a new
 * event object bound through Call or CallWithSelf, with the bound method stored so the cache can
 * rebind it. The RemoveDelegate overloads take one matching entry out of a chain and queue its
 * script references for delayed release.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Returns a delegate of type t that calls a script function. Every delegate type must be
	/// registered in dict, and the same script function maps to one shared LuaDelegate target.
	/// </summary>
	public static Delegate CreateDelegate(Type t, LuaFunction func = null)
	{
		// Filled by the lookup below; the throw keeps a null create from ever being called.
		DelegateCreate create = null;

		// An unregistered delegate type is an error rather than a null result, so callers never
		// get a missing callback silently.
		if (!dict.TryGetValue(t, out create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
		}

		// The cache is reached through the state that owns func, so lookup and registration both
		// use that same state.
		if (func != null)
		{
			LuaState state = func.GetLuaState();
			// A cached target for this function means a wrapper already exists.
			LuaDelegate ld = state.GetLuaDelegate(func);

			if (ld != null)
			{
				// Builds a new delegate of type t over the cached target and its recorded method.
				// This depends on every factory storing method; without it this call could not
				// rebind.
				return Delegate.CreateDelegate(t, ld, ld.method);
			}

			// flag false picks the plain Call entry point, so no self is passed.
			Delegate d = create(func, null, false);
			// The as-cast gives null instead of throwing when the target is not a LuaDelegate;
			// here the target is the event object the factory just built.
			ld = d.Target as LuaDelegate;

			// The new target is registered so the next request for this function takes the reuse
			// branch above.
			state.AddLuaDelegate(ld, func);

		    // Later requests rebuild a delegate over this same target and method, and .NET
		    // delegates with equal target and method compare equal, so any of them can remove
		    // another from a chain.
		    return d;
		}
		else
		{
			// With no function, the type's shared no-op default comes back and nothing is
			// registered.
			return create(null, null, false);
		}
	}

	/// <summary>
	/// Same as the overload above, but the cache is keyed by the function together with self, and
	/// the delegate calls the function with self.
	/// </summary>
	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
        DelegateCreate create = null;

        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            // The state that owns func holds this cache too.
            LuaState state = func.GetLuaState();
            // The same function paired with a different self table is a separate cache entry.
            LuaDelegate ld = state.GetLuaDelegate(func, self);

            if (ld != null)
            {
                // When this overload built the cached target, ld.method is its CallWithSelf
                // binding, so the rebuilt delegate still passes self.
                return Delegate.CreateDelegate(t, ld, ld.method);
            }

            // self is not tested before this call, so a null self still takes the CallWithSelf
            // branch in each factory shown here; flag, not self, picks the binding.
            Delegate d = create(func, self, true);
            ld = d.Target as LuaDelegate;

            state.AddLuaDelegate(ld, func, self);

            return d;
        }
        else
        {
            // flag has no effect when func is null; this still returns the shared no-op default.
            return create(null, null, true);
        }
	}

	/// <summary>
	/// Removes the first entry in obj's invocation list that wraps func. Delegates are immutable,
	/// so callers must use the returned value.
	/// </summary>
	public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
	{
		// func is dereferenced before anything else, so it must not be null, and obj must not be
		// null for the next line.
		LuaState state = func.GetLuaState();
		// The invocation list is a separate array, so changing obj inside the loop does not
		// disturb ds.
		Delegate[] ds = obj.GetInvocationList();

		for (int i = 0; i < ds.Length; i++)
		{
			// Entries backed by ordinary C# methods have no LuaDelegate target; the as-cast gives
			// null and they are skipped.
			LuaDelegate ld = ds[i].Target as LuaDelegate;

			// Entries match by the wrapped script function, not by delegate identity. If the same
			// function was added twice, one call removes only one of them.
			if (ld != null && ld.func == func)
			{
				// Passing the list entry itself makes sure Delegate.Remove finds an equal
				// invocation.
				obj = Delegate.Remove(obj, ds[i]);
                // The function reference is released later, not at once.
                state.DelayDispose(ld.func);
				break;
			}
		}
        
		// When nothing matches, obj comes back unchanged.
		return obj;
	}

    /// <summary>
    /// Removes dg from obj. A script-backed dg is matched by its shared LuaDelegate target, and its
    /// script references are released later.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        // dg must not be null; its target alone decides between the two paths below.
        LuaDelegate target = dg.Target as LuaDelegate;
        
        // A delegate that does not wrap a script function needs no script cleanup, so ordinary
        // removal is enough.
        if (target == null)
        {
            // Delegate.Remove returns null once the chain is empty, e.g. when removing its only
            // handler, so the caller may get null back.
            obj = Delegate.Remove(obj, dg);
            return obj;
        }
        
        // The release queue used below belongs to the state of the target's own function.
        LuaState state = target.func.GetLuaState();
        // Unlike the branch above, this path calls GetInvocationList on obj, so obj must not be
        // null here.
        Delegate[] ds = obj.GetInvocationList();
        
        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;
            
            // Targets are compared by identity. A delegate rebuilt from the cache shares its
            // target with the entry added earlier, so it still matches.
            if (ld != null && ld == target)
            {
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                // Both the function and the self table held by the target are queued for release.
                state.DelayDispose(ld.self);
                // A second entry with the same target stays in obj; each call removes at most one.
                break;
            }
        }
        
        // With no entry sharing the target, obj comes back unchanged and nothing is queued for
        // release.
        return obj;
    }

    /// <summary>
    /// Builds a TweenCallback. A null func gives the shared no-op; flag false calls func with no
    /// self; flag true calls it with self.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // func is tested first, so self and flag never matter when it is null.
        if (func == null)
        {
              // The no-op default is created on first use and then shared by every caller that
              // passes no function.
              if (DelegateFactory.DG_Tweening_TweenCallback_NoOp == null)
            {
                 DelegateFactory.DG_Tweening_TweenCallback_NoOp =    () =>
                {

                };

              }
              // Because the instance is shared, delegate equality makes it match the default that
              // any other caller added, so removing it from one chain can take out a default
              // someone else registered.
              return DelegateFactory.DG_Tweening_TweenCallback_NoOp;
        }
        else if (flag == false)
        {
             // Each call here builds a fresh event object; reuse across calls happens only through
             // the cache in CreateDelegate.
             DelegateFactory.DG_Tweening_TweenCallback_Event target = new DelegateFactory.DG_Tweening_TweenCallback_Event(func);
             DG.Tweening.TweenCallback result = new DG.Tweening.TweenCallback(target.Call);
            // Storing the bound method lets CreateDelegate rebuild this binding from the cached
            // target.
            target.method = result.Method;
            // Nothing is cached here; CreateDelegate registers the target after this returns.
            return result;
        }

         // The self variant binds CallWithSelf, so the event object must keep self.
         DelegateFactory.DG_Tweening_TweenCallback_Event selfTarget = new DelegateFactory.DG_Tweening_TweenCallback_Event(func, self);
         DG.Tweening.TweenCallback selfResult = new DG.Tweening.TweenCallback(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        // selfTarget.method names CallWithSelf, so a delegate rebuilt from the cache keeps passing
        // self.
        return selfResult;
    }

    /// <summary>
    /// Checks whether the value at stack index pos can serve as a TweenCallback.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback(System.IntPtr L, int pos)
    {
        // The concrete delegate type is passed, so the checker tests against TweenCallback and not
        // against delegates in general.
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    /// <summary>
    /// Pushes the callback onto the script stack at L.
    /// </summary>
    void Push_DG_Tweening_TweenCallback(System.IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for System.Action, with its own shared no-op default.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function returns the shared default whatever the other arguments are, e.g.
        // System_Action(null, t, true) and System_Action(null, null, false) return the same
        // object.
        if (func == null)
        {
              if (DelegateFactory.System_Action_NoOp == null)
            {
                 DelegateFactory.System_Action_NoOp =    () =>
                {

                };

              }
              return DelegateFactory.System_Action_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.System_Action_Event target = new DelegateFactory.System_Action_Event(func);
             System.Action result = new System.Action(target.Call);
            target.method = result.Method;
            return result;
        }

         // Reached only with a non-null function and flag true; self may still be null.
         DelegateFactory.System_Action_Event selfTarget = new DelegateFactory.System_Action_Event(func, self);
         System.Action selfResult = new System.Action(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Action(System.IntPtr L, int pos)
    {
        // Like the TweenCallback check, this tests the value at pos against System.Action alone.
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    void Push_System_Action(System.IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction with no arguments.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        // This default is kept apart from System.Action's because the two delegate types are
        // distinct and one cannot be assigned to the other.
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_NoOp =    () =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_Event(func);
             UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_Event(func, self);
         UnityEngine.Events.UnityAction selfResult = new UnityEngine.Events.UnityAction(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(System.IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Predicate&lt;int&gt;.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.System_Predicate_int_NoOp == null)
            {
                 DelegateFactory.System_Predicate_int_NoOp =    (param0) =>
                {
                    // The default rejects every value.
                    return false;

                };

              }
              // With this default, a filter such as List<int>.FindAll returns an empty list, e.g.
              // for {1, 2, 3}.
              return DelegateFactory.System_Predicate_int_NoOp;
        }
        else if (flag == false)
        {
             // Call is bound as Predicate<int>, so it has to take an int and return bool; its
             // return value is the predicate's answer.
             DelegateFactory.System_Predicate_int_Event target = new DelegateFactory.System_Predicate_int_Event(func);
             System.Predicate<int> result = new System.Predicate<int>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.System_Predicate_int_Event selfTarget = new DelegateFactory.System_Predicate_int_Event(func, self);
         System.Predicate<int> selfResult = new System.Predicate<int>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Predicate_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    void Push_System_Predicate_int(System.IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Action&lt;int&gt;. The default ignores its argument.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.System_Action_int_NoOp == null)
            {
                 DelegateFactory.System_Action_int_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.System_Action_int_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.System_Action_int_Event target = new DelegateFactory.System_Action_int_Event(func);
             System.Action<int> result = new System.Action<int>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.System_Action_int_Event selfTarget = new DelegateFactory.System_Action_int_Event(func, self);
         System.Action<int> selfResult = new System.Action<int>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Action_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    void Push_System_Action_int(System.IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Comparison&lt;int&gt;.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.System_Comparison_int_NoOp == null)
            {
                 DelegateFactory.System_Comparison_int_NoOp =    (param0, param1) =>
                {
                    // The default returns 0, so every pair compares as equal.
                    return default(int);

                };

              }
              // With this default, List<int>.Sort gives no order guarantee, because that sort is
              // not stable and every pair reports equal.
              return DelegateFactory.System_Comparison_int_NoOp;
        }
        else if (flag == false)
        {
             // Call is bound as Comparison<int>, so it takes two ints and returns an int:
             // negative, zero or positive for less, equal or greater.
             DelegateFactory.System_Comparison_int_Event target = new DelegateFactory.System_Comparison_int_Event(func);
             System.Comparison<int> result = new System.Comparison<int>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.System_Comparison_int_Event selfTarget = new DelegateFactory.System_Comparison_int_Event(func, self);
         System.Comparison<int> selfResult = new System.Comparison<int>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Comparison_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    void Push_System_Comparison_int(System.IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Func&lt;int, int&gt;.
    /// </summary>
    public System.Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.System_Func_int_int_NoOp == null)
            {
                 DelegateFactory.System_Func_int_int_NoOp =    (param0) =>
                {
                    // The default maps every input to 0.
                    return default(int);

                };

              }
              return DelegateFactory.System_Func_int_int_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.System_Func_int_int_Event target = new DelegateFactory.System_Func_int_int_Event(func);
             System.Func<int, int> result = new System.Func<int, int>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.System_Func_int_int_Event selfTarget = new DelegateFactory.System_Func_int_int_Event(func, self);
         System.Func<int, int> selfResult = new System.Func<int, int>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Func_int_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }

    void Push_System_Func_int_int(System.IntPtr L, System.Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Func&lt;EntitySkillEffectContext, bool&gt;.
    /// </summary>
    public System.Func<calrivio.EntitySkillEffectContext, bool> System_Func_calrivio_EntitySkillEffectContext_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_NoOp == null)
            {
                 // The default never reads param0, so a null context is accepted too.
                 DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_NoOp =    (param0) =>
                {
                    // The default answers false for every context.
                    return false;

                };

              }
              return DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_Event target = new DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_Event(func);
             System.Func<calrivio.EntitySkillEffectContext, bool> result = new System.Func<calrivio.EntitySkillEffectContext, bool>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_Event selfTarget = new DelegateFactory.System_Func_calrivio_EntitySkillEffectContext_bool_Event(func, self);
         System.Func<calrivio.EntitySkillEffectContext, bool> selfResult = new System.Func<calrivio.EntitySkillEffectContext, bool>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_System_Func_calrivio_EntitySkillEffectContext_bool(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<calrivio.EntitySkillEffectContext, bool>), L, pos);
    }

    void Push_System_Func_calrivio_EntitySkillEffectContext_bool(System.IntPtr L, System.Func<calrivio.EntitySkillEffectContext, bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;bool&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_bool_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_bool_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_bool_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_bool_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func);
             UnityEngine.Events.UnityAction<bool> result = new UnityEngine.Events.UnityAction<bool>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_bool_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func, self);
         UnityEngine.Events.UnityAction<bool> selfResult = new UnityEngine.Events.UnityAction<bool>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_bool(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_bool(System.IntPtr L, UnityEngine.Events.UnityAction<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;int&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<int> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_int_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_int_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_int_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_int_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_int_Event(func);
             UnityEngine.Events.UnityAction<int> result = new UnityEngine.Events.UnityAction<int>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_int_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_int_Event(func, self);
         UnityEngine.Events.UnityAction<int> selfResult = new UnityEngine.Events.UnityAction<int>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<int>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_int(System.IntPtr L, UnityEngine.Events.UnityAction<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;float&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<float> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_float_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_float_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_float_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_float_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_float_Event(func);
             UnityEngine.Events.UnityAction<float> result = new UnityEngine.Events.UnityAction<float>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_float_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_float_Event(func, self);
         UnityEngine.Events.UnityAction<float> selfResult = new UnityEngine.Events.UnityAction<float>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_float(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<float>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_float(System.IntPtr L, UnityEngine.Events.UnityAction<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;string&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_string_NoOp == null)
            {
                 // The default never reads param0, so a null string is accepted like any other.
                 DelegateFactory.UnityEngine_Events_UnityAction_string_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_string_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_string_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func);
             UnityEngine.Events.UnityAction<string> result = new UnityEngine.Events.UnityAction<string>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_string_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func, self);
         UnityEngine.Events.UnityAction<string> selfResult = new UnityEngine.Events.UnityAction<string>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_string(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_string(System.IntPtr L, UnityEngine.Events.UnityAction<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;Vector2&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_NoOp == null)
            {
                 // Vector2 is a struct, so each call gets its own copy of the argument; the
                 // default ignores it.
                 DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
             UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func, self);
         UnityEngine.Events.UnityAction<UnityEngine.Vector2> selfResult = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(System.IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;GameObject&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.GameObject> UnityEngine_Events_UnityAction_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_NoOp == null)
            {
                 // param0 is never read, so a null or destroyed object is accepted.
                 DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(func);
             UnityEngine.Events.UnityAction<UnityEngine.GameObject> result = new UnityEngine.Events.UnityAction<UnityEngine.GameObject>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(func, self);
         UnityEngine.Events.UnityAction<UnityEngine.GameObject> selfResult = new UnityEngine.Events.UnityAction<UnityEngine.GameObject>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_UnityEngine_GameObject(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.GameObject>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_UnityEngine_GameObject(System.IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;LuaTable&gt;. The table argument is passed through to the
    /// script.
    /// </summary>
    public UnityEngine.Events.UnityAction<LuaInterface.LuaTable> UnityEngine_Events_UnityAction_LuaInterface_LuaTable(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_NoOp;
        }
        else if (flag == false)
        {
             // The LuaTable passed to the delegate is its argument and is separate from self,
             // which only the CallWithSelf path below holds.
             DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(func);
             UnityEngine.Events.UnityAction<LuaInterface.LuaTable> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(func, self);
         UnityEngine.Events.UnityAction<LuaInterface.LuaTable> selfResult = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable(System.IntPtr L, UnityEngine.Events.UnityAction<LuaInterface.LuaTable> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for the two-argument UnityAction&lt;LuaTable, bool&gt;. The default ignores
    /// both arguments.
    /// </summary>
    public UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_NoOp == null)
            {
                 DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_NoOp =    (param0, param1) =>
                {

                };

              }
              return DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_NoOp;
        }
        else if (flag == false)
        {
             // Call is bound as a two-argument action, so its parameter list must be (LuaTable,
             // bool) in that order.
             DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(func);
             UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>(target.Call);
            target.method = result.Method;
            return result;
        }

         DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event selfTarget = new DelegateFactory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(func, self);
         UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> selfResult = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    bool Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(System.IntPtr L, UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for calrivio.UtilEventHandler, with a one-argument no-op default.
    /// </summary>
    public calrivio.UtilEventHandler calrivio_UtilEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
              if (DelegateFactory.calrivio_UtilEventHandler_NoOp == null)
            {
                 DelegateFactory.calrivio_UtilEventHandler_NoOp =    (param0) =>
                {

                };

              }
              return DelegateFactory.calrivio_UtilEventHandler_NoOp;
        }
        else if (flag == false)
        {
             DelegateFactory.calrivio_UtilEventHandler_Event target = new DelegateFactory.calrivio_UtilEventHandler_Event(func);
             calrivio.UtilEventHandler result = new calrivio.UtilEventHandler(target.Call);
            target.method = result.Method;
            return result;
        }

         // A non-null function with flag true ends here, as in every factory above.
         DelegateFactory.calrivio_UtilEventHandler_Event selfTarget = new DelegateFactory.calrivio_UtilEventHandler_Event(func, self);
         calrivio.UtilEventHandler selfResult = new calrivio.UtilEventHandler(selfTarget.CallWithSelf);
        selfTarget.method = selfResult.Method;
        return selfResult;
    }

    /// <summary>
    /// Checks whether the value at stack index pos can serve as an calrivio.UtilEventHandler.
    /// </summary>
    bool Check_calrivio_UtilEventHandler(System.IntPtr L, int pos)
    {
        // The value at pos is tested against UtilEventHandler alone.
        return TypeChecker.CheckDelegateType(typeof(calrivio.UtilEventHandler), L, pos);
    }
}
