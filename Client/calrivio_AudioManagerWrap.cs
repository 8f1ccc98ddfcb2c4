/// <summary>
/// Exposes calrivio.AudioManager to Lua as the static library "AudioManager"; every entry point
/// reads its arguments from the Lua stack and returns how many results it pushed.
/// </summary>
public class calrivio_AudioManagerWrap
{
	/// <summary>
	/// One cached delegate per exported entry point. Each is created the first time Register runs,
	/// and later Register calls reuse it rather than allocating a new one. Holding it in a static
	/// field keeps the delegate reachable for as long as the class is loaded, even after native Lua
	/// code has been handed a pointer to it.
	/// </summary>
	private static LuaInterface.LuaCSFunction s_findAudioListener;
	private static LuaInterface.LuaCSFunction s_getSharedAudioSource;
	private static LuaInterface.LuaCSFunction s_playClipAtPoint;
	private static LuaInterface.LuaCSFunction s_playSharedMusic;
	private static LuaInterface.LuaCSFunction s_playMusic;
	private static LuaInterface.LuaCSFunction s_stopMusic;
	private static LuaInterface.LuaCSFunction s_pauseMusic;
	private static LuaInterface.LuaCSFunction s_resumeMusic;
	private static LuaInterface.LuaCSFunction s_setMusicVolume;
	private static LuaInterface.LuaCSFunction s_getMusicEnabled;
	private static LuaInterface.LuaCSFunction s_setMusicEnabled;
	private static LuaInterface.LuaCSFunction s_getSoundEnabled;
	private static LuaInterface.LuaCSFunction s_setSoundEnabled;

	/// <summary>
	/// Builds the global Lua table "AudioManager". Nine functions are exposed as plain calls, and
	/// musicEnabled and soundEnabled are exposed as fields backed by a getter/setter pair. Every
	/// registration must happen between BeginStaticLibs and EndStaticLibs on the same state.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		var libName = "AudioManager";
		// Opens the library table, and everything registered until EndStaticLibs goes into it. A
		// RegFunction or RegVar call made outside this bracket would not land in "AudioManager".
		L.BeginStaticLibs(libName);

		{
			var state = L;
			var name = "FindAudioListener";
			// The cast to object makes this a plain reference test against null, so the delegate
			// equality operator is not used.
			if ((object)s_findAudioListener == null)
			{
				s_findAudioListener = new LuaInterface.LuaCSFunction(FindAudioListener);
			}

			var function = s_findAudioListener;
			// Binds the Lua-side name to the cached delegate. Renaming the string changes what Lua
			// scripts must call, but the C# method stays the same.
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "GetSharedAudioSource";
			if ((object)s_getSharedAudioSource == null)
			{
				s_getSharedAudioSource = new LuaInterface.LuaCSFunction(GetSharedAudioSource);
			}

			var function = s_getSharedAudioSource;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "PlayClipAtPoint";
			if ((object)s_playClipAtPoint == null)
			{
				s_playClipAtPoint = new LuaInterface.LuaCSFunction(PlayClipAtPoint);
			}

			var function = s_playClipAtPoint;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "PlaySharedMusic";
			if ((object)s_playSharedMusic == null)
			{
				s_playSharedMusic = new LuaInterface.LuaCSFunction(PlaySharedMusic);
			}

			var function = s_playSharedMusic;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "PlayMusic";
			if ((object)s_playMusic == null)
			{
				s_playMusic = new LuaInterface.LuaCSFunction(PlayMusic);
			}

			var function = s_playMusic;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "StopMusic";
			if ((object)s_stopMusic == null)
			{
				s_stopMusic = new LuaInterface.LuaCSFunction(StopMusic);
			}

			var function = s_stopMusic;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "PauseMusic";
			if ((object)s_pauseMusic == null)
			{
				s_pauseMusic = new LuaInterface.LuaCSFunction(PauseMusic);
			}

			var function = s_pauseMusic;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "ResumeMusic";
			if ((object)s_resumeMusic == null)
			{
				s_resumeMusic = new LuaInterface.LuaCSFunction(ResumeMusic);
			}

			var function = s_resumeMusic;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			var name = "SetMusicVolume";
			if ((object)s_setMusicVolume == null)
			{
				s_setMusicVolume = new LuaInterface.LuaCSFunction(SetMusicVolume);
			}

			var function = s_setMusicVolume;
			state.RegFunction(name, function);
		}

		{
			var state = L;
			// This is registered as a variable, not a function. Lua reads
			// AudioManager.musicEnabled through the getter and assigns it through the setter.
			var name = "musicEnabled";
			if ((object)s_getMusicEnabled == null)
			{
				s_getMusicEnabled = new LuaInterface.LuaCSFunction(get_musicEnabled);
			}

			var getter = s_getMusicEnabled;
			if ((object)s_setMusicEnabled == null)
			{
				s_setMusicEnabled = new LuaInterface.LuaCSFunction(set_musicEnabled);
			}

			var setter = s_setMusicEnabled;
			// RegVar takes both delegates at once. The getter and setter therefore have to be
			// cached before this call.
			state.RegVar(name, getter, setter);
		}

		{
			var state = L;
			var name = "soundEnabled";
			if ((object)s_getSoundEnabled == null)
			{
				s_getSoundEnabled = new LuaInterface.LuaCSFunction(get_soundEnabled);
			}

			var getter = s_getSoundEnabled;
			if ((object)s_setSoundEnabled == null)
			{
				s_setSoundEnabled = new LuaInterface.LuaCSFunction(set_soundEnabled);
			}

			var setter = s_setSoundEnabled;
			state.RegVar(name, getter, setter);
		}

		// Closes the table opened by BeginStaticLibs. It must come after the last RegVar, or the
		// two property bindings would not be part of the library.
		L.EndStaticLibs();
	}

	/// <summary>
	/// Marks the method as a callback that native code may call directly, which ahead-of-time
	/// compiled builds need for static methods passed as LuaCSFunction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindAudioListener(System.IntPtr L)
	{
		try
		{
			// Lua must pass exactly zero arguments; any extra argument is rejected rather than
			// ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			var listener = calrivio.AudioManager.FindAudioListener();
			// Pushes the listener as a userdata of the sealed AudioListener type. The return value
			// of 1 tells Lua how many results were left on the stack.
			LuaInterface.ToLua.PushSealed<UnityEngine.AudioListener>(L, listener);
			return 1;
		}
		catch (System.Exception ex)
		{
			// Converts any C# exception into a Lua error on the same state. No exception escapes
			// into native code, and the Lua caller sees a normal script error.
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSharedAudioSource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			var source = calrivio.AudioManager.GetSharedAudioSource();
			LuaInterface.ToLua.PushSealed<UnityEngine.AudioSource>(L, source);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayClipAtPoint(System.IntPtr L)
	{
		try
		{
			// All four arguments are required. Lua stack slots are 1-based, so slot 1 is the clip
			// and slot 4 is the tag.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			var clip = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
			// Slot 2 is converted straight to a Vector3 with ToVector3, without a Check call like
			// the other slots get.
			var position = LuaInterface.ToLua.ToVector3(L, 2);
			// Lua numbers arrive as double and are narrowed to float, so a volume of 0.3 becomes
			// the nearest float value.
			var volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			var tag = LuaInterface.ToLua.CheckString(L, 4);
			var source = calrivio.AudioManager.PlayClipAtPoint(clip, position, volume, tag);
			LuaInterface.ToLua.PushSealed<UnityEngine.AudioSource>(L, source);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlaySharedMusic(System.IntPtr L)
	{
		try
		{
			// The overload is chosen from the raw stack height, since Lua has no C# overloads.
			// Each branch then type-checks its own slots.
			int argCount = LuaInterface.LuaDLL.lua_gettop(L);

			// With three arguments the last two parameters get fixed values. For example,
			// PlaySharedMusic(clip, 0.5, "bgm") becomes PlaySharedMusic(clip, 0.5f, "bgm", 1f,
			// 128).
			if (argCount == 3)
			{
				var clip = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
				var arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				var arg3 = LuaInterface.ToLua.CheckString(L, 3);
				var source = calrivio.AudioManager.PlaySharedMusic(clip, arg2, arg3, 1f, 128);
				LuaInterface.ToLua.PushSealed<UnityEngine.AudioSource>(L, source);
				return 1;
			}
			else if (argCount == 4)
			{
				// With four arguments only the fifth parameter falls back to 128. So (clip, 0.5,
				// "bgm", 0.8) passes 0.8f and 128.
				var clip = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
				var arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				var arg3 = LuaInterface.ToLua.CheckString(L, 3);
				var arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				var source = calrivio.AudioManager.PlaySharedMusic(clip, arg2, arg3, arg4, 128);
				LuaInterface.ToLua.PushSealed<UnityEngine.AudioSource>(L, source);
				return 1;
			}
			else if (argCount == 5)
			{
				var clip = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
				var arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				var arg3 = LuaInterface.ToLua.CheckString(L, 3);
				var arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The Lua number is cast to int, which truncates toward zero, so 2.9 becomes 2 and
				// -1.5 becomes -1.
				var arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				var source = calrivio.AudioManager.PlaySharedMusic(clip, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.PushSealed<UnityEngine.AudioSource>(L, source);
				return 1;
			}
			else
			{
				// Zero, one, two, or six or more arguments raise this Lua error, and no call is
				// made.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.AudioManager.PlaySharedMusic");
			}
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single argument must be a calrivio.PlayMusicStruct. CheckObject rejects values
			// of any other type before AudioManager is reached.
			var args = (calrivio.PlayMusicStruct)LuaInterface.ToLua.CheckObject<calrivio.PlayMusicStruct>(L, 1);
			calrivio.AudioManager.PlayMusic(args);
			// Returns 0 because nothing is pushed; from Lua the call evaluates to no values.
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same shape as PlayMusic: one StopMusicStruct argument and no results.
			var args = (calrivio.StopMusicStruct)LuaInterface.ToLua.CheckObject<calrivio.StopMusicStruct>(L, 1);
			calrivio.AudioManager.StopMusic(args);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PauseMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same shape as PlayMusic: one PauseMusicStruct argument and no results.
			var args = (calrivio.PauseMusicStruct)LuaInterface.ToLua.CheckObject<calrivio.PauseMusicStruct>(L, 1);
			calrivio.AudioManager.PauseMusic(args);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResumeMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same shape as PlayMusic: one ResumeMusicStruct argument and no results.
			var args = (calrivio.ResumeMusicStruct)LuaInterface.ToLua.CheckObject<calrivio.ResumeMusicStruct>(L, 1);
			calrivio.AudioManager.ResumeMusic(args);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMusicVolume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The volume is carried inside a SetMusicVolumeStruct, not as a bare number. A call
			// such as SetMusicVolume(0.5) therefore fails the type check.
			var args = (calrivio.SetMusicVolumeStruct)LuaInterface.ToLua.CheckObject<calrivio.SetMusicVolumeStruct>(L, 1);
			calrivio.AudioManager.SetMusicVolume(args);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_musicEnabled(System.IntPtr L)
	{
		try
		{
			// The getter reads no arguments and pushes the current flag as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, calrivio.AudioManager.musicEnabled);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_soundEnabled(System.IntPtr L)
	{
		try
		{
			// Mirrors get_musicEnabled for the soundEnabled flag.
			LuaInterface.LuaDLL.lua_pushboolean(L, calrivio.AudioManager.soundEnabled);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_musicEnabled(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack slot 2, and slot 1 is not read. The value must be a
			// Lua boolean, so assigning 0 or nil raises an error instead of switching music off.
			var value = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.AudioManager.musicEnabled = value;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_soundEnabled(System.IntPtr L)
	{
		try
		{
			// Mirrors set_musicEnabled. The value comes from slot 2 and must be a boolean.
			var value = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.AudioManager.soundEnabled = value;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}
}
