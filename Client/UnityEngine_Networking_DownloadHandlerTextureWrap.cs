/*
 * Exposes DownloadHandlerTexture to Lua under its base DownloadHandler, with a New constructor and
 * __tostring. New is valid only with zero arguments: it builds the handler, pushes it with
 * PushSealed and reports one result. Extra arguments trigger luaL_throw, and C# exceptions pass
 * through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_Networking_DownloadHandlerTextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandlerTexture), typeof(UnityEngine.Networking.DownloadHandler), "DownloadHandlerTexture");
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandlerTexture);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandlerTexture(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.DownloadHandlerTexture obj = new UnityEngine.Networking.DownloadHandlerTexture();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.DownloadHandlerTexture.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
