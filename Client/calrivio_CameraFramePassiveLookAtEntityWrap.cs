/*
 * Exposes calrivio.CameraFramePassiveLookAtEntity to Lua, with CameraFramePassiveLookAt as its Lua
 * parent. The exposed members are a zero-argument New, an UpdateCamera overloaded by argument
 * count, read-write FocusEntityId and FocusOffset, and read-only Mode. Register has to run before
 * scripts use these names. Each callback reads its stack slots, forwards to the C# object and
 * routes exceptions through toluaL_exception so they surface as Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for calrivio.CameraFramePassiveLookAtEntity. This binding is registered as the parent of
/// the tween binding, so its properties are inherited there.
/// </summary>
public class calrivio_CameraFramePassiveLookAtEntityWrap
{
	/// <summary>
	/// The static fields keep each registered delegate referenced for as long as native Lua code
	/// may call through it.
	/// </summary>
	private static LuaInterface.LuaCSFunction UpdateCamera_s;
	private static LuaInterface.LuaCSFunction _Createrkt_CameraFramePassiveLookAtEntity_s;
	private static LuaInterface.LuaCSFunction __tostring_s;
	private static LuaInterface.LuaCSFunction get_FocusEntityId_s;
	private static LuaInterface.LuaCSFunction get_FocusOffset_s;
	private static LuaInterface.LuaCSFunction get_Mode_s;
	private static LuaInterface.LuaCSFunction set_FocusEntityId_s;
	private static LuaInterface.LuaCSFunction set_FocusOffset_s;

	public static void Register(LuaInterface.LuaState L)
	{
		// As in the tween binding, BeginClass and EndClass bracket the registrations, and the
		// second type names the Lua parent.
		L.BeginClass(typeof(calrivio.CameraFramePassiveLookAtEntity), typeof(calrivio.CameraFramePassiveLookAt), "CameraFramePassiveLookAtEntity");
		L.RegFunction("UpdateCamera", UpdateCamera_s = new LuaInterface.LuaCSFunction(UpdateCamera));
		L.RegFunction("New", _Createrkt_CameraFramePassiveLookAtEntity_s = new LuaInterface.LuaCSFunction(_Createrkt_CameraFramePassiveLookAtEntity));
		L.RegFunction("__tostring", __tostring_s = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("FocusEntityId", get_FocusEntityId_s = new LuaInterface.LuaCSFunction(get_FocusEntityId), set_FocusEntityId_s = new LuaInterface.LuaCSFunction(set_FocusEntityId));
		L.RegVar("FocusOffset", get_FocusOffset_s = new LuaInterface.LuaCSFunction(get_FocusOffset), set_FocusOffset_s = new LuaInterface.LuaCSFunction(set_FocusOffset));
		// A null setter makes Mode read-only from Lua.
		L.RegVar("Mode", get_Mode_s = new LuaInterface.LuaCSFunction(get_Mode), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _Createrkt_CameraFramePassiveLookAtEntity(System.IntPtr L)
	{
		try
		{
			// A colon call such as x:New() puts x in slot 1, making count 1 and ending in the
			// invalid-arguments error. Only New() with nothing on the stack builds an object.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.CameraFramePassiveLookAtEntity obj = new calrivio.CameraFramePassiveLookAtEntity();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CameraFramePassiveLookAtEntity.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateCamera(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots means the instance plus a Transform, and three adds a number for the
			// second overload. For example, obj:UpdateCamera(t) gives count 2 and
			// obj:UpdateCamera(t, 0.5) gives 3.
			if (count == 2)
			{
				calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntity>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				obj.UpdateCamera(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)LuaInterface.ToLua.CheckObject<calrivio.CameraFramePassiveLookAtEntity>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// The Lua number arrives as a double and is narrowed to float.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.UpdateCamera(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.CameraFramePassiveLookAtEntity.UpdateCamera");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_FocusEntityId(System.IntPtr L)
	{
		// o lives outside the try so the catch receives the slot-1 value (null when the instance
		// was nil) together with the nil-index message.
		object o = null;
		try
		{
			// ToObject does not check the type, so a nil self becomes null and reading
			// FocusEntityId then throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)o;
			long ret = obj.FocusEntityId;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusEntityId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_FocusOffset(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)o;
			UnityEngine.Vector3 ret = obj.FocusOffset;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Mode(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)o;
			calrivio.CameraMode ret = obj.Mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_FocusEntityId(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)o;
			// tolua_checkint64 reads the id as a 64-bit integer instead of through
			// luaL_checknumber's double, which cannot hold every long. For example,
			// 9007199254740993 (2^53 + 1) has no exact double.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.FocusEntityId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusEntityId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_FocusOffset(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CameraFramePassiveLookAtEntity obj = (calrivio.CameraFramePassiveLookAtEntity)o;
			// Unlike the id setter, slot 2 is converted with ToVector3 rather than a check call
			// before FocusOffset is assigned.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.FocusOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FocusOffset on a nil value");
		}
	}
}
