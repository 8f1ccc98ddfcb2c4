/*
 * Makes DownloadHandlerAudioClip available in Lua as a subclass of DownloadHandler, with New and
 * __tostring. The constructor accepts only an empty argument list and returns one value, the new
 * handler pushed with PushSealed. A non-zero count goes to luaL_throw, and a thrown C# exception
 * is converted by toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_Networking_DownloadHandlerAudioClipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.DownloadHandlerAudioClip), typeof(UnityEngine.Networking.DownloadHandler), "DownloadHandlerAudioClip");
		L.RegFunction("New", _CreateUnityEngine_Networking_DownloadHandlerAudioClip);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_DownloadHandlerAudioClip(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.DownloadHandlerAudioClip obj = new UnityEngine.Networking.DownloadHandlerAudioClip();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.DownloadHandlerAudioClip.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
