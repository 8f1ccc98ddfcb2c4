/*
 * Lets Lua construct JoyStickEvent, a UnityEvent<int> subclass, through New and print it through
 * __tostring.
 */
using LuaInterface;

public class calrivio_UIJoyStick_JoyStickEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.UIJoyStick.JoyStickEvent), typeof(UnityEngine.Events.UnityEvent<int>), "JoyStickEvent");
		L.RegFunction("New", _Createcalrivio_UIJoyStick_JoyStickEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_UIJoyStick_JoyStickEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New accepts no arguments because lua_gettop counts the whole stack.
			// JoyStickEvent.New() builds and pushes one object, while JoyStickEvent.New(5) raises
			// the invalid-arguments error.
			if (count == 0)
			{
				calrivio.UIJoyStick.JoyStickEvent obj = new calrivio.UIJoyStick.JoyStickEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.UIJoyStick.JoyStickEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
