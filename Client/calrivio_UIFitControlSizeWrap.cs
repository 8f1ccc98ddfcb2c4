/*
 * Exposes calrivio.UIFitControlSize to Lua scripts through ToLua. Register declares the type, its
 * CalcFitSize method, an equality and a tostring metamethod, and nine read/write fields, binding
 * each to a static callback below. Every callback takes the raw Lua state and reads its arguments
 * from stack slots: slot 1 is the component itself, and slot 2 is the new value for setters. It
 * then calls or assigns the matching member and returns how many values it pushed back. Exceptions
 * inside a callback are caught and passed to LuaDLL.toluaL_exception, so failures become Lua
 * errors instead of escaping into native code.
 */
using System;
using LuaInterface;

public class calrivio_UIFitControlSizeWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call lands in the class table opened by BeginClass, so they
	/// must stay between BeginClass and EndClass. The UIBehaviour argument links this binding to
	/// its base type's binding, and "UIFitControlSize" is the name scripts use.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.UIFitControlSize), typeof(UnityEngine.EventSystems.UIBehaviour), "UIFitControlSize");
		L.RegFunction("CalcFitSize", new LuaCSFunction(CalcFitSize));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// String conversion is delegated to the shared ToLua.op_ToString rather than a
		// type-specific callback.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so every one of these fields is both readable
		// and writable from Lua; removing the setter would make the field read-only to scripts.
		L.RegVar("AffectTarget", new LuaCSFunction(get_AffectTarget), new LuaCSFunction(set_AffectTarget));
		L.RegVar("addOtherSourceRects", new LuaCSFunction(get_addOtherSourceRects), new LuaCSFunction(set_addOtherSourceRects));
		L.RegVar("EffectTargetDefaultWidth", new LuaCSFunction(get_EffectTargetDefaultWidth), new LuaCSFunction(set_EffectTargetDefaultWidth));
		L.RegVar("EffectTargetDefaultHeight", new LuaCSFunction(get_EffectTargetDefaultHeight), new LuaCSFunction(set_EffectTargetDefaultHeight));
		L.RegVar("m_maxWidth", new LuaCSFunction(get_m_maxWidth), new LuaCSFunction(set_m_maxWidth));
		L.RegVar("m_maxHeight", new LuaCSFunction(get_m_maxHeight), new LuaCSFunction(set_m_maxHeight));
		L.RegVar("m_minWidth", new LuaCSFunction(get_m_minWidth), new LuaCSFunction(set_m_minWidth));
		L.RegVar("m_minHeight", new LuaCSFunction(get_m_minHeight), new LuaCSFunction(set_m_minHeight));
		L.RegVar("Padding", new LuaCSFunction(get_Padding), new LuaCSFunction(set_Padding));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be called back from native Lua code when the build is
	/// ahead-of-time compiled; each callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CalcFitSize(IntPtr L)
	{
		try
		{
			// Exactly one argument is expected, the component, as passed by a colon call such as
			// fit:CalcFitSize().
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a UIFitControlSize, so the method is
			// never invoked on an object of the wrong type.
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)ToLua.CheckObject<calrivio.UIFitControlSize>(L, 1);
			obj.CalcFitSize();
			// Zero means nothing was pushed, so Lua sees no return value.
			return 0;
		}
		catch (Exception e)
		{
			// The exception is converted into a Lua error, and its return value is handed back to
			// Lua as the callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// An argument that is not a UnityEngine.Object makes this cast throw, which the catch
			// turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == for UnityEngine.Object, under which a destroyed
			// object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AffectTarget(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception alongside the
		// nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. A nil receiver leaves obj null, so the member read
			// throws and the catch reports it with the message below. A receiver of another type
			// fails at the cast instead.
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			UnityEngine.RectTransform ret = obj.AffectTarget;
			// PushSealed pushes the value using RectTransform's own binding without looking up a
			// runtime subtype, which is sufficient because RectTransform is sealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AffectTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_addOtherSourceRects(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			UnityEngine.RectTransform[] ret = obj.addOtherSourceRects;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index addOtherSourceRects on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectTargetDefaultWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.EffectTargetDefaultWidth;
			// Widening float to the Lua double is exact, so the script sees the stored value
			// unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectTargetDefaultWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectTargetDefaultHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.EffectTargetDefaultHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectTargetDefaultHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_maxWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.m_maxWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_maxHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.m_maxHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_minWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.m_minWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_minWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_minHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float ret = obj.m_minHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_minHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			UnityEngine.Vector2 ret = obj.Padding;
			// Vector2 is a struct, so ret is a copy. Changing the pushed value in Lua does not
			// alter the component until it is assigned back through set_Padding.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AffectTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			// Slot 2 must hold a RectTransform; CheckObject raises an error for a value of another
			// type before the field is touched.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.AffectTarget = arg0;
			// Setters push nothing, so they return zero.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AffectTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_addOtherSourceRects(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			// CheckObjectArray converts the Lua value in slot 2 into a RectTransform array,
			// replacing the whole field rather than editing the existing array's elements.
			UnityEngine.RectTransform[] arg0 = ToLua.CheckObjectArray<UnityEngine.RectTransform>(L, 2);
			obj.addOtherSourceRects = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index addOtherSourceRects on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectTargetDefaultWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			// The Lua double is narrowed to float, so 0.1 is stored as the nearest float value,
			// and magnitudes beyond float range become infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EffectTargetDefaultWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectTargetDefaultWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectTargetDefaultHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EffectTargetDefaultHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectTargetDefaultHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_maxWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The value is stored as given with no clamping, so m_maxWidth can end up below
			// m_minWidth; the same holds for the other limit setters.
			obj.m_maxWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_maxHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_maxHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_maxHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_minWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_minWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_minWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_minHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_minHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_minHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.UIFitControlSize obj = (calrivio.UIFitControlSize)o;
			// ToVector2 reads the Lua-side vector in slot 2 into a new Vector2.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			// The whole struct is replaced, which is the only way a script can change Padding.
			obj.Padding = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Padding on a nil value");
		}
	}
}
