/*
 * Exposes the static UnityEngine.Time properties to Lua as a library table named Time, opened by
 * BeginStaticLibs and closed by EndStaticLibs. Every property gets a getter that reads the engine
 * value and pushes one result. Five properties also get a setter: fixedDeltaTime,
 * maximumDeltaTime, maximumParticleDeltaTime, timeScale and captureFramerate. The others pass null
 * and stay read-only. No instance is involved, so getters read no arguments and setters read only
 * stack slot 2. Every callback catches .NET exceptions and forwards them to toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_TimeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Time");
		// The string is the key Lua code uses, so Time.deltaTime calls get_deltaTime. Changing the
		// string changes the Lua-facing name without touching the callback.
		L.RegVar("time", get_time, null);
		L.RegVar("deltaTime", get_deltaTime, null);
		L.RegVar("unscaledTime", get_unscaledTime, null);
		L.RegVar("unscaledDeltaTime", get_unscaledDeltaTime, null);
		L.RegVar("smoothDeltaTime", get_smoothDeltaTime, null);
		L.RegVar("fixedTime", get_fixedTime, null);
		L.RegVar("fixedUnscaledTime", get_fixedUnscaledTime, null);
		L.RegVar("fixedDeltaTime", get_fixedDeltaTime, set_fixedDeltaTime);
		L.RegVar("fixedUnscaledDeltaTime", get_fixedUnscaledDeltaTime, null);
		L.RegVar("maximumDeltaTime", get_maximumDeltaTime, set_maximumDeltaTime);
		L.RegVar("maximumParticleDeltaTime", get_maximumParticleDeltaTime, set_maximumParticleDeltaTime);
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.RegVar("frameCount", get_frameCount, null);
		L.RegVar("renderedFrameCount", get_renderedFrameCount, null);
		L.RegVar("timeSinceLevelLoad", get_timeSinceLevelLoad, null);
		L.RegVar("captureFramerate", get_captureFramerate, set_captureFramerate);
		L.RegVar("inFixedTimeStep", get_inFixedTimeStep, null);
		L.RegVar("realtimeSinceStartup", get_realtimeSinceStartup, null);
		L.RegVar("realtimeSinceStartupAsDouble", get_realtimeSinceStartupAsDouble, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_time(System.IntPtr L)
	{
		try
		{
			// The float is widened to double by lua_pushnumber, so Lua sees the same value the
			// engine reported.
			float ret = UnityEngine.Time.time;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.deltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unscaledTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.unscaledTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unscaledDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.unscaledDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_smoothDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.smoothDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fixedTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.fixedTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fixedUnscaledTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.fixedUnscaledTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fixedDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.fixedDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fixedDeltaTime(System.IntPtr L)
	{
		try
		{
			// The value is taken from slot 2, and slot 1 is not read. luaL_checknumber raises a
			// Lua error for a non-number, and the cast to float rounds the Lua double, so 0.02 is
			// stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Time.fixedDeltaTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fixedUnscaledDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.fixedUnscaledDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maximumDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.maximumDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maximumDeltaTime(System.IntPtr L)
	{
		try
		{
			// Same conversion as set_fixedDeltaTime: slot 2 is checked as a number and narrowed to
			// float before assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Time.maximumDeltaTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maximumParticleDeltaTime(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.maximumParticleDeltaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maximumParticleDeltaTime(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Time.maximumParticleDeltaTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeScale(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.timeScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeScale(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The number goes straight to Time.timeScale; this wrapper applies no range check of
			// its own.
			UnityEngine.Time.timeScale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_frameCount(System.IntPtr L)
	{
		try
		{
			// Frame counts are int and use lua_pushinteger, so Lua receives an integer rather than
			// a float.
			int ret = UnityEngine.Time.frameCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderedFrameCount(System.IntPtr L)
	{
		try
		{
			int ret = UnityEngine.Time.renderedFrameCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeSinceLevelLoad(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.timeSinceLevelLoad;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_captureFramerate(System.IntPtr L)
	{
		try
		{
			int ret = UnityEngine.Time.captureFramerate;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_captureFramerate(System.IntPtr L)
	{
		try
		{
			// The double is truncated toward zero before assignment, so 29.97 sets a capture rate
			// of 29.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Time.captureFramerate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_inFixedTimeStep(System.IntPtr L)
	{
		try
		{
			// The value is pushed as a Lua boolean, so Lua code can test it directly.
			bool ret = UnityEngine.Time.inFixedTimeStep;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_realtimeSinceStartup(System.IntPtr L)
	{
		try
		{
			float ret = UnityEngine.Time.realtimeSinceStartup;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_realtimeSinceStartupAsDouble(System.IntPtr L)
	{
		try
		{
			// Unlike get_realtimeSinceStartup, which pushes a float, this getter keeps the full
			// double with no narrowing.
			double ret = UnityEngine.Time.realtimeSinceStartupAsDouble;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
