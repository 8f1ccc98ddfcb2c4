/*
 * Exposes the EnhancedScroller.TweenType enum to Lua through the LuaInterface binding layer.
 * Register builds a Lua enum table named TweenType. Each member in that table is a read-only field
 * whose getter pushes the matching C# enum value, and an IntToEnum function converts a Lua number
 * back into the enum. Register also stores CheckType and Push in the generic TypeTraits and
 * StackTraits slots, so other binding code can test and push TweenType values through those slots.
 * Register must run on the LuaState before any Lua script reads TweenType or passes one to C#.
 */
using System;
using LuaInterface;
using EnhancedUI.EnhancedScroller;

public class EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap
{
	/// <summary>
	/// Entry point that adds the enum to the given LuaState; every RegVar and RegFunction call
	/// between BeginEnum and EndEnum lands in the TweenType table, so new members must be
	/// registered inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EnhancedScroller.TweenType), "TweenType");
		// The null setter makes each member read-only from Lua; reading TweenType.immediate calls
		// get_immediate, which pushes the enum value rather than a plain number.
		L.RegVar("immediate", get_immediate, null);
		L.RegVar("linear", get_linear, null);
		L.RegVar("spring", get_spring, null);
		L.RegVar("easeInQuad", get_easeInQuad, null);
		L.RegVar("easeOutQuad", get_easeOutQuad, null);
		L.RegVar("easeInOutQuad", get_easeInOutQuad, null);
		L.RegVar("easeInCubic", get_easeInCubic, null);
		L.RegVar("easeOutCubic", get_easeOutCubic, null);
		L.RegVar("easeInOutCubic", get_easeInOutCubic, null);
		L.RegVar("easeInQuart", get_easeInQuart, null);
		L.RegVar("easeOutQuart", get_easeOutQuart, null);
		L.RegVar("easeInOutQuart", get_easeInOutQuart, null);
		L.RegVar("easeInQuint", get_easeInQuint, null);
		L.RegVar("easeOutQuint", get_easeOutQuint, null);
		L.RegVar("easeInOutQuint", get_easeInOutQuint, null);
		L.RegVar("easeInSine", get_easeInSine, null);
		L.RegVar("easeOutSine", get_easeOutSine, null);
		L.RegVar("easeInOutSine", get_easeInOutSine, null);
		L.RegVar("easeInExpo", get_easeInExpo, null);
		L.RegVar("easeOutExpo", get_easeOutExpo, null);
		L.RegVar("easeInOutExpo", get_easeInOutExpo, null);
		L.RegVar("easeInCirc", get_easeInCirc, null);
		L.RegVar("easeOutCirc", get_easeOutCirc, null);
		L.RegVar("easeInOutCirc", get_easeInOutCirc, null);
		L.RegVar("easeInBounce", get_easeInBounce, null);
		L.RegVar("easeOutBounce", get_easeOutBounce, null);
		L.RegVar("easeInOutBounce", get_easeInOutBounce, null);
		L.RegVar("easeInBack", get_easeInBack, null);
		L.RegVar("easeOutBack", get_easeOutBack, null);
		L.RegVar("easeInOutBack", get_easeInOutBack, null);
		L.RegVar("easeInElastic", get_easeInElastic, null);
		L.RegVar("easeOutElastic", get_easeOutElastic, null);
		L.RegVar("easeInOutElastic", get_easeInOutElastic, null);
		// Lets Lua scripts turn a stored or computed integer back into a TweenType, for example
		// TweenType.IntToEnum(1).
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments fill process-wide static slots keyed by the enum type, so the most
		// recent Register call decides which functions are used for TweenType.
		TypeTraits<EnhancedScroller.TweenType>.Check = CheckType;
		StackTraits<EnhancedScroller.TweenType>.Push = Push;
	}

	/// <summary>
	/// Pushes a TweenType onto the Lua stack through the enum overload of ToLua.Push; it is reached
	/// through StackTraits rather than being called directly.
	/// </summary>
	static void Push(IntPtr L, EnhancedScroller.TweenType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Reports whether the Lua value at stack index pos can be read as a TweenType, delegating the
	/// test to TypeChecker.CheckEnumType.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EnhancedScroller.TweenType), L, pos);
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds hand this static method to native Lua as a
	/// callback; every getter below needs it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_immediate(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.immediate);
		// The return value tells Lua how many results were pushed onto the stack; each getter
		// pushes exactly one.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_linear(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.linear);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_spring(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.spring);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInQuad(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutQuad(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutQuad(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInCubic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutCubic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutCubic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInQuart(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutQuart(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutQuart(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInQuint(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutQuint(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutQuint(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInSine(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutSine(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutSine(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInExpo(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutExpo(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutExpo(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInCirc(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutCirc(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutCirc(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInBounce(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutBounce(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutBounce(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInBack(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutBack(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutBack(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInElastic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutElastic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeOutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInOutElastic(IntPtr L)
	{
		ToLua.Push(L, EnhancedScroller.TweenType.easeInOutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double and yields 0 when that value is not a number,
		// so a missing or non-numeric argument becomes member 0. The int cast truncates toward
		// zero, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does not check whether the integer names a declared member, so an unknown
		// value still comes out as a TweenType.
		EnhancedScroller.TweenType o = (EnhancedScroller.TweenType)arg0;
		ToLua.Push(L, o);
		// One result, the converted enum, is left on the stack for the Lua caller.
		return 1;
	}
}
