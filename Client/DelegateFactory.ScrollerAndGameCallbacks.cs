/*
 * Turns Lua functions into typed C# delegates for scroller events, Unity actions and several game
 * and voice callbacks, and lets the Lua bridge test and push those delegate types. Each delegate
 * type has three members that work together. A factory method picks a cached empty delegate, a
 * delegate bound to an event object's Call, or one bound to its CallWithSelf. A Check_ method asks
 * TypeChecker whether the value at a Lua stack position fits that exact type, and a Push_ method
 * hands a delegate to ToLua.Push. The only state kept between calls is one no-op field per
 * delegate type, filled the first time a null function is requested.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a ScrollerScrolledDelegate from a Lua function. A null func yields the shared no-op
    /// whatever self and flag are. Otherwise flag chooses the binding: false wraps func alone and
    /// binds Event.Call, true wraps func with self and binds Event.CallWithSelf. Each non-null call
    /// creates a fresh event object and a fresh delegate, so two calls with the same func return
    /// two different delegate objects.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // The null test comes before flag is read, so a null func never reaches either event
        // constructor, whatever flag and self hold.
        if (func == null)
        {
            // The no-op is created on the first null request and kept in EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_NoOp. Every later null
            // request returns that same instance, so all empty callbacks of this type share one
            // delegate object.
            if (EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_NoOp == null)
            {
                // The lambda's parameters match the scroller, Vector2 and float of
                // ScrollerScrolledDelegate, so it converts to that type, and its empty body means
                // invoking it does nothing.
                EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_NoOp = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2) =>
                {
                };
            }

            return EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_NoOp;
        }

        // Only false takes this branch; with flag true, self is forwarded to the event object as
        // given, and this method does not test it for null.
        if (flag == false)
        {
            // Without self, the event object is built from func alone, and any self the caller
            // passed is ignored on this path.
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func);
            // The delegate targets the instance method Call of this event object, so the event
            // object stays reachable for as long as anyone holds the delegate.
            EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate(Event.Call);
            // This assignment must follow the delegate's construction because it reads Method, the
            // MethodInfo of Call, from that delegate.
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // With self, both the function and the table go into the event object, and the
            // delegate below binds CallWithSelf instead of Call.
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func, self);
            EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate(Event.CallWithSelf);
            // On this branch the stored MethodInfo is that of CallWithSelf, so the event object's
            // method field differs between the two branches.
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Reports whether the value at index pos on the stack of Lua state L fits
    /// ScrollerScrolledDelegate. The answer comes entirely from TypeChecker.CheckDelegateType with
    /// this exact type, which is why each delegate type has its own check method.
    /// </summary>
    bool Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the delegate onto the stack of L; any handling of o, null or not, is left to
    /// ToLua.Push.
    /// </summary>
    void Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for ScrollerSnappedDelegate. The shared no-op, cached in EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_NoOp, takes the
    /// scroller and two ints and ignores them.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // The early exit returns before flag or self is looked at, and the snapped delegate's
        // no-op lives in its own field, apart from the scrolled delegate's.
        if (func == null)
        {
            // The field is assigned only while it is still null, so after the first fill every
            // null request reuses the stored lambda.
            if (EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_NoOp == null)
            {
                EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_NoOp = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2) =>
                {
                };
            }

            return EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_NoOp;
        }

        // With flag false the Lua function is wrapped without a receiver table, and self is
        // dropped.
        if (flag == false)
        {
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func);
            // Event.Call must have the scroller-and-two-ints shape of ScrollerSnappedDelegate for
            // this construction to compile.
            EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate(Event.Call);
            // Stores Call's MethodInfo on the event object once the delegate exists.
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func, self);
            // Binds CallWithSelf on an event object that was given both func and self.
            EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for ScrollerSnappedDelegate at stack position pos, decided by TypeChecker.
    /// </summary>
    bool Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate), L, pos);
    }

    /// <summary>
    /// Hands the snapped delegate to ToLua.Push for state L.
    /// </summary>
    void Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for ScrollerScrollingChangedDelegate. Its no-op is cached in EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_NoOp and takes
    /// the scroller and a bool.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // Every call with a null func gets a callable, non-null delegate back rather than null.
        if (func == null)
        {
            if (EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_NoOp == null)
            {
                // This empty lambda takes the scroller and a bool, matching
                // ScrollerScrollingChangedDelegate.
                EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_NoOp = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
                {
                };
            }

            return EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_NoOp;
        }

        if (flag == false)
        {
            // A new event object is made on every non-null call; unlike the no-op, no event object
            // is cached or reused.
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // The self table goes into the constructor with func and is not otherwise read here.
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func, self);
            EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate(Event.CallWithSelf);
            // The delegate is bound first so its Method, here CallWithSelf, can be copied onto the
            // event object.
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Checks the Lua value at pos against ScrollerScrollingChangedDelegate only.
    /// </summary>
    bool Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate), L, pos);
    }

    /// <summary>
    /// Pushing is left wholly to ToLua.Push.
    /// </summary>
    void Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ScrollerTweeningChangedDelegate has the same parameter list as the scrolling-changed
    /// delegate, but it is a separate type with its own cache in EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_NoOp. The two no-ops are never the
    /// same object and cannot stand in for each other.
    /// </summary>
    public EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // Same null early exit; the returned no-op is typed as ScrollerTweeningChangedDelegate.
        if (func == null)
        {
            if (EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_NoOp == null)
            {
                // C# gives the lambda the type of the field it is assigned to, so an identical
                // parameter list still produces a tweening delegate here.
                EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_NoOp = (EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1) =>
                {
                };
            }

            return EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_NoOp;
        }

        if (flag == false)
        {
            // The non-self branch wraps func in a new tweening event object, which the delegate on
            // the next line binds through Call.
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event Event = new DelegateFactory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func, self);
            // Bound to CallWithSelf of the event object that received self.
            EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate Delegate = new EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for ScrollerTweeningChangedDelegate at position pos of L.
    /// </summary>
    bool Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the tweening delegate to ToLua.Push unchanged.
    /// </summary>
    void Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for UnityAction&lt;string, int, int&gt;. The no-op cached in UnityEngine_Events_UnityAction_string_int_int_NoOp ignores the
    /// string and both ints.
    /// </summary>
    public UnityEngine.Events.UnityAction<string, int, int> UnityEngine_Events_UnityAction_string_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        // Example: a first call with a null func and flag true stores and returns the no-op. A
        // later call with a real func and flag true builds a new event from func and self.
        if (func == null)
        {
            if (UnityEngine_Events_UnityAction_string_int_int_NoOp == null)
            {
                // Invoking this cached no-op with ("a", 1, 2) returns at once and changes nothing.
                UnityEngine_Events_UnityAction_string_int_int_NoOp = (string param0, int param1, int param2) =>
                {
                };
            }

            return UnityEngine_Events_UnityAction_string_int_int_NoOp;
        }

        if (flag == false)
        {
            // Without self, the UnityAction event object holds only func.
            DelegateFactory.UnityEngine_Events_UnityAction_string_int_int_Event Event = new DelegateFactory.UnityEngine_Events_UnityAction_string_int_int_Event(func);
            UnityEngine.Events.UnityAction<string, int, int> Delegate = new UnityEngine.Events.UnityAction<string, int, int>(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // With self, the same event type takes func and self, and the delegate binds
            // CallWithSelf.
            DelegateFactory.UnityEngine_Events_UnityAction_string_int_int_Event Event = new DelegateFactory.UnityEngine_Events_UnityAction_string_int_int_Event(func, self);
            UnityEngine.Events.UnityAction<string, int, int> Delegate = new UnityEngine.Events.UnityAction<string, int, int>(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// The check uses the closed generic type UnityAction&lt;string, int, int&gt;, so only that
    /// instantiation is tested here.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_string_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string, int, int>), L, pos);
    }

    /// <summary>
    /// Pushes the UnityAction&lt;string, int, int&gt; to L through ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_string_int_int(IntPtr L, UnityEngine.Events.UnityAction<string, int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for UnityAction&lt;Vector3&gt;. The no-op cached in UnityEngine_Events_UnityAction_UnityEngine_Vector3_NoOp ignores the vector.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector3> UnityEngine_Events_UnityAction_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the vector no-op, created on first use.
        if (func == null)
        {
            if (UnityEngine_Events_UnityAction_UnityEngine_Vector3_NoOp == null)
            {
                // Vector3 is a struct passed by value, so the no-op gets its own copy and cannot
                // touch the caller's vector.
                UnityEngine_Events_UnityAction_UnityEngine_Vector3_NoOp = (UnityEngine.Vector3 param0) =>
                {
                };
            }

            return UnityEngine_Events_UnityAction_UnityEngine_Vector3_NoOp;
        }

        if (flag == false)
        {
            // The flag-false branch builds the Vector3 event from func only.
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event Event = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.Vector3> Delegate = new UnityEngine.Events.UnityAction<UnityEngine.Vector3>(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event Event = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(func, self);
            // The self path binds CallWithSelf, and the next line records that method on the event
            // object.
            UnityEngine.Events.UnityAction<UnityEngine.Vector3> Delegate = new UnityEngine.Events.UnityAction<UnityEngine.Vector3>(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for UnityAction&lt;Vector3&gt; at index pos.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector3>), L, pos);
    }

    /// <summary>
    /// Hands the vector action to ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector3(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for calrivio.GameObjectFetchCallback. The no-op in calrivio_GameObjectFetchCallback_NoOp takes a string, a
    /// GameObject and an object and does nothing with any of them.
    /// </summary>
    public calrivio.GameObjectFetchCallback calrivio_GameObjectFetchCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func gives the shared fetch-callback no-op, whatever flag says.
        if (func == null)
        {
            if (calrivio_GameObjectFetchCallback_NoOp == null)
            {
                // The parameters are string, GameObject and object, matching
                // calrivio.GameObjectFetchCallback.
                calrivio_GameObjectFetchCallback_NoOp = (string param0, UnityEngine.GameObject param1, object param2) =>
                {
                };
            }

            return calrivio_GameObjectFetchCallback_NoOp;
        }

        if (flag == false)
        {
            DelegateFactory.calrivio_GameObjectFetchCallback_Event Event = new DelegateFactory.calrivio_GameObjectFetchCallback_Event(func);
            // Binds Call on an event object built from func alone.
            calrivio.GameObjectFetchCallback Delegate = new calrivio.GameObjectFetchCallback(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.calrivio_GameObjectFetchCallback_Event Event = new DelegateFactory.calrivio_GameObjectFetchCallback_Event(func, self);
            // Binds CallWithSelf on an event object that also holds self.
            calrivio.GameObjectFetchCallback Delegate = new calrivio.GameObjectFetchCallback(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for calrivio.GameObjectFetchCallback at position pos.
    /// </summary>
    bool Check_calrivio_GameObjectFetchCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.GameObjectFetchCallback), L, pos);
    }

    /// <summary>
    /// Pushes the fetch callback through ToLua.Push.
    /// </summary>
    void Push_calrivio_GameObjectFetchCallback(IntPtr L, calrivio.GameObjectFetchCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for Action&lt;bool&gt;. The no-op is cached in System_Action_bool_NoOp.
    /// </summary>
    public Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        // Action<bool> is System.Action from the using directive at the top; a null func returns
        // its cached no-op.
        if (func == null)
        {
            if (System_Action_bool_NoOp == null)
            {
                // The empty lambda takes one bool and ignores it.
                System_Action_bool_NoOp = (bool param0) =>
                {
                };
            }

            return System_Action_bool_NoOp;
        }

        if (flag == false)
        {
            DelegateFactory.System_Action_bool_Event Event = new DelegateFactory.System_Action_bool_Event(func);
            // Wraps Call of a func-only event object as Action<bool>.
            Action<bool> Delegate = new Action<bool>(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.System_Action_bool_Event Event = new DelegateFactory.System_Action_bool_Event(func, self);
            // Wraps CallWithSelf of an event object holding func and self.
            Action<bool> Delegate = new Action<bool>(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Checks the Lua value at pos against Action&lt;bool&gt;.
    /// </summary>
    bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<bool>), L, pos);
    }

    /// <summary>
    /// Pushes the Action&lt;bool&gt; to state L.
    /// </summary>
    void Push_System_Action_bool(IntPtr L, Action<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for Action&lt;string, string&gt;. The no-op is cached in System_Action_string_string_NoOp.
    /// </summary>
    public Action<string, string> System_Action_string_string(LuaFunction func, LuaTable self, bool flag)
    {
        // Null func returns the two-string no-op, created once on first request.
        if (func == null)
        {
            if (System_Action_string_string_NoOp == null)
            {
                // Both string arguments are ignored by this empty body.
                System_Action_string_string_NoOp = (string param0, string param1) =>
                {
                };
            }

            return System_Action_string_string_NoOp;
        }

        if (flag == false)
        {
            // The flag-false branch builds the event from func only and binds Call.
            DelegateFactory.System_Action_string_string_Event Event = new DelegateFactory.System_Action_string_string_Event(func);
            Action<string, string> Delegate = new Action<string, string>(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // The flag-true branch passes self as well and binds CallWithSelf.
            DelegateFactory.System_Action_string_string_Event Event = new DelegateFactory.System_Action_string_string_Event(func, self);
            Action<string, string> Delegate = new Action<string, string>(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for Action&lt;string, string&gt; at stack index pos.
    /// </summary>
    bool Check_System_Action_string_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, string>), L, pos);
    }

    /// <summary>
    /// Hands the two-string action to ToLua.Push.
    /// </summary>
    void Push_System_Action_string_string(IntPtr L, Action<string, string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for calrivio.AssetLoadCallbck. The no-op in calrivio_AssetLoadCallbck_NoOp receives the string, the
    /// IAssetHandle and the object and drops them.
    /// </summary>
    public calrivio.AssetLoadCallbck calrivio_AssetLoadCallbck(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the asset-load no-op before the event types are touched.
        if (func == null)
        {
            if (calrivio_AssetLoadCallbck_NoOp == null)
            {
                // Matches calrivio.AssetLoadCallbck's string, IAssetHandle and object parameters.
                calrivio_AssetLoadCallbck_NoOp = (string param0, calrivio.IAssetHandle param1, object param2) =>
                {
                };
            }

            return calrivio_AssetLoadCallbck_NoOp;
        }

        if (flag == false)
        {
            // Func-only event object; the delegate below targets its Call.
            DelegateFactory.calrivio_AssetLoadCallbck_Event Event = new DelegateFactory.calrivio_AssetLoadCallbck_Event(func);
            calrivio.AssetLoadCallbck Delegate = new calrivio.AssetLoadCallbck(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // Event object with func and self; the delegate below targets CallWithSelf.
            DelegateFactory.calrivio_AssetLoadCallbck_Event Event = new DelegateFactory.calrivio_AssetLoadCallbck_Event(func, self);
            calrivio.AssetLoadCallbck Delegate = new calrivio.AssetLoadCallbck(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for calrivio.AssetLoadCallbck at position pos.
    /// </summary>
    bool Check_calrivio_AssetLoadCallbck(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.AssetLoadCallbck), L, pos);
    }

    /// <summary>
    /// Pushes the asset-load callback through ToLua.Push.
    /// </summary>
    void Push_calrivio_AssetLoadCallbck(IntPtr L, calrivio.AssetLoadCallbck o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for the skill-effect action taking a long, an AnimationEventStruct and an
    /// EntitySkillEffectContext. The no-op is cached in System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_NoOp.
    /// </summary>
    public Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the cached three-argument no-op for this Action type.
        if (func == null)
        {
            if (System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_NoOp == null)
            {
                // Takes a long, an AnimationEventStruct and an EntitySkillEffectContext, and does
                // nothing with them.
                System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_NoOp = (long param0, AnimationEventStruct param1, calrivio.EntitySkillEffectContext param2) =>
                {
                };
            }

            return System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_NoOp;
        }

        if (flag == false)
        {
            DelegateFactory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event Event = new DelegateFactory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(func);
            // The closed Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> is
            // built over Event.Call.
            Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> Delegate = new Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event Event = new DelegateFactory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(func, self);
            // The same Action type is built over Event.CallWithSelf on the self path.
            Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> Delegate = new Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type check for this exact three-argument Action instantiation at pos.
    /// </summary>
    bool Check_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>), L, pos);
    }

    /// <summary>
    /// Pushes the skill-effect action to L.
    /// </summary>
    void Push_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(IntPtr L, Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for calrivio.LongRunCallback, whose single argument is an object. The no-op
    /// is cached in calrivio_LongRunCallback_NoOp.
    /// </summary>
    public calrivio.LongRunCallback calrivio_LongRunCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the long-run no-op, whatever flag and self hold.
        if (func == null)
        {
            if (calrivio_LongRunCallback_NoOp == null)
            {
                // The single object argument is ignored.
                calrivio_LongRunCallback_NoOp = (object param0) =>
                {
                };
            }

            return calrivio_LongRunCallback_NoOp;
        }

        if (flag == false)
        {
            // Without self, Call on the new event object becomes the callback's target.
            DelegateFactory.calrivio_LongRunCallback_Event Event = new DelegateFactory.calrivio_LongRunCallback_Event(func);
            calrivio.LongRunCallback Delegate = new calrivio.LongRunCallback(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // With self, CallWithSelf becomes the target.
            DelegateFactory.calrivio_LongRunCallback_Event Event = new DelegateFactory.calrivio_LongRunCallback_Event(func, self);
            calrivio.LongRunCallback Delegate = new calrivio.LongRunCallback(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for calrivio.LongRunCallback at index pos.
    /// </summary>
    bool Check_calrivio_LongRunCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.LongRunCallback), L, pos);
    }

    /// <summary>
    /// Hands the long-run callback to ToLua.Push.
    /// </summary>
    void Push_calrivio_LongRunCallback(IntPtr L, calrivio.LongRunCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for the voice OnError delegate, which takes an int and a string. The no-op
    /// is cached in calrivio_gcloud_voice_sdk_OnError_NoOp.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OnError calrivio_gcloud_voice_sdk_OnError(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the OnError no-op, created on first use.
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_OnError_NoOp == null)
            {
                // Receives the int and the string and discards both.
                calrivio_gcloud_voice_sdk_OnError_NoOp = (int param0, string param1) =>
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OnError_NoOp;
        }

        if (flag == false)
        {
            DelegateFactory.calrivio_gcloud_voice_sdk_OnError_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OnError_Event(func);
            // The flag-false branch wraps Call of a func-only event object.
            calrivio.gcloud_voice_sdk.OnError Delegate = new calrivio.gcloud_voice_sdk.OnError(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.calrivio_gcloud_voice_sdk_OnError_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OnError_Event(func, self);
            // The flag-true branch wraps CallWithSelf of an event holding func and self.
            calrivio.gcloud_voice_sdk.OnError Delegate = new calrivio.gcloud_voice_sdk.OnError(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for calrivio.gcloud_voice_sdk.OffLineVoice's sibling OnError delegate at pos.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OnError(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OnError), L, pos);
    }

    /// <summary>
    /// Pushes the OnError delegate to L.
    /// </summary>
    void Push_calrivio_gcloud_voice_sdk_OnError(IntPtr L, calrivio.gcloud_voice_sdk.OnError o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for OnApplyMessageKeyComplete, which takes a bool and an int. The no-op is
    /// cached in calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_NoOp.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the apply-key no-op before flag is consulted.
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_NoOp == null)
            {
                // Takes a bool and an int and ignores both.
                calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_NoOp = (bool param0, int param1) =>
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_NoOp;
        }

        if (flag == false)
        {
            // Builds the func-only event; the delegate below binds its Call.
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(func);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // Builds the event with self; the delegate below binds its CallWithSelf.
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(func, self);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for OnApplyMessageKeyComplete at position pos.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete), L, pos);
    }

    /// <summary>
    /// Forwards the apply-key delegate to ToLua.Push.
    /// </summary>
    void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three paths for OnUploadReccordFileComplete, which takes a bool and two strings. The
    /// no-op is cached in calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_NoOp.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the upload no-op, filled lazily.
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_NoOp == null)
            {
                // The bool and both strings are dropped by this empty body.
                calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_NoOp = (bool param0, string param1, string param2) =>
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_NoOp;
        }

        if (flag == false)
        {
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(func);
            // Delegate over Call of a func-only upload event object.
            calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(func, self);
            // Delegate over CallWithSelf of an upload event object holding self.
            calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for OnUploadReccordFileComplete at index pos.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete), L, pos);
    }

    /// <summary>
    /// Pushes the upload callback through ToLua.Push.
    /// </summary>
    void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnDownloadRecordFileComplete has the same parameter list as the upload callback above, but
    /// it is a distinct type with its own cache in calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_NoOp. A no-op from one is never returned for the
    /// other.
    /// </summary>
    public calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns the download no-op stored in its own field.
        if (func == null)
        {
            if (calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_NoOp == null)
            {
                // Takes a bool and two strings, like the upload callback, but is typed and stored
                // as the download delegate.
                calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_NoOp = (bool param0, string param1, string param2) =>
                {
                };
            }

            return calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_NoOp;
        }

        if (flag == false)
        {
            // The flag-false branch wraps func alone and binds the download event's Call.
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(func);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete(Event.Call);
            Event.method = Delegate.Method;
            return Delegate;
        }
        else
        {
            // The flag-true branch wraps func with self and binds CallWithSelf.
            DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event Event = new DelegateFactory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(func, self);
            calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete Delegate = new calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete(Event.CallWithSelf);
            Event.method = Delegate.Method;
            return Delegate;
        }
    }

    /// <summary>
    /// Type test for OnDownloadRecordFileComplete at position pos of L.
    /// </summary>
    bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete), L, pos);
    }

    /// <summary>
    /// Pushes the download callback to L via ToLua.Push.
    /// </summary>
    void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete o)
    {
        ToLua.Push(L, o);
    }
}
