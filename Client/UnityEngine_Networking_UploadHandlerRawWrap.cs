/*
 * Exposes the raw upload handler type to Lua as a class derived from the UploadHandler binding,
 * with a New constructor and a string conversion. Each Lua call is wrapped so that C# exceptions
 * reach Lua as errors.
 */
using LuaInterface;

public class UnityEngine_Networking_UploadHandlerRawWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.UploadHandlerRaw), typeof(UnityEngine.Networking.UploadHandler), "UploadHandlerRaw");
		L.RegFunction("New", _CreateUnityEngine_Networking_UploadHandlerRaw);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_UploadHandlerRaw(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the single-argument form is accepted; New() or New(a, b) falls through to the
			// Lua error below.
			if (count == 1)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				UnityEngine.Networking.UploadHandlerRaw obj = new UnityEngine.Networking.UploadHandlerRaw(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.UploadHandlerRaw.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
