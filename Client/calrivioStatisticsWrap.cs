/*
 * Exposes calrivioStatistics to Lua as a library table. The table holds two callable functions, an
 * __eq entry, and eight properties. Register has to run on a LuaState before use. It creates each
 * delegate once and caches it in a static field, then registers functions with RegFunction and
 * properties with RegVar as getter and setter pairs, all between BeginStaticLibs and
 * EndStaticLibs. Two properties, m_QualitySetting_Depend and m_Auto_Setting, are instance members
 * read from the object in argument 1. Four boolean flags are static members that are read or
 * written directly, and averageFPS and maxFPS are static and read-only. Every callback turns C#
 * exceptions into Lua errors and returns the count of values it pushed.
 */
using LuaInterface;
using System;
using UnityEngine;
/// <summary>
/// Lua-facing wrapper that exposes calrivioStatistics as the library "calrivioStatistics". It
/// provides two functions, an __eq metamethod, and a set of properties registered with RegVar.
/// </summary>
public class calrivioStatisticsWrap
{
	/// <summary>
	/// This is the delegate cache, with one entry per function or accessor. averageFPS and maxFPS
	/// have no setter entry because both are registered read-only.
	/// </summary>
	private static LuaCSFunction printNetworkFunction;
	private static LuaCSFunction testInstantiateCostFunction;
	private static LuaCSFunction equalityFunction;
	private static LuaCSFunction getQualitySettingDependFunction;
	private static LuaCSFunction setQualitySettingDependFunction;
	private static LuaCSFunction getAutoSettingFunction;
	private static LuaCSFunction setAutoSettingFunction;
	private static LuaCSFunction getShowFPSFunction;
	private static LuaCSFunction setShowFPSFunction;
	private static LuaCSFunction getShowLuaCallCSharpFunction;
	private static LuaCSFunction setShowLuaCallCSharpFunction;
	private static LuaCSFunction getShowLuaGCFunction;
	private static LuaCSFunction setShowLuaGCFunction;
	private static LuaCSFunction getShowNetworkFunction;
	private static LuaCSFunction setShowNetworkFunction;
	private static LuaCSFunction getAverageFPSFunction;
	private static LuaCSFunction getMaxFPSFunction;
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("calrivioStatistics");
		LuaState printNetworkState = L;
		string printNetworkName = "PrintNetwork";
		if (printNetworkFunction == null)
		{
			printNetworkFunction = new LuaCSFunction(calrivioStatisticsWrap.PrintNetwork);
		}
		printNetworkState.RegFunction(printNetworkName, printNetworkFunction);
		LuaState testInstantiateCostState = L;
		string testInstantiateCostName = "TestInstantiateCost";
		if (testInstantiateCostFunction == null)
		{
			testInstantiateCostFunction = new LuaCSFunction(calrivioStatisticsWrap.TestInstantiateCost);
		}
		testInstantiateCostState.RegFunction(testInstantiateCostName, testInstantiateCostFunction);
		LuaState equalityState = L;
		// __eq is registered under its metamethod name beside the ordinary functions. Its callback
		// compares two UnityEngine.Object values.
		string equalityName = "__eq";
		if (equalityFunction == null)
		{
			equalityFunction = new LuaCSFunction(calrivioStatisticsWrap.op_Equality);
		}
		equalityState.RegFunction(equalityName, equalityFunction);
		LuaState qualitySettingDependState = L;
		string qualitySettingDependName = "m_QualitySetting_Depend";
		// The field is copied into a local first and replaced only when null, so get holds the
		// cached delegate either way. The (object) cast makes the null test a plain reference
		// comparison rather than a use of the delegate equality operator.
		LuaCSFunction get = calrivioStatisticsWrap.getQualitySettingDependFunction;
		if ((object)getQualitySettingDependFunction == null)
		{
			get = (calrivioStatisticsWrap.getQualitySettingDependFunction = new LuaCSFunction(calrivioStatisticsWrap.get_m_QualitySetting_Depend));
		}
		LuaCSFunction set = calrivioStatisticsWrap.setQualitySettingDependFunction;
		if ((object)setQualitySettingDependFunction == null)
		{
			set = (calrivioStatisticsWrap.setQualitySettingDependFunction = new LuaCSFunction(calrivioStatisticsWrap.set_m_QualitySetting_Depend));
		}
		// RegVar pairs a getter and a setter under one name. Lua reads of m_QualitySetting_Depend
		// go to get_m_QualitySetting_Depend, and Lua assignments go to
		// set_m_QualitySetting_Depend.
		qualitySettingDependState.RegVar(qualitySettingDependName, get, set);
		LuaState autoSettingState = L;
		string autoSettingName = "m_Auto_Setting";
		LuaCSFunction get2 = calrivioStatisticsWrap.getAutoSettingFunction;
		if ((object)getAutoSettingFunction == null)
		{
			get2 = (calrivioStatisticsWrap.getAutoSettingFunction = new LuaCSFunction(calrivioStatisticsWrap.get_m_Auto_Setting));
		}
		LuaCSFunction set2 = calrivioStatisticsWrap.setAutoSettingFunction;
		if ((object)setAutoSettingFunction == null)
		{
			set2 = (calrivioStatisticsWrap.setAutoSettingFunction = new LuaCSFunction(calrivioStatisticsWrap.set_m_Auto_Setting));
		}
		autoSettingState.RegVar(autoSettingName, get2, set2);
		LuaState showFPSState = L;
		string showFPSName = "showFPS";
		LuaCSFunction get3 = calrivioStatisticsWrap.getShowFPSFunction;
		if ((object)getShowFPSFunction == null)
		{
			get3 = (calrivioStatisticsWrap.getShowFPSFunction = new LuaCSFunction(calrivioStatisticsWrap.get_showFPS));
		}
		LuaCSFunction set3 = calrivioStatisticsWrap.setShowFPSFunction;
		if ((object)setShowFPSFunction == null)
		{
			set3 = (calrivioStatisticsWrap.setShowFPSFunction = new LuaCSFunction(calrivioStatisticsWrap.set_showFPS));
		}
		showFPSState.RegVar(showFPSName, get3, set3);
		LuaState showLuaCallCSharpState = L;
		string showLuaCallCSharpName = "showLuaCallCSharp";
		LuaCSFunction get4 = calrivioStatisticsWrap.getShowLuaCallCSharpFunction;
		if ((object)getShowLuaCallCSharpFunction == null)
		{
			get4 = (calrivioStatisticsWrap.getShowLuaCallCSharpFunction = new LuaCSFunction(calrivioStatisticsWrap.get_showLuaCallCSharp));
		}
		LuaCSFunction set4 = calrivioStatisticsWrap.setShowLuaCallCSharpFunction;
		if ((object)setShowLuaCallCSharpFunction == null)
		{
			set4 = (calrivioStatisticsWrap.setShowLuaCallCSharpFunction = new LuaCSFunction(calrivioStatisticsWrap.set_showLuaCallCSharp));
		}
		showLuaCallCSharpState.RegVar(showLuaCallCSharpName, get4, set4);
		LuaState showLuaGCState = L;
		string showLuaGCName = "showLuaGC";
		LuaCSFunction get5 = calrivioStatisticsWrap.getShowLuaGCFunction;
		if ((object)getShowLuaGCFunction == null)
		{
			get5 = (calrivioStatisticsWrap.getShowLuaGCFunction = new LuaCSFunction(calrivioStatisticsWrap.get_showLuaGC));
		}
		LuaCSFunction set5 = calrivioStatisticsWrap.setShowLuaGCFunction;
		if ((object)setShowLuaGCFunction == null)
		{
			set5 = (calrivioStatisticsWrap.setShowLuaGCFunction = new LuaCSFunction(calrivioStatisticsWrap.set_showLuaGC));
		}
		showLuaGCState.RegVar(showLuaGCName, get5, set5);
		LuaState showNetworkState = L;
		string showNetworkName = "showNetwork";
		LuaCSFunction get6 = calrivioStatisticsWrap.getShowNetworkFunction;
		if ((object)getShowNetworkFunction == null)
		{
			get6 = (calrivioStatisticsWrap.getShowNetworkFunction = new LuaCSFunction(calrivioStatisticsWrap.get_showNetwork));
		}
		LuaCSFunction set6 = calrivioStatisticsWrap.setShowNetworkFunction;
		if ((object)setShowNetworkFunction == null)
		{
			set6 = (calrivioStatisticsWrap.setShowNetworkFunction = new LuaCSFunction(calrivioStatisticsWrap.set_showNetwork));
		}
		showNetworkState.RegVar(showNetworkName, get6, set6);
		LuaState averageFPSState = L;
		string averageFPSName = "averageFPS";
		LuaCSFunction get7 = calrivioStatisticsWrap.getAverageFPSFunction;
		if ((object)getAverageFPSFunction == null)
		{
			get7 = (calrivioStatisticsWrap.getAverageFPSFunction = new LuaCSFunction(calrivioStatisticsWrap.get_averageFPS));
		}
		// Passing null as the setter registers averageFPS as read-only, with only get_averageFPS
		// wired up.
		averageFPSState.RegVar(averageFPSName, get7, null);
		LuaState maxFPSState = L;
		string maxFPSName = "maxFPS";
		LuaCSFunction get8 = calrivioStatisticsWrap.getMaxFPSFunction;
		if ((object)getMaxFPSFunction == null)
		{
			get8 = (calrivioStatisticsWrap.getMaxFPSFunction = new LuaCSFunction(calrivioStatisticsWrap.get_maxFPS));
		}
		// maxFPS is registered read-only in the same way as averageFPS.
		maxFPSState.RegVar(maxFPSName, get8, null);
		L.EndStaticLibs();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintNetwork(IntPtr L)
	{
		int result;
		try
		{
			// PrintNetwork requires zero arguments and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 0);
			calrivioStatistics.PrintNetwork();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TestInstantiateCost(IntPtr L)
	{
		int result;
		try
		{
			// Both arguments are required strings, path first and name second, and they are passed
			// on unchanged.
			ToLua.CheckArgsCount(L, 2);
			string path = ToLua.CheckString(L, 1);
			string name = ToLua.CheckString(L, 2);
			calrivioStatistics.TestInstantiateCost(path, name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both arguments are cast to UnityEngine.Object, so a non-nil value of another C# type
			// throws InvalidCastException, which becomes a Lua error. A nil argument becomes null.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as
			// equal to null. A destroyed object compared with nil therefore yields true, and two
			// nils also yield true.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	/// <summary>
	/// This is an instance field, so argument 1 must be the calrivioStatistics object itself. If it
	/// is nil, the cast yields null, the field access throws, and the "on a nil value" message is
	/// used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_QualitySetting_Depend(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass whatever ToObject returned to
		// toluaL_exception, which uses it to choose the error message.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioStatistics calrivioStatistics = (calrivioStatistics)o;
			DeviceLevelDefine.CheckType qualitySettingDepend = calrivioStatistics.m_QualitySetting_Depend;
			// The cast to Enum selects the Enum overload of ToLua.Push for the field value.
			ToLua.Push(L, (Enum)qualitySettingDepend);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index m_QualitySetting_Depend on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Auto_Setting(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// This follows the pattern of get_m_QualitySetting_Depend: argument 1 must be a
			// calrivioStatistics instance, and a non-nil value of another type fails the cast.
			o = ToLua.ToObject(L, 1);
			calrivioStatistics calrivioStatistics = (calrivioStatistics)o;
			bool m_Auto_Setting = calrivioStatistics.m_Auto_Setting;
			LuaDLL.lua_pushboolean(L, m_Auto_Setting);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Auto_Setting on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showFPS(IntPtr L)
	{
		int result;
		try
		{
			// This is a static member, so no object argument is read and the stack contents are
			// ignored.
			LuaDLL.lua_pushboolean(L, calrivioStatistics.showFPS);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showLuaCallCSharp(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, calrivioStatistics.showLuaCallCSharp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showLuaGC(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, calrivioStatistics.showLuaGC);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showNetwork(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, calrivioStatistics.showNetwork);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_averageFPS(IntPtr L)
	{
		int result;
		try
		{
			// lua_pushnumber takes a double, so averageFPS is widened first and Lua sees an
			// ordinary number.
			LuaDLL.lua_pushnumber(L, (double)calrivioStatistics.averageFPS);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxFPS(IntPtr L)
	{
		int result;
		try
		{
			// maxFPS is converted to double in the same way as averageFPS.
			LuaDLL.lua_pushnumber(L, (double)calrivioStatistics.maxFPS);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_QualitySetting_Depend(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioStatistics calrivioStatistics = (calrivioStatistics)o;
			// CheckObject requires argument 2 to be a DeviceLevelDefine.CheckType value. Any other
			// type raises an error before the field is written.
			DeviceLevelDefine.CheckType qualitySettingDepend = (DeviceLevelDefine.CheckType)ToLua.CheckObject(L, 2, typeof(DeviceLevelDefine.CheckType));
			calrivioStatistics.m_QualitySetting_Depend = qualitySettingDepend;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index m_QualitySetting_Depend on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Auto_Setting(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivioStatistics calrivioStatistics = (calrivioStatistics)o;
			// luaL_checkboolean accepts only a Lua boolean in argument 2, so assigning nil or 0
			// raises an error instead of storing false.
			bool m_Auto_Setting = LuaDLL.luaL_checkboolean(L, 2);
			calrivioStatistics.m_Auto_Setting = m_Auto_Setting;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Auto_Setting on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showFPS(IntPtr L)
	{
		int result;
		try
		{
			// Position 1 is never read; the assigned value is taken from position 2, and it must
			// be a boolean.
			bool showFPS = LuaDLL.luaL_checkboolean(L, 2);
			calrivioStatistics.showFPS = showFPS;
			result = 0;
		}
		catch (Exception e)
		{
			// The plain form of toluaL_exception is used here because a static setter has no
			// instance to pass along.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showLuaCallCSharp(IntPtr L)
	{
		int result;
		try
		{
			// As with showFPS, only argument 2 is read, and it must be a boolean.
			bool showLuaCallCSharp = LuaDLL.luaL_checkboolean(L, 2);
			calrivioStatistics.showLuaCallCSharp = showLuaCallCSharp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showLuaGC(IntPtr L)
	{
		int result;
		try
		{
			// Same rule: a boolean at position 2 is written straight to the static flag.
			bool showLuaGC = LuaDLL.luaL_checkboolean(L, 2);
			calrivioStatistics.showLuaGC = showLuaGC;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showNetwork(IntPtr L)
	{
		int result;
		try
		{
			// A non-boolean at position 2 raises an error, and showNetwork keeps its previous
			// value.
			bool showNetwork = LuaDLL.luaL_checkboolean(L, 2);
			calrivioStatistics.showNetwork = showNetwork;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
