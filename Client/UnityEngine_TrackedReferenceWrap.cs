/*
 * Registers UnityEngine.TrackedReference as a Lua class with no base class, offering only string
 * conversion and a New constructor. New accepts no arguments and pushes the new instance with
 * ToLua.PushObject. Any argument makes New raise a Lua error, and .NET exceptions go to
 * toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_TrackedReferenceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TrackedReference), null, "TrackedReference");
		L.RegFunction("New", _CreateUnityEngine_TrackedReference);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_TrackedReference(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.TrackedReference obj = new UnityEngine.TrackedReference();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.TrackedReference.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
