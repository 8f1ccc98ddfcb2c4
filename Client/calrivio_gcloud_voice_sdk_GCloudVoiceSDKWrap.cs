/*
 * Publishes the static members of GCloudVoiceSDK to Lua as a library table named "GCloudVoiceSDK":
 * four functions plus an onError variable backed by a getter and setter pair. Each callback checks
 * the argument count, converts the arguments, forwards them to the C# member and returns the count
 * of results it pushed. A C# exception is passed to toluaL_exception and surfaces as a Lua error.
 */
using LuaInterface;

public class calrivio_gcloud_voice_sdk_GCloudVoiceSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("GCloudVoiceSDK");
		L.RegFunction("Init", Init);
		L.RegFunction("SetAppInfo", SetAppInfo);
		L.RegFunction("SetMode", SetMode);
		L.RegFunction("CanUseMicrophone", CanUseMicrophone);
		L.RegVar("onError", get_onError, set_onError);
		L.EndStaticLibs();
	}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be called from native Lua code in ahead-of-time
	/// compiled builds, and every callback in these wrappers carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required, so a wrong count raises a Lua error before Init
			// runs; Init's bool goes back to Lua as one boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			bool o = calrivio.gcloud_voice_sdk.GCloudVoiceSDK.Init(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAppInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			calrivio.gcloud_voice_sdk.GCloudVoiceSDK.SetAppInfo(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Lua number is cast to int and truncated toward zero, so 2.9 becomes 2 and -1.5
			// becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool o = calrivio.gcloud_voice_sdk.GCloudVoiceSDK.SetMode(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CanUseMicrophone(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.GCloudVoiceSDK.CanUseMicrophone();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onError(System.IntPtr L)
	{
		try
		{
			// The getter takes no argument check and pushes whatever delegate is currently stored.
			calrivio.gcloud_voice_sdk.OnError ret = calrivio.gcloud_voice_sdk.GCloudVoiceSDK.onError;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onError(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack slot 2 because slot 1 holds the table being
			// assigned to, and a Lua function there is converted into an OnError delegate.
			calrivio.gcloud_voice_sdk.OnError arg0 = (calrivio.gcloud_voice_sdk.OnError)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OnError>(L, 2);
			calrivio.gcloud_voice_sdk.GCloudVoiceSDK.onError = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
