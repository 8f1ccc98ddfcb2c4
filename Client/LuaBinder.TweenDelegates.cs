/*
 * Exposes Lua-callable constructors that turn a Lua function, optionally paired with a Lua table,
 * into a typed C# delegate: DOTween's TweenCallback, its DOGetter and DOSetter for a range of
 * value and Unity types, and one Unity navigation-mesh hook. Each callback reads the argument
 * count from the Lua stack and checks index 1 as a function. When the count is not one, it also
 * checks index 2 as a table. It then passes them to DelegateTraits<T>.Create for its delegate type
 * and pushes the result back as its single return value. Exceptions are caught inside every
 * callback and handed to LuaDLL.toluaL_exception, and the methods keep no state of their own
 * beyond the stack of the state pointer they are given.
 */
using System;
using LuaInterface;
using DG;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using Object = UnityEngine.Object;
using Debugger = LuaInterface.Debugger;

public static partial class LuaBinder
{
    /// <summary>
    /// TweenCallback has no parameters and no result, so the delegate built here can only signal
    /// that something happened. The attribute marks the static method as a target for native
    /// callbacks, which ahead-of-time compiled Unity builds need before Lua can call into it
    /// through a function pointer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_TweenCallback(System.IntPtr L)
    {
        
        // The whole body sits inside try so that a managed exception does not unwind out of the
        // callback into the native Lua caller; the catch below converts it instead.
        try
        {
        // At entry the stack holds only the caller's arguments, so this count is the number of
        // arguments passed: 1 for a call with f, 2 for a call with f and t.
        int count = LuaDLL.lua_gettop(L);

        
        // Exactly one argument selects the function-only overload; every other count, including
        // zero and three or more, falls to the else branch.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            // Create wraps the Lua function in a TweenCallback that C# code can store and invoke.
            DG.Tweening.TweenCallback ret = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0);
            // Push leaves the new delegate on the stack as the value the Lua caller receives.
            ToLua.Push(L, ret);
        }
        else
        {
            // Index 1 must still be a function on this path; a call with no arguments reaches this
            // check with nothing at index 1 and fails it rather than building a delegate.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    // Anything past index 2 is never read, so a call with f, t and 5 builds the
                    // same delegate as a call with f and t.
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            // The two-argument overload of Create receives the table together with the function,
            // so both are tied to the one delegate.
            DG.Tweening.TweenCallback ret = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        // Returning 1 tells Lua that exactly one result, the pushed delegate, is on the stack.
        return 1;
        }
        catch(Exception e)
        {
            // toluaL_exception reports the caught exception to the Lua side, and its return value
            // is passed straight back as this callback's result.
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;float&gt; takes no arguments and returns a float; DOTween reads the current
    /// value of a tweened float through such a getter, so the wrapped Lua function supplies that
    /// value on each call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_float(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // The same arity rule as the tween callback applies: one argument wraps the function
        // alone, and any other count also requires a table at index 2.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<float> ret = DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            // Trace for a call with a getter function and a table: the count is 2, index 1 passes
            // as a function, index 2 passes as a table, and Create receives both.
            DG.Tweening.Core.DOGetter<float> ret = DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;float&gt; takes one float and returns nothing; DOTween passes the newly computed
    /// value to it on each update, making it the write-side partner of the float getter above.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_float(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<float> ret = DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<float> ret = DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        // Both branches push exactly one value, so the result count is 1 on every path that does
        // not throw.
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// The double getter uses the same stack layout as the float one: a function at index 1 and an
    /// optional table at index 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_double(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // A count of 1 means no table was passed, so only the function is checked.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<double> ret = DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<double> ret = DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;double&gt; receives a double per update; paired with the double getter it lets a
    /// Lua-side property be tweened at double precision.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_double(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            // Only the delegate type argument differs from the float setter; the construction and
            // push steps are identical.
            DG.Tweening.Core.DOSetter<double> ret = DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<double> ret = DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;int&gt; returns an int, so the value produced on the C# side is an integer
    /// whatever the Lua function returns.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_int(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // Calls with two arguments skip this branch; calls with one argument never look at index
        // 2.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<int> ret = DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<int> ret = DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;int&gt; receives each updated int value; its construction follows the same
    /// one-or-two-argument pattern.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_int(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<int> ret = DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            // A non-function at index 1 fails here before the table is examined, so the argument
            // order in the Lua call matters.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<int> ret = DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;uint&gt; returns an unsigned 32-bit value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_uint(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<uint> ret = DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            // With three arguments, for example f, t and true, the count is 3, this branch runs,
            // and the third value stays unread on the stack.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<uint> ret = DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;uint&gt; receives an unsigned 32-bit value on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_uint(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<uint> ret = DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<uint> ret = DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        // A single return value keeps the Lua call site simple: the caller assigns the delegate
        // directly.
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;long&gt; returns a signed 64-bit value; this method only builds the delegate,
    /// and converting the Lua result happens when the delegate runs, not here.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_long(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // The branch is chosen by count alone, not by the type of the second value, so a call with
        // f and nil still goes to the table check.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<long> ret = DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<long> ret = DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;long&gt; receives a signed 64-bit value per update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_long(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<long> ret = DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<long> ret = DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        // The return count stays 1 even though two arguments may have been consumed, because
        // arguments and results are counted separately.
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;ulong&gt; returns an unsigned 64-bit value through the same wrapping steps.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_ulong(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<ulong> ret = DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<ulong> ret = DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            // Errors from the argument checks, from Create or from Push all end here, so none of
            // them leaves the method as a managed exception.
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;ulong&gt; receives an unsigned 64-bit value on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_ulong(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<ulong> ret = DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<ulong> ret = DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;string&gt; returns a string, which DOTween uses when it tweens text content.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_string(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // Same branching as every other method here: only a count of exactly 1 avoids reading
        // index 2.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<string> ret = DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<string> ret = DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;string&gt; receives each intermediate string that a text tween produces.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_string(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<string> ret = DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            // The table passed here travels with the delegate, so a Lua setter can reach the
            // table's contents when it is invoked.
            DG.Tweening.Core.DOSetter<string> ret = DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Vector2&gt; returns a two-component Unity vector, the read side of tweens over
    /// 2D positions or sizes.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            // This check is needed even in the one-argument case, because a count of 1 says
            // nothing about the type of that argument.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Vector2&gt; receives the interpolated Vector2 on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Vector3&gt; returns a three-component vector, the type DOTween uses for
    /// positions, scales and Euler angles.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            // Trace for a call with a function and a number: the count is 2, index 1 passes, and
            // the table check at index 2 fails, so no delegate is built.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Vector3&gt; receives the interpolated Vector3 on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Vector4&gt; returns a four-component vector.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Vector4&gt; receives the interpolated Vector4 on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Quaternion&gt; returns a rotation, used when rotations are tweened as
    /// quaternions rather than as Euler angles.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Quaternion&gt; receives the interpolated rotation on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Color&gt; returns a Unity Color, the read side of colour and alpha tweens.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Color(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Color&gt; receives the interpolated colour on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Color(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;Rect&gt; returns a Unity Rect, a struct holding position and size.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;Rect&gt; receives the interpolated Rect on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOGetter&lt;RectOffset&gt; returns a RectOffset, which in Unity is a class rather than a
    /// struct, so the getter hands back a reference.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> ret = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// DOSetter&lt;RectOffset&gt; receives a RectOffset reference on each update.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> ret = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// NavMesh.OnNavMeshPreUpdate is a Unity delegate with no parameters and no result, used as a
    /// hook that runs before the navigation mesh updates; it is built from Lua exactly like the
    /// DOTween delegates above.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(System.IntPtr L)
    {
        
        try
        {
        int count = LuaDLL.lua_gettop(L);

        
        // One argument wraps only the function; a second argument must be a table, as in every
        // other binding here.
        if (count == 1)
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            UnityEngine.AI.NavMesh.OnNavMeshPreUpdate ret = DelegateTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Create(arg0);
            ToLua.Push(L, ret);
        }
        else
        {
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                    LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
            UnityEngine.AI.NavMesh.OnNavMeshPreUpdate ret = DelegateTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Create(arg0, arg1);
            ToLua.Push(L, ret);
        }
        // The pushed delegate is the only result; Lua code must assign it to the NavMesh hook
        // itself for it to take effect.
        return 1;
        }
        catch(Exception e)
        {
            // A failure while building the hook delegate is reported to Lua the same way as in the
            // DOTween bindings.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
