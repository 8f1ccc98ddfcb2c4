/*
 * Gives Lua the QualityCheckHelper device-grading calls under a table of the same name. Each
 * callback validates its arguments, calls the helper and reports any exception as a Lua error.
 */
using LuaInterface;

public class QualityCheckHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("QualityCheckHelper");
		L.RegFunction("ChangeQualitySetting", ChangeQualitySetting);
		L.RegFunction("GetCheckDesc", GetCheckDesc);
		L.RegFunction("OpenQualityTestGUI", OpenQualityTestGUI);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeQualitySetting(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DeviceLevelDefine.CheckType arg0 = (DeviceLevelDefine.CheckType)LuaInterface.ToLua.CheckObject(L, 1, typeof(DeviceLevelDefine.CheckType));
			// Argument 2 becomes an Action<int>, which ChangeQualitySetting calls with the grade.
			// For example, Memory on a 4096 MB device passes 2048 and 3072 but not 6144, so it
			// grades 2.
			System.Action<int> arg1 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
			QualityCheckHelper.ChangeQualitySetting(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCheckDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DeviceLevelDefine.CheckType arg0 = (DeviceLevelDefine.CheckType)LuaInterface.ToLua.CheckObject(L, 1, typeof(DeviceLevelDefine.CheckType));
			// The multi-line report of each measured value, its grade and the combined level comes
			// back as one Lua string.
			string o = QualityCheckHelper.GetCheckDesc(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenQualityTestGUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			QualityCheckHelper.OpenQualityTestGUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
