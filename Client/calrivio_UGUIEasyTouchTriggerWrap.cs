/// <summary>
/// Lua binding for calrivio.UGUIEasyTouchTrigger. Every callback reads its arguments from the Lua
/// stack and returns how many results it pushed.
/// </summary>
public class calrivio_UGUIEasyTouchTriggerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type ties the Lua class to its parent's binding, so
		// members inherited from MonoBehaviour resolve there. The third argument is the name Lua
		// scripts use, not the namespaced C# name.
		L.BeginClass(typeof(calrivio.UGUIEasyTouchTrigger), typeof(UnityEngine.MonoBehaviour), "UGUIEasyTouchTrigger");
		// Static C# methods are registered as plain functions, so Lua calls them with dot syntax
		// and no instance argument.
		L.RegFunction("SetMouseClickWaitTime", new LuaInterface.LuaCSFunction(SetMouseClickWaitTime));
		L.RegFunction("SetMouseClickPositionDinstanceOffset", new LuaInterface.LuaCSFunction(SetMouseClickPositionDinstanceOffset));
		// Binding __eq makes Lua's == between two wrapped triggers go through op_Equality and
		// Unity's equality rule, not only through the identity of the userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// Conversion to text is delegated to the shared ToLua helper rather than written here.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one field name. Reading trigger.onTouchStart in
		// Lua runs get_onTouchStart, and assigning to it runs set_onTouchStart. The fifteen event
		// fields registered below all follow this same pattern.
		L.RegVar("onTouchStart", new LuaInterface.LuaCSFunction(get_onTouchStart), new LuaInterface.LuaCSFunction(set_onTouchStart));
		L.RegVar("onTouchDown", new LuaInterface.LuaCSFunction(get_onTouchDown), new LuaInterface.LuaCSFunction(set_onTouchDown));
		L.RegVar("onTouchUp", new LuaInterface.LuaCSFunction(get_onTouchUp), new LuaInterface.LuaCSFunction(set_onTouchUp));
		L.RegVar("onSimpleTap", new LuaInterface.LuaCSFunction(get_onSimpleTap), new LuaInterface.LuaCSFunction(set_onSimpleTap));
		L.RegVar("onDoubleTap", new LuaInterface.LuaCSFunction(get_onDoubleTap), new LuaInterface.LuaCSFunction(set_onDoubleTap));
		L.RegVar("onLongTapStart", new LuaInterface.LuaCSFunction(get_onLongTapStart), new LuaInterface.LuaCSFunction(set_onLongTapStart));
		L.RegVar("onLongTap", new LuaInterface.LuaCSFunction(get_onLongTap), new LuaInterface.LuaCSFunction(set_onLongTap));
		L.RegVar("onLongTapEnd", new LuaInterface.LuaCSFunction(get_onLongTapEnd), new LuaInterface.LuaCSFunction(set_onLongTapEnd));
		L.RegVar("onPinch", new LuaInterface.LuaCSFunction(get_onPinch), new LuaInterface.LuaCSFunction(set_onPinch));
		L.RegVar("onPinchIn", new LuaInterface.LuaCSFunction(get_onPinchIn), new LuaInterface.LuaCSFunction(set_onPinchIn));
		L.RegVar("onPinchOut", new LuaInterface.LuaCSFunction(get_onPinchOut), new LuaInterface.LuaCSFunction(set_onPinchOut));
		L.RegVar("onPinchEnd", new LuaInterface.LuaCSFunction(get_onPinchEnd), new LuaInterface.LuaCSFunction(set_onPinchEnd));
		L.RegVar("onTwist", new LuaInterface.LuaCSFunction(get_onTwist), new LuaInterface.LuaCSFunction(set_onTwist));
		L.RegVar("onSwipe", new LuaInterface.LuaCSFunction(get_onSwipe), new LuaInterface.LuaCSFunction(set_onSwipe));
		L.RegVar("onMouseLeftTap", new LuaInterface.LuaCSFunction(get_onMouseLeftTap), new LuaInterface.LuaCSFunction(set_onMouseLeftTap));
		// EndClass closes the class table opened by BeginClass. Every registration for this type
		// must come between the two calls.
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled platforms need in order to find it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMouseClickWaitTime(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, because the target is static. Calling it with
			// colon syntax would pass the instance as an extra argument, giving a count of 2 and
			// raising a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber raises a Lua error for a non-number. The double it returns is
			// narrowed to float, so 0.3 arrives as the nearest float value.
			float waitTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The value is forwarded unchanged; no range check happens in this binding, so zero or
			// negative values reach the C# setter as given.
			calrivio.UGUIEasyTouchTrigger.SetMouseClickWaitTime(waitTime);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any managed exception is turned into a Lua error here, so it surfaces in the calling
			// script instead of crossing the native boundary as a .NET exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMouseClickPositionDinstanceOffset(System.IntPtr L)
	{
		try
		{
			// As with the wait time, a single numeric argument is required and no instance is
			// expected.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			float distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The distance is passed through without validation, so its units and allowed range
			// are decided by the C# setter.
			calrivio.UGUIEasyTouchTrigger.SetMouseClickPositionDinstanceOffset(distance);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			// __eq always receives both operands, so the count is fixed at two.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A Lua nil becomes null here, and the cast succeeds for null. A non-Unity object
			// throws InvalidCastException, which the catch reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null. Two destroyed
			// objects therefore compare equal, and a destroyed object is never equal to a live
			// one.
			bool o = arg0 == arg1;
			// Exactly one boolean is pushed, matching the return value of 1.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onTouchStart(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. It is still
		// null there if the Lua value was nil or if ToObject itself failed.
		object o = null;
		try
		{
			// On field access Lua places the instance at stack index 1.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A value of another type throws InvalidCastException here, before any field is read.
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// If obj is null, this read throws NullReferenceException, which the catch reports
			// with the nil-index message.
			EasyTouchEvent ret = obj.onTouchStart;
			// The EasyTouchEvent object itself is pushed, so Lua works with the same object the
			// trigger holds, not a copy of its contents.
			LuaInterface.ToLua.PushObject(L, ret);
			// One value is pushed, so one is returned.
			return 1;
		}
		catch (System.Exception e)
		{
			// The message describes indexing a nil value, which is the case where o stayed null.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchStart on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onTouchDown(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onTouchDown;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names onTouchDown, so a script error points at the field the script
			// tried to read.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchDown on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onTouchUp(System.IntPtr L)
	{
		object o = null;
		try
		{
			// Index 1 again holds the instance, not an argument.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onTouchUp;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchUp on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onSimpleTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			// A wrong-typed value at index 1 fails at the cast below, not at this ToObject call.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onSimpleTap;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onSimpleTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDoubleTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The lookup works the same way for every gesture field, so the field read is the only
			// line that changes between these getters.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onDoubleTap;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDoubleTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLongTapStart(System.IntPtr L)
	{
		object o = null;
		try
		{
			// Each long-tap phase is a separate field with its own getter, so reading one never
			// touches the others.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onLongTapStart;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTapStart on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLongTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onLongTap;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLongTapEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The pattern is unchanged: read the instance, cast it, read the field, then push the
			// result.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onLongTapEnd;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTapEnd on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPinch(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The pinch fields are read independently, so onPinch, onPinchIn, onPinchOut and
			// onPinchEnd each return their own object.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onPinch;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinch on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPinchIn(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onPinchIn;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchIn on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPinchOut(System.IntPtr L)
	{
		object o = null;
		try
		{
			// A nil instance here leads to the onPinchOut nil-index message through the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onPinchOut;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchOut on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPinchEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onPinchEnd;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchEnd on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onTwist(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The twist event is read like all the others; no gesture data is computed in this
			// getter.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onTwist;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTwist on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onSwipe(System.IntPtr L)
	{
		object o = null;
		try
		{
			// Only one stack slot is read; any extra Lua arguments are ignored by getters.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onSwipe;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onSwipe on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onMouseLeftTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The mouse tap field is read with the same steps as the touch fields above.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			EasyTouchEvent ret = obj.onMouseLeftTap;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onMouseLeftTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onTouchStart(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The setter reads the instance first, so o is already set if the argument check on
			// the next line fails.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// CheckObject raises an error if index 2 is not an EasyTouchEvent. Because this
			// happens before the assignment, a bad value leaves the field unchanged.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			// Assignment replaces the whole object. Whatever the previous EasyTouchEvent held is
			// no longer reachable through this field.
			obj.onTouchStart = arg0;
			// Setters push nothing and return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			// The same nil-index message as the getter is used, so read and write failures on
			// onTouchStart report alike.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchStart on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onTouchDown(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// Index 2 holds the assigned value, since Lua passes the instance first and the new
			// value second.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onTouchDown = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchDown on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onTouchUp(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The checked cast runs before the field changes, so a failed check never leaves the
			// field partly updated.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onTouchUp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchUp on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onSimpleTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The check is repeated in every setter because each field is registered on its own.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onSimpleTap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onSimpleTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onDoubleTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// Replacing this event object also replaces anything attached to the old one, as far
			// as this trigger's field is concerned.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onDoubleTap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDoubleTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onLongTapStart(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The long-tap start field is written independently of onLongTap and onLongTapEnd.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onLongTapStart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTapStart on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onLongTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// If the instance at index 1 was nil, the cast on the previous line yields null and
			// this assignment throws.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onLongTap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTap on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onLongTapEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// A wrong-typed argument fails here and is reported through the catch with the
			// onLongTapEnd message.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onLongTapEnd = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongTapEnd on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onPinch(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The pinch setters follow the same order of steps: instance, checked value,
			// assignment.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onPinch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinch on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onPinchIn(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// Only arguments 1 and 2 are read; extra values on the stack are ignored.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onPinchIn = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchIn on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onPinchOut(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The new value replaces the previous object without merging anything from it.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onPinchOut = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchOut on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onPinchEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// No notification happens on assignment; the field is simply overwritten.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onPinchEnd = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPinchEnd on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onTwist(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The twist setter differs from the others only in the field it writes.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onTwist = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTwist on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onSwipe(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// The swipe event object is stored as given, so Lua keeps a reference to the same
			// object the trigger now holds.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			obj.onSwipe = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onSwipe on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onMouseLeftTap(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UGUIEasyTouchTrigger obj = (calrivio.UGUIEasyTouchTrigger)o;
			// This is the last binding of the set, and it checks its value like every other
			// setter.
			EasyTouchEvent arg0 = (EasyTouchEvent)LuaInterface.ToLua.CheckObject<EasyTouchEvent>(L, 2);
			// After this assignment, mouse tap handling uses the newly supplied event object.
			obj.onMouseLeftTap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The fallback message names onMouseLeftTap, matching its getter.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onMouseLeftTap on a nil value");
		}
	}
}
