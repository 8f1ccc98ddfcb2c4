/*
 * Gives Lua the static functions of calrivio.EnterAreaDetect as a library named EnterAreaDetect.
 * Polygon areas are added by id from arrays of Vector3 and cleared together. Circle areas are
 * added by id from a Vector3 and a number, and can be removed one at a time or cleared together.
 * GetEnteredArea takes a 64-bit value and returns the ids it reports as an int array. Each
 * callback checks the exact argument count before converting anything, so a call with too many or
 * too few arguments fails before the C# side is touched.
 */
using LuaInterface;

public class calrivio_EnterAreaDetectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("EnterAreaDetect");
		L.RegFunction("AddAnAreaInfo", AddAnAreaInfo);
		L.RegFunction("ClearAreaInfo", ClearAreaInfo);
		L.RegFunction("GetEnteredArea", GetEnteredArea);
		L.RegFunction("AddACircleAreaInfo", AddACircleAreaInfo);
		L.RegFunction("RemoveACircleAreaInfoByAreaID", RemoveACircleAreaInfoByAreaID);
		L.RegFunction("ClearCircleAreaInfo", ClearCircleAreaInfo);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddAnAreaInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The id is truncated to int, so 3.7 becomes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// CheckStructArray converts the Lua value in slot 2 into a new Vector3 array that is
			// handed to AddAnAreaInfo.
			UnityEngine.Vector3[] arg1 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			calrivio.EnterAreaDetect.AddAnAreaInfo(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAreaInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// This clears only the areas added through AddAnAreaInfo. Circle areas have their own
			// ClearCircleAreaInfo call.
			calrivio.EnterAreaDetect.ClearAreaInfo();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnteredArea(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// tolua_checkint64 reads slot 1 as a 64-bit integer, so the argument keeps full long
			// range instead of passing through an int cast.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			int[] o = calrivio.EnterAreaDetect.GetEnteredArea(arg0);
			// The int[] is pushed as an array object, so Lua receives a single return value that
			// holds all the ids.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddACircleAreaInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Slot 2 is converted with ToVector3, and slot 3 is read as a number and narrowed to
			// float.
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			calrivio.EnterAreaDetect.AddACircleAreaInfo(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveACircleAreaInfoByAreaID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Only the circle entry with this id is affected. Polygon entries added by
			// AddAnAreaInfo live in the separate store cleared by ClearAreaInfo.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.EnterAreaDetect.RemoveACircleAreaInfoByAreaID(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearCircleAreaInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.EnterAreaDetect.ClearCircleAreaInfo();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
