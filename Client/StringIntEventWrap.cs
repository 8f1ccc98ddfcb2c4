/*
 * Registers StringIntEvent for Lua as a subclass of UnityEvent<string, int>. It exposes a
 * constructor that takes no arguments and string conversion; all other members come from the base
 * registration.
 */
using LuaInterface;

public class StringIntEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(StringIntEvent), typeof(UnityEngine.Events.UnityEvent<string, int>), "StringIntEvent");
		L.RegFunction("New", _CreateStringIntEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStringIntEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New must be called without arguments; any argument is rejected with a Lua error
			// naming StringIntEvent.New.
			if (count == 0)
			{
				StringIntEvent obj = new StringIntEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: StringIntEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
