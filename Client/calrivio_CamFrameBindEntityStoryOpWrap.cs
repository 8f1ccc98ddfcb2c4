/*
 * Exposes calrivio.CamFrameBindEntityStoryOp to Lua through tolua. Register builds the class
 * table, and each static callback reads its arguments from the Lua stack, calls the matching C#
 * member and pushes any result back. Register must run on the LuaState before any script uses
 * CamFrameBindEntityStoryOp. Method callbacks check the argument count and types first. Property
 * accessors instead cast the raw first argument, and their catch turns a nil or wrong-type
 * receiver into a Lua error.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Binds calrivio.CamFrameBindEntityStoryOp for Lua; every callback turns a thrown exception into a Lua
/// error instead of letting it cross the native boundary.
/// </summary>
public class calrivio_CamFrameBindEntityStoryOpWrap
{
	/// <summary>
	/// Naming CameraFramePassiveLookAtEntityOperate as the base type lets Lua find inherited
	/// members through that class's table. The strings registered here are the names scripts call,
	/// so renaming one breaks existing Lua code.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.CamFrameBindEntityStoryOp), typeof(calrivio.CameraFramePassiveLookAtEntityOperate),"CamFrameBindEntityStoryOp");
		L.RegFunction("CloneFromEntityOperate", CloneFromEntityOperate);
		L.RegFunction("ET_On_Pinch_add", ET_On_Pinch_add);
		L.RegFunction("ET_On_Swipe_add", ET_On_Swipe_add);
		L.RegFunction("ET_On_Focus_UP_Add", ET_On_Focus_UP_Add);
		L.RegFunction("New", _Createrkt_CamFrameBindEntityStoryOp);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("FocusUpScaleSpeed", get_FocusUpScaleSpeed, set_FocusUpScaleSpeed);
		// Passing null as the setter gives Lua no way to assign Mode, so scripts can read it but
		// not set it.
		L.RegVar("Mode", get_Mode, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_CamFrameBindEntityStoryOp(IntPtr L)
	{
		try 
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.CamFrameBindEntityStoryOp obj = new calrivio.CamFrameBindEntityStoryOp();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CamFrameBindEntityStoryOp.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloneFromEntityOperate(IntPtr L)
	{
		try 
		{
			// The receiver from a colon call sits at index 1 and the operate to clone from at
			// index 2. A wrong count or type raises a Lua error before the C# method runs, and the
			// method returns 0 because nothing is pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)LuaInterface.ToLua.CheckObject<calrivio.CamFrameBindEntityStoryOp>(L, 1);
			calrivio.CameraFramePassiveLookAtEntityOperate arg0 = (calrivio.CameraFramePassiveLookAtEntityOperate)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntityOperate>(L, 2);
			obj.CloneFromEntityOperate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ET_On_Pinch_add(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)LuaInterface.ToLua.CheckObject<calrivio.CamFrameBindEntityStoryOp>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ET_On_Pinch_add(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ET_On_Swipe_add(IntPtr L)
	{
		try 
		{
			// This takes the receiver plus two booleans, which are passed to ET_On_Swipe_add in
			// stack order: index 2, then index 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)LuaInterface.ToLua.CheckObject<calrivio.CamFrameBindEntityStoryOp>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.ET_On_Swipe_add(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ET_On_Focus_UP_Add(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)LuaInterface.ToLua.CheckObject<calrivio.CamFrameBindEntityStoryOp>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ET_On_Focus_UP_Add(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusUpScaleSpeed(IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether the receiver was nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)o;
			float ret = obj.FocusUpScaleSpeed;
			// The float is pushed as a Lua number (a double), so 0.1f reads back in Lua as
			// 0.100000001490116… rather than exactly 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passing o lets toluaL_exception tell a nil receiver apart from other failures, such
			// as a bad cast, and use the given message only in the nil case.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusUpScaleSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)o;
			calrivio.CameraMode ret = obj.Mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FocusUpScaleSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CamFrameBindEntityStoryOp obj = (calrivio.CamFrameBindEntityStoryOp)o;
			// luaL_checknumber rejects a non-number with a Lua error. The double is then narrowed
			// to float, so precision beyond about seven significant digits is lost.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.FocusUpScaleSpeed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusUpScaleSpeed on a nil value");
		}
	}
}
