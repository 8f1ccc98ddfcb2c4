/*
 * Makes calrivio.AdorningManager callable from Lua, registered with
 * TMonoSingleton<AdorningManager> as its base type. Register binds each method and property to a
 * static callback. Each callback checks and converts its arguments from the Lua stack, forwards
 * them to the manager and pushes at most one result. Instance members expect the manager at stack
 * index 1. The static members PreloadLayer, Stop, Pause, Resume, SetDistanceFactor, LoadingInited
 * and SceneLoaded take no receiver. Every callback catches exceptions and hands them to
 * toluaL_exception so they surface as Lua errors.
 */
using LuaInterface;

public class calrivio_AdorningManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.AdorningManager), typeof(calrivio.TMonoSingleton<calrivio.AdorningManager>), "AdorningManager");
		L.RegFunction("GetViewPointPosition", GetViewPointPosition);
		L.RegFunction("PreloadLayer", PreloadLayer);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("LoadAdorning", LoadAdorning);
		L.RegFunction("UnloadAdorning", UnloadAdorning);
		L.RegFunction("SetDistanceFactor", SetDistanceFactor);
		L.RegFunction("GetLoadProgress", GetLoadProgress);
		L.RegFunction("ClearLoadProgress", ClearLoadProgress);
		L.RegFunction("destroyLightmap", destroyLightmap);
		// __eq sends Lua's == between two such values to op_Equality below, which compares them as
		// UnityEngine.Object.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each of the variables from minStaticBatchingCount through DebugViewTransform is
		// registered with both a getter and a setter, so Lua can read and assign them on a manager
		// instance.
		L.RegVar("minStaticBatchingCount", get_minStaticBatchingCount, set_minStaticBatchingCount);
		L.RegVar("lightmapVisiableDistance", get_lightmapVisiableDistance, set_lightmapVisiableDistance);
		L.RegVar("lightmapUpdateInterval", get_lightmapUpdateInterval, set_lightmapUpdateInterval);
		L.RegVar("m_sceneLightmapGroups", get_m_sceneLightmapGroups, set_m_sceneLightmapGroups);
		L.RegVar("vistaLightColor", get_vistaLightColor, set_vistaLightColor);
		L.RegVar("vistaLightMultiplier", get_vistaLightMultiplier, set_vistaLightMultiplier);
		L.RegVar("DebugViewTransform", get_DebugViewTransform, set_DebugViewTransform);
		// isStoped and paused have a null setter, so Lua can read them but cannot assign them.
		L.RegVar("isStoped", get_isStoped, null);
		L.RegVar("paused", get_paused, null);
		// LoadingInited and SceneLoaded are static on AdorningManager, so their callbacks never
		// read a receiver from the stack.
		L.RegVar("LoadingInited", get_LoadingInited, set_LoadingInited);
		L.RegVar("SceneLoaded", get_SceneLoaded, set_SceneLoaded);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetViewPointPosition(System.IntPtr L)
	{
		try
		{
			// The only argument is the manager, which Lua supplies by calling with colon syntax.
			// The resulting Vector3 is pushed as a single value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
			UnityEngine.Vector3 o = obj.GetViewPointPosition();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadLayer(System.IntPtr L)
	{
		try
		{
			// PreloadLayer is static, so the single value at index 1 is the layer name rather than
			// a manager.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivio.AdorningManager.PreloadLayer(arg0);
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
			// Stop, Pause and Resume are static and take no arguments. Calling them with colon
			// syntax passes the manager, which fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.AdorningManager.Stop();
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
			// Same zero-argument rule as Stop.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.AdorningManager.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Resume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivio.AdorningManager.Resume();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAdorning(System.IntPtr L)
	{
		try
		{
			// Six values are required: the manager, an AdorningData, an AdorningGroup, two
			// booleans and a number. The two flags are read by position at indices 4 and 5, so
			// their order in Lua must match the C# parameter order.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
			calrivio.AdorningData arg0 = (calrivio.AdorningData)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.AdorningData));
			calrivio.AdorningGroup arg1 = (calrivio.AdorningGroup)LuaInterface.ToLua.CheckObject(L, 3, typeof(calrivio.AdorningGroup));
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			// The cast truncates toward zero, so 3.9 from Lua arrives as 3.
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.LoadAdorning(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnloadAdorning(System.IntPtr L)
	{
		try
		{
			// The argument count chooses the overload. Two values (the manager and an integer)
			// call the one-parameter UnloadAdorning. Three add a boolean and call the
			// two-parameter form. Any other count raises an error without calling the manager.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.UnloadAdorning(arg0);
				return 0;
			}
			else if (count == 3)
			{
				calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.UnloadAdorning(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.AdorningManager.UnloadAdorning");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDistanceFactor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// SetDistanceFactor is static, so the factor is at index 1 and the string at index 2.
			// Narrowing the Lua double to float may round the factor.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.AdorningManager.SetDistanceFactor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLoadProgress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
			// The float result is widened into a Lua number when it is pushed.
			float o = obj.GetLoadProgress();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearLoadProgress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Like GetLoadProgress, this takes only the manager and pushes nothing back.
			calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
			obj.ClearLoadProgress();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int destroyLightmap(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)LuaInterface.ToLua.CheckObject<calrivio.AdorningManager>(L, 1);
			// The manager is the only argument, and the callback returns no results to Lua.
			obj.destroyLightmap();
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here. A value that is not a UnityEngine.Object makes the
			// cast throw, and the catch turns that into a Lua error. A nil argument becomes null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == for UnityEngine.Object is used here, so a destroyed object
			// compares equal to null instead of being compared only by reference.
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
	static int get_minStaticBatchingCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Instance getters read the receiver with ToObject and keep o outside the try. A
			// failure can then pass the receiver to toluaL_exception along with a message that
			// names the property being indexed.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			int ret = obj.minStaticBatchingCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minStaticBatchingCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_minStaticBatchingCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// The new value is at index 2 because index 1 holds the manager. The double is
			// truncated to int, so 10.8 stores 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.minStaticBatchingCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minStaticBatchingCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lightmapVisiableDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			float ret = obj.lightmapVisiableDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lightmapVisiableDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lightmapVisiableDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// Narrowing the Lua double to float can lose precision for values that need more
			// digits than a float holds.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lightmapVisiableDistance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lightmapVisiableDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lightmapUpdateInterval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			float ret = obj.lightmapUpdateInterval;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lightmapUpdateInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lightmapUpdateInterval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lightmapUpdateInterval = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lightmapUpdateInterval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_sceneLightmapGroups(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// The manager's array is handed to Push as it is. To replace the whole array from Lua,
			// use set_m_sceneLightmapGroups.
			calrivio.LightmapGroupData[] ret = obj.m_sceneLightmapGroups;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_sceneLightmapGroups on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_sceneLightmapGroups(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// CheckObjectArray converts the Lua value at index 2 into a LightmapGroupData array,
			// which then replaces the field as a whole.
			calrivio.LightmapGroupData[] arg0 = LuaInterface.ToLua.CheckObjectArray<calrivio.LightmapGroupData>(L, 2);
			obj.m_sceneLightmapGroups = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_sceneLightmapGroups on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vistaLightColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			UnityEngine.Color ret = obj.vistaLightColor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vistaLightColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vistaLightColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// ToColor converts the value at index 2 into a UnityEngine.Color. Color is a struct,
			// so the manager stores its own copy.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.vistaLightColor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vistaLightColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vistaLightMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			float ret = obj.vistaLightMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vistaLightMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vistaLightMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.vistaLightMultiplier = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vistaLightMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DebugViewTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			UnityEngine.Transform ret = obj.DebugViewTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DebugViewTransform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DebugViewTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// CheckObject makes sure the value at index 2 is a Transform before it is assigned.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			obj.DebugViewTransform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DebugViewTransform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStoped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			// There is no matching setter callback, so this value only flows from C# to Lua.
			bool ret = obj.isStoped;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStoped on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_paused(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.AdorningManager obj = (calrivio.AdorningManager)o;
			bool ret = obj.paused;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index paused on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoadingInited(System.IntPtr L)
	{
		try
		{
			// The property is static, so no receiver is read. The catch uses the plain
			// toluaL_exception form, without a nil-index message.
			bool ret = calrivio.AdorningManager.LoadingInited;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LoadingInited(System.IntPtr L)
	{
		try
		{
			// The value is taken from index 2, the same layout as the instance setters. Index 1 is
			// not read.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.AdorningManager.LoadingInited = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneLoaded(System.IntPtr L)
	{
		try
		{
			bool ret = calrivio.AdorningManager.SceneLoaded;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneLoaded(System.IntPtr L)
	{
		try
		{
			// Same layout as set_LoadingInited: the boolean is read from index 2.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			calrivio.AdorningManager.SceneLoaded = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
