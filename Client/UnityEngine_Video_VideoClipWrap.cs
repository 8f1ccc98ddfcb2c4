/*
 * Makes Unity's VideoClip usable from Lua through the tolua binding. Register declares the class
 * and attaches a constructor, equality and string metamethods, and two read-only fields. Each
 * callback reads its inputs from the Lua stack, uses the Unity object, pushes any result and
 * returns the count of values pushed. Register has to run on a LuaState before Lua code can see
 * VideoClip.
 */
using LuaInterface;

public class UnityEngine_Video_VideoClipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Video.VideoClip), typeof(UnityEngine.Object), "VideoClip");
		L.RegFunction("New", _CreateUnityEngine_Video_VideoClip);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes originalPath and length readable from Lua but not assignable.
		L.RegVar("originalPath", get_originalPath, null);
		L.RegVar("length", get_length, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Video_VideoClip(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// lua_gettop gives the argument count. Only a call with no arguments creates a clip.
			// Any other count raises a Lua error through luaL_throw.
			if (count == 0)
			{
				UnityEngine.Video.VideoClip obj = new UnityEngine.Video.VideoClip();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Video.VideoClip.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's overloaded ==. As a result, a destroyed
			// Unity object compares equal to nil, not just by reference.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_originalPath(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass what was read, even null, to
		// toluaL_exception with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoClip obj = (UnityEngine.Video.VideoClip)o;
			string ret = obj.originalPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index originalPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_length(System.IntPtr L)
	{
		object o = null;

		try
		{
			// A nil or non-VideoClip value at index 1 makes the cast or the member access throw.
			// The catch then reports it as a Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoClip obj = (UnityEngine.Video.VideoClip)o;
			double ret = obj.length;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index length on a nil value");
		}
	}
}
