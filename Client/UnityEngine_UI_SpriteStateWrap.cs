/*
 * Gives Lua a zero-argument constructor for the SpriteState struct, with no Lua base class, plus
 * tostring support.
 */
using LuaInterface;

public class UnityEngine_UI_SpriteStateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.SpriteState), null, "SpriteState");
		L.RegFunction("New", _CreateUnityEngine_UI_SpriteState);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_SpriteState(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.UI.SpriteState obj = new UnityEngine.UI.SpriteState();
				// PushValue is used because SpriteState is a struct, so Lua receives a copy with
				// every sprite field unset. Changing that copy does not change any Selectable's
				// sprite state.
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.UI.SpriteState.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
