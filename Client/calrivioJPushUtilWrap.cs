/// <summary>
/// Exposes calrivioJPushUtil's static methods to Lua scripts through the tolua LuaInterface
/// bindings. Register opens a static library table, binds each script-visible name to a private
/// wrapper, and closes the table, so it has to run on a LuaState before any script can call these
/// names. Each wrapper follows the same path: it checks the exact argument count, converts each
/// stack slot by position to a C# type, calls the matching calrivioJPushUtil method, pushes any
/// result, and returns how many values it pushed. The class keeps no state of its own, and every
/// call goes straight through to calrivioJPushUtil.
/// </summary>
public class calrivioJPushUtilWrap {
	/// <summary>
	/// Every RegFunction call must sit between BeginStaticLibs and EndStaticLibs, because those two
	/// calls open and close the library table that the functions are stored in; a new wrapper has
	/// to be added inside that span to become visible to scripts.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Scripts reach these functions through the global table named "calrivioJPushUtil", under
		// the same names as the C# methods, so renaming a string here breaks every script that
		// calls it.
		L.BeginStaticLibs("calrivioJPushUtil");
		L.RegFunction("SetDebug", SetDebug);
		L.RegFunction("GetRegistrationId", GetRegistrationId);
		L.RegFunction("GetAllTags", GetAllTags);
		L.RegFunction("GetAlias", GetAlias);
		L.RegFunction("SetTags", SetTags);
		L.RegFunction("AddTags", AddTags);
		L.RegFunction("DeleteTags", DeleteTags);
		L.RegFunction("CleanTags", CleanTags);
		L.RegFunction("SetAlias", SetAlias);
		L.RegFunction("DeleteAlias", DeleteAlias);
		L.RegFunction("StopPush", StopPush);
		L.RegFunction("ResumePush", ResumePush);
		L.RegFunction("IsPushStopped", IsPushStopped);
		L.RegFunction("SetPushTime", SetPushTime);
		L.RegFunction("SetSilenceTime", SetSilenceTime);
		L.RegFunction("SetLatestNotificationNumber", SetLatestNotificationNumber);
		L.RegFunction("AddLocalNotification", AddLocalNotification);
		L.RegFunction("AddLocalNotificationByDate", AddLocalNotificationByDate);
		L.RegFunction("RemoveLocalNotification", RemoveLocalNotification);
		L.RegFunction("ClearNotificationById", ClearNotificationById);
		L.RegFunction("GetConnectionState", GetConnectionState);
		L.RegFunction("ClearAllNotifications", ClearAllNotifications);
		L.RegFunction("ClearLocalNotifications", ClearLocalNotifications);
		L.RegFunction("SendLocalNotification", SendLocalNotification);
		L.RegFunction("SetLocalNotification", SetLocalNotification);
		L.RegFunction("DeleteLocalNotificationWithIdentifierKey", DeleteLocalNotificationWithIdentifierKey);
		L.RegFunction("SetApplicationIconBadgeNumber", SetApplicationIconBadgeNumber);
		L.RegFunction("GetApplicationIconBadgeNumber", GetApplicationIconBadgeNumber);
		L.RegFunction("RequestPermission", RequestPermission);
		L.RegFunction("SetBadge", SetBadge);
		L.RegFunction("ResetBadge", ResetBadge);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks a static method that native Lua code calls back into, which a method
	/// passed as a LuaCSFunction needs under ahead-of-time compilation such as IL2CPP; every
	/// wrapper below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDebug(System.IntPtr L) {
		try {
			// CheckArgsCount demands exactly this many arguments, so omitting one fails the call
			// instead of letting the values shift. Colon syntax adds the library table as an extra
			// first argument, so it also fails.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			calrivioJPushUtil.SetDebug(arg0);
			// Returning 0 tells Lua that the function pushed no results, so the script gets no
			// value back from the call.
			return 0;
		}
		catch (System.Exception e) {
			// Any exception from the argument checks or from calrivioJPushUtil is caught here and
			// handed to toluaL_exception, and the wrapper returns that call's result, so the
			// exception does not unwind through the native Lua frames; every wrapper ends this
			// way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRegistrationId(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = calrivioJPushUtil.GetRegistrationId();
			// The string result is pushed onto the Lua stack, and returning 1 makes it the single
			// value the script receives, so the push and the returned count must change together.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllTags(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double, and the cast truncates it toward zero: 3.9 arrives
			// as 3 and -2.5 as -2. A non-number argument fails the check instead. Every integer
			// argument in this class is converted this way.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivioJPushUtil.GetAllTags(arg0);
			// Nothing is pushed, so whatever calrivioJPushUtil.GetAllTags produces does not come
			// back to the script as a return value of this call.
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAlias(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// As with GetAllTags, the wrapper returns 0, so the script gets no value back from
			// this call.
			calrivioJPushUtil.GetAlias(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTags(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 is converted before slot 2, so a non-number in the first position fails
			// before the array in the second is examined.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Argument 2 must be a Lua value that CheckStringArray accepts as a string array, or
			// the call raises a Lua error before anything reaches calrivioJPushUtil.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			calrivioJPushUtil.SetTags(arg0, arg1);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddTags(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// AddTags takes the same two arguments as SetTags, an integer followed by a string
			// array, and uses the same array conversion.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			calrivioJPushUtil.AddTags(arg0, arg1);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteTags(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// DeleteTags has the same argument shape as SetTags and AddTags, so all three wrappers
			// must change together if that shape changes.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			calrivioJPushUtil.DeleteTags(arg0, arg1);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CleanTags(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CleanTags passes only the integer, and no array is read.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivioJPushUtil.CleanTags(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAlias(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Argument 2 goes through CheckString; the integer in slot 1 is read and checked
			// first.
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivioJPushUtil.SetAlias(arg0, arg1);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteAlias(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivioJPushUtil.DeleteAlias(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopPush(System.IntPtr L) {
		try {
			// With a count of zero, any argument at all fails the check, including the table that
			// colon syntax would pass.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivioJPushUtil.StopPush();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResumePush(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivioJPushUtil.ResumePush();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPushStopped(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The boolean is pushed as a Lua boolean, and returning 1 makes it the call's only
			// result.
			bool o = calrivioJPushUtil.IsPushStopped();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPushTime(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Unlike most wrappers here, the string comes first and two integers follow, matching
			// the parameter order of calrivioJPushUtil.SetPushTime.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			calrivioJPushUtil.SetPushTime(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSilenceTime(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// All four arguments are plain integers, so neither the count check nor the type
			// checks can catch them passed in the wrong order.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			calrivioJPushUtil.SetSilenceTime(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLatestNotificationNumber(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The single integer is truncated like every other number argument before it reaches
			// calrivioJPushUtil.
			calrivioJPushUtil.SetLatestNotificationNumber(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLocalNotification(System.IntPtr L) {
		try {
			// Six arguments are read by position as number, string, string, number, number,
			// string; a script must supply them in exactly that order.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			string arg5 = LuaInterface.ToLua.CheckString(L, 6);
			calrivioJPushUtil.AddLocalNotification(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLocalNotificationByDate(System.IntPtr L) {
		try {
			// Eleven arguments are read by position: one number, two strings, seven numbers, then
			// one string. Swapping any two of the seven numbers still passes every check, so the
			// order must match calrivioJPushUtil.AddLocalNotificationByDate.
			LuaInterface.ToLua.CheckArgsCount(L, 11);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			int arg7 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			int arg8 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			int arg9 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			string arg10 = LuaInterface.ToLua.CheckString(L, 11);
			// The eleven converted values are passed on in the same order they were read, from
			// arg0 through arg10.
			calrivioJPushUtil.AddLocalNotificationByDate(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveLocalNotification(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// RemoveLocalNotification takes one integer and returns nothing to the script.
			calrivioJPushUtil.RemoveLocalNotification(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearNotificationById(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// ClearNotificationById also passes one truncated integer and returns nothing to the
			// script.
			calrivioJPushUtil.ClearNotificationById(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetConnectionState(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The boolean result is pushed the same way as in IsPushStopped.
			bool o = calrivioJPushUtil.GetConnectionState();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllNotifications(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// ClearAllNotifications takes no arguments and returns nothing to the script.
			calrivioJPushUtil.ClearAllNotifications();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearLocalNotifications(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// ClearLocalNotifications has the same zero-argument shape as ClearAllNotifications.
			calrivioJPushUtil.ClearLocalNotifications();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendLocalNotification(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The only argument must convert under CheckString.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioJPushUtil.SendLocalNotification(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalNotification(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// The argument types alternate as number, string, number, string. Passing a string in
			// a number slot fails the check, but a number in a string slot depends on what
			// CheckString accepts.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			calrivioJPushUtil.SetLocalNotification(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteLocalNotificationWithIdentifierKey(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The only argument is read with CheckString and passed on unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			calrivioJPushUtil.DeleteLocalNotificationWithIdentifierKey(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetApplicationIconBadgeNumber(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The integer is truncated before the call, so 2.7 sets 2.
			calrivioJPushUtil.SetApplicationIconBadgeNumber(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetApplicationIconBadgeNumber(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = calrivioJPushUtil.GetApplicationIconBadgeNumber();
			// The int result is pushed with lua_pushinteger, and returning 1 makes it the single
			// value the script receives.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RequestPermission(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// RequestPermission takes no arguments and returns nothing, so the script learns
			// nothing about the outcome from this call.
			calrivioJPushUtil.RequestPermission();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBadge(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// SetBadge takes one truncated integer, the same shape as
			// SetApplicationIconBadgeNumber, but it calls a different calrivioJPushUtil method.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivioJPushUtil.SetBadge(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetBadge(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// ResetBadge takes no arguments and returns nothing to the script.
			calrivioJPushUtil.ResetBadge();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
