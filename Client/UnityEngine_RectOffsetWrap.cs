/*
 * Exposes UnityEngine.RectOffset to Lua as a class with a constructor, two Rect-adjusting methods,
 * properties for its four edges and two read-only sums. Methods take the instance from stack slot
 * 1 with CheckObject<T>, while the property accessors read it with ToObject and a cast. Integers
 * cross as Lua numbers: the constructor and setters truncate them with an int cast, and getters
 * push them back with lua_pushinteger. Rect results are pushed with PushValue. No base type and no
 * __eq are registered.
 */
using LuaInterface;

public class UnityEngine_RectOffsetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectOffset), null, "RectOffset");
		L.RegFunction("Add", Add);
		L.RegFunction("Remove", Remove);
		L.RegFunction("New", _CreateUnityEngine_RectOffset);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("left", get_left, set_left);
		L.RegVar("right", get_right, set_right);
		L.RegVar("top", get_top, set_top);
		L.RegVar("bottom", get_bottom, set_bottom);
		// horizontal and vertical get a null setter, so Lua can read them but has no accessor to
		// assign them.
		L.RegVar("horizontal", get_horizontal, null);
		L.RegVar("vertical", get_vertical, null);
		L.EndClass();
	}

	/// <summary>
	/// Zero arguments build an all-zero offset. Four arguments are passed in order as left, right,
	/// top and bottom, each truncated from a Lua number, so New(1.9, 2, 3, 4) yields left 1. Other
	/// counts raise the ctor error. The new object is pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_RectOffset(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.RectOffset obj = new UnityEngine.RectOffset();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.RectOffset obj = new UnityEngine.RectOffset(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.RectOffset.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// obj:Add(rect) returns a new Rect grown outward by the offsets. With left 2 and right 3, a
	/// rect 10 wide becomes 15 wide and starts 2 further left. The Rect read from slot 2 is a value
	/// copy and is left unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)LuaInterface.ToLua.CheckObject<UnityEngine.RectOffset>(L, 1);
			UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Rect));
			UnityEngine.Rect o = obj.Add(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The inverse of Add, it shrinks the Rect by the offsets. Width 15 with left 2 and right 3
	/// gives 10, shifted 2 to the right.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)LuaInterface.ToLua.CheckObject<UnityEngine.RectOffset>(L, 1);
			UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Rect));
			UnityEngine.Rect o = obj.Remove(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// o is declared before the try so the catch can pass it with the nil-index message to
	/// toluaL_exception. A null instance throws on the field read. The other edge accessors repeat
	/// this pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_left(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.left;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index left on a nil value");
		}
	}

	/// <summary>
	/// The setter reads slot 2 as a number and casts it to int, dropping any fraction.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_left(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.left = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index left on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_right(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.right;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index right on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_right(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.right = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index right on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_top(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.top;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index top on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_top(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.top = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index top on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bottom(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.bottom;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottom on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bottom(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.bottom = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottom on a nil value");
		}
	}

	/// <summary>
	/// This computed, read-only value is left plus right, so left 4 and right 6 give 10.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_horizontal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.horizontal;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index horizontal on a nil value");
		}
	}

	/// <summary>
	/// This computed, read-only value is top plus bottom, so top 1 and bottom 5 give 6.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vertical(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectOffset obj = (UnityEngine.RectOffset)o;
			int ret = obj.vertical;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertical on a nil value");
		}
	}
}
