/*
 * Exposes EasyTouch's BaseFinger to Lua with a no-argument New, string conversion, and read-write
 * position and pickedUIElement fields. Each accessor takes the finger from stack slot 1; getters
 * push one result, while setters read the new value from slot 2 and return none. Exceptions,
 * including a nil or wrong-typed self, become Lua errors naming the field.
 */
using LuaInterface;

public class HedgehogTeam_EasyTouch_BaseFingerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.BaseFinger), null, "BaseFinger");
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_BaseFinger);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("position", get_position, set_position);
		L.RegVar("pickedUIElement", get_pickedUIElement, set_pickedUIElement);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_BaseFinger(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a finger and reports one result; anything else
			// raises a Lua error.
			if (count == 0)
			{
				HedgehogTeam.EasyTouch.BaseFinger obj = new HedgehogTeam.EasyTouch.BaseFinger();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: HedgehogTeam.EasyTouch.BaseFinger.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.BaseFinger obj = (HedgehogTeam.EasyTouch.BaseFinger)o;
			UnityEngine.Vector2 ret = obj.position;
			// Vector2 is a struct, so the Lua side gets a copy; changing that copy does not move
			// the finger until it is assigned back through position.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.BaseFinger obj = (HedgehogTeam.EasyTouch.BaseFinger)o;
			// ToLua converts the Lua value in slot 2 into a Vector2 before it replaces the
			// finger's position.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pickedUIElement(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.BaseFinger obj = (HedgehogTeam.EasyTouch.BaseFinger)o;
			UnityEngine.GameObject ret = obj.pickedUIElement;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pickedUIElement(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.BaseFinger obj = (HedgehogTeam.EasyTouch.BaseFinger)o;
			// CheckObject checks slot 2 against GameObject before the cast, so a value of another
			// type raises a Lua error instead of being stored.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pickedUIElement = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}
}
