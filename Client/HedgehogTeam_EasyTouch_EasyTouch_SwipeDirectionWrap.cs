/*
 * Exposes the SwipeDirection enum to Lua as a table named SwipeDirection with eleven read-only
 * members, from None through All, plus IntToEnum. Register builds the table in one pass. It caches
 * a getter delegate per member, binds each to its name with no setter, and adds the conversion
 * function before closing the table. It then installs CheckType and Push as the generic type-check
 * and push hooks for SwipeDirection. Code that marshals SwipeDirection through those hooks
 * therefore depends on Register having run first.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouch_SwipeDirectionWrap
{
    /// <summary>
    /// One cached delegate per exposed member plus one for IntToEnum; the static field keeps each
    /// delegate referenced for as long as the class is loaded.
    /// </summary>
    static LuaCSFunction _get_None = null;
    static LuaCSFunction _get_Left = null;
    static LuaCSFunction _get_Right = null;
    static LuaCSFunction _get_Up = null;
    static LuaCSFunction _get_Down = null;
    static LuaCSFunction _get_UpLeft = null;
    static LuaCSFunction _get_UpRight = null;
    static LuaCSFunction _get_DownLeft = null;
    static LuaCSFunction _get_DownRight = null;
    static LuaCSFunction _get_Other = null;
    static LuaCSFunction _get_All = null;
    static LuaCSFunction _IntToEnum = null;
	
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), "SwipeDirection");
		// Creation is lazy and guarded by a null check, so a second Register call, for example
		// against another LuaState, reuses the existing delegate.
		if(_get_None == null )
        {
            _get_None = new LuaCSFunction(get_None);
        }
		L.RegVar("None", _get_None, null);
		if(_get_Left == null )
        {
            _get_Left = new LuaCSFunction(get_Left);
        }
		L.RegVar("Left", _get_Left, null);
		if(_get_Right == null )
        {
            _get_Right = new LuaCSFunction(get_Right);
        }
		L.RegVar("Right", _get_Right, null);
		if(_get_Up == null )
        {
            _get_Up = new LuaCSFunction(get_Up);
        }
		L.RegVar("Up", _get_Up, null);
		if(_get_Down == null )
        {
            _get_Down = new LuaCSFunction(get_Down);
        }
		L.RegVar("Down", _get_Down, null);
		if(_get_UpLeft == null )
        {
            _get_UpLeft = new LuaCSFunction(get_UpLeft);
        }
		L.RegVar("UpLeft", _get_UpLeft, null);
		if(_get_UpRight == null )
        {
            _get_UpRight = new LuaCSFunction(get_UpRight);
        }
		L.RegVar("UpRight", _get_UpRight, null);
		if(_get_DownLeft == null )
        {
            _get_DownLeft = new LuaCSFunction(get_DownLeft);
        }
		L.RegVar("DownLeft", _get_DownLeft, null);
		if(_get_DownRight == null )
        {
            _get_DownRight = new LuaCSFunction(get_DownRight);
        }
		L.RegVar("DownRight", _get_DownRight, null);
		if(_get_Other == null )
        {
            _get_Other = new LuaCSFunction(get_Other);
        }
		L.RegVar("Other", _get_Other, null);
		if(_get_All == null )
        {
            _get_All = new LuaCSFunction(get_All);
        }
		// As with the other members, the null setter means a Lua assignment to SwipeDirection.All
		// is not routed to any C# code.
		L.RegVar("All", _get_All, null);
		if(_IntToEnum == null )
        {
            _IntToEnum = new LuaCSFunction(IntToEnum);
        }
		L.RegFunction("IntToEnum", _IntToEnum);
		// EndEnum finishes the table; it must follow every RegVar and RegFunction call above.
		L.EndEnum();
		TypeTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection>.Check = CheckType;
        StackTraits<HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection>.Push = Push;
	}
	
	/// <summary>
	/// Push forwards the value to ToLua.Push; StackTraits uses it when generic code pushes a
	/// SwipeDirection onto the Lua stack.
	/// </summary>
	static void Push(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection arg)
	{
		ToLua.Push(L, arg);
	}

    /// <summary>
    /// Reports, through TypeChecker.CheckEnumType, whether the Lua value at stack index pos counts
    /// as a SwipeDirection. TypeTraits uses this result during overload and argument checks.
    /// </summary>
    static Boolean CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), L, pos);
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.None);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Left);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Right);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Up(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Up);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Down(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Down);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UpLeft(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpLeft);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UpRight(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpRight);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DownLeft(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownLeft);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DownRight(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownRight);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Other(IntPtr L)
	{
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Other);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_All(IntPtr L)
	{
        // Each getter ignores its stack arguments and pushes one fixed enum value.
        ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.All);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Only the first stack argument is read. A double such as 4.9 truncates to 4, and a value
		// Lua cannot convert to a number yields 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// No range check is done: an int outside the declared members still casts to
		// SwipeDirection and is pushed back to Lua.
		HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection o = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
