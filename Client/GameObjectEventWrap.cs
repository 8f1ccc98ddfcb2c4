/*
 * Exposes GameObjectEvent to Lua as a subclass of UnityEvent<GameObject>, with a New constructor
 * and string conversion.
 */
using LuaInterface;

public class GameObjectEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GameObjectEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.GameObject>), "GameObjectEvent");
		L.RegFunction("New", _CreateGameObjectEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGameObjectEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes no arguments: it pushes one new instance and reports one result; any
			// argument raises a Lua error, and C# exceptions become Lua errors.
			if (count == 0)
			{
				GameObjectEvent obj = new GameObjectEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: GameObjectEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
