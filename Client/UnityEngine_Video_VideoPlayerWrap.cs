/*
 * Binds Unity's VideoPlayer component for Lua. Lua can call Prepare, Play, Pause and Stop, compare
 * players, and get or set playback fields such as source, url, clip, render target, looping, time
 * and frame. Every callback follows the same convention. Stack index 1 holds the player, index 2
 * holds the value being assigned, and the int returned is the number of results left on the stack.
 * Exceptions thrown inside a callback are caught and turned into Lua errors instead of escaping
 * into native code. Register must run before Lua code indexes VideoPlayer.
 */
using LuaInterface;

public class UnityEngine_Video_VideoPlayerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// VideoPlayer is declared with Behaviour as its base and exposed to Lua under the plain
		// name "VideoPlayer".
		L.BeginClass(typeof(UnityEngine.Video.VideoPlayer), typeof(UnityEngine.Behaviour), "VideoPlayer");
		L.RegFunction("Prepare", Prepare);
		L.RegFunction("Play", Play);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Stop", Stop);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Fields registered with both accessors can be assigned from Lua. texture, isPrepared,
		// isPlaying, isPaused and length pass null for the setter, so they are read-only.
		L.RegVar("source", get_source, set_source);
		L.RegVar("url", get_url, set_url);
		L.RegVar("clip", get_clip, set_clip);
		L.RegVar("renderMode", get_renderMode, set_renderMode);
		L.RegVar("targetCamera", get_targetCamera, set_targetCamera);
		L.RegVar("targetTexture", get_targetTexture, set_targetTexture);
		L.RegVar("playOnAwake", get_playOnAwake, set_playOnAwake);
		L.RegVar("isLooping", get_isLooping, set_isLooping);
		L.RegVar("texture", get_texture, null);
		L.RegVar("isPrepared", get_isPrepared, null);
		L.RegVar("isPlaying", get_isPlaying, null);
		L.RegVar("isPaused", get_isPaused, null);
		L.RegVar("time", get_time, set_time);
		L.RegVar("frame", get_frame, set_frame);
		L.RegVar("length", get_length, null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native code. Ahead-of-time
	/// compiled platforms need this to hand it to Lua as a C function.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Prepare(System.IntPtr L)
	{
		try
		{
			// Exactly one stack value is allowed: the player itself, as in player:Prepare(). An
			// extra argument raises an error. CheckObject then rejects any value that is not a
			// VideoPlayer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)LuaInterface.ToLua.CheckObject<UnityEngine.Video.VideoPlayer>(L, 1);
			obj.Prepare();
			// Returning 0 tells Lua that Prepare produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			// Play, Pause and Stop use the same check as Prepare: one argument, and it must be a
			// VideoPlayer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)LuaInterface.ToLua.CheckObject<UnityEngine.Video.VideoPlayer>(L, 1);
			obj.Play();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)LuaInterface.ToLua.CheckObject<UnityEngine.Video.VideoPlayer>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)LuaInterface.ToLua.CheckObject<UnityEngine.Video.VideoPlayer>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Both operands must be present. A Lua value at either index that is not a
			// UnityEngine.Object fails its cast and is reported by the catch.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here too. A destroyed player therefore equals nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_source(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Getters fetch the instance with ToObject and rely on the cast that follows for the
			// type check. A wrong type throws InvalidCastException, and a nil player throws on
			// member access. Both end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			UnityEngine.Video.VideoSource ret = obj.source;
			// The VideoSource enum value goes back to Lua through ToLua.Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index source on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_source(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// Argument 2 must be accepted by CheckObject as a VideoSource before it is unboxed
			// into the enum.
			UnityEngine.Video.VideoSource arg0 = (UnityEngine.Video.VideoSource)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Video.VideoSource));
			obj.source = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index source on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_url(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			string ret = obj.url;
			// The url string is pushed with lua_pushstring.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_url(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// CheckString requires a string at index 2. Any other type raises an error before url
			// is changed.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.url = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_clip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// The assigned VideoClip is pushed through ToLua.Push like any other Unity object.
			UnityEngine.Video.VideoClip ret = obj.clip;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clip on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_clip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// CheckObject checks index 2 against VideoClip. Only a value that passes is assigned
			// to clip.
			UnityEngine.Video.VideoClip arg0 = (UnityEngine.Video.VideoClip)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Video.VideoClip));
			obj.clip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clip on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// renderMode is an enum and is pushed the same way as source.
			UnityEngine.Video.VideoRenderMode ret = obj.renderMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// As with source, the render-mode value at index 2 must pass CheckObject before the
			// cast.
			UnityEngine.Video.VideoRenderMode arg0 = (UnityEngine.Video.VideoRenderMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Video.VideoRenderMode));
			obj.renderMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_targetCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// targetCamera is returned as a Unity Camera object.
			UnityEngine.Camera ret = obj.targetCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_targetCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// Index 2 must be accepted as a Camera by CheckObject before the player's targetCamera
			// is replaced.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.targetCamera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_targetTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// targetTexture is read as a RenderTexture, while the read-only texture field below is
			// typed as the more general Texture.
			UnityEngine.RenderTexture ret = obj.targetTexture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_targetTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// Index 2 must be accepted by CheckObject as a RenderTexture.
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RenderTexture));
			obj.targetTexture = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_playOnAwake(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// Boolean fields are pushed with lua_pushboolean, so Lua receives true or false.
			bool ret = obj.playOnAwake;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playOnAwake on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_playOnAwake(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// luaL_checkboolean requires index 2 to be a Lua boolean. Assigning a number or string
			// raises an error instead of setting playOnAwake.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.playOnAwake = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playOnAwake on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLooping(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			bool ret = obj.isLooping;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLooping on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLooping(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// isLooping is assigned with the same boolean check as playOnAwake.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isLooping = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLooping on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_texture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// texture has only a getter. Lua can read the player's current texture but cannot set
			// it through this binding.
			UnityEngine.Texture ret = obj.texture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPrepared(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// isPrepared, isPlaying and isPaused are read-only state flags, each pushed as a Lua
			// boolean.
			bool ret = obj.isPrepared;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isPrepared on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPlaying(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			bool ret = obj.isPlaying;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isPlaying on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPaused(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			bool ret = obj.isPaused;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isPaused on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// time is a double and is pushed unchanged as a Lua number.
			double ret = obj.time;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// The number at index 2 is read as a double. For example, player.time = 2.5 in Lua
			// reaches obj.time as 2.5.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.time = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_frame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// frame is a 64-bit long. It is pushed through the ToLua.Push overload for long rather
			// than lua_pushnumber.
			long ret = obj.frame;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_frame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// tolua_checkint64 reads index 2 as a 64-bit integer, matching the long type of frame.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.frame = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_length(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Video.VideoPlayer obj = (UnityEngine.Video.VideoPlayer)o;
			// length is a double, pushed the same way as time, and has no setter.
			double ret = obj.length;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index length on a nil value");
		}
	}
}
