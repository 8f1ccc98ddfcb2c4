/*
 * Publishes the static members of OffLineVoice to Lua as a library table named "OffLineVoice". It
 * binds ten functions that forward straight to the C# class, and five callback variables whose
 * getters and setters read and write OffLineVoice's static delegate fields. A Lua script assigns a
 * function to one of these variables, and the setter stores it on the C# side as a typed delegate.
 * Each function callback checks its exact argument count, converts the arguments, makes one C#
 * call and returns the count of values it pushed. Any C# exception is handed to toluaL_exception
 * and becomes a Lua error.
 */
using LuaInterface;

public class calrivio_gcloud_voice_sdk_OffLineVoiceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// RegFunction entries become callable fields of the table; RegVar entries are reached
		// through the getter and setter instead of being stored in it.
		L.BeginStaticLibs("OffLineVoice");
		L.RegFunction("Init", Init);
		L.RegFunction("ApplyMessageKey", ApplyMessageKey);
		L.RegFunction("StartRecording", StartRecording);
		L.RegFunction("StopRecording", StopRecording);
		L.RegFunction("UploadRecord", UploadRecord);
		L.RegFunction("DownloadRecord", DownloadRecord);
		L.RegFunction("PlayRecord", PlayRecord);
		L.RegFunction("StopPlayRecord", StopPlayRecord);
		L.RegFunction("SpeechRecord", SpeechRecord);
		L.RegFunction("GetRecordSecond", GetRecordSecond);
		L.RegVar("onApplyMessageKeyComplete", get_onApplyMessageKeyComplete, set_onApplyMessageKeyComplete);
		L.RegVar("onUploadReccordFileComplete", get_onUploadReccordFileComplete, set_onUploadReccordFileComplete);
		L.RegVar("onDownloadRecordFileComplete", get_onDownloadRecordFileComplete, set_onDownloadRecordFileComplete);
		L.RegVar("onPlayRecordFileComplete", get_onPlayRecordFileComplete, set_onPlayRecordFileComplete);
		L.RegVar("onSpeechToText", get_onSpeechToText, set_onSpeechToText);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Init takes an IGCloudVoice object that Lua already holds, for example one pushed earlier
	/// from C#.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any call without exactly one argument, and CheckObject raises
			// a Lua error if that argument is not an IGCloudVoice.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice arg0 = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			calrivio.gcloud_voice_sdk.OffLineVoice.Init(arg0);
			// Init returns nothing on the C# side, so no value is pushed and 0 is returned.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ApplyMessageKey(System.IntPtr L)
	{
		try
		{
			// ApplyMessageKey takes no arguments; its bool result is pushed, so Lua sees true or
			// false, and the return of 1 tells Lua one result is on the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.ApplyMessageKey();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartRecording(System.IntPtr L)
	{
		try
		{
			// StartRecording needs one string, passed straight through; the bool result goes back
			// to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.StartRecording(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopRecording(System.IntPtr L)
	{
		try
		{
			// StopRecording takes no arguments and returns the C# bool result to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.StopRecording();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UploadRecord(System.IntPtr L)
	{
		try
		{
			// UploadRecord needs one string argument; its bool result is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.UploadRecord(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DownloadRecord(System.IntPtr L)
	{
		try
		{
			// DownloadRecord takes two strings in order, the first from stack slot 1 and the
			// second from slot 2; swapping them in the Lua call swaps them in the C# call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.DownloadRecord(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayRecord(System.IntPtr L)
	{
		try
		{
			// PlayRecord needs one string and returns its bool to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.PlayRecord(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopPlayRecord(System.IntPtr L)
	{
		try
		{
			// StopPlayRecord takes no arguments; a call with any argument is a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.StopPlayRecord();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SpeechRecord(System.IntPtr L)
	{
		try
		{
			// SpeechRecord needs one string and returns its bool to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivio.gcloud_voice_sdk.OffLineVoice.SpeechRecord(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRecordSecond(System.IntPtr L)
	{
		try
		{
			// GetRecordSecond needs one string; unlike the other functions here it returns an int,
			// pushed as a Lua integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int o = calrivio.gcloud_voice_sdk.OffLineVoice.GetRecordSecond(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onApplyMessageKeyComplete(System.IntPtr L)
	{
		try
		{
			// Getters do no argument check; they push the delegate currently held in the static
			// field.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete ret = calrivio.gcloud_voice_sdk.OffLineVoice.onApplyMessageKeyComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onApplyMessageKeyComplete(System.IntPtr L)
	{
		try
		{
			// The assigned value is read from stack slot 2, after the table in slot 1, and
			// CheckDelegate turns the Lua value into the typed delegate before it replaces the
			// static field.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete arg0 = (calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>(L, 2);
			calrivio.gcloud_voice_sdk.OffLineVoice.onApplyMessageKeyComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onUploadReccordFileComplete(System.IntPtr L)
	{
		try
		{
			// The Reccord spelling matches the C# field and delegate type, and Lua scripts must
			// use the same spelling in the registered variable name.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete ret = calrivio.gcloud_voice_sdk.OffLineVoice.onUploadReccordFileComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onUploadReccordFileComplete(System.IntPtr L)
	{
		try
		{
			// Each assignment replaces the stored delegate instead of adding to it.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete arg0 = (calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>(L, 2);
			calrivio.gcloud_voice_sdk.OffLineVoice.onUploadReccordFileComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onDownloadRecordFileComplete(System.IntPtr L)
	{
		try
		{
			calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete ret = calrivio.gcloud_voice_sdk.OffLineVoice.onDownloadRecordFileComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onDownloadRecordFileComplete(System.IntPtr L)
	{
		try
		{
			// Same setter pattern: slot 2 is converted to OnDownloadRecordFileComplete and
			// replaces the static field.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete arg0 = (calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>(L, 2);
			calrivio.gcloud_voice_sdk.OffLineVoice.onDownloadRecordFileComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPlayRecordFileComplete(System.IntPtr L)
	{
		try
		{
			// Getter pushes the stored OnPlayRecordFileComplete delegate to Lua.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete ret = calrivio.gcloud_voice_sdk.OffLineVoice.onPlayRecordFileComplete;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPlayRecordFileComplete(System.IntPtr L)
	{
		try
		{
			// Setter converts slot 2 to OnPlayRecordFileComplete and replaces the static field.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete arg0 = (calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>(L, 2);
			calrivio.gcloud_voice_sdk.OffLineVoice.onPlayRecordFileComplete = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onSpeechToText(System.IntPtr L)
	{
		try
		{
			// Getter pushes the stored OnSpeechToText delegate to Lua.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText ret = calrivio.gcloud_voice_sdk.OffLineVoice.onSpeechToText;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onSpeechToText(System.IntPtr L)
	{
		try
		{
			// Setter converts slot 2 to OnSpeechToText and replaces the static field.
			calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText arg0 = (calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText)LuaInterface.ToLua.CheckDelegate<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>(L, 2);
			calrivio.gcloud_voice_sdk.OffLineVoice.onSpeechToText = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
