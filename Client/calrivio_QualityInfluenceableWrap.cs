/*
 * Exposes calrivio.QualityInfluenceable to Lua as a class derived from MonoBehaviour. It registers
 * two static functions that read and change the current quality level, plus Lua equality and
 * string conversion. Both quality functions are static, and neither takes an instance.
 */
using LuaInterface;

public class calrivio_QualityInfluenceableWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.QualityInfluenceable), typeof(UnityEngine.MonoBehaviour), "QualityInfluenceable");
		L.RegFunction("GetCurrentQualityLevel", GetCurrentQualityLevel);
		L.RegFunction("ChangeQualityLevel", ChangeQualityLevel);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentQualityLevel(System.IntPtr L)
	{
		try
		{
			// No arguments are allowed, so Lua must use
			// QualityInfluenceable.GetCurrentQualityLevel(). A colon call passes one argument and
			// fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.QualityLevel o = calrivio.QualityInfluenceable.GetCurrentQualityLevel();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeQualityLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Slot 1 must convert to calrivio.QualityLevel, for example a value returned by
			// GetCurrentQualityLevel; anything else raises a Lua error.
			calrivio.QualityLevel arg0 = (calrivio.QualityLevel)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.QualityLevel));
			calrivio.QualityInfluenceable.ChangeQualityLevel(arg0);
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
			// Unity's overloaded == is used, so a destroyed component counts as equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
