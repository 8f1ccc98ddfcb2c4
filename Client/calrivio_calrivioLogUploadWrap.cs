/*
 * Exposes calrivio.calrivioLogUpload to Lua as a class named "calrivioLogUpload". Register binds a
 * static SetKeyValue, a constructor New and Lua string conversion through ToString, and each
 * callback returns the count of values it pushed back onto the Lua stack.
 */
using LuaInterface;

public class calrivio_calrivioLogUploadWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.calrivioLogUpload), null, "calrivioLogUpload");
		L.RegFunction("SetKeyValue", SetKeyValue);
		L.RegFunction("New", _Createcalrivio_calrivioLogUpload);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_calrivioLogUpload(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor accepts only an empty call: any argument, even a single nil, makes
			// the stack count nonzero and ends in the Lua error below.
			if (count == 0)
			{
				calrivio.calrivioLogUpload obj = new calrivio.calrivioLogUpload();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.calrivioLogUpload.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetKeyValue(System.IntPtr L)
	{
		try
		{
			// A call with other than two arguments raises a Lua error before SetKeyValue is
			// reached.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.calrivioLogUpload.SetKeyValue(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
