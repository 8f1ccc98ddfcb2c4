/*
 * Registers StringEvent for Lua as a class deriving from UnityEvent<string>, so inherited members
 * resolve through the base class. It adds only a constructor that takes no arguments and string
 * conversion.
 */
using LuaInterface;

public class StringEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(StringEvent), typeof(UnityEngine.Events.UnityEvent<string>), "StringEvent");
		L.RegFunction("New", _CreateStringEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStringEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument form exists; passing any argument makes New raise a Lua
			// error.
			if (count == 0)
			{
				StringEvent obj = new StringEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: StringEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
