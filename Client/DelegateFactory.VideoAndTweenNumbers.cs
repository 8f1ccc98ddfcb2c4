/*
 * Wraps Lua functions as typed C# delegates for a calrivio vote handler, the VideoPlayer event
 * callbacks, Action<string> and DOTween getter and setter pairs over float, double, int, uint,
 * long and ulong, and lets the Lua binding test and push those delegates. Each factory takes a
 * LuaFunction, a LuaTable self and a flag. A null function yields a lazily cached do-nothing
 * delegate; otherwise a per-type _Event wrapper is built and one of its methods is returned as the
 * delegate. The Check_ methods ask TypeChecker whether a Lua stack value fits the delegate type,
 * and the Push_ methods send a delegate back to Lua through ToLua.Push.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Sends o into the Lua state L through ToLua.Push; every Push_ method in this class part takes
    /// the same path, so only the static parameter type differs between them.
    /// </summary>
    void Push_calrivio_UtilEventHandler(System.IntPtr L, calrivio.UtilEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Converts a Lua function into a calrivio.UtilVoteHandler. A non-null func gets a fresh
    /// wrapper on every call, so two calls with the same func return two distinct delegate
    /// instances that will not compare equal.
    /// </summary>
    public calrivio.UtilVoteHandler calrivio_UtilVoteHandler(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function is not treated as an error: the caller still gets a delegate it can
        // invoke without reaching Lua at all.
        if (func == null)
        {
            // The no-op is created on the first null request and kept in the field, so later null
            // requests return that same instance instead of allocating a new lambda each time.
            if (calrivio_UtilVoteHandler_NoOp == null)
            {
                calrivio_UtilVoteHandler_NoOp = (param0) => {
                    return false;
                };
            }

            return calrivio_UtilVoteHandler_NoOp;
        }

        // With flag false only func goes into the wrapper and the delegate is bound to Call; any
        // self passed in is ignored on this branch.
        if (flag == false)
        {
            calrivio_UtilVoteHandler_Event target = new calrivio_UtilVoteHandler_Event(func);
            calrivio.UtilVoteHandler result = target.Call;
            // The MethodInfo is read from result after binding, so the wrapper records whichever
            // of Call or CallWithSelf the delegate actually targets.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true the wrapper also keeps self and the delegate is bound to
            // CallWithSelf, the only branch where self is used.
            calrivio_UtilVoteHandler_Event target = new calrivio_UtilVoteHandler_Event(func, self);
            calrivio.UtilVoteHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Passes the delegate type and stack index pos to TypeChecker.CheckDelegateType and returns
    /// its answer unchanged; this method does no checking of its own.
    /// </summary>
    bool Check_calrivio_UtilVoteHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.UtilVoteHandler), L, pos);
    }

    /// <summary>
    /// Pushes a UtilVoteHandler onto L; a null o is passed straight to ToLua.Push without any check
    /// here.
    /// </summary>
    void Push_calrivio_UtilVoteHandler(System.IntPtr L, calrivio.UtilVoteHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Produces a UnityEngine.Video.VideoPlayer.EventHandler by the same null, flag-false and
    /// flag-true branches as the vote factory.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Lazy creation: the first null func stores the lambda, and every later null func
            // returns the stored delegate.
            if (UnityEngine_Video_VideoPlayer_EventHandler_NoOp == null)
            {
                UnityEngine_Video_VideoPlayer_EventHandler_NoOp = (param0) => {
                };
            }

            return UnityEngine_Video_VideoPlayer_EventHandler_NoOp;
        }

        if (flag == false)
        {
            UnityEngine_Video_VideoPlayer_EventHandler_Event target = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.EventHandler result = target.Call;
            // Storing result.Method keeps the wrapper aware of its own bound method, here Call
            // because no self is involved.
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_EventHandler_Event target = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func, self);
            // Binding to CallWithSelf means the wrapper carries self alongside func; self is
            // stored only on this branch.
            UnityEngine.Video.VideoPlayer.EventHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Asks TypeChecker whether the value at pos can be taken as a VideoPlayer.EventHandler and
    /// returns that bool directly.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_EventHandler(System.IntPtr L, UnityEngine.Video.VideoPlayer.EventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a VideoPlayer.ErrorEventHandler, whose callbacks receive the player and an error
    /// message string.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UnityEngine_Video_VideoPlayer_ErrorEventHandler_NoOp == null)
            {
                UnityEngine_Video_VideoPlayer_ErrorEventHandler_NoOp = (param0, param1) => {
                };
            }

            return UnityEngine_Video_VideoPlayer_ErrorEventHandler_NoOp;
        }

        if (flag == false)
        {
            // Without self, a new wrapper holding func alone is created on every call, and its
            // Call method becomes the returned delegate.
            UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.ErrorEventHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func, self);
            // With self, the delegate points at CallWithSelf on a wrapper that holds both func and
            // self.
            UnityEngine.Video.VideoPlayer.ErrorEventHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Delegates the type test for ErrorEventHandler to TypeChecker, using the same index pos the
    /// caller supplies.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(System.IntPtr L, UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a VideoPlayer.FrameReadyEventHandler, whose callbacks receive the player and a long
    /// frame index.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_NoOp == null)
            {
                UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_NoOp = (param0, param1) => {
                };
            }

            return UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_NoOp;
        }

        if (flag == false)
        {
            UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = target.Call;
            // The method recorded here is the one named in the assignment just above, so both
            // lines must be changed together if the bound method changes.
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func, self);
            // Same pairing as the other factories: the wrapper is built with self and the delegate
            // is bound to CallWithSelf.
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Returns true only when TypeChecker accepts the value at pos as a FrameReadyEventHandler.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(System.IntPtr L, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a VideoPlayer.TimeEventHandler, whose callbacks receive the player and a double time
    /// value.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UnityEngine_Video_VideoPlayer_TimeEventHandler_NoOp == null)
            {
                UnityEngine_Video_VideoPlayer_TimeEventHandler_NoOp = (param0, param1) => {
                };
            }

            return UnityEngine_Video_VideoPlayer_TimeEventHandler_NoOp;
        }

        if (flag == false)
        {
            UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.TimeEventHandler result = target.Call;
            // After binding, the Call method's MethodInfo is stored on the target for its own
            // later use.
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func, self);
            // The self-carrying variant again binds CallWithSelf, so the wrapper holds both func
            // and self.
            UnityEngine.Video.VideoPlayer.TimeEventHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for TimeEventHandler, delegated unchanged to TypeChecker.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(System.IntPtr L, UnityEngine.Video.VideoPlayer.TimeEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as System.Action&lt;string&gt;; the flag chooses between Call and
    /// CallWithSelf as in every factory here.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (System_Action_string_NoOp == null)
            {
                System_Action_string_NoOp = (param0) => {
                };
            }

            return System_Action_string_NoOp;
        }

        if (flag == false)
        {
            System_Action_string_Event target = new System_Action_string_Event(func);
            // No self branch: the new wrapper owns func and exposes Call as an Action<string>.
            System.Action<string> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_Event target = new System_Action_string_Event(func, self);
            System.Action<string> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the value at pos against the closed generic type Action&lt;string&gt;, not the open
    /// Action&lt;T&gt;.
    /// </summary>
    bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }

    void Push_System_Action_string(System.IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as DOTween's DOGetter&lt;float&gt;, a parameterless delegate that
    /// returns the current value.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_float_NoOp == null)
            {
                DG_Tweening_Core_DOGetter_float_NoOp = () => {
                    return default(float);
                };
            }

            return DG_Tweening_Core_DOGetter_float_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            // Binds the wrapper's Call as the getter; its return value becomes the float that
            // DOTween reads.
            DG.Tweening.Core.DOGetter<float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Matches only DOGetter&lt;float&gt;; a getter of another numeric type at pos is a different
    /// delegate type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(System.IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as DOTween's DOSetter&lt;float&gt;, which receives each new value and
    /// returns nothing.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_float_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_float_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_float_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            // Call is bound here, so every value DOTween passes to the setter goes to the
            // wrapper's Call method.
            DG.Tweening.Core.DOSetter<float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Validates a DOSetter&lt;float&gt; at pos through TypeChecker.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(System.IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The double-valued getter factory keeps the float version's layout, with only the type
    /// argument changed.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_double_NoOp == null)
            {
                // default(double) is 0.0, so a null getter always reports 0.0.
                DG_Tweening_Core_DOGetter_double_NoOp = () => {
                    return default(double);
                };
            }

            return DG_Tweening_Core_DOGetter_double_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            // The wrapper's Call supplies the double that the getter returns.
            DG.Tweening.Core.DOGetter<double> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(System.IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The double-valued setter factory mirrors the float setter.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_double_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_double_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_double_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<double> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(System.IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an int getter; the null, flag-false and flag-true branches are the same as for float
    /// and double.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_int_NoOp == null)
            {
                // default(int) is 0, so a missing Lua getter always reads as 0.
                DG_Tweening_Core_DOGetter_int_NoOp = () => {
                    return default(int);
                };
            }

            return DG_Tweening_Core_DOGetter_int_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(System.IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_int_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_int_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_int_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(System.IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unsigned 32-bit getter factory, same layout as the signed int version.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_uint_NoOp == null)
            {
                // default(uint) is 0u, so a null getter always returns zero.
                DG_Tweening_Core_DOGetter_uint_NoOp = () => {
                    return default(uint);
                };
            }

            return DG_Tweening_Core_DOGetter_uint_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<uint> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<uint> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(System.IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_uint_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_uint_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_uint_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<uint> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DG.Tweening.Core.DOSetter<uint> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_uint(System.IntPtr L, DG.Tweening.Core.DOSetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// 64-bit signed getter factory, following the same layout as the narrower types.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_long_NoOp == null)
            {
                // default(long) is 0L, so a null getter always returns zero.
                DG_Tweening_Core_DOGetter_long_NoOp = () => {
                    return default(long);
                };
            }

            return DG_Tweening_Core_DOGetter_long_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<long> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            DG.Tweening.Core.DOGetter<long> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_long(System.IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// long setter factory; a null func yields the shared do-nothing setter.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_long_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_long_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_long_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<long> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DG.Tweening.Core.DOSetter<long> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_long(System.IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unsigned 64-bit getter factory.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOGetter_ulong_NoOp == null)
            {
                DG_Tweening_Core_DOGetter_ulong_NoOp = () => {
                    // default(ulong) is 0UL, so a null getter always reads as zero.
                    return default(ulong);
                };
            }

            return DG_Tweening_Core_DOGetter_ulong_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DG.Tweening.Core.DOGetter<ulong> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ulong setter factory; with flag true, self goes into the wrapper and CallWithSelf is bound.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (DG_Tweening_Core_DOSetter_ulong_NoOp == null)
            {
                DG_Tweening_Core_DOSetter_ulong_NoOp = (param0) => {
                };
            }

            return DG_Tweening_Core_DOSetter_ulong_NoOp;
        }

        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DG.Tweening.Core.DOSetter<ulong> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Accepts the value at pos only if TypeChecker matches it to DOSetter&lt;ulong&gt; exactly.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
    }
}
