/*
 * Publishes the static members of RealTimeVoice to Lua as a library table named "RealTimeVoice".
 * It binds fourteen functions and three callback variables backed by getter and setter pairs over
 * RealTimeVoice's static delegate fields. Each function callback checks its exact argument count,
 * converts the arguments to the C# types and calls the static method. Most push the bool result
 * back, GetSpeakerVolume pushes an int and Init pushes nothing. The return value is the count of
 * Lua results, and any C# exception becomes a Lua error through toluaL_exception.
 */
using LuaInterface;

public class calrivio_gcloud_voice_sdk_RealTimeVoiceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Functions are registered before the variables; all entries land in the one RealTimeVoice
		// table closed by EndStaticLibs.
		L.BeginStaticLibs("RealTimeVoice");
		L.RegFunction("Init", Init);
		L.RegFunction("JoinTeamRoom", JoinTeamRoom);
		L.RegFunction("JoinNationalRoom", JoinNationalRoom);
		L.RegFunction("QuitRoom", QuitRoom);
		L.RegFunction("OpenMic", OpenMic);
		L.RegFunction("CloseMic", CloseMic);
		L.RegFunction("OpenSpeaker", OpenSpeaker);
		L.RegFunction("CloseSpeaker", CloseSpeaker);
		L.RegFunction("SetSpeakerVolume", SetSpeakerVolume);
		L.RegFunction("GetSpeakerVolume", GetSpeakerVolume);
		L.RegFunction("ForbidMemberVoice", ForbidMemberVoice);
		L.RegFunction("ChangeRole", ChangeRole);
		L.RegFunction("PauseBGMPlay", PauseBGMPlay);
		L.RegFunction("ResumeBGMPlay", ResumeBGMPlay);
		L.RegVar("onJoinRoomComplete", get_onJoinRoomComplete, set_onJoinRoomComplete);
		L.RegVar("onQuitRoomComplete", get_onQuitRoomComplete, set_onQuitRoomComplete);
		L.RegVar("onMemberVoice", get_onMemberVoice, set_onMemberVoice);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Init requires exactly one argument, and CheckObject raises a Lua error unless it is
			// an IGCloudVoice instance.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice arg0 = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			calrivio.gcloud_voice_sdk.RealTimeVoice.Init(arg0);
			// Nothing is pushed because Init returns void, hence 0 results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoinTeamRoom(System.IntPtr L)
	{
		try
		{
			// JoinTeamRoom takes one string and returns its bool to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.JoinTeamRoom(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoinNationalRoom(System.IntPtr L)
	{
		try
		{
			// JoinNationalRoom takes a string, then a VoiceRole in slot 2. CheckObject checks that
			// slot against the VoiceRole type, and the cast unboxes it, so the Lua side must pass
			// a VoiceRole value rather than a bare number or string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole arg1 = (calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole));
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.JoinNationalRoom(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int QuitRoom(System.IntPtr L)
	{
		try
		{
			// QuitRoom takes one string and returns its bool.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.QuitRoom(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenMic(System.IntPtr L)
	{
		try
		{
			// The four microphone and speaker switches below take no arguments and each pushes the
			// bool its C# method returns.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.OpenMic();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseMic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.CloseMic();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenSpeaker(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.OpenSpeaker();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseSpeaker(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.CloseSpeaker();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeakerVolume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The volume arrives as a Lua number truncated toward zero by the int cast, so 55.8
			// becomes 55; any range limits are left to SetSpeakerVolume.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.SetSpeakerVolume(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpeakerVolume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// GetSpeakerVolume is the only function here that pushes an integer instead of a
			// boolean.
			int o = calrivio.gcloud_voice_sdk.RealTimeVoice.GetSpeakerVolume();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForbidMemberVoice(System.IntPtr L)
	{
		try
		{
			// ForbidMemberVoice takes a number, cast to int and truncated toward zero, then a
			// value checked as a Lua boolean in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.ForbidMemberVoice(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeRole(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// ChangeRole uses the same VoiceRole check as JoinNationalRoom, but reads it from slot
			// 1 because it is the only argument.
			calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole arg0 = (calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole)LuaInterface.ToLua.CheckObject(L, 1, typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole));
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.ChangeRole(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PauseBGMPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// PauseBGMPlay and ResumeBGMPlay take no arguments and return the C# bool.
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.PauseBGMPlay();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResumeBGMPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.RealTimeVoice.ResumeBGMPlay();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onJoinRoomComplete(System.IntPtr L)
	{
		try
		{
			// Getter pushes the OnJoinRoomComplete delegate currently stored, with no argument
			// check.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete ret = calrivio.gcloud_voice_sdk.RealTimeVoice.onJoinRoomComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onJoinRoomComplete(System.IntPtr L)
	{
		try
		{
			// The assigned value is in slot 2, behind the table in slot 1. CheckDelegate converts
			// it to OnJoinRoomComplete, and the result replaces, rather than adds to, the static
			// field.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete arg0 = (calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>(L, 2);
			calrivio.gcloud_voice_sdk.RealTimeVoice.onJoinRoomComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onQuitRoomComplete(System.IntPtr L)
	{
		try
		{
			// Getter pushes the stored OnQuitRoomComplete delegate.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete ret = calrivio.gcloud_voice_sdk.RealTimeVoice.onQuitRoomComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onQuitRoomComplete(System.IntPtr L)
	{
		try
		{
			// Setter converts slot 2 to OnQuitRoomComplete and replaces the static field.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete arg0 = (calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>(L, 2);
			calrivio.gcloud_voice_sdk.RealTimeVoice.onQuitRoomComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onMemberVoice(System.IntPtr L)
	{
		try
		{
			// Getter pushes the stored OnMemberVoice delegate.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice ret = calrivio.gcloud_voice_sdk.RealTimeVoice.onMemberVoice;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onMemberVoice(System.IntPtr L)
	{
		try
		{
			// Setter converts slot 2 to OnMemberVoice and replaces the static field.
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice arg0 = (calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>(L, 2);
			calrivio.gcloud_voice_sdk.RealTimeVoice.onMemberVoice = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
