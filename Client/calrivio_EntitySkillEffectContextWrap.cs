/*
 * Exposes calrivio.EntitySkillEffectContext to Lua through tolua. Register builds a Lua class
 * whose New, __tostring and field entries point at the static callbacks below. Lua scripts then
 * create contexts and read or write their fields through those callbacks. Register must run on a
 * LuaState before any script uses the class. Each callback converts between the Lua stack value
 * and the C# field type, and turns any C# exception into a Lua error so it does not cross the
 * native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Registers calrivio.EntitySkillEffectContext with the Lua state and supplies the static callbacks
/// that Lua calls for construction, field reads and field writes. Every callback takes the object
/// from stack slot 1; setters take the new value from slot 2. Getters return 1 to push one value,
/// and setters return 0.
/// </summary>
public class calrivio_EntitySkillEffectContextWrap
{
    /// <summary>
    /// Every RegFunction and RegVar here attaches to the class opened by BeginClass, so each
    /// registration has to stay between BeginClass and EndClass. A field that is left out of this
    /// list can't be reached from Lua, even if a callback for it exists below.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers object as the base type. The Lua-visible name drops the calrivio namespace, so
        // scripts refer to the class as EntitySkillEffectContext.
        L.BeginClass(typeof(calrivio.EntitySkillEffectContext), typeof(object), "EntitySkillEffectContext");
        // Scripts create instances with EntitySkillEffectContext.New(). The bound callback accepts
        // only the zero-argument form.
        L.RegFunction("New", _Createrkt_EntitySkillEffectContext);
        // Routes Lua's tostring() on a context to tolua's shared string conversion rather than to
        // a callback of this class.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter, so reading obj.ContextId in Lua calls
        // get_ContextId and assigning it calls set_ContextId. The remaining entries follow the
        // same pairing.
        L.RegVar("ContextId", get_ContextId, set_ContextId);
        L.RegVar("Tag", get_Tag, set_Tag);
        L.RegVar("BodyPart", get_BodyPart, set_BodyPart);
        L.RegVar("AnimName", get_AnimName, set_AnimName);
        L.RegVar("SimAnimFixedTime", get_SimAnimFixedTime, set_SimAnimFixedTime);
        L.RegVar("transitionDuration", get_transitionDuration, set_transitionDuration);
        L.RegVar("normalizedTime", get_normalizedTime, set_normalizedTime);
        L.RegVar("AnimStateLayer", get_AnimStateLayer, set_AnimStateLayer);
        L.RegVar("EventLayerMask", get_EventLayerMask, set_EventLayerMask);
        L.RegVar("RevertToStandAnim", get_RevertToStandAnim, set_RevertToStandAnim);
        L.RegVar("TargetPosition", get_TargetPosition, set_TargetPosition);
        L.RegVar("ForceTargetAsPosition", get_ForceTargetAsPosition, set_ForceTargetAsPosition);
        L.RegVar("ExtraEffectList", get_ExtraEffectList, set_ExtraEffectList);
        L.RegVar("EnableActionCamera", get_EnableActionCamera, set_EnableActionCamera);
        L.RegVar("OverrideScale", get_OverrideScale, set_OverrideScale);
        L.RegVar("LoadedOutTime", get_LoadedOutTime, set_LoadedOutTime);
        L.RegVar("HitedFlag", get_HitedFlag, set_HitedFlag);
        L.RegVar("HitedSlashColor", get_HitedSlashColor, set_HitedSlashColor);
        L.RegVar("HitedSlashCurveName", get_HitedSlashCurveName, set_HitedSlashCurveName);
        L.RegVar("SpecificAnimEventPath", get_SpecificAnimEventPath, set_SpecificAnimEventPath);
        L.RegVar("DontCullExhibit", get_DontCullExhibit, set_DontCullExhibit);
        L.RegVar("SkillId", get_SkillId, set_SkillId);
        L.RegVar("SkillSubId", get_SkillSubId, set_SkillSubId);
        L.RegVar("SkillServerNo", get_SkillServerNo, set_SkillServerNo);
        L.RegVar("SkillSegment", get_SkillSegment, set_SkillSegment);
        L.RegVar("onAnimStateLeaved", get_onAnimStateLeaved, set_onAnimStateLeaved);
        L.RegVar("onAnimStateOvered", get_onAnimStateOvered, set_onAnimStateOvered);
        // A null getter makes TargetTable write-only from Lua: scripts can assign a table, but no
        // read callback exists, so the value can't be read back through this field.
        L.RegVar("TargetTable", null, set_TargetTable);
        // HitedTargetTable is registered write-only in the same way as TargetTable.
        L.RegVar("HitedTargetTable", null, set_HitedTargetTable);
        // Closes the class opened by BeginClass. Anything registered after this line is not part
        // of EntitySkillEffectContext.
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks this static method as a native-callable LuaCSFunction. Ahead-of-time
    /// compiled platforms need it to hand the method to Lua as a function pointer, and that is also
    /// why every callback here is static and gets all its input from the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _Createrkt_EntitySkillEffectContext(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of values on the stack, which for a call is the argument
            // count. New() gives 0 and New(x) gives 1.
            int paramCount = LuaDLL.lua_gettop(L);

            // Only the parameterless constructor is bound, so any call with arguments falls
            // through to the error below. For example, New(5) has a count of 1.
            if (paramCount == 0)
            {
                calrivio.EntitySkillEffectContext created = new calrivio.EntitySkillEffectContext();
                // Pushes the new object as userdata, and Lua keeps a reference to it. The one
                // pushed value becomes the result of New().
                ToLua.PushObject(L, created);
                return 1;
            }

            // Raises a Lua error that names the rejected constructor call.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.EntitySkillEffectContext.New");
        }
        catch (Exception e)
        {
            // Any exception thrown while constructing or pushing is converted into a Lua error
            // instead of propagating through native code.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Reads ContextId from the object and pushes it as a Lua string. target is declared before the
    /// try so the catch can pass the object, or null, to the error report.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ContextId(IntPtr L)
    {
        object target = null;
        try {
            // ToObject gives null when slot 1 is nil. The cast below then yields a null reference
            // and the field access throws, which lands in the catch with the nil-index message.
            target = ToLua.ToObject(L, 1);
            // If slot 1 holds an object of another type, this cast throws InvalidCastException,
            // which goes to the same catch.
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushstring(L, context.ContextId);
            return 1;
        } catch (Exception e) {
            // Passes the exception, the object read from slot 1 and a message worded for a nil
            // receiver to tolua's error reporting.
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ContextId on a nil value");
        }
    }

    /// <summary>
    /// Same read pattern as get_ContextId, pushing Tag as a Lua string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Tag(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushstring(L, context.Tag);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Tag on a nil value");
        }
    }

    /// <summary>
    /// Int fields such as BodyPart are pushed with lua_pushinteger. The matching setter truncates
    /// fractional input, so reading back after assigning 3.9 gives 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BodyPart(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.BodyPart);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index BodyPart on a nil value");
        }
    }

    /// <summary>
    /// Pushes AnimName as a Lua string, using the same nil and wrong-type handling as the other
    /// getters.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AnimName(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushstring(L, context.AnimName);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index AnimName on a nil value");
        }
    }

    /// <summary>
    /// Float fields go through lua_pushnumber, which widens the float to a Lua number. A stored
    /// 0.1f therefore reads back as roughly 0.100000001, not exactly 0.1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SimAnimFixedTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushnumber(L, context.SimAnimFixedTime);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SimAnimFixedTime on a nil value");
        }
    }

    /// <summary>
    /// Pushes transitionDuration with lua_pushnumber. The setter narrows input to float, so the
    /// same precision effect applies.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_transitionDuration(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushnumber(L, context.transitionDuration);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index transitionDuration on a nil value");
        }
    }

    /// <summary>
    /// Pushes normalizedTime as a Lua number. Its value reflects the float stored by the setter,
    /// not the exact double that Lua passed in.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_normalizedTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushnumber(L, context.normalizedTime);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index normalizedTime on a nil value");
        }
    }

    /// <summary>
    /// Pushes AnimStateLayer as an integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AnimStateLayer(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.AnimStateLayer);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index AnimStateLayer on a nil value");
        }
    }

    /// <summary>
    /// Pushes EventLayerMask as an integer, as stored by the truncating setter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EventLayerMask(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.EventLayerMask);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index EventLayerMask on a nil value");
        }
    }

    /// <summary>
    /// lua_pushboolean turns the C# bool into Lua true or false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_RevertToStandAnim(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushboolean(L, context.RevertToStandAnim);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index RevertToStandAnim on a nil value");
        }
    }

    /// <summary>
    /// ToLua.Push picks its overload from TargetPosition's static type, the same type that
    /// set_TargetPosition fills through ToVector3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_TargetPosition(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            ToLua.Push(L, context.TargetPosition);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index TargetPosition on a nil value");
        }
    }

    /// <summary>
    /// Pushes ForceTargetAsPosition as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ForceTargetAsPosition(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushboolean(L, context.ForceTargetAsPosition);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ForceTargetAsPosition on a nil value");
        }
    }

    /// <summary>
    /// Pushes ExtraEffectList, the array that set_ExtraEffectList fills from a Lua string array.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ExtraEffectList(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            // The cast to Array selects ToLua.Push's array overload, not the general object
            // overload.
            ToLua.Push(L, (Array)context.ExtraEffectList);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ExtraEffectList on a nil value");
        }
    }

    /// <summary>
    /// Pushes EnableActionCamera as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EnableActionCamera(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushboolean(L, context.EnableActionCamera);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index EnableActionCamera on a nil value");
        }
    }

    /// <summary>
    /// Pushes OverrideScale as a Lua number widened from the stored float.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OverrideScale(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushnumber(L, context.OverrideScale);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index OverrideScale on a nil value");
        }
    }

    /// <summary>
    /// Pushes LoadedOutTime as an integer. Fractional values assigned from Lua were already
    /// truncated when stored.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LoadedOutTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.LoadedOutTime);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index LoadedOutTime on a nil value");
        }
    }

    /// <summary>
    /// Pushes HitedFlag as an integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HitedFlag(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.HitedFlag);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedFlag on a nil value");
        }
    }

    /// <summary>
    /// ToLua.Push picks its overload from HitedSlashColor's static type, the same type that
    /// set_HitedSlashColor fills through ToColor.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HitedSlashColor(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            ToLua.Push(L, context.HitedSlashColor);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedSlashColor on a nil value");
        }
    }

    /// <summary>
    /// Pushes HitedSlashCurveName as a Lua string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_HitedSlashCurveName(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushstring(L, context.HitedSlashCurveName);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedSlashCurveName on a nil value");
        }
    }

    /// <summary>
    /// Pushes SpecificAnimEventPath as a Lua string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SpecificAnimEventPath(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushstring(L, context.SpecificAnimEventPath);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SpecificAnimEventPath on a nil value");
        }
    }

    /// <summary>
    /// Pushes DontCullExhibit as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DontCullExhibit(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushboolean(L, context.DontCullExhibit);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index DontCullExhibit on a nil value");
        }
    }

    /// <summary>
    /// Pushes SkillId as an integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillId(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.SkillId);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillId on a nil value");
        }
    }

    /// <summary>
    /// Pushes SkillSubId as an integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillSubId(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.SkillSubId);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillSubId on a nil value");
        }
    }

    /// <summary>
    /// Unlike the other id fields, SkillServerNo is pushed with lua_pushnumber. Its setter stores
    /// an unsigned value, and values up to uint's maximum, such as 4000000000, fit there even
    /// though they exceed int.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillServerNo(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushnumber(L, context.SkillServerNo);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillServerNo on a nil value");
        }
    }

    /// <summary>
    /// Pushes SkillSegment as an integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillSegment(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            LuaDLL.lua_pushinteger(L, context.SkillSegment);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillSegment on a nil value");
        }
    }

    /// <summary>
    /// Returns the UnityAction stored in onAnimStateLeaved.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onAnimStateLeaved(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            // The cast to Delegate selects ToLua.Push's delegate overload, so the stored callback
            // is pushed as a delegate value rather than as a plain object.
            ToLua.Push(L, (Delegate)context.onAnimStateLeaved);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index onAnimStateLeaved on a nil value");
        }
    }

    /// <summary>
    /// Returns the UnityAction stored in onAnimStateOvered, using the same Delegate cast to choose
    /// the delegate overload of Push.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onAnimStateOvered(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext context = (calrivio.EntitySkillEffectContext)target;
            ToLua.Push(L, (Delegate)context.onAnimStateOvered);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index onAnimStateOvered on a nil value");
        }
    }

    /// <summary>
    /// Writes ContextId. Both the receiver cast and the string check run before the assignment, so
    /// a rejected receiver or value throws into the catch and leaves the field unchanged.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ContextId(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            // CheckString validates slot 2 as a string before the value is stored.
            gen_to_be_set.ContextId = ToLua.CheckString(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ContextId on a nil value");
        }
    }

    /// <summary>
    /// Writes Tag from slot 2, checked by CheckString before assignment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Tag(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.Tag = ToLua.CheckString(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index Tag on a nil value");
        }
    }

    /// <summary>
    /// Writes BodyPart. luaL_checknumber reads slot 2 as a double, and the int cast truncates
    /// toward zero, so 3.9 stores 3 and -2.5 stores -2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_BodyPart(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.BodyPart = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index BodyPart on a nil value");
        }
    }

    /// <summary>
    /// Writes AnimName from slot 2, checked as a string before assignment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_AnimName(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.AnimName = ToLua.CheckString(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index AnimName on a nil value");
        }
    }

    /// <summary>
    /// Writes SimAnimFixedTime. The Lua double is narrowed to float, so 0.1 is stored as the
    /// nearest float value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SimAnimFixedTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SimAnimFixedTime = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SimAnimFixedTime on a nil value");
        }
    }

    /// <summary>
    /// Writes transitionDuration, narrowing the checked number to float.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_transitionDuration(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.transitionDuration = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index transitionDuration on a nil value");
        }
    }

    /// <summary>
    /// Writes normalizedTime, narrowing the checked number to float. No range is enforced here, so
    /// a value such as 1.5 is stored as given.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_normalizedTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.normalizedTime = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index normalizedTime on a nil value");
        }
    }

    /// <summary>
    /// Writes AnimStateLayer using the same truncating int conversion as set_BodyPart.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_AnimStateLayer(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.AnimStateLayer = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index AnimStateLayer on a nil value");
        }
    }

    /// <summary>
    /// Writes EventLayerMask using the truncating int conversion. A whole number such as 5 is
    /// stored as 5.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_EventLayerMask(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.EventLayerMask = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index EventLayerMask on a nil value");
        }
    }

    /// <summary>
    /// Writes RevertToStandAnim. luaL_checkboolean requires a Lua boolean in slot 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_RevertToStandAnim(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.RevertToStandAnim = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index RevertToStandAnim on a nil value");
        }
    }

    /// <summary>
    /// Writes TargetPosition from slot 2, converted by ToLua.ToVector3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_TargetPosition(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.TargetPosition = ToLua.ToVector3(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index TargetPosition on a nil value");
        }
    }

    /// <summary>
    /// Writes ForceTargetAsPosition from a checked Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ForceTargetAsPosition(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.ForceTargetAsPosition = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ForceTargetAsPosition on a nil value");
        }
    }

    /// <summary>
    /// Writes ExtraEffectList. CheckStringArray converts slot 2 into a string array, and assigning
    /// it replaces the whole stored array rather than editing the previous one.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ExtraEffectList(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.ExtraEffectList = ToLua.CheckStringArray(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index ExtraEffectList on a nil value");
        }
    }

    /// <summary>
    /// Writes EnableActionCamera from a checked Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_EnableActionCamera(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.EnableActionCamera = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index EnableActionCamera on a nil value");
        }
    }

    /// <summary>
    /// Writes OverrideScale, narrowing the Lua number to float. No range check is made, so 0 or a
    /// negative value is stored as given.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OverrideScale(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.OverrideScale = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index OverrideScale on a nil value");
        }
    }

    /// <summary>
    /// Writes LoadedOutTime with a truncating int conversion, so 2.5 stores 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_LoadedOutTime(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.LoadedOutTime = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index LoadedOutTime on a nil value");
        }
    }

    /// <summary>
    /// Writes HitedFlag with a truncating int conversion.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_HitedFlag(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.HitedFlag = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedFlag on a nil value");
        }
    }

    /// <summary>
    /// Writes HitedSlashColor from slot 2, converted by ToLua.ToColor.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_HitedSlashColor(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.HitedSlashColor = ToLua.ToColor(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedSlashColor on a nil value");
        }
    }

    /// <summary>
    /// Writes HitedSlashCurveName from slot 2, checked as a string before assignment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_HitedSlashCurveName(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.HitedSlashCurveName = ToLua.CheckString(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedSlashCurveName on a nil value");
        }
    }

    /// <summary>
    /// Writes SpecificAnimEventPath from slot 2, checked as a string before assignment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SpecificAnimEventPath(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SpecificAnimEventPath = ToLua.CheckString(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SpecificAnimEventPath on a nil value");
        }
    }

    /// <summary>
    /// Writes DontCullExhibit from a checked Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_DontCullExhibit(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.DontCullExhibit = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index DontCullExhibit on a nil value");
        }
    }

    /// <summary>
    /// Writes SkillId with a truncating int conversion, as in set_BodyPart.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SkillId(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SkillId = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillId on a nil value");
        }
    }

    /// <summary>
    /// Writes SkillSubId with a truncating int conversion.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SkillSubId(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SkillSubId = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillSubId on a nil value");
        }
    }

    /// <summary>
    /// Writes SkillServerNo, the only setter here that stores an unsigned value. The Lua number is
    /// cast to uint, dropping any fraction, so 7.8 stores 7.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SkillServerNo(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SkillServerNo = (uint)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillServerNo on a nil value");
        }
    }

    /// <summary>
    /// Writes SkillSegment with a truncating int conversion.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SkillSegment(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.SkillSegment = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkillSegment on a nil value");
        }
    }

    /// <summary>
    /// Writes onAnimStateLeaved. CheckDelegate converts the Lua value in slot 2 into a UnityAction,
    /// and the assignment replaces any delegate stored before instead of adding to it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onAnimStateLeaved(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.onAnimStateLeaved = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index onAnimStateLeaved on a nil value");
        }
    }

    /// <summary>
    /// Writes onAnimStateOvered the same way: a UnityAction built from slot 2 replaces the previous
    /// one.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onAnimStateOvered(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.onAnimStateOvered = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index onAnimStateOvered on a nil value");
        }
    }

    /// <summary>
    /// Writes TargetTable. CheckLuaTable gives the C# object a LuaTable reference to the table in
    /// slot 2, and because Register gives this field no getter, this setter is the only Lua access
    /// to it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_TargetTable(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.TargetTable = ToLua.CheckLuaTable(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index TargetTable on a nil value");
        }
    }

    /// <summary>
    /// Writes HitedTargetTable from slot 2 as a LuaTable reference. Like TargetTable, it is
    /// write-only from Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_HitedTargetTable(IntPtr L)
    {
        object target = null;
        try {
            target = ToLua.ToObject(L, 1);
            calrivio.EntitySkillEffectContext gen_to_be_set = (calrivio.EntitySkillEffectContext)target;
            gen_to_be_set.HitedTargetTable = ToLua.CheckLuaTable(L, 2);
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index HitedTargetTable on a nil value");
        }
    }
}
