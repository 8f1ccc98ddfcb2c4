/*
 * Exposes the GestureType enum to Lua as a table named GestureType with nine read-only members and
 * an IntToEnum conversion. Register runs once per LuaState. It opens the enum table and binds each
 * member name to a getter that pushes the matching value. It adds IntToEnum, closes the table, and
 * then points the generic TypeTraits and StackTraits hooks at this class's CheckType and Push.
 * Those hooks let other wrapped methods accept and return GestureType values without knowing this
 * class.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_GestureTypeWrap
{
    /// <summary>
    /// The static fields hold each delegate once it is built, so calling Register again reuses the
    /// same instances, and the fields keep a reference to each delegate handed to the Lua side.
    /// </summary>
    static LuaCSFunction _get_Tap = null;
    static LuaCSFunction _get_Drag = null;
    static LuaCSFunction _get_Swipe = null;
    static LuaCSFunction _get_None = null;
    static LuaCSFunction _get_LongTap = null;
    static LuaCSFunction _get_Pinch = null;
    static LuaCSFunction _get_Twist = null;
    static LuaCSFunction _get_Cancel = null;
    static LuaCSFunction _get_Acquisition = null;
    static LuaCSFunction _IntToEnum = null;
	
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), "GestureType");
		// Each delegate is created only when its field is still null, so repeated registrations
		// allocate nothing new.
		if(_get_Tap == null )
        {
            _get_Tap = new LuaCSFunction(get_Tap);
        }
		L.RegVar("Tap", _get_Tap, null);
		if(_get_Drag == null )
        {
            _get_Drag = new LuaCSFunction(get_Drag);
        }
		L.RegVar("Drag", _get_Drag, null);
		if(_get_Swipe == null )
        {
            _get_Swipe = new LuaCSFunction(get_Swipe);
        }
		L.RegVar("Swipe", _get_Swipe, null);
		if(_get_None == null )
        {
            _get_None = new LuaCSFunction(get_None);
        }
		L.RegVar("None", _get_None, null);
		if(_get_LongTap == null )
        {
            _get_LongTap = new LuaCSFunction(get_LongTap);
        }
		L.RegVar("LongTap", _get_LongTap, null);
		if(_get_Pinch == null )
        {
            _get_Pinch = new LuaCSFunction(get_Pinch);
        }
		L.RegVar("Pinch", _get_Pinch, null);
		if(_get_Twist == null )
        {
            _get_Twist = new LuaCSFunction(get_Twist);
        }
		L.RegVar("Twist", _get_Twist, null);
		if(_get_Cancel == null )
        {
            _get_Cancel = new LuaCSFunction(get_Cancel);
        }
		L.RegVar("Cancel", _get_Cancel, null);
		if(_get_Acquisition == null )
        {
            _get_Acquisition = new LuaCSFunction(get_Acquisition);
        }
		L.RegVar("Acquisition", _get_Acquisition, null);
		if(_IntToEnum == null )
        {
            _IntToEnum = new LuaCSFunction(IntToEnum);
        }
		L.RegFunction("IntToEnum", _IntToEnum);
		// EndEnum closes the table opened by BeginEnum, so every RegVar and RegFunction for this
		// enum must come before it.
		L.EndEnum();
		// The hooks are set after the table is built; until Register has run, the generic Check
		// and Push for GestureType are not routed to this class.
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.GestureType>.Check = CheckType;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.GestureType>.Push = Push;
	}
	
	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.GestureType arg)
	{
		ToLua.Push(L, arg);
	}

    static Boolean CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), L, pos);
    }

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// compiled builds require for static callbacks invoked from the Lua runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Tap(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Tap);
		// A Lua C function returns how many values it pushed; here that is the single enum value.
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Drag(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Drag);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Swipe(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Swipe);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.None);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LongTap(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.LongTap);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Pinch(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Pinch);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Twist(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Twist);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Cancel(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Cancel);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Acquisition(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Acquisition);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Any fraction is dropped by the int cast, so Lua's 3.0 or 3.7 both become 3; a value Lua
		// cannot turn into a number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any int, so a number that matches no GestureType member still comes
		// back as a GestureType value.
		HedgehogTeam.EasyTouch.EasyTouch.GestureType o = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
