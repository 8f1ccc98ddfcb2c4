/*
 * Exposes the DrawCircle component to Lua through tolua: Register declares the class and binds
 * each Lua-visible name to a static callback. Each callback reads its arguments from the Lua stack
 * by index, with the DrawCircle instance at index 1. It then calls the matching C# member and
 * pushes any result back. The int it returns is the count of values pushed, and any exception is
 * turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class DrawCircleWrap
{
	public static void Register(LuaState L)
	{
		// The class is declared with MaskableGraphic as its base type, and every RegFunction and
		// RegVar call must sit between BeginClass and EndClass to attach to DrawCircle.
		L.BeginClass(typeof(DrawCircle), typeof(UnityEngine.UI.MaskableGraphic), "DrawCircle");
		L.RegFunction("GetPerCent", GetPerCent);
		L.RegFunction("DrawCurrentCircle", DrawCurrentCircle);
		// __eq makes Lua's == operator on two DrawCircle values run op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and setter, so a Lua read or write of this field calls
		// get_m_lineWidth or set_m_lineWidth.
		L.RegVar("m_lineWidth", get_m_lineWidth, set_m_lineWidth);
		L.RegVar("m_pointCount", get_m_pointCount, set_m_pointCount);
		L.RegVar("m_angleOffset", get_m_angleOffset, set_m_angleOffset);
		L.RegVar("m_lineColor", get_m_lineColor, set_m_lineColor);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPerCent(IntPtr L)
	{
		try
		{
			// Three stack slots are required: the instance plus the two numbers passed to
			// GetPerCent.
			ToLua.CheckArgsCount(L, 3);
			DrawCircle obj = (DrawCircle)ToLua.CheckObject<DrawCircle>(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetPerCent(arg0,arg1);
			LuaDLL.lua_pushnumber(L, o);
			// One float was pushed, so Lua receives exactly one return value.
			return 1;
		}
		catch(Exception e)
		{
			// Rethrown as a Lua error so the exception does not cross the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawCurrentCircle(IntPtr L)
	{
		try
		{
			// Six slots: the instance followed by the five arguments of DrawCurrentCircle.
			ToLua.CheckArgsCount(L, 6);
			DrawCircle obj = (DrawCircle)ToLua.CheckObject<DrawCircle>(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			// The cast truncates toward zero, so a Lua value of 3.9 arrives as 3.
			System.Int32 arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.DrawCurrentCircle(arg0,arg1,arg2,arg3,arg4);
			// DrawCurrentCircle returns nothing, so zero values are pushed.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_lineWidth(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to the error handler together
		// with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// The type is not checked first, so a non-DrawCircle value at index 1 throws into the
			// catch.
			DrawCircle obj = (DrawCircle)o;
			System.Single ret = obj.m_lineWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lineWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pointCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			System.Int32 ret = obj.m_pointCount;
			// m_pointCount is an int, so it is pushed as a Lua integer rather than a number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_pointCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_angleOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			System.Single ret = obj.m_angleOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_angleOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_lineColor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			UnityEngine.Color ret = obj.m_lineColor;
			// Color is a struct, so the generic ToLua.Push handles its conversion to a Lua value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_lineWidth(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_lineWidth = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lineWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pointCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			// The cast truncates, as in DrawCurrentCircle, so 2.7 stores 2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_pointCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_pointCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_angleOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_angleOffset = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_angleOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_lineColor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DrawCircle obj = (DrawCircle)o;
			// The value at index 2 is converted with ToLua.ToColor before being stored.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.m_lineColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_lineColor on a nil value");
		}
	}
}
