/*
 * Publishes calrivio.GlobalQualitySettings to Lua as a static table, GlobalQualitySettings, with
 * one method, UpdateDepthTextureMode, and eight variables backed by its static members. Register
 * opens the table with BeginStaticLibs, adds each entry and closes it with EndStaticLibs, so
 * registration must finish before scripts touch the table. Each variable gets a getter that pushes
 * the current static value and a setter that writes the value from Lua stack slot 2 directly to
 * the static member. Every setting except qualityLevel is a boolean; qualityLevel travels as a Lua
 * number converted to int.
 */
using LuaInterface;

public class calrivio_GlobalQualitySettingsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("GlobalQualitySettings");
		L.RegFunction("UpdateDepthTextureMode", UpdateDepthTextureMode);
		// Each RegVar pairs a getter and a setter under one Lua name. Reading
		// GlobalQualitySettings.qualityLevel calls get_qualityLevel, and assigning to it calls
		// set_qualityLevel.
		L.RegVar("qualityLevel", get_qualityLevel, set_qualityLevel);
		L.RegVar("debugVeryVeryHighQuality", get_debugVeryVeryHighQuality, set_debugVeryVeryHighQuality);
		L.RegVar("plantCollision", get_plantCollision, set_plantCollision);
		L.RegVar("plantWindAnimation", get_plantWindAnimation, set_plantWindAnimation);
		L.RegVar("postProcessStack", get_postProcessStack, set_postProcessStack);
		L.RegVar("sunShaft", get_sunShaft, set_sunShaft);
		L.RegVar("lutify", get_lutify, set_lutify);
		L.RegVar("spaceDistortion", get_spaceDistortion, set_spaceDistortion);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateDepthTextureMode(System.IntPtr L)
	{
		try
		{
			// The function takes no arguments. Calling it with any, including colon syntax on the
			// table, which passes the table itself, raises a Lua error from CheckArgsCount.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.GlobalQualitySettings.UpdateDepthTextureMode();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_qualityLevel(System.IntPtr L)
	{
		try
		{
			// The static value is read on every access, so Lua sees changes made from C#
			// immediately; this wrapper caches nothing.
			int ret = calrivio.GlobalQualitySettings.qualityLevel;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Failures in the getter are passed to toluaL_exception so they reach Lua as errors
			// rather than unwinding through native frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_qualityLevel(System.IntPtr L)
	{
		try
		{
			// The value sits in slot 2, and slot 1 is not read. The double from luaL_checknumber
			// is truncated, so 2.7 sets level 2, and a value Lua cannot convert to a number raises
			// a Lua error.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivio.GlobalQualitySettings.qualityLevel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_debugVeryVeryHighQuality(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.debugVeryVeryHighQuality;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_debugVeryVeryHighQuality(System.IntPtr L)
	{
		try
		{
			// luaL_checkboolean requires a Lua boolean in slot 2. The setter only assigns the
			// value; this wrapper makes no further call after the change.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.debugVeryVeryHighQuality = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_plantCollision(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.plantCollision;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_plantCollision(System.IntPtr L)
	{
		try
		{
			// Like every setter here, this one returns 0 because an assignment leaves no values on
			// the stack for Lua.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.plantCollision = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_plantWindAnimation(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.plantWindAnimation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_plantWindAnimation(System.IntPtr L)
	{
		try
		{
			// Pass true or false from Lua. In Lua, 0 is not a boolean, so it does not count as
			// false here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.plantWindAnimation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_postProcessStack(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.postProcessStack;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_postProcessStack(System.IntPtr L)
	{
		try
		{
			// The assignment goes straight to the static member, so the change is shared by every
			// Lua and C# caller that reads postProcessStack afterwards.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.postProcessStack = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sunShaft(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.sunShaft;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sunShaft(System.IntPtr L)
	{
		try
		{
			// Same slot-2 boolean read as the other setters; only the target static member
			// differs.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.sunShaft = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lutify(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.lutify;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lutify(System.IntPtr L)
	{
		try
		{
			// A thrown exception skips the assignment, so lutify keeps its previous value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.lutify = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_spaceDistortion(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.GlobalQualitySettings.spaceDistortion;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_spaceDistortion(System.IntPtr L)
	{
		try
		{
			// This is the last boolean setter. As in the others, a non-boolean value raises a Lua
			// error before any assignment takes place.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.GlobalQualitySettings.spaceDistortion = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
