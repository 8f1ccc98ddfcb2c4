/*
 * Exposes AssetExtractComponent to Lua. Register, called with the Lua state, declares the class as
 * a MonoBehaviour subclass and binds four members: the static extraction call, equality, string
 * conversion and the read-only version marker. Each bound function reads its arguments from the
 * Lua stack by position, calls the C# member, pushes any result and returns how many values it
 * pushed. A thrown exception is passed to toluaL_exception instead.
 */
using LuaInterface;

public class AssetExtractComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetExtractComponent), typeof(UnityEngine.MonoBehaviour), "AssetExtractComponent");
		L.RegFunction("ExtractAndVerify", ExtractAndVerify);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The null setter leaves the constant readable but not assignable from Lua.
		L.RegVar("FILELISTVERSION_STRING", get_FILELISTVERSION_STRING, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExtractAndVerify(System.IntPtr L)
	{
		try
		{
			// Any argument count other than five is rejected before any argument is converted.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.Action<bool> arg4 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 5);
			AssetExtractComponent.ExtractAndVerify(arg0, arg1, arg2, arg3, arg4);
			// Returns zero results, since extraction reports back only through the delegate.
			return 0;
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
			// Uses the UnityEngine.Object equality operator, so a destroyed object compares equal
			// to a nil argument.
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
	static int get_FILELISTVERSION_STRING(System.IntPtr L)
	{
		try
		{
			string ret = AssetExtractComponent.FILELISTVERSION_STRING;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
