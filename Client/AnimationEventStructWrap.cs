/*
 * Exposes AnimationEventStruct to Lua scripts through ToLua. Register builds the Lua class table,
 * binding a no-argument constructor, a tostring hook, three numeric constants and eleven
 * read/write fields to the static callbacks below. Each callback gets the raw Lua state pointer,
 * takes the target object from stack slot 1 and, for setters, the new value from slot 2. It
 * returns the count of values it pushed, which is 1 for getters and the constructor and 0 for
 * setters. Managed exceptions are caught in every callback and handed to toluaL_exception, so they
 * come back to the script as Lua errors.
 */
using System;
using LuaInterface;
using calrivio;

public class AnimationEventStructWrap
{
    /// <summary>
    /// Has to run on the LuaState before any script touches AnimationEventStruct. The class is
    /// registered with System.Object as its base type.
    /// </summary>
    public static void Register (LuaState L){
    // Everything registered between BeginClass and EndClass goes into this class table. A new
    // field or function must be added before the EndClass call, or it will not be visible from
    // Lua.
    L.BeginClass(typeof(AnimationEventStruct), typeof(System.Object), "AnimationEventStruct");
    L.RegFunction("New", _CreateAnimationEventStruct);
    L.RegFunction("__tostring", ToLua.op_ToString);
    // These go in as plain numbers rather than getter/setter pairs. They are doubles because Lua
    // keeps them as numbers.
    L.RegConstant("DYNAMIC_EVENT_ID_BASE", 100000.0);
    L.RegConstant("AnimStateLeaveFrame", -2.0);
    L.RegConstant("AnimStateOverTimeFrame", -3.0);
    // Each RegVar pairs the Lua field name with a getter and a setter that both read or write the
    // member of the same name. Renaming a field here without renaming the member changes what
    // scripts must write.
    L.RegVar("event_id", get_event_id, set_event_id);
    L.RegVar("anim_name", get_anim_name, set_anim_name);
    L.RegVar("frame", get_frame, set_frame);
    L.RegVar("event_layer", get_event_layer, set_event_layer);
    L.RegVar("func_type", get_func_type, set_func_type);
    L.RegVar("flag", get_flag, set_flag);
    L.RegVar("Parameter", get_Parameter, set_Parameter);
    L.RegVar("quality_mask", get_quality_mask, set_quality_mask);
    L.RegVar("animNameHash", get_animNameHash, set_animNameHash);
    L.RegVar("dynamicEntityPart", get_dynamicEntityPart, set_dynamicEntityPart);
    L.RegVar("dynamicAction", get_dynamicAction, set_dynamicAction);
    L.EndClass();
  }

  /// <summary>
  /// The attribute lets ahead-of-time compiled builds call this static method from native Lua code.
  /// The same holds for every callback below.
  /// </summary>
  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int _CreateAnimationEventStruct(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments the script passed. For example,
			// AnimationEventStruct.New() gives 0 and builds an object, while New(5) gives 1 and
			// falls through to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AnimationEventStruct obj = new AnimationEventStruct();
				// Pushes the new object onto the Lua stack, and the return value of 1 tells Lua
				// there is one result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// The constructor accepts only zero arguments, so any other count raises a Lua
				// error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AnimationEventStruct.New");
			}
		}
		catch(Exception e)
		{
			// Turns the managed exception into a Lua error instead of letting it unwind through
			// native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_event_id(IntPtr L)
  {
    // Declared outside the try so the catch block can pass the receiver, possibly still null, to
    // toluaL_exception along with the nil-index message. Every accessor below uses the same
    // pattern.
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    // If slot 1 is nil or holds another type, the cast or the member read that follows throws, and
    // control goes to the catch block.
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.event_id;
    // The int field is pushed as a Lua integer, and returning 1 hands that one value back to the
    // script.
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index event_id on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_anim_name(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    string ret = obj2.anim_name;
    LuaDLL.lua_pushstring(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index anim_name on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_frame(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.frame;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index frame on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_event_layer(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.event_layer;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index event_layer on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_func_type(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.func_type;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index func_type on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_flag(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    uint ret = obj2.flag;
    // flag is a uint, so it is pushed as a number rather than through lua_pushinteger. A value
    // such as 4000000000 fits a double exactly but not a signed int.
    LuaDLL.lua_pushnumber(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index flag on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_Parameter(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    string ret = obj2.Parameter;
    // Strings are pushed by value, so a script changing the returned string does not change the
    // object's field.
    LuaDLL.lua_pushstring(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Parameter on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_quality_mask(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.quality_mask;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index quality_mask on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_animNameHash(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.animNameHash;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index animNameHash on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_dynamicEntityPart(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int ret = obj2.dynamicEntityPart;
    LuaDLL.lua_pushinteger(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicEntityPart on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int get_dynamicAction(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    // The delegate is pushed as-is through ToLua.Push. Scripts get whatever Action is stored,
    // including one set from C#.
    System.Action<long, AnimationEventStruct, EntitySkillEffectContext> ret = obj2.dynamicAction;
    ToLua.Push(L, ret);
    return 1;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicAction on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_event_id(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    // luaL_checknumber raises a Lua error when slot 2 is not a number. The cast to int then
    // truncates toward zero, so a script value of 12.9 stores 12 and -2.5 stores -2. All int
    // setters below behave the same way.
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.event_id = arg0;
    // A setter pushes nothing, so it returns 0.
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index event_id on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_anim_name(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    // CheckString validates that slot 2 is a string before the field is overwritten. A wrong type
    // raises a Lua error and leaves the old value in place.
    string arg0 = ToLua.CheckString(L, 2);
    obj2.anim_name = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index anim_name on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_frame(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.frame = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index frame on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_event_layer(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.event_layer = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index event_layer on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_func_type(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.func_type = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index func_type on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_flag(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    // The double is cast to uint, so fractional parts are dropped. For example, 7.9 stores 7.
    uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
    obj2.flag = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index flag on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_Parameter(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    string arg0 = ToLua.CheckString(L, 2);
    obj2.Parameter = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Parameter on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_quality_mask(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.quality_mask = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index quality_mask on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_animNameHash(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.animNameHash = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index animNameHash on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_dynamicEntityPart(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
    obj2.dynamicEntityPart = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicEntityPart on a nil value");
    }
  }

  [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
  static int set_dynamicAction(IntPtr L)
  {
    object obj = null;

    try {
    obj = ToLua.ToObject(L, 1);
    AnimationEventStruct obj2 = (AnimationEventStruct)obj;
    // CheckDelegate turns the Lua function in slot 2 into an Action taking a long, the event
    // struct and an EntitySkillEffectContext. The cast in front repeats the type that
    // CheckDelegate already returns.
    System.Action<long, AnimationEventStruct, EntitySkillEffectContext> arg0 = (System.Action<long, AnimationEventStruct, EntitySkillEffectContext>)ToLua.CheckDelegate<System.Action<long, AnimationEventStruct, EntitySkillEffectContext>>(L, 2);
    // Plain assignment replaces any delegate stored before rather than adding to it, so only the
    // last function set from Lua or C# stays attached.
    obj2.dynamicAction = arg0;
    return 0;
  }
    catch (Exception e) {
      return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicAction on a nil value");
    }
  }
}
