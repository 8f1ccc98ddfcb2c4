/*
 * Exposes EasyTouch's Gesture to Lua as the class Gesture, deriving from BaseFinger. It offers a
 * zero-argument constructor and read/write access to swipeVector and deltaPinch. Each accessor
 * takes the Gesture from stack slot 1 and either pushes the field or assigns from slot 2. Failures
 * become Lua errors, with a nil-index message when slot 1 held no object.
 */
using LuaInterface;

public class HedgehogTeam_EasyTouch_GestureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.Gesture), typeof(HedgehogTeam.EasyTouch.BaseFinger), "Gesture");
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_Gesture);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("swipeVector", get_swipeVector, set_swipeVector);
		L.RegVar("deltaPinch", get_deltaPinch, set_deltaPinch);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_Gesture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New only accepts an empty argument list; Gesture.New(x) with any argument reaches
			// luaL_throw instead of constructing.
			if (count == 0)
			{
				HedgehogTeam.EasyTouch.Gesture obj = new HedgehogTeam.EasyTouch.Gesture();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: HedgehogTeam.EasyTouch.Gesture.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_swipeVector(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read, possibly null, to
		// the error handler.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			UnityEngine.Vector2 ret = obj.swipeVector;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// If slot 1 is nil, o stays null and reading swipeVector throws. The handler then
			// receives null together with the nil-index message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_swipeVector(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// ToVector2 converts the Lua value in slot 2 into a Vector2 before the field is
			// assigned.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.swipeVector = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deltaPinch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			float ret = obj.deltaPinch;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_deltaPinch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// luaL_checknumber yields a double that is narrowed to float. For example, 0.1 is
			// stored as the nearest float, about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.deltaPinch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPinch on a nil value");
		}
	}
}
