/*
 * Turns Lua functions into C# delegates so that Lua code can supply callbacks for tweens, plain
 * actions, integer predicates and comparisons, voice events and web view events. Each nested
 * _Event class holds a LuaFunction and, optionally, a self table from its LuaDelegate base. It
 * exposes Call and CallWithSelf methods whose signatures match one delegate type. Each factory
 * method chooses one of those two methods by its flag, binds it as the delegate and records the
 * bound MethodInfo on the wrapper. A null function gets a cached empty delegate instead. The
 * Check_ and Push_ pairs let binding code test a Lua stack slot against a delegate type and push a
 * delegate back onto the Lua stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Static, so one table is shared by every instance; Dictionary keys are unique, so each
    /// delegate Type maps to at most one DelegateCreate entry.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The factory methods below are instance methods, so a static caller needs an instance such as
    /// this one, created once when the class is first initialized.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Wraps a Lua function as a parameterless callback for DG.Tweening's TweenCallback; func and
    /// self come from the LuaDelegate base.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Used when the factory flag is false: no self table is stored, so Call is the method that
        /// gets bound.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// Used when the flag is true: self is stored so CallWithSelf can pass it as the first Lua
        /// argument, which is how a Lua function written with colon syntax expects to receive its
        /// table.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// With nothing to push, the LuaFunction's own Call shortcut is enough and the explicit
        /// Begin/Push/PCall/End sequence is not needed.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            // The explicit sequence is required here because self must be pushed. BeginPCall opens
            // the call, each Push adds the next argument in order, PCall runs the function and
            // EndPCall closes the call, so the four steps must keep this order.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Same shape as the tween wrapper but bound to System.Action; the two classes differ only in
    /// the delegate type their methods are assigned to.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            // Self is the only argument the Lua function receives on this path.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Counterpart for UnityAction: the Lua function receives nothing through Call, or only self
    /// through CallWithSelf.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapts a Lua function to Predicate&lt;int&gt;: the function gets one integer, and its first
    /// return value is read as a boolean.
    /// </summary>
    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public bool Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The result is read between PCall and EndPCall, while the function's return values
            // are still on the Lua stack of this call.
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(int param0)
        {
            func.BeginPCall();
            // Self is pushed before the integer, so a Lua method sees (self, param0) and its first
            // declared parameter after self is the tested value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Action&lt;int&gt; wrapper: the integer is pushed, and nothing is read back, so any value the
    /// Lua function returns is discarded.
    /// </summary>
    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Comparison&lt;int&gt; wrapper: the Lua function gets the two integers in order. Its numeric
    /// result orders them, where negative, zero and positive mean less, equal and greater, as
    /// Comparison requires.
    /// </summary>
    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public int Call(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // CheckNumber gives a double, and the cast truncates toward zero. A Lua return of 0.5
            // becomes 0, so the pair counts as equal. A return of -1.7 becomes -1 and is still
            // negative.
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(int param0, int param1)
        {
            func.BeginPCall();
            // Order on the stack is self, then the first compared value, then the second, so the
            // Lua method sees (self, a, b).
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    partial class System_Func_int_int_Event : LuaDelegate
    {
        /// <summary>
        /// Func&lt;int,int&gt; wrapper built only from a function, with no self table stored.
        /// </summary>
        public System_Func_int_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public int Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // Same truncation as the comparison wrapper: a Lua result of 3.99 comes back as 3 and
            // -2.5 as -2.
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Builds an OnPlayRecordFileComplete delegate taking (bool, string). There are three outcomes:
    /// a null function gives the shared empty delegate, flag false binds Call on a wrapper without
    /// self, and flag true binds CallWithSelf on a wrapper that keeps self.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function still yields a non-null delegate, so callers can invoke the result
        // without checking it first.
        if (func == null)
        {
            // The empty delegate is created on first need and kept in a field, so every later null
            // request returns that same instance.
            if (calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_NoOp == null)
            {
                calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_NoOp = delegate (bool param0, string param1)
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_NoOp;
        }

        if (!flag)
        {
            calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(func);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete result = target.Call;
            // Records on the wrapper the MethodInfo of the method just bound, Call here and
            // CallWithSelf in the other branch. GetMethodInfo is the System.Reflection extension,
            // which is why that namespace is imported.
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(func, self);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    /// <summary>
    /// True when the value at stack index pos in Lua state L passes TypeChecker's test for this
    /// exact delegate type.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete), L, pos);
    }

    /// <summary>
    /// Hands the delegate to the general ToLua.Push, which places it on the stack of L.
    /// </summary>
    void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnSpeechToText takes (bool, string, string). It makes the same three-way choice among the
    /// empty delegate, the self-less Call and CallWithSelf.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_NoOp == null)
            {
                // The empty body ignores all three arguments.
                calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_NoOp = delegate (bool param0, string param1, string param2)
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_NoOp;
        }

        if (!flag)
        {
            calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(func);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(func, self);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    /// <summary>
    /// Delegate-type test for OnSpeechToText at stack index pos.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText), L, pos);
    }

    void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnJoinRoomComplete takes (bool, string, int), and self is only used when flag is true.
    /// </summary>
    public calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_NoOp == null)
            {
                calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_NoOp = delegate (bool param0, string param1, int param2)
                {
                };
            }

            return calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_NoOp;
        }

        if (!flag)
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(func);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(func, self);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    /// <summary>
    /// Checks the slot against OnJoinRoomComplete specifically; the quit-room type with the same
    /// signature is a distinct delegate type.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete), L, pos);
    }

    void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnQuitRoomComplete has the same (bool, string, int) shape as the join-room delegate. It
    /// still needs its own empty delegate and wrapper, because C# delegate types with equal
    /// signatures cannot be assigned to each other.
    /// </summary>
    public calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_NoOp == null)
            {
                calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_NoOp = delegate (bool param0, string param1, int param2)
                {
                };
            }

            return calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_NoOp;
        }

        if (!flag)
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(func);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(func, self);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete), L, pos);
    }

    void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnMemberVoice receives an int array and an int; its wrapper's Call or CallWithSelf must take
    /// the same two parameters to be bound here.
    /// </summary>
    public calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_NoOp == null)
            {
                // The empty fallback ignores both the array and the count, including a null array.
                calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_NoOp = delegate (int[] param0, int param1)
                {
                };
            }

            return calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_NoOp;
        }

        if (!flag)
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(func);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(func, self);
            calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice), L, pos);
    }

    void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PageStartedDelegate takes (UniWebView, string); the web view instance is the first delegate
    /// parameter, and self, when used, is a separate Lua table.
    /// </summary>
    public UniWebView.PageStartedDelegate UniWebView_PageStartedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_PageStartedDelegate_NoOp == null)
            {
                UniWebView_PageStartedDelegate_NoOp = delegate (UniWebView param0, string param1)
                {
                };
            }

            return UniWebView_PageStartedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_PageStartedDelegate_Event target = new UniWebView_PageStartedDelegate_Event(func);
            UniWebView.PageStartedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_PageStartedDelegate_Event target = new UniWebView_PageStartedDelegate_Event(func, self);
            UniWebView.PageStartedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_PageStartedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.PageStartedDelegate), L, pos);
    }

    void Push_UniWebView_PageStartedDelegate(IntPtr L, UniWebView.PageStartedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PageFinishedDelegate takes (UniWebView, int, string) and follows the same null, flag-false
    /// and flag-true paths.
    /// </summary>
    public UniWebView.PageFinishedDelegate UniWebView_PageFinishedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_PageFinishedDelegate_NoOp == null)
            {
                UniWebView_PageFinishedDelegate_NoOp = delegate (UniWebView param0, int param1, string param2)
                {
                };
            }

            return UniWebView_PageFinishedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_PageFinishedDelegate_Event target = new UniWebView_PageFinishedDelegate_Event(func);
            UniWebView.PageFinishedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_PageFinishedDelegate_Event target = new UniWebView_PageFinishedDelegate_Event(func, self);
            UniWebView.PageFinishedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_PageFinishedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.PageFinishedDelegate), L, pos);
    }

    void Push_UniWebView_PageFinishedDelegate(IntPtr L, UniWebView.PageFinishedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PageErrorReceivedDelegate has the same parameter list as PageFinishedDelegate but keeps its
    /// own cached empty delegate and wrapper type.
    /// </summary>
    public UniWebView.PageErrorReceivedDelegate UniWebView_PageErrorReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_PageErrorReceivedDelegate_NoOp == null)
            {
                UniWebView_PageErrorReceivedDelegate_NoOp = delegate (UniWebView param0, int param1, string param2)
                {
                };
            }

            return UniWebView_PageErrorReceivedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_PageErrorReceivedDelegate_Event target = new UniWebView_PageErrorReceivedDelegate_Event(func);
            UniWebView.PageErrorReceivedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_PageErrorReceivedDelegate_Event target = new UniWebView_PageErrorReceivedDelegate_Event(func, self);
            UniWebView.PageErrorReceivedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_PageErrorReceivedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.PageErrorReceivedDelegate), L, pos);
    }

    void Push_UniWebView_PageErrorReceivedDelegate(IntPtr L, UniWebView.PageErrorReceivedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// MessageReceivedDelegate passes a UniWebViewMessage along with the web view.
    /// </summary>
    public UniWebView.MessageReceivedDelegate UniWebView_MessageReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_MessageReceivedDelegate_NoOp == null)
            {
                UniWebView_MessageReceivedDelegate_NoOp = delegate (UniWebView param0, UniWebViewMessage param1)
                {
                };
            }

            return UniWebView_MessageReceivedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_MessageReceivedDelegate_Event target = new UniWebView_MessageReceivedDelegate_Event(func);
            UniWebView.MessageReceivedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_MessageReceivedDelegate_Event target = new UniWebView_MessageReceivedDelegate_Event(func, self);
            UniWebView.MessageReceivedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_MessageReceivedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.MessageReceivedDelegate), L, pos);
    }

    void Push_UniWebView_MessageReceivedDelegate(IntPtr L, UniWebView.MessageReceivedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ShouldCloseDelegate is the one delegate in this group whose UniWebView factory returns a
    /// value, a bool.
    /// </summary>
    public UniWebView.ShouldCloseDelegate UniWebView_ShouldCloseDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_ShouldCloseDelegate_NoOp == null)
            {
                // The empty fallback must return a bool, and it returns false, so with no Lua
                // function this delegate always answers false.
                UniWebView_ShouldCloseDelegate_NoOp = delegate (UniWebView param0)
                {
                    return false;
                };
            }

            return UniWebView_ShouldCloseDelegate_NoOp;
        }

        if (!flag)
        {
            // With a Lua function, the bool answer comes from whichever wrapper method is bound.
            UniWebView_ShouldCloseDelegate_Event target = new UniWebView_ShouldCloseDelegate_Event(func);
            UniWebView.ShouldCloseDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_ShouldCloseDelegate_Event target = new UniWebView_ShouldCloseDelegate_Event(func, self);
            UniWebView.ShouldCloseDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_ShouldCloseDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.ShouldCloseDelegate), L, pos);
    }

    void Push_UniWebView_ShouldCloseDelegate(IntPtr L, UniWebView.ShouldCloseDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// KeyCodeReceivedDelegate takes (UniWebView, int).
    /// </summary>
    public UniWebView.KeyCodeReceivedDelegate UniWebView_KeyCodeReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_KeyCodeReceivedDelegate_NoOp == null)
            {
                UniWebView_KeyCodeReceivedDelegate_NoOp = delegate (UniWebView param0, int param1)
                {
                };
            }

            return UniWebView_KeyCodeReceivedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_KeyCodeReceivedDelegate_Event target = new UniWebView_KeyCodeReceivedDelegate_Event(func);
            UniWebView.KeyCodeReceivedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_KeyCodeReceivedDelegate_Event target = new UniWebView_KeyCodeReceivedDelegate_Event(func, self);
            UniWebView.KeyCodeReceivedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_KeyCodeReceivedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.KeyCodeReceivedDelegate), L, pos);
    }

    void Push_UniWebView_KeyCodeReceivedDelegate(IntPtr L, UniWebView.KeyCodeReceivedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OrientationChangedDelegate passes a UnityEngine.ScreenOrientation enum value along with the
    /// web view.
    /// </summary>
    public UniWebView.OrientationChangedDelegate UniWebView_OrientationChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_OrientationChangedDelegate_NoOp == null)
            {
                UniWebView_OrientationChangedDelegate_NoOp = delegate (UniWebView param0, UnityEngine.ScreenOrientation param1)
                {
                };
            }

            return UniWebView_OrientationChangedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_OrientationChangedDelegate_Event target = new UniWebView_OrientationChangedDelegate_Event(func);
            UniWebView.OrientationChangedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_OrientationChangedDelegate_Event target = new UniWebView_OrientationChangedDelegate_Event(func, self);
            UniWebView.OrientationChangedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_OrientationChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.OrientationChangedDelegate), L, pos);
    }

    void Push_UniWebView_OrientationChangedDelegate(IntPtr L, UniWebView.OrientationChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnWebContentProcessTerminatedDelegate takes only the web view, so with flag true the Lua
    /// method sees (self, view).
    /// </summary>
    public UniWebView.OnWebContentProcessTerminatedDelegate UniWebView_OnWebContentProcessTerminatedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (UniWebView_OnWebContentProcessTerminatedDelegate_NoOp == null)
            {
                UniWebView_OnWebContentProcessTerminatedDelegate_NoOp = delegate (UniWebView param0)
                {
                };
            }

            return UniWebView_OnWebContentProcessTerminatedDelegate_NoOp;
        }

        if (!flag)
        {
            UniWebView_OnWebContentProcessTerminatedDelegate_Event target = new UniWebView_OnWebContentProcessTerminatedDelegate_Event(func);
            UniWebView.OnWebContentProcessTerminatedDelegate result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            UniWebView_OnWebContentProcessTerminatedDelegate_Event target = new UniWebView_OnWebContentProcessTerminatedDelegate_Event(func, self);
            UniWebView.OnWebContentProcessTerminatedDelegate result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UniWebView.OnWebContentProcessTerminatedDelegate), L, pos);
    }

    void Push_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, UniWebView.OnWebContentProcessTerminatedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// A generic System.Action with one UniWebViewNativeResultPayload argument; the factory name
    /// spells the type argument into the identifier.
    /// </summary>
    public System.Action<UniWebViewNativeResultPayload> System_Action_UniWebViewNativeResultPayload(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (System_Action_UniWebViewNativeResultPayload_NoOp == null)
            {
                System_Action_UniWebViewNativeResultPayload_NoOp = delegate (UniWebViewNativeResultPayload param0)
                {
                };
            }

            return System_Action_UniWebViewNativeResultPayload_NoOp;
        }

        if (!flag)
        {
            System_Action_UniWebViewNativeResultPayload_Event target = new System_Action_UniWebViewNativeResultPayload_Event(func);
            System.Action<UniWebViewNativeResultPayload> result = target.Call;
            target.method = result.GetMethodInfo();
            return result;
        }
        else
        {
            System_Action_UniWebViewNativeResultPayload_Event target = new System_Action_UniWebViewNativeResultPayload_Event(func, self);
            System.Action<UniWebViewNativeResultPayload> result = target.CallWithSelf;
            target.method = result.GetMethodInfo();
            return result;
        }
    }

    bool Check_System_Action_UniWebViewNativeResultPayload(IntPtr L, int pos)
    {
        // typeof names the closed generic type, so the check matches
        // Action<UniWebViewNativeResultPayload> and not an Action with a different type argument.
        return TypeChecker.CheckDelegateType(typeof(System.Action<UniWebViewNativeResultPayload>), L, pos);
    }

    /// <summary>
    /// Pushes the generic Action through the same ToLua.Push overload as the other delegates.
    /// </summary>
    void Push_System_Action_UniWebViewNativeResultPayload(IntPtr L, System.Action<UniWebViewNativeResultPayload> o)
    {
        ToLua.Push(L, o);
    }
}
