/*
 * Exposes calrivio.QingGongCameraHelper to Lua as a class with no C# base, a zero-argument
 * constructor New and three instance methods. Two reset methods each take six numbers. Update
 * takes three numbers and returns two numbers that come from out parameters. Lua creates a helper
 * with New, optionally calls the reset methods, and calls Update on that same instance.
 */
using LuaInterface;

public class calrivio_QingGongCameraHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.QingGongCameraHelper), null, "QingGongCameraHelper");
		L.RegFunction("ResetStiffnessController", ResetStiffnessController);
		L.RegFunction("ResetDriftResistanceController", ResetDriftResistanceController);
		L.RegFunction("Update", Update);
		L.RegFunction("New", _Createcalrivio_QingGongCameraHelper);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_QingGongCameraHelper(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed to New. Only zero is accepted, so
			// QingGongCameraHelper.New(1) raises the ctor error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				calrivio.QingGongCameraHelper obj = new calrivio.QingGongCameraHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.QingGongCameraHelper.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetStiffnessController(System.IntPtr L)
	{
		try
		{
			// Seven slots are required: the helper at slot 1 (colon syntax) followed by six
			// numbers. Each number is narrowed from double to float.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			calrivio.QingGongCameraHelper obj = (calrivio.QingGongCameraHelper)LuaInterface.ToLua.CheckObject<calrivio.QingGongCameraHelper>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.ResetStiffnessController(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetDriftResistanceController(System.IntPtr L)
	{
		try
		{
			// This uses the same seven-slot layout as ResetStiffnessController: the helper
			// followed by six floats.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			calrivio.QingGongCameraHelper obj = (calrivio.QingGongCameraHelper)LuaInterface.ToLua.CheckObject<calrivio.QingGongCameraHelper>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.ResetDriftResistanceController(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			// Six slots are counted: the helper, three input numbers and two slots that stand for
			// the out parameters. Slots 5 and 6 must be present to pass the check but are never
			// read, as in helper:Update(a, b, c, nil, nil).
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			calrivio.QingGongCameraHelper obj = (calrivio.QingGongCameraHelper)LuaInterface.ToLua.CheckObject<calrivio.QingGongCameraHelper>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3;
			float arg4;
			obj.Update(arg0, arg1, arg2, out arg3, out arg4);
			// The out values are pushed in declaration order, so Lua receives them as two results:
			// local x, y = helper:Update(...).
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
