/*
 * Exposes the GesturePriority enum to Lua as a read-only table named GesturePriority, with entries
 * Tap and Slips and an IntToEnum function. Register must run against a LuaState. It builds the
 * table between BeginEnum and EndEnum, then installs the Check and Push hooks so generic
 * marshalling code can test for and push this enum type.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_GesturePriorityWrap
{
    static LuaCSFunction _get_Tap = null;
    static LuaCSFunction _get_Slips = null;
    static LuaCSFunction _IntToEnum = null;
	
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), "GesturePriority");
		if(_get_Tap == null )
        {
            _get_Tap = new LuaCSFunction(get_Tap);
        }
		// Passing null as the setter makes Tap read-only from Lua; reading it calls get_Tap, which
		// pushes the enum value.
		L.RegVar("Tap", _get_Tap, null);
		if(_get_Slips == null )
        {
            _get_Slips = new LuaCSFunction(get_Slips);
        }
		L.RegVar("Slips", _get_Slips, null);
		if(_IntToEnum == null )
        {
            _IntToEnum = new LuaCSFunction(IntToEnum);
        }
		L.RegFunction("IntToEnum", _IntToEnum);
		L.EndEnum();
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.GesturePriority>.Check = CheckType;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.GesturePriority>.Push = Push;
	}
	
	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority arg)
	{
		ToLua.Push(L, arg);
	}

    static Boolean CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), L, pos);
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Tap(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Tap);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Slips(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Slips);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates toward zero, so 1.9 becomes 1
		// and -0.5 becomes 0; the enum cast that follows does not check that the number names a
		// member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		HedgehogTeam.EasyTouch.EasyTouch.GesturePriority o = (HedgehogTeam.EasyTouch.EasyTouch.GesturePriority)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
