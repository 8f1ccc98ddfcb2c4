/*
 * Exposes Scrollbar.ScrollEvent to Lua as a UnityEvent<float> subtype with a New constructor that
 * accepts no arguments.
 */
using LuaInterface;

public class UnityEngine_UI_Scrollbar_ScrollEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar.ScrollEvent), typeof(UnityEngine.Events.UnityEvent<float>), "ScrollEvent");
		L.RegFunction("New", _CreateUnityEngine_UI_Scrollbar_ScrollEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_Scrollbar_ScrollEvent(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. A count of 0 builds and pushes a new event; any
			// other count raises a Lua error naming ScrollEvent.New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.UI.Scrollbar.ScrollEvent obj = new UnityEngine.UI.Scrollbar.ScrollEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.UI.Scrollbar.ScrollEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
