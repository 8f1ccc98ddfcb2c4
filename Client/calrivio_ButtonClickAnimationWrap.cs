/*
 * Exposes the ButtonClickAnimation component to Lua through the ToLua binding layer. Register
 * declares the class to Lua as a MonoBehaviour subclass and binds three pointer-event methods, the
 * __eq and __tostring metamethods, and four field getter/setter pairs. Each callback reads its
 * arguments from the Lua stack, acts on the component, pushes any result and returns how many
 * values it pushed. Any exception thrown inside a callback is handed to toluaL_exception to be
 * raised as a Lua error. The delegates are cached in static fields, so later Register calls reuse
 * the same instances.
 */
using System;
using LuaInterface;

public class calrivio_ButtonClickAnimationWrap {
    /// <summary>
    /// Each field holds its delegate once it is created, so every Register call after the first
    /// passes the same instance, and the delegate stays referenced for as long as this class is
    /// loaded.
    /// </summary>
    private static LuaCSFunction onPointerDownFunction;
    private static LuaCSFunction onPointerUpFunction;
    private static LuaCSFunction onPointerClickFunction;
    private static LuaCSFunction equalityFunction;
    private static LuaCSFunction toStringFunction;
    private static LuaCSFunction getTweenTargetFunction;
    private static LuaCSFunction setTweenTargetFunction;
    private static LuaCSFunction getPressedScaleFunction;
    private static LuaCSFunction setPressedScaleFunction;
    private static LuaCSFunction getScaleTimeFunction;
    private static LuaCSFunction setScaleTimeFunction;
    private static LuaCSFunction getOriginScaleFunction;
    private static LuaCSFunction setOriginScaleFunction;

    public static void Register(LuaState L) {
        // Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
        // add to the class that BeginClass opens.
        L.BeginClass(typeof(calrivio.ButtonClickAnimation), typeof(UnityEngine.MonoBehaviour), "ButtonClickAnimation");
        L.RegFunction("OnPointerDown", onPointerDownFunction ?? (onPointerDownFunction = new LuaCSFunction(OnPointerDown)));
        L.RegFunction("OnPointerUp", onPointerUpFunction ?? (onPointerUpFunction = new LuaCSFunction(OnPointerUp)));
        L.RegFunction("OnPointerClick", onPointerClickFunction ?? (onPointerClickFunction = new LuaCSFunction(OnPointerClick)));
        // Unity's overloaded == treats a destroyed object as equal to null, so __eq compares by
        // Unity's rules rather than by plain reference.
        L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaCSFunction(op_Equality)));
        L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
        L.RegVar("tweenTarget", getTweenTargetFunction ?? (getTweenTargetFunction = new LuaCSFunction(get_tweenTarget)), setTweenTargetFunction ?? (setTweenTargetFunction = new LuaCSFunction(set_tweenTarget)));
        L.RegVar("pressedScale", getPressedScaleFunction ?? (getPressedScaleFunction = new LuaCSFunction(get_pressedScale)), setPressedScaleFunction ?? (setPressedScaleFunction = new LuaCSFunction(set_pressedScale)));
        L.RegVar("ScaleTime", getScaleTimeFunction ?? (getScaleTimeFunction = new LuaCSFunction(get_ScaleTime)), setScaleTimeFunction ?? (setScaleTimeFunction = new LuaCSFunction(set_ScaleTime)));
        // The Lua name keeps the member's own spelling m_OringinScale, so scripts must use exactly
        // that key.
        L.RegVar("m_OringinScale", getOriginScaleFunction ?? (getOriginScaleFunction = new LuaCSFunction(get_m_OringinScale)), setOriginScaleFunction ?? (setOriginScaleFunction = new LuaCSFunction(set_m_OringinScale)));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnPointerDown(IntPtr L) {
        try {
            // Two stack slots are required: slot 1 is the component and slot 2 the event data, so
            // Lua calls this with colon syntax, as in obj:OnPointerDown(data).
            ToLua.CheckArgsCount(L, 2);
            // CheckObject raises an error when the slot holds a value of the wrong type, so the
            // call below never receives a mistyped receiver or event.
            var self = (calrivio.ButtonClickAnimation)ToLua.CheckObject<calrivio.ButtonClickAnimation>(L, 1);
            UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            self.OnPointerDown(eventData);
            // Zero tells Lua the call left no return values on the stack.
            return 0;
        } catch (Exception e) {
            // The exception becomes a Lua error here instead of crossing the native boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnPointerUp(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            var self = (calrivio.ButtonClickAnimation)ToLua.CheckObject<calrivio.ButtonClickAnimation>(L, 1);
            UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            self.OnPointerUp(eventData);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnPointerClick(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            var self = (calrivio.ButtonClickAnimation)ToLua.CheckObject<calrivio.ButtonClickAnimation>(L, 1);
            UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            self.OnPointerClick(eventData);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            // ToObject performs no type check, so a nil argument becomes null, and a non-Unity
            // object throws InvalidCastException, which goes to the catch.
            UnityEngine.Object o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = o1 == o2;
            LuaDLL.lua_pushboolean(L, o);
            // One boolean result was pushed onto the stack.
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_tweenTarget(IntPtr L) {
        // The variable o is declared outside the try so the catch can pass whatever was read from
        // slot 1, along with a message naming the field, to the error helper.
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            // A null receiver passes this cast and then throws NullReferenceException on the field
            // read, which leads to the "nil value" message in the catch.
            var self = (calrivio.ButtonClickAnimation)o;
            var ret = self.tweenTarget;
            ToLua.Push(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenTarget on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pressedScale(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            var ret = self.pressedScale;
            ToLua.Push(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pressedScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleTime(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            var ret = self.ScaleTime;
            // ScaleTime is a float, so it is pushed directly as a Lua number instead of going
            // through ToLua.Push.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_OringinScale(IntPtr L) {
        object o = null;
        try {
            // Like every accessor here, this reads the receiver from slot 1 without checking how
            // many arguments were passed.
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            var ret = self.m_OringinScale;
            ToLua.Push(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OringinScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_tweenTarget(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            // Slot 2 must hold a Transform or CheckObject raises an error before anything is
            // assigned.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            self.tweenTarget = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenTarget on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pressedScale(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            // ToVector3 reads slot 2 without the type check that the Transform setter uses.
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
            self.pressedScale = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index pressedScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleTime(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            // luaL_checknumber raises an error when slot 2 is not a number; otherwise the double
            // it returns is narrowed to float, so 0.1 is stored as the nearest float value.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleTime = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScaleTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_OringinScale(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            var self = (calrivio.ButtonClickAnimation)o;
            // This reads the vector the same way as the pressedScale setter, then overwrites the
            // component's stored m_OringinScale.
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
            self.m_OringinScale = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OringinScale on a nil value");
        }
    }
}
