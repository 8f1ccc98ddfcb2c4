/*
 * Lets Lua scripts create calrivioCurveAnimation.CurveItem objects and read or write seven of
 * their fields. Register binds each Lua-visible name to a static callback. Every callback reads
 * its receiver from Lua stack slot 1 and returns the number of values it pushed back to Lua.
 * Getters push one converted field value and return 1. Setters read stack slot 2, assign it to the
 * field and return 0. Any .NET exception is caught and turned into a Lua error, so none crosses
 * into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes calrivioCurveAnimation.CurveItem to Lua under the name CurveItem, with a constructor, string
/// conversion and seven read/write fields.
/// </summary>
public class calrivioCurveAnimation_CurveItemWrap
{
	/// <summary>
	/// Builds the Lua-side class table. The calls between BeginClass and EndClass fill that one
	/// table, so new entries must go between them. Passing System.Object as the base type gives
	/// CurveItem no other wrapped base class to inherit members from. Each RegVar pairs a getter
	/// with a setter, so every listed field can be read and assigned from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivioCurveAnimation.CurveItem), typeof(System.Object), "CurveItem");
		// Lua code writes CurveItem.New(), and that call reaches the constructor callback below.
		L.RegFunction("New", _CreaterktCurveAnimation_CurveItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("m_TargetType", get_m_TargetType, set_m_TargetType);
		L.RegVar("m_TargetObject", get_m_TargetObject, set_m_TargetObject);
		L.RegVar("m_FromValue", get_m_FromValue, set_m_FromValue);
		L.RegVar("m_ToValue", get_m_ToValue, set_m_ToValue);
		L.RegVar("m_AnimCurve", get_m_AnimCurve, set_m_AnimCurve);
		L.RegVar("m_LoopTime", get_m_LoopTime, set_m_LoopTime);
		L.RegVar("m_Option", get_m_Option, set_m_Option);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreaterktCurveAnimation_CurveItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted, for example CurveItem.New(). A call like
			// CurveItem.New(1) has a stack count of 1 and falls into the error branch.
			if (count == 0)
			{
				calrivioCurveAnimation.CurveItem obj = new calrivioCurveAnimation.CurveItem();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivioCurveAnimation.CurveItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TargetType(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read from slot 1,
		// even if it is still null, along with the field-specific nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 held something that is not a CurveItem, this cast throws
			// InvalidCastException. The catch below turns that into a Lua error.
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			calrivioCurveAnimation.CurveTargetType ret = obj.m_TargetType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TargetObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			UnityEngine.Component ret = obj.m_TargetObject;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_FromValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			UnityEngine.Vector4 ret = obj.m_FromValue;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_FromValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_ToValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			UnityEngine.Vector4 ret = obj.m_ToValue;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ToValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_AnimCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			UnityEngine.AnimationCurve ret = obj.m_AnimCurve;
			// The AnimationCurve is pushed with PushSealed, unlike the other object fields, which
			// go through Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AnimCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_LoopTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			float ret = obj.m_LoopTime;
			// The float field is widened to a Lua number. For example, 0.5f reaches Lua as 0.5.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LoopTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_Option(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			int ret = obj.m_Option;
			// m_Option goes to Lua as an integer, not as a general number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Option on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TargetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// The enum value is checked against CurveTargetType before it is cast. A Lua value of
			// another type raises an error instead of being stored.
			calrivioCurveAnimation.CurveTargetType arg0 = (calrivioCurveAnimation.CurveTargetType)ToLua.CheckObject(L, 2, typeof(calrivioCurveAnimation.CurveTargetType));
			obj.m_TargetType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TargetObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// Slot 2 must convert to a UnityEngine.Component, such as a Transform or an Image. The
			// field is assigned only after that check succeeds.
			UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			obj.m_TargetObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_FromValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// Slot 2 is converted with ToVector4, not with a Check call like the enum, Component
			// and AnimationCurve setters use.
			UnityEngine.Vector4 arg0 = ToLua.ToVector4(L, 2);
			obj.m_FromValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_FromValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_ToValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			UnityEngine.Vector4 arg0 = ToLua.ToVector4(L, 2);
			obj.m_ToValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ToValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_AnimCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// The argument is checked as an AnimationCurve before it is stored.
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.m_AnimCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_AnimCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_LoopTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// The Lua number, a double, is narrowed to float. Digits beyond float precision are
			// lost, so 0.1 is stored as the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_LoopTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LoopTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_Option(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioCurveAnimation.CurveItem obj = (calrivioCurveAnimation.CurveItem)o;
			// The C# cast truncates toward zero. For example, 2.7 stores 2 and -2.7 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Option = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Option on a nil value");
		}
	}
}
