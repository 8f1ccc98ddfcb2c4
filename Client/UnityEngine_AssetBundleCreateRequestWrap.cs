/*
 * Exposes Unity's AssetBundleCreateRequest to Lua as a class whose base is the AsyncOperation
 * binding. It adds a zero-argument constructor, a string conversion and a read-only assetBundle
 * field. Register must run against the Lua state before scripts can use these names. Each callback
 * reads its inputs from the Lua stack and returns how many results it pushed.
 */
using LuaInterface;

public class UnityEngine_AssetBundleCreateRequestWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AssetBundleCreateRequest), typeof(UnityEngine.AsyncOperation), "AssetBundleCreateRequest");
		L.RegFunction("New", _CreateUnityEngine_AssetBundleCreateRequest);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter makes assetBundle read-only from Lua.
		L.RegVar("assetBundle", get_assetBundle, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_AssetBundleCreateRequest(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.AssetBundleCreateRequest obj = new UnityEngine.AssetBundleCreateRequest();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.AssetBundleCreateRequest.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetBundle(System.IntPtr L)
	{
		// Declared outside the try so the handler can pass whatever was read, including null,
		// along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AssetBundleCreateRequest obj = (UnityEngine.AssetBundleCreateRequest)o;
			UnityEngine.AssetBundle ret = obj.assetBundle;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetBundle on a nil value");
		}
	}
}
