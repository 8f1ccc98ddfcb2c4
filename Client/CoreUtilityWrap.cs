/*
 * Publishes the static helpers of CoreUtility to Lua as a library named CoreUtility. Every
 * function callback checks the exact argument count and converts each stack slot to the C#
 * parameter type. It then calls the CoreUtility member, pushes its result and returns the number
 * of values pushed. Any exception becomes a Lua error through toluaL_exception. The fields
 * onAutoSleepStateChanged and autoSleepTime are readable and writable from Lua. The facts
 * isDebugBuild, systemMemorySize, Now and NowTickCount have a null setter, which leaves Lua no
 * write path to them.
 */
using LuaInterface;

public class CoreUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar below sits between BeginStaticLibs and EndStaticLibs so
		// that all land in the one CoreUtility table.
		L.BeginStaticLibs("CoreUtility");
		L.RegFunction("MaskTst", MaskTst);
		L.RegFunction("MaskSet", MaskSet);
		L.RegFunction("MaskClr", MaskClr);
		L.RegFunction("setGameObject_layer", setGameObject_layer);
		L.RegFunction("clearLocalTransform", clearLocalTransform);
		L.RegFunction("IsParent", IsParent);
		L.RegFunction("GetTopObject", GetTopObject);
		L.RegFunction("FindCameraForLayer", FindCameraForLayer);
		L.RegFunction("FindCameraForLayerAndClearFlags", FindCameraForLayerAndClearFlags);
		L.RegFunction("FindSpecificLayerCamera", FindSpecificLayerCamera);
		L.RegFunction("HasDebugOption", HasDebugOption);
		L.RegFunction("IsLowMemoryDevice", IsLowMemoryDevice);
		L.RegFunction("IsMiniClient", IsMiniClient);
		L.RegFunction("GetChannelId", GetChannelId);
		L.RegFunction("UniBytesToStringSafe", UniBytesToStringSafe);
		L.RegFunction("Utf8BytesToStringSafe", Utf8BytesToStringSafe);
		L.RegFunction("CheckAndCreateFolder", CheckAndCreateFolder);
		L.RegFunction("FileMD5", FileMD5);
		L.RegFunction("CalcMD5", CalcMD5);
		L.RegFunction("Unzip", Unzip);
		L.RegFunction("LoadBytesResource", LoadBytesResource);
		L.RegFunction("SetCsvCacheClear", SetCsvCacheClear);
		L.RegFunction("SetAppQuiting", SetAppQuiting);
		L.RegFunction("StartPreupdate", StartPreupdate);
		L.RegFunction("StopPreupdate", StopPreupdate);
		L.RegFunction("ProfBegin", ProfBegin);
		L.RegFunction("ProfEnd", ProfEnd);
		L.RegFunction("CheckNetworkReachableAsync", CheckNetworkReachableAsync);
		L.RegVar("onAutoSleepStateChanged", get_onAutoSleepStateChanged, set_onAutoSleepStateChanged);
		L.RegVar("autoSleepTime", get_autoSleepTime, set_autoSleepTime);
		L.RegVar("isDebugBuild", get_isDebugBuild, null);
		L.RegVar("systemMemorySize", get_systemMemorySize, null);
		L.RegVar("Now", get_Now, null);
		L.RegVar("NowTickCount", get_NowTickCount, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MaskTst(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The mask and bit arrive as Lua numbers and are truncated by the casts. CoreUtility
			// yields an empty bit for numbers outside 0..31, so a test of bit -1, an unset layer,
			// is false.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = CoreUtility.MaskTst(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MaskSet(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Example: MaskSet(4, 0) returns 5, while MaskSet(4, 32) returns 4 unchanged because
			// bit 32 maps to an empty mask.
			uint o = CoreUtility.MaskSet(arg0, arg1);
			// The uint result is pushed as a Lua number, which holds every 32-bit value exactly.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MaskClr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Example: MaskClr(5, 2) clears the bit worth 4 and returns 1.
			uint o = CoreUtility.MaskClr(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setGameObject_layer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Sets the layer on this Transform's GameObject and recursively on every descendant; a
			// null Transform does nothing.
			CoreUtility.setGameObject_layer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int clearLocalTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			// Resets local position to zero, rotation to identity and scale to one.
			CoreUtility.clearLocalTransform(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			// True when the second Transform is the first itself or any descendant; the walk
			// climbs from arg1 through its parents until it meets arg0 or runs past the root.
			bool o = CoreUtility.IsParent(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTopObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Looks the name up with GameObject.Find but yields nil when the match has a parent,
			// so only root objects come back.
			UnityEngine.GameObject o = CoreUtility.GetTopObject(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindCameraForLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The first camera in Camera.allCameras whose culling mask includes the layer, or nil
			// when none does.
			UnityEngine.Camera o = CoreUtility.FindCameraForLayer(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindCameraForLayerAndClearFlags(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.CameraClearFlags arg1 = (UnityEngine.CameraClearFlags)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.CameraClearFlags));
			// Both the clear flags and the layer must match; the first such camera in
			// Camera.allCameras wins.
			UnityEngine.Camera o = CoreUtility.FindCameraForLayerAndClearFlags(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindSpecificLayerCamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Needs the culling mask to equal the layer's single bit, so a camera that also
			// renders other layers is skipped. For a layer outside 0..31 the wanted mask is 0,
			// which matches a camera that renders nothing.
			UnityEngine.Camera o = CoreUtility.FindSpecificLayerCamera(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasDebugOption(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The option is a bit number in the DebugOption ini value: with DebugOption 5, binary
			// 101, options 0 and 2 are on and option 1 is off.
			bool o = CoreUtility.HasDebugOption(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsLowMemoryDevice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// A device reporting 2048 MB or less counts as low memory; one with 3072 MB does not.
			bool o = CoreUtility.IsLowMemoryDevice();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsMiniClient(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// True for any nonzero MiniClient value in the game ini; a missing key reads as 0 and
			// gives false.
			bool o = CoreUtility.IsMiniClient();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChannelId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// ChannelId from the game ini, 0 when the key is missing.
			int o = CoreUtility.GetChannelId();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UniBytesToStringSafe(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Offset and count are clipped to the buffer and the count is rounded down to whole
			// UTF-16 units. The text then ends at the first two-byte zero. Example: a 10-byte
			// buffer with offset 4 and count 9 gives min(9, 6) = 6 bytes, at most three
			// characters. A negative offset, an offset at or past the end, or a count of zero or
			// less gives an empty string.
			string o = CoreUtility.UniBytesToStringSafe(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Utf8BytesToStringSafe(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Same clipping as the UTF-16 case but without rounding to even, and the text ends at
			// the first zero byte.
			string o = CoreUtility.Utf8BytesToStringSafe(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckAndCreateFolder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// False for an empty path, or when creation throws, in which case the exception is
			// logged; true when the folder exists or was just created.
			bool o = CoreUtility.CheckAndCreateFolder(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FileMD5(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// FileMD5 gives the lowercase hex digest, or null for a missing or unreadable file,
			// and that null is handed to lua_pushstring as is.
			string o = CoreUtility.FileMD5(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CalcMD5(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.Stream arg0 = (System.IO.Stream)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.Stream));
			// A seekable stream is rewound first, so the digest covers the whole stream rather
			// than only what follows the current position; a non-seekable stream is hashed from
			// where it stands.
			string o = CoreUtility.CalcMD5(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Unzip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			// An empty entry name picks the first file entry in the archive. The destination
			// folder is created when needed and an existing file is overwritten. The result is
			// false when no entry matches or anything throws.
			bool o = CoreUtility.Unzip(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadBytesResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Null, pushed as is, when Resources holds no TextAsset of that name.
			byte[] o = CoreUtility.LoadBytesResource(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCsvCacheClear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			// Handlers are keyed by name, so a second call with the same name replaces the earlier
			// action.
			CoreUtility.SetCsvCacheClear(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAppQuiting(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Only raises a flag inside CoreUtility; nothing else happens in this call.
			CoreUtility.SetAppQuiting();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartPreupdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			CoreUtility.StartPreupdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopPreupdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			CoreUtility.StopPreupdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ProfBegin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Begin and End pair by name, as calrivioProfilerScope does with Begin in its
			// constructor and End in Dispose.
			CoreUtility.ProfBegin(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ProfEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			CoreUtility.ProfEnd(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckNetworkReachableAsync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Action<bool> arg0 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 1);
			// Reachability is sampled at this moment, but the callback runs later through
			// calrivioGTimer.DelayCall with zero delay, so Lua never gets the answer during this
			// call.
			CoreUtility.CheckNetworkReachableAsync(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onAutoSleepStateChanged(System.IntPtr L)
	{
		try
		{
			// A static field, so no target object is read from the stack.
			System.Action<bool> ret = CoreUtility.onAutoSleepStateChanged;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onAutoSleepStateChanged(System.IntPtr L)
	{
		try
		{
			// The new value is read from slot 2 and slot 1 is not read. Assigning replaces any
			// handler set earlier, whether from Lua or from C#.
			System.Action<bool> arg0 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 2);
			CoreUtility.onAutoSleepStateChanged = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoSleepTime(System.IntPtr L)
	{
		try
		{
			// Idle seconds before onAutoSleepStateChanged is called with true; the value starts at
			// 300.
			float ret = CoreUtility.autoSleepTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoSleepTime(System.IntPtr L)
	{
		try
		{
			// The Lua double is narrowed to float on assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			CoreUtility.autoSleepTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDebugBuild(System.IntPtr L)
	{
		try
		{
			// Read from Debug.isDebugBuild on every access rather than stored.
			bool ret = CoreUtility.isDebugBuild;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_systemMemorySize(System.IntPtr L)
	{
		try
		{
			// SystemInfo reports this in megabytes; IsLowMemoryDevice compares it against 2048.
			int ret = CoreUtility.systemMemorySize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Now(System.IntPtr L)
	{
		try
		{
			// Real seconds since startup, unaffected by Time.timeScale.
			float ret = CoreUtility.Now;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NowTickCount(System.IntPtr L)
	{
		try
		{
			// Environment.TickCount reinterpreted as uint: a signed -1 reads as 4294967295, so the
			// value climbs to that maximum, then wraps to 0, and Lua always receives a
			// non-negative number.
			uint ret = CoreUtility.NowTickCount;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
