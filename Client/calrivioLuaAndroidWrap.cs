/*
 * Exposes a static Lua library named calrivioLuaAndroid whose entries forward to the
 * calrivioLuaAndroid class. Through it, scripts can create classes and objects by name, call
 * instance or static methods with a table of arguments, read and write fields, check for an asset,
 * and read device properties. Every wrapper follows the same path: check the argument count,
 * convert each Lua stack slot to a C# value, make one call, push any result, and turn any
 * exception into a Lua error. Register must run once on a LuaState before scripts use the library.
 */
using LuaInterface;

public class calrivioLuaAndroidWrap
{
	/// <summary>
	/// BeginStaticLibs and EndStaticLibs must bracket the entries so each RegFunction and RegVar
	/// lands in the calrivioLuaAndroid table. The five RegVar entries pass null as the setter, so
	/// they are registered read-only.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("calrivioLuaAndroid");
		L.RegFunction("CreateClass", CreateClass);
		L.RegFunction("CreateObject", CreateObject);
		L.RegFunction("DisposeObject", DisposeObject);
		L.RegFunction("Call", Call);
		L.RegFunction("CallStatic", CallStatic);
		L.RegFunction("CallReturn", CallReturn);
		L.RegFunction("CallStaticReturn", CallStaticReturn);
		L.RegFunction("GetField", GetField);
		L.RegFunction("SetField", SetField);
		L.RegFunction("GetStaticField", GetStaticField);
		L.RegFunction("SetStaticField", SetStaticField);
		L.RegFunction("assetExists", assetExists);
		L.RegVar("unityPlayerActivity", get_unityPlayerActivity, null);
		L.RegVar("DeviceId_IMEI", get_DeviceId_IMEI, null);
		L.RegVar("SimSerialNumber", get_SimSerialNumber, null);
		L.RegVar("ANDROID_ID", get_ANDROID_ID, null);
		L.RegVar("SerialNumber_SN", get_SerialNumber_SN, null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets the native Lua runtime call this static method on AOT builds. Every
	/// wrapper in this file has it and returns the number of values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateClass(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects the call before any conversion unless exactly one argument
			// was passed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object o = calrivioLuaAndroid.CreateClass(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Every catch block in these wrappers hands the C# exception to toluaL_exception,
			// which raises it as a Lua error, and returns that result to the runtime so the
			// exception never crosses into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The values for the new object must come as a Lua table in slot 2. A plain value in
			// that slot fails the check.
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			object o = calrivioLuaAndroid.CreateObject(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// ToVarObject takes whatever Lua value is in slot 1 without checking its type, so any
			// value reaches DisposeObject, and DisposeObject alone decides what it accepts.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			calrivioLuaAndroid.DisposeObject(arg0);
			// Returning 0 tells Lua that the call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Call(System.IntPtr L)
	{
		try
		{
			// The shape is (target, name, argument table), and all three slots are required. A
			// call with no arguments still has to pass an empty table, {}, rather than omit it.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			calrivioLuaAndroid.Call(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallStatic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// As in Call, the first slot is read with ToVarObject, so its type is checked only
			// inside CallStatic.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			calrivioLuaAndroid.CallStatic(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallReturn(System.IntPtr L)
	{
		try
		{
			// A fourth string follows the argument table and is passed through unchanged. The
			// object returned by the call is pushed with ToLua.Push, so exactly one value comes
			// back to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			object o = calrivioLuaAndroid.CallReturn(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallStaticReturn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			object o = calrivioLuaAndroid.CallStaticReturn(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetField(System.IntPtr L)
	{
		try
		{
			// This takes a target and then two strings, passed in order. Unlike SetField it takes
			// no table, and it pushes the fetched object back.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object o = calrivioLuaAndroid.GetField(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetField(System.IntPtr L)
	{
		try
		{
			// There are four slots: target, two strings, and a Lua table in slot 4 that carries
			// the value. Nothing is pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaTable arg3 = LuaInterface.ToLua.CheckLuaTable(L, 4);
			calrivioLuaAndroid.SetField(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetStaticField(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object o = calrivioLuaAndroid.GetStaticField(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetStaticField(System.IntPtr L)
	{
		try
		{
			// This uses the same four-slot shape as SetField and also pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaTable arg3 = LuaInterface.ToLua.CheckLuaTable(L, 4);
			calrivioLuaAndroid.SetStaticField(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int assetExists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = calrivioLuaAndroid.assetExists(arg0);
			// The bool is pushed directly as a Lua boolean instead of going through ToLua.Push.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unityPlayerActivity(System.IntPtr L)
	{
		try
		{
			// The property is read again on every access from Lua, and this wrapper caches
			// nothing.
			object ret = calrivioLuaAndroid.unityPlayerActivity;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeviceId_IMEI(System.IntPtr L)
	{
		try
		{
			// This getter and the three identifier getters after it take no arguments and push a
			// string with lua_pushstring. Any exception the property throws becomes a Lua error.
			string ret = calrivioLuaAndroid.DeviceId_IMEI;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SimSerialNumber(System.IntPtr L)
	{
		try
		{
			string ret = calrivioLuaAndroid.SimSerialNumber;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ANDROID_ID(System.IntPtr L)
	{
		try
		{
			string ret = calrivioLuaAndroid.ANDROID_ID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SerialNumber_SN(System.IntPtr L)
	{
		try
		{
			string ret = calrivioLuaAndroid.SerialNumber_SN;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
