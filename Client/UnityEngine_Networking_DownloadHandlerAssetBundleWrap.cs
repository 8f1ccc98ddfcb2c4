/*
 * Registers DownloadHandlerAssetBundle as a Lua class whose base is DownloadHandler, with a New
 * constructor and a __tostring metamethod. New succeeds only when Lua passes no arguments, and it
 * pushes the object with PushSealed. Any other argument count raises a Lua error that names the
 * constructor, and C# exceptions become Lua errors through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_Networking_DownloadHandlerAssetBundleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandlerAssetBundle), typeof(UnityEngine.Networking.DownloadHandler), "DownloadHandlerAssetBundle");
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandlerAssetBundle);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandlerAssetBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.DownloadHandlerAssetBundle obj = new UnityEngine.Networking.DownloadHandlerAssetBundle();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.DownloadHandlerAssetBundle.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
