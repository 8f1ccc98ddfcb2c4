/*
 * Exposes calrivio.RichText.RichTextClickEvent to Lua as a class whose own table holds only a
 * parameterless New and __tostring. Lookups not found there fall back to the binding of its base,
 * UnityEvent<string, int, int>.
 */
using LuaInterface;

public class calrivio_RichText_RichTextClickEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing the UnityEvent<string, int, int> base type links this class table to the base
		// binding, so inherited members come from there instead of being registered again here.
		L.BeginClass(typeof(calrivio.RichText.RichTextClickEvent), typeof(UnityEngine.Events.UnityEvent<string, int, int>), "RichTextClickEvent");
		L.RegFunction("New", _Createcalrivio_RichText_RichTextClickEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcalrivio_RichText_RichTextClickEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an event; any other argument count raises a Lua
			// error that names the constructor.
			if (count == 0)
			{
				calrivio.RichText.RichTextClickEvent obj = new calrivio.RichText.RichTextClickEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: calrivio.RichText.RichTextClickEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
