/*
 * Exposes the TwoFingerPickMethod enum to Lua as a read-only table holding Finger and Average,
 * plus IntToEnum. Register fills the table between BeginEnum and EndEnum. It then routes the
 * generic TypeTraits check and StackTraits push for this enum to CheckType and Push.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_TwoFingerPickMethodWrap
{
    static LuaCSFunction _get_Finger = null;
    static LuaCSFunction _get_Average = null;
    static LuaCSFunction _IntToEnum = null;
	
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), "TwoFingerPickMethod");
		if(_get_Finger == null )
        {
            _get_Finger = new LuaCSFunction(get_Finger);
        }
		L.RegVar("Finger", _get_Finger, null);
		if(_get_Average == null )
        {
            _get_Average = new LuaCSFunction(get_Average);
        }
		L.RegVar("Average", _get_Average, null);
		if(_IntToEnum == null )
        {
            _IntToEnum = new LuaCSFunction(IntToEnum);
        }
		L.RegFunction("IntToEnum", _IntToEnum);
		L.EndEnum();
		// These hook assignments replace any earlier ones, so the last Register call decides the
		// handlers used for this enum type.
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod>.Check = CheckType;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod>.Push = Push;
	}
	
	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod arg)
	{
		ToLua.Push(L, arg);
	}

    static Boolean CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), L, pos);
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Finger(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Finger);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Average(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Average);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from lua_tonumber is truncated by the cast, so 1.5 becomes 1. The resulting
		// int is cast to the enum without validation, so values other than the two members pass
		// through unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod o = (HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
