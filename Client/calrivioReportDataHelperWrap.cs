/*
 * Binds thirteen static operations of calrivioReportDataHelper into a Lua library table so that
 * Lua scripts can call them by name. Register has to run on a LuaState before scripts use the
 * table: it opens the library with BeginStaticLibs, adds one delegate per name with RegFunction,
 * and closes it with EndStaticLibs. Each callback first checks the Lua stack for the argument
 * count and then the type at each position. It converts the values to C# types, calls the matching
 * helper method, and returns how many values it pushed: 1 for isVALID and 0 for all the others.
 * Any C# exception raised inside a callback's try block becomes a Lua error through
 * toluaL_exception, so it does not cross back into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua-facing wrapper that exposes the static members of calrivioReportDataHelper as the global
/// library "calrivioReportDataHelper". Each entry point reads its arguments from the Lua stack,
/// forwards them, and returns the number of values pushed back.
/// </summary>
public class calrivioReportDataHelperWrap
{
	/// <summary>
	/// Cached delegates, one for each exposed function. Each is created on the first Register call
	/// and reused on any later call. Holding it in a static field keeps the delegate referenced for
	/// as long as native Lua may call through it.
	/// </summary>
	private static LuaCSFunction isVALIDFunction;
	private static LuaCSFunction createRoleFunction;
	private static LuaCSFunction loginFunction;
	private static LuaCSFunction updateNameFunction;
	private static LuaCSFunction registerSuperPropertiesFunction;
	private static LuaCSFunction clearSuperPropertiesFunction;
	private static LuaCSFunction levelUpFunction;
	private static LuaCSFunction vipLevelUpFunction;
	private static LuaCSFunction trackFunction;
	private static LuaCSFunction profileAppendFunction;
	private static LuaCSFunction profileIncrementFunction;
	private static LuaCSFunction profileSetFunction;
	private static LuaCSFunction profileSetOnceFunction;
	/// <summary>
	/// Every RegFunction call must fall between BeginStaticLibs and EndStaticLibs so that the names
	/// land in the calrivioReportDataHelper table. The strings here are the names Lua scripts call,
	/// so renaming one changes the script-side API.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("calrivioReportDataHelper");
		LuaState isVALIDState = L;
		string isVALIDName = "isVALID";
		if (isVALIDFunction == null)
		{
			isVALIDFunction = new LuaCSFunction(calrivioReportDataHelperWrap.isVALID);
		}
		isVALIDState.RegFunction(isVALIDName, isVALIDFunction);
		LuaState createRoleState = L;
		string createRoleName = "createRole";
		if (createRoleFunction == null)
		{
			createRoleFunction = new LuaCSFunction(calrivioReportDataHelperWrap.createRole);
		}
		createRoleState.RegFunction(createRoleName, createRoleFunction);
		LuaState loginState = L;
		string loginName = "login";
		if (loginFunction == null)
		{
			loginFunction = new LuaCSFunction(calrivioReportDataHelperWrap.login);
		}
		loginState.RegFunction(loginName, loginFunction);
		LuaState updateNameState = L;
		string updateNameName = "updateName";
		if (updateNameFunction == null)
		{
			updateNameFunction = new LuaCSFunction(calrivioReportDataHelperWrap.updateName);
		}
		updateNameState.RegFunction(updateNameName, updateNameFunction);
		LuaState registerSuperPropertiesState = L;
		string registerSuperPropertiesName = "registerSuperProperties";
		if (registerSuperPropertiesFunction == null)
		{
			registerSuperPropertiesFunction = new LuaCSFunction(calrivioReportDataHelperWrap.registerSuperProperties);
		}
		registerSuperPropertiesState.RegFunction(registerSuperPropertiesName, registerSuperPropertiesFunction);
		LuaState clearSuperPropertiesState = L;
		string clearSuperPropertiesName = "clearSuperProperties";
		if (clearSuperPropertiesFunction == null)
		{
			clearSuperPropertiesFunction = new LuaCSFunction(calrivioReportDataHelperWrap.clearSuperProperties);
		}
		clearSuperPropertiesState.RegFunction(clearSuperPropertiesName, clearSuperPropertiesFunction);
		LuaState levelUpState = L;
		string levelUpName = "levelUp";
		if (levelUpFunction == null)
		{
			levelUpFunction = new LuaCSFunction(calrivioReportDataHelperWrap.levelUp);
		}
		levelUpState.RegFunction(levelUpName, levelUpFunction);
		LuaState vipLevelUpState = L;
		string vipLevelUpName = "vipLevelUp";
		if (vipLevelUpFunction == null)
		{
			vipLevelUpFunction = new LuaCSFunction(calrivioReportDataHelperWrap.vipLevelUp);
		}
		vipLevelUpState.RegFunction(vipLevelUpName, vipLevelUpFunction);
		LuaState trackState = L;
		string trackName = "track";
		if (trackFunction == null)
		{
			trackFunction = new LuaCSFunction(calrivioReportDataHelperWrap.track);
		}
		trackState.RegFunction(trackName, trackFunction);
		LuaState profileAppendState = L;
		string profileAppendName = "profileAppend";
		if (profileAppendFunction == null)
		{
			profileAppendFunction = new LuaCSFunction(calrivioReportDataHelperWrap.profileAppend);
		}
		profileAppendState.RegFunction(profileAppendName, profileAppendFunction);
		LuaState profileIncrementState = L;
		string profileIncrementName = "profileIncrement";
		if (profileIncrementFunction == null)
		{
			profileIncrementFunction = new LuaCSFunction(calrivioReportDataHelperWrap.profileIncrement);
		}
		profileIncrementState.RegFunction(profileIncrementName, profileIncrementFunction);
		LuaState profileSetState = L;
		string profileSetName = "profileSet";
		if (profileSetFunction == null)
		{
			profileSetFunction = new LuaCSFunction(calrivioReportDataHelperWrap.profileSet);
		}
		profileSetState.RegFunction(profileSetName, profileSetFunction);
		LuaState profileSetOnceState = L;
		string profileSetOnceName = "profileSetOnce";
		if (profileSetOnceFunction == null)
		{
			profileSetOnceFunction = new LuaCSFunction(calrivioReportDataHelperWrap.profileSetOnce);
		}
		profileSetOnceState.RegFunction(profileSetOnceName, profileSetOnceFunction);
		L.EndStaticLibs();
	}
	/// <summary>
	/// The attribute marks the static method as callable from native code under ahead-of-time
	/// compilation. Every callback below carries it and keeps the (IntPtr) to int signature that
	/// LuaCSFunction requires.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isVALID(IntPtr L)
	{
		int result;
		try
		{
			// Exactly zero arguments are accepted, so calling isVALID(x) from Lua raises an error
			// rather than ignoring x.
			ToLua.CheckArgsCount(L, 0);
			bool b = calrivioReportDataHelper.isVALID();
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so the Lua caller receives a single return value.
			result = 1;
		}
		catch (Exception e)
		{
			// The exception is turned into a Lua error, and the integer from toluaL_exception is
			// passed straight back to Lua. Every other callback ends the same way.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int createRole(IntPtr L)
	{
		int result;
		try
		{
			// Positions are fixed: 1 serverId, 2 serverName, 3 vipLevel, 4 guildId, 5 guildLevel,
			// 6 power, 7 vipFlag, 8 fairyLevel, 9 fairyGuildName. If Lua passes two same-typed
			// values in swapped order, they go to the wrong parameters with no error.
			ToLua.CheckArgsCount(L, 9);
			// luaL_checknumber yields a double, and the (int) cast truncates toward zero, so 12.9
			// becomes 12 and -3.5 becomes -3. In the default unchecked context, a value outside
			// the int range gives an unspecified result.
			int serverId = (int)LuaDLL.luaL_checknumber(L, 1);
			string serverName = ToLua.CheckString(L, 2);
			int vipLevel = (int)LuaDLL.luaL_checknumber(L, 3);
			string guildId = ToLua.CheckString(L, 4);
			int guildLevel = (int)LuaDLL.luaL_checknumber(L, 5);
			int power = (int)LuaDLL.luaL_checknumber(L, 6);
			int vipFlag = (int)LuaDLL.luaL_checknumber(L, 7);
			int fairyLevel = (int)LuaDLL.luaL_checknumber(L, 8);
			string fairyGuildName = ToLua.CheckString(L, 9);
			calrivioReportDataHelper.createRole(serverId, serverName, vipLevel, guildId, guildLevel, power, vipFlag, fairyLevel, fairyGuildName);
			// Nothing was pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int login(IntPtr L)
	{
		int result;
		try
		{
			// login takes createRole's fields without serverName, vipFlag and fairyGuildName, in
			// this order: serverId, vipLevel, guildId, guildLevel, power, fairyLevel.
			ToLua.CheckArgsCount(L, 6);
			int serverId = (int)LuaDLL.luaL_checknumber(L, 1);
			int vipLevel = (int)LuaDLL.luaL_checknumber(L, 2);
			string guildId = ToLua.CheckString(L, 3);
			int guildLevel = (int)LuaDLL.luaL_checknumber(L, 4);
			int power = (int)LuaDLL.luaL_checknumber(L, 5);
			int fairyLevel = (int)LuaDLL.luaL_checknumber(L, 6);
			calrivioReportDataHelper.login(serverId, vipLevel, guildId, guildLevel, power, fairyLevel);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int updateName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single required string is passed to the helper unchanged.
			string name = ToLua.CheckString(L, 1);
			calrivioReportDataHelper.updateName(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int registerSuperProperties(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The string is forwarded unparsed, so any JSON problem only surfaces inside
			// calrivioReportDataHelper.
			string superPropertiesJSONString = ToLua.CheckString(L, 1);
			calrivioReportDataHelper.registerSuperProperties(superPropertiesJSONString);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clearSuperProperties(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments are required here too; an extra argument raises an error instead of
			// being ignored.
			ToLua.CheckArgsCount(L, 0);
			calrivioReportDataHelper.clearSuperProperties();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int levelUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This uses the same truncating conversion as createRole, so a level of 10.6 arrives
			// as 10.
			int level = (int)LuaDLL.luaL_checknumber(L, 1);
			calrivioReportDataHelper.levelUp(level);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int vipLevelUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int vipLevel = (int)LuaDLL.luaL_checknumber(L, 1);
			calrivioReportDataHelper.vipLevelUp(vipLevel);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int track(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The event name comes first and the JSON properties text second. Both are plain
			// strings, so a Lua table must be encoded before the call.
			string eventName = ToLua.CheckString(L, 1);
			string propertiesJSONString = ToLua.CheckString(L, 2);
			calrivioReportDataHelper.track(eventName, propertiesJSONString);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int profileAppend(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string property = ToLua.CheckString(L, 1);
			// Argument 2 is JSON text, not a Lua table, and it is forwarded as is.
			string propertyJSONString = ToLua.CheckString(L, 2);
			calrivioReportDataHelper.profileAppend(property, propertyJSONString);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int profileIncrement(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string property = ToLua.CheckString(L, 1);
			// tolua_checkint64 reads a 64-bit integer directly. Unlike the int arguments elsewhere
			// in this file, the value is not narrowed through a double-to-int cast.
			long value = LuaDLL.tolua_checkint64(L, 2);
			calrivioReportDataHelper.profileIncrement(property, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int profileSet(IntPtr L)
	{
		int result;
		try
		{
			// Lua has no static signatures, so the overload is chosen at run time from the
			// argument count and the type of argument 2.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// With one argument, it must be a JSON string that carries several properties at
				// once.
				string propertiesJSONString = ToLua.CheckString(L, 1);
                calrivioReportDataHelper.profileSet(propertiesJSONString);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<bool>(L, 2))
			{
				// Branches are tested in the order bool, double, string, long, and the first match
				// wins. A Lua number passes the double check, so profileSet("gold", 5) reaches the
				// double overload with 5.0. The long branch is reached only for values the double
				// check rejects. The key in argument 1 is checked only after a branch is chosen,
				// so a non-string key raises an error even when the value is valid.
				string property = ToLua.CheckString(L, 1);
				// No further type check is needed, because CheckTypes<bool> has already matched
				// argument 2.
				bool value = LuaDLL.lua_toboolean(L, 2);
                calrivioReportDataHelper.profileSet(property, value);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<double>(L, 2))
			{
				string property2 = ToLua.CheckString(L, 1);
				double value2 = (double)LuaDLL.lua_tonumber(L, 2);
                calrivioReportDataHelper.profileSet(property2, value2);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				string property3 = ToLua.CheckString(L, 1);
				// ToString is used instead of CheckString because CheckTypes<string> has already
				// accepted argument 2.
				string value3 = ToLua.ToString(L, 2);
                calrivioReportDataHelper.profileSet(property3, value3);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<long>(L, 2))
			{
				string property4 = ToLua.CheckString(L, 1);
				long value4 = LuaDLL.tolua_toint64(L, 2);
                calrivioReportDataHelper.profileSet(property4, value4);
                result = 0;
			}
			else
			{
				// Any other count, such as 0 or 3, or a second argument matching none of the four
				// types, such as a table, ends here with a Lua error that names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivioReportDataHelper.profileSet");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int profileSetOnce(IntPtr L)
	{
		int result;
		try
		{
			// This dispatch matches profileSet: the same counts, the same type order and the same
			// fallback. Changing one without the other makes the two Lua functions accept
			// different argument shapes.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				string propertiesJSONString = ToLua.CheckString(L, 1);
                calrivioReportDataHelper.profileSetOnce(propertiesJSONString);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<bool>(L, 2))
			{
				string property = ToLua.CheckString(L, 1);
				bool value = LuaDLL.lua_toboolean(L, 2);
                calrivioReportDataHelper.profileSetOnce(property, value);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<double>(L, 2))
			{
				string property2 = ToLua.CheckString(L, 1);
				double value2 = (double)LuaDLL.lua_tonumber(L, 2);
                calrivioReportDataHelper.profileSetOnce(property2, value2);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				string property3 = ToLua.CheckString(L, 1);
				string value3 = ToLua.ToString(L, 2);
                calrivioReportDataHelper.profileSetOnce(property3, value3);
                result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<long>(L, 2))
			{
				string property4 = ToLua.CheckString(L, 1);
				long value4 = LuaDLL.tolua_toint64(L, 2);
                calrivioReportDataHelper.profileSetOnce(property4, value4);
                result = 0;
			}
			else
			{
				// The error message names profileSetOnce, so a failure can be told apart from the
				// matching one in profileSet.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivioReportDataHelper.profileSetOnce");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
