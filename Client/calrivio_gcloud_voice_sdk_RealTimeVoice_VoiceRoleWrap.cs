/*
 * Exposes the VoiceRole enum to Lua as a table named VoiceRole, with read-only Anchor and Audience
 * values and an IntToEnum converter. It then installs check and push hooks so other wrappers can
 * pass this enum across the Lua boundary.
 */
using LuaInterface;

public class calrivio_gcloud_voice_sdk_RealTimeVoice_VoiceRoleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole), "VoiceRole");
		// A null setter makes each value read-only from Lua.
		L.RegVar("Anchor", get_Anchor, null);
		L.RegVar("Audience", get_Audience, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole>.Check = CheckType;
		LuaInterface.StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole>.Push = Push;
	}

	static void Push(System.IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Anchor(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole.Anchor);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Audience(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole.Audience);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double and the cast drops any fraction, so 1.9 becomes 1. The enum
		// cast then accepts any integer, including one with no named member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole o = (calrivio.gcloud_voice_sdk.RealTimeVoice.VoiceRole)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
