/// <summary>
/// Exposes Unity's static SystemInfo queries to Lua scripts through the tolua LuaInterface binding
/// layer. Register opens a static library table named "SystemInfo" on the given LuaState, binds
/// three format-check functions and a set of read-only properties to it, then closes the table.
/// Each bound entry is a static callback that the Lua runtime calls with the raw state pointer. The
/// callback reads the SystemInfo value, pushes it onto the Lua stack and returns the number of
/// values it pushed. Delegates are created once and cached in static fields, so later Register
/// calls reuse them, and exceptions inside a callback are passed to toluaL_exception instead of
/// escaping into native code.
/// </summary>
public class UnityEngine_SystemInfoWrap
{
	/// <summary>
	/// Cached delegate for SupportsRenderTextureFormat. Because it is static, it stays reachable
	/// after it has been handed to the Lua state, and it is reused whenever Register runs again.
	/// </summary>
	private static LuaInterface.LuaCSFunction supportsRenderTextureFormatFunc;

	/// <summary>
	/// Builds the "SystemInfo" table on L by pairing each cached delegate with the Lua-side name it
	/// is exposed under. The pattern repeats for every entry: create the delegate if its field is
	/// still null, then register it. Adding a property therefore means adding a field, a getter
	/// method and a matching pair of lines here, between the Begin and End calls.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the static library scope. Every RegFunction and RegVar below attaches to the
		// "SystemInfo" table only because it runs after this call and before EndStaticLibs at the
		// end of the method.
		L.BeginStaticLibs("SystemInfo");
		// The delegate is created only on the first Register. A second call, for example on
		// another LuaState, skips construction and registers the same instance. This method-group
		// assignment is equivalent to the explicit new LuaCSFunction form used for the other
		// entries.
		if (supportsRenderTextureFormatFunc == null)
			supportsRenderTextureFormatFunc = SupportsRenderTextureFormat;
		// RegFunction exposes a callable entry, so Lua invokes it as
		// SystemInfo.SupportsRenderTextureFormat(fmt), where fmt is a RenderTextureFormat value.
		L.RegFunction("SupportsRenderTextureFormat", supportsRenderTextureFormatFunc);
		if (supportsBlendingOnRenderTextureFormatFunc == null)
			supportsBlendingOnRenderTextureFormatFunc = new LuaInterface.LuaCSFunction(SupportsBlendingOnRenderTextureFormat);
		// Registered as a function like the entry above, because it needs a format argument and
		// cannot be a plain property.
		L.RegFunction("SupportsBlendingOnRenderTextureFormat", supportsBlendingOnRenderTextureFormatFunc);
		if (supportsTextureFormatFunc == null)
			supportsTextureFormatFunc = new LuaInterface.LuaCSFunction(SupportsTextureFormat);
		// This is the last of the three function entries. Everything after this line is registered
		// with RegVar and reads like a field from Lua, with no parentheses.
		L.RegFunction("SupportsTextureFormat", supportsTextureFormatFunc);
		if (unsupportedIdentifierGetter == null)
			unsupportedIdentifierGetter = new LuaInterface.LuaCSFunction(get_unsupportedIdentifier);
		// RegVar with a null setter means Lua reads SystemInfo.unsupportedIdentifier through the
		// getter, and no write path is registered. Every property below follows this same
		// read-only pattern.
		L.RegVar("unsupportedIdentifier", unsupportedIdentifierGetter, null);
		if (batteryLevelGetter == null)
			batteryLevelGetter = new LuaInterface.LuaCSFunction(get_batteryLevel);
		// batteryLevel is exposed read-only like the rest. Its getter pushes a Lua number rather
		// than an integer, because the source value is a float.
		L.RegVar("batteryLevel", batteryLevelGetter, null);
		if (batteryStatusGetter == null)
			batteryStatusGetter = new LuaInterface.LuaCSFunction(get_batteryStatus);
		// batteryStatus is one of the two enum-typed properties. Its getter uses the generic
		// ToLua.Push rather than a LuaDLL primitive push.
		L.RegVar("batteryStatus", batteryStatusGetter, null);
		if (operatingSystemGetter == null)
			operatingSystemGetter = new LuaInterface.LuaCSFunction(get_operatingSystem);
		L.RegVar("operatingSystem", operatingSystemGetter, null);
		if (processorTypeGetter == null)
			processorTypeGetter = new LuaInterface.LuaCSFunction(get_processorType);
		L.RegVar("processorType", processorTypeGetter, null);
		if (processorFrequencyGetter == null)
			processorFrequencyGetter = new LuaInterface.LuaCSFunction(get_processorFrequency);
		L.RegVar("processorFrequency", processorFrequencyGetter, null);
		if (processorCountGetter == null)
			processorCountGetter = new LuaInterface.LuaCSFunction(get_processorCount);
		L.RegVar("processorCount", processorCountGetter, null);
		if (systemMemorySizeGetter == null)
			systemMemorySizeGetter = new LuaInterface.LuaCSFunction(get_systemMemorySize);
		L.RegVar("systemMemorySize", systemMemorySizeGetter, null);
		if (graphicsMemorySizeGetter == null)
			graphicsMemorySizeGetter = new LuaInterface.LuaCSFunction(get_graphicsMemorySize);
		L.RegVar("graphicsMemorySize", graphicsMemorySizeGetter, null);
		if (graphicsDeviceNameGetter == null)
			graphicsDeviceNameGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceName);
		L.RegVar("graphicsDeviceName", graphicsDeviceNameGetter, null);
		if (graphicsDeviceVendorGetter == null)
			graphicsDeviceVendorGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceVendor);
		L.RegVar("graphicsDeviceVendor", graphicsDeviceVendorGetter, null);
		if (graphicsDeviceIDGetter == null)
			graphicsDeviceIDGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceID);
		L.RegVar("graphicsDeviceID", graphicsDeviceIDGetter, null);
		if (graphicsDeviceVendorIDGetter == null)
			graphicsDeviceVendorIDGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceVendorID);
		L.RegVar("graphicsDeviceVendorID", graphicsDeviceVendorIDGetter, null);
		if (graphicsDeviceTypeGetter == null)
			graphicsDeviceTypeGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceType);
		// graphicsDeviceType is the other enum-typed property, pushed through ToLua.Push like
		// batteryStatus.
		L.RegVar("graphicsDeviceType", graphicsDeviceTypeGetter, null);
		if (graphicsUVStartsAtTopGetter == null)
			graphicsUVStartsAtTopGetter = new LuaInterface.LuaCSFunction(get_graphicsUVStartsAtTop);
		L.RegVar("graphicsUVStartsAtTop", graphicsUVStartsAtTopGetter, null);
		if (graphicsDeviceVersionGetter == null)
			graphicsDeviceVersionGetter = new LuaInterface.LuaCSFunction(get_graphicsDeviceVersion);
		L.RegVar("graphicsDeviceVersion", graphicsDeviceVersionGetter, null);
		if (graphicsShaderLevelGetter == null)
			graphicsShaderLevelGetter = new LuaInterface.LuaCSFunction(get_graphicsShaderLevel);
		L.RegVar("graphicsShaderLevel", graphicsShaderLevelGetter, null);
		if (graphicsMultiThreadedGetter == null)
			graphicsMultiThreadedGetter = new LuaInterface.LuaCSFunction(get_graphicsMultiThreaded);
		L.RegVar("graphicsMultiThreaded", graphicsMultiThreadedGetter, null);
		if (supportsShadowsGetter == null)
			supportsShadowsGetter = new LuaInterface.LuaCSFunction(get_supportsShadows);
		L.RegVar("supportsShadows", supportsShadowsGetter, null);
		if (supportsRawShadowDepthSamplingGetter == null)
			supportsRawShadowDepthSamplingGetter = new LuaInterface.LuaCSFunction(get_supportsRawShadowDepthSampling);
		L.RegVar("supportsRawShadowDepthSampling", supportsRawShadowDepthSamplingGetter, null);
		if (supportsMotionVectorsGetter == null)
			supportsMotionVectorsGetter = new LuaInterface.LuaCSFunction(get_supportsMotionVectors);
		L.RegVar("supportsMotionVectors", supportsMotionVectorsGetter, null);
		if (supportsRenderToCubemapGetter == null)
			supportsRenderToCubemapGetter = new LuaInterface.LuaCSFunction(get_supportsRenderToCubemap);
		L.RegVar("supportsRenderToCubemap", supportsRenderToCubemapGetter, null);
		if (supportsImageEffectsGetter == null)
			supportsImageEffectsGetter = new LuaInterface.LuaCSFunction(get_supportsImageEffects);
		L.RegVar("supportsImageEffects", supportsImageEffectsGetter, null);
		if (supports3DTexturesGetter == null)
			supports3DTexturesGetter = new LuaInterface.LuaCSFunction(get_supports3DTextures);
		L.RegVar("supports3DTextures", supports3DTexturesGetter, null);
		if (supports2DArrayTexturesGetter == null)
			supports2DArrayTexturesGetter = new LuaInterface.LuaCSFunction(get_supports2DArrayTextures);
		L.RegVar("supports2DArrayTextures", supports2DArrayTexturesGetter, null);
		if (supports3DRenderTexturesGetter == null)
			supports3DRenderTexturesGetter = new LuaInterface.LuaCSFunction(get_supports3DRenderTextures);
		L.RegVar("supports3DRenderTextures", supports3DRenderTexturesGetter, null);
		if (supportsCubemapArrayTexturesGetter == null)
			supportsCubemapArrayTexturesGetter = new LuaInterface.LuaCSFunction(get_supportsCubemapArrayTextures);
		L.RegVar("supportsCubemapArrayTextures", supportsCubemapArrayTexturesGetter, null);
		if (supportsComputeShadersGetter == null)
			supportsComputeShadersGetter = new LuaInterface.LuaCSFunction(get_supportsComputeShaders);
		L.RegVar("supportsComputeShaders", supportsComputeShadersGetter, null);
		if (supportsInstancingGetter == null)
			supportsInstancingGetter = new LuaInterface.LuaCSFunction(get_supportsInstancing);
		L.RegVar("supportsInstancing", supportsInstancingGetter, null);
		if (supportsSparseTexturesGetter == null)
			supportsSparseTexturesGetter = new LuaInterface.LuaCSFunction(get_supportsSparseTextures);
		L.RegVar("supportsSparseTextures", supportsSparseTexturesGetter, null);
		if (supportedRenderTargetCountGetter == null)
			supportedRenderTargetCountGetter = new LuaInterface.LuaCSFunction(get_supportedRenderTargetCount);
		// supportedRenderTargetCount reaches Lua as an integer count, not a boolean, despite
		// sitting among the supports* flags.
		L.RegVar("supportedRenderTargetCount", supportedRenderTargetCountGetter, null);
		if (supportsMultisampledTexturesGetter == null)
			supportsMultisampledTexturesGetter = new LuaInterface.LuaCSFunction(get_supportsMultisampledTextures);
		// Although its name reads like a flag, its getter pushes an integer. Lua code must compare
		// it with a number instead of testing it for truth.
		L.RegVar("supportsMultisampledTextures", supportsMultisampledTexturesGetter, null);
		if (supportsTextureWrapMirrorOnceGetter == null)
			supportsTextureWrapMirrorOnceGetter = new LuaInterface.LuaCSFunction(get_supportsTextureWrapMirrorOnce);
		// Also pushed as an integer, for the same reason as supportsMultisampledTextures above.
		L.RegVar("supportsTextureWrapMirrorOnce", supportsTextureWrapMirrorOnceGetter, null);
		if (usesReversedZBufferGetter == null)
			usesReversedZBufferGetter = new LuaInterface.LuaCSFunction(get_usesReversedZBuffer);
		L.RegVar("usesReversedZBuffer", usesReversedZBufferGetter, null);
		if (deviceUniqueIdentifierGetter == null)
			deviceUniqueIdentifierGetter = new LuaInterface.LuaCSFunction(get_deviceUniqueIdentifier);
		// deviceUniqueIdentifier, deviceName and deviceModel are passed to Lua as strings exactly
		// as Unity returns them.
		L.RegVar("deviceUniqueIdentifier", deviceUniqueIdentifierGetter, null);
		if (deviceNameGetter == null)
			deviceNameGetter = new LuaInterface.LuaCSFunction(get_deviceName);
		L.RegVar("deviceName", deviceNameGetter, null);
		if (deviceModelGetter == null)
			deviceModelGetter = new LuaInterface.LuaCSFunction(get_deviceModel);
		L.RegVar("deviceModel", deviceModelGetter, null);
		if (supportsAccelerometerGetter == null)
			supportsAccelerometerGetter = new LuaInterface.LuaCSFunction(get_supportsAccelerometer);
		L.RegVar("supportsAccelerometer", supportsAccelerometerGetter, null);
		if (supportsGyroscopeGetter == null)
			supportsGyroscopeGetter = new LuaInterface.LuaCSFunction(get_supportsGyroscope);
		L.RegVar("supportsGyroscope", supportsGyroscopeGetter, null);
		if (supportsLocationServiceGetter == null)
			supportsLocationServiceGetter = new LuaInterface.LuaCSFunction(get_supportsLocationService);
		L.RegVar("supportsLocationService", supportsLocationServiceGetter, null);
		if (supportsVibrationGetter == null)
			supportsVibrationGetter = new LuaInterface.LuaCSFunction(get_supportsVibration);
		L.RegVar("supportsVibration", supportsVibrationGetter, null);
		if (supportsAudioGetter == null)
			supportsAudioGetter = new LuaInterface.LuaCSFunction(get_supportsAudio);
		L.RegVar("supportsAudio", supportsAudioGetter, null);
		if (maxTextureSizeGetter == null)
			maxTextureSizeGetter = new LuaInterface.LuaCSFunction(get_maxTextureSize);
		// maxTextureSize and maxCubemapSize are integers pushed without conversion.
		L.RegVar("maxTextureSize", maxTextureSizeGetter, null);
		if (maxCubemapSizeGetter == null)
			maxCubemapSizeGetter = new LuaInterface.LuaCSFunction(get_maxCubemapSize);
		L.RegVar("maxCubemapSize", maxCubemapSizeGetter, null);
		if (supportsAsyncComputeGetter == null)
			supportsAsyncComputeGetter = new LuaInterface.LuaCSFunction(get_supportsAsyncCompute);
		L.RegVar("supportsAsyncCompute", supportsAsyncComputeGetter, null);
		if (supportsGPUFenceGetter == null)
			supportsGPUFenceGetter = new LuaInterface.LuaCSFunction(get_supportsGPUFence);
		L.RegVar("supportsGPUFence", supportsGPUFenceGetter, null);
		// Closes the "SystemInfo" scope. Any registration placed after this line would not land in
		// the table.
		L.EndStaticLibs();
	}

	/// <summary>
	/// Lua-callable check for render-texture format support. The stack contract is one argument at
	/// index 1 holding a RenderTextureFormat; the method pushes one boolean and returns 1. The
	/// MonoPInvokeCallback attribute marks this static method as a callback that native code may
	/// invoke, which ahead-of-time platforms such as IL2CPP require.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SupportsRenderTextureFormat(System.IntPtr L)
	{
		// Holds the value count returned to Lua: 1 on success, or whatever toluaL_exception
		// returns on failure.
		int result;
		try
		{
			// Rejects any call that does not pass exactly one argument, before the stack is read.
			// For example, SystemInfo.SupportsRenderTextureFormat() with no arguments fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject validates the value at index 1 against the RenderTextureFormat type and
			// returns it as an object, which the cast then unboxes. A mismatched value fails at
			// this point, before SystemInfo is queried.
			UnityEngine.RenderTextureFormat format = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RenderTextureFormat));
			bool supported = UnityEngine.SystemInfo.SupportsRenderTextureFormat(format);
			// The answer is pushed as a Lua boolean, so Lua receives true or false rather than a
			// number.
			LuaInterface.LuaDLL.lua_pushboolean(L, supported);
			// Returning 1 tells Lua that exactly one result was pushed. This count must match the
			// single push above.
			result = 1;
		}
		catch (System.Exception e)
		{
			// Any exception from the argument checks or the Unity call ends up here. It is handed
			// to toluaL_exception, which reports it through the Lua state, and that call's return
			// value replaces the count of 1.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as SupportsRenderTextureFormat: one RenderTextureFormat argument in, one boolean
	/// out. The difference is that it asks whether blending works on that format.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SupportsBlendingOnRenderTextureFormat(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is required, the same as in the other format checks.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RenderTextureFormat format = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RenderTextureFormat));
			bool supported = UnityEngine.SystemInfo.SupportsBlendingOnRenderTextureFormat(format);
			LuaInterface.LuaDLL.lua_pushboolean(L, supported);
			result = 1;
		}
		catch (System.Exception e)
		{
			// Failures follow the same route as the other callbacks: they go through
			// toluaL_exception and never propagate as a managed exception.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Checks support for a TextureFormat rather than a RenderTextureFormat. A value from the
	/// render-texture enum therefore fails the CheckObject type check at index 1 instead of being
	/// reinterpreted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SupportsTextureFormat(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The type passed to CheckObject is UnityEngine.TextureFormat, which is what sets this
			// check apart from the two render-texture checks above.
			UnityEngine.TextureFormat format = (UnityEngine.TextureFormat)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TextureFormat));
			bool supported = UnityEngine.SystemInfo.SupportsTextureFormat(format);
			LuaInterface.LuaDLL.lua_pushboolean(L, supported);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for unsupportedIdentifier. It pushes the literal string "n/a" without querying
	/// SystemInfo, so Lua always reads that fixed string. It reads no arguments from the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_unsupportedIdentifier(System.IntPtr L)
	{
		int result;
		try
		{
			// The value is a constant here, so this push is the only work the getter does.
			LuaInterface.LuaDLL.lua_pushstring(L, "n/a");
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for batteryLevel. It reads the stack for nothing and pushes one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_batteryLevel(System.IntPtr L)
	{
		int result;
		try
		{
			// batteryLevel is a float, which lua_pushnumber widens to a Lua number. Lua sees
			// fractional values, such as 0.5 for a half-charged battery, unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, UnityEngine.SystemInfo.batteryLevel);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for batteryStatus. It pushes the enum value and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_batteryStatus(System.IntPtr L)
	{
		int result;
		try
		{
			// The enum is pushed through tolua's generic Push overload rather than as a plain
			// integer or string. Lua code compares it against tolua's representation of the enum.
			LuaInterface.ToLua.Push(L, UnityEngine.SystemInfo.batteryStatus);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for operatingSystem. It pushes Unity's description string as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operatingSystem(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_pushstring copies the C# string into the Lua state. The Lua value stays valid
			// independently of the managed string.
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.operatingSystem);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for processorType. It works the same way as operatingSystem: one string pushed, one
	/// value returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_processorType(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.processorType);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for processorFrequency. The int from SystemInfo is pushed as an integer, with no unit
	/// conversion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_processorFrequency(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_pushinteger keeps the value integral on the Lua side, unlike batteryLevel, which
			// is pushed as a number.
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.processorFrequency);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for processorCount. It pushes the int count as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_processorCount(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.processorCount);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for systemMemorySize. It pushes the int exactly as Unity reports it, with no scaling.
	/// If Unity reports 8192, Lua reads 8192.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_systemMemorySize(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.systemMemorySize);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsMemorySize. It follows the same integer path as systemMemorySize, with no
	/// conversion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsMemorySize(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.graphicsMemorySize);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceName. It pushes the string as Unity returns it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceName(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.graphicsDeviceName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceVendor. It pushes a string, the same as graphicsDeviceName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceVendor(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.graphicsDeviceVendor);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceID. The int identifier is pushed as a Lua integer, so Lua code can
	/// compare it numerically.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceID(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.graphicsDeviceID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceVendorID. This is an integer push like graphicsDeviceID.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceVendorID(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.graphicsDeviceVendorID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceType. It is the second enum-typed property and uses ToLua.Push, the
	/// same as batteryStatus.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceType(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.Push(L, UnityEngine.SystemInfo.graphicsDeviceType);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsUVStartsAtTop. The bool is pushed as a Lua boolean, so Lua can test it
	/// directly in an if.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsUVStartsAtTop(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.graphicsUVStartsAtTop);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsDeviceVersion. It pushes a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsDeviceVersion(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.graphicsDeviceVersion);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsShaderLevel. The int is pushed as a Lua integer, so Lua code can compare
	/// it with thresholds using ordinary numeric operators.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsShaderLevel(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.graphicsShaderLevel);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for graphicsMultiThreaded. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_graphicsMultiThreaded(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.graphicsMultiThreaded);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsShadows. It pushes a boolean. All bool-typed supports* getters share this
	/// body, differing only in the property they read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsShadows(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsShadows);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsRawShadowDepthSampling. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsRawShadowDepthSampling(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsRawShadowDepthSampling);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsMotionVectors. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsMotionVectors(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsMotionVectors);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsRenderToCubemap. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsRenderToCubemap(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsRenderToCubemap);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsImageEffects. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsImageEffects(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsImageEffects);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supports3DTextures. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supports3DTextures(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supports3DTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supports2DArrayTextures. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supports2DArrayTextures(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supports2DArrayTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supports3DRenderTextures. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supports3DRenderTextures(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supports3DRenderTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsCubemapArrayTextures. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsCubemapArrayTextures(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsCubemapArrayTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsComputeShaders. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsComputeShaders(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsComputeShaders);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsInstancing. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsInstancing(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsInstancing);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsSparseTextures. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsSparseTextures(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsSparseTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportedRenderTargetCount. It pushes an int count as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportedRenderTargetCount(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.supportedRenderTargetCount);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsMultisampledTextures. The value is pushed with lua_pushinteger, so Lua
	/// receives a number, not a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsMultisampledTextures(System.IntPtr L)
	{
		int result;
		try
		{
			// In Lua only nil and false are falsy. A test such as "if
			// SystemInfo.supportsMultisampledTextures then" therefore succeeds even when the
			// pushed value is 0, so callers need an explicit comparison such as "> 0".
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.supportsMultisampledTextures);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsTextureWrapMirrorOnce. It is also pushed as an integer, so the same
	/// truthiness rule applies: 0 still counts as true in a bare Lua if.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsTextureWrapMirrorOnce(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.supportsTextureWrapMirrorOnce);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for usesReversedZBuffer. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_usesReversedZBuffer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.usesReversedZBuffer);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for deviceUniqueIdentifier. It pushes Unity's identifier string unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deviceUniqueIdentifier(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.deviceUniqueIdentifier);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for deviceName. It pushes a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deviceName(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.deviceName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for deviceModel. It pushes a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deviceModel(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, UnityEngine.SystemInfo.deviceModel);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsAccelerometer. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsAccelerometer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsAccelerometer);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsGyroscope. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsGyroscope(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsGyroscope);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsLocationService. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsLocationService(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsLocationService);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsVibration. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsVibration(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsVibration);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsAudio. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsAudio(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsAudio);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for maxTextureSize. It pushes an int as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxTextureSize(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.maxTextureSize);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for maxCubemapSize. It pushes an int as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxCubemapSize(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.SystemInfo.maxCubemapSize);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsAsyncCompute. It pushes a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsAsyncCompute(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsAsyncCompute);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for supportsGPUFence. It pushes a boolean and is the last getter that Register binds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_supportsGPUFence(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.SystemInfo.supportsGPUFence);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The remaining cached delegates, one for each entry registered in Register besides the first.
	/// They are declared after the methods, but as static fields they start as null regardless of
	/// position. Each is assigned only inside Register, on its first run.
	/// </summary>
	private static LuaInterface.LuaCSFunction supportsBlendingOnRenderTextureFormatFunc;

	private static LuaInterface.LuaCSFunction supportsTextureFormatFunc;

	private static LuaInterface.LuaCSFunction unsupportedIdentifierGetter;

	private static LuaInterface.LuaCSFunction batteryLevelGetter;

	private static LuaInterface.LuaCSFunction batteryStatusGetter;

	private static LuaInterface.LuaCSFunction operatingSystemGetter;

	private static LuaInterface.LuaCSFunction processorTypeGetter;

	private static LuaInterface.LuaCSFunction processorFrequencyGetter;

	private static LuaInterface.LuaCSFunction processorCountGetter;

	private static LuaInterface.LuaCSFunction systemMemorySizeGetter;

	private static LuaInterface.LuaCSFunction graphicsMemorySizeGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceNameGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceVendorGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceIDGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceVendorIDGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceTypeGetter;

	private static LuaInterface.LuaCSFunction graphicsUVStartsAtTopGetter;

	private static LuaInterface.LuaCSFunction graphicsDeviceVersionGetter;

	private static LuaInterface.LuaCSFunction graphicsShaderLevelGetter;

	private static LuaInterface.LuaCSFunction graphicsMultiThreadedGetter;

	private static LuaInterface.LuaCSFunction supportsShadowsGetter;

	private static LuaInterface.LuaCSFunction supportsRawShadowDepthSamplingGetter;

	private static LuaInterface.LuaCSFunction supportsMotionVectorsGetter;

	private static LuaInterface.LuaCSFunction supportsRenderToCubemapGetter;

	private static LuaInterface.LuaCSFunction supportsImageEffectsGetter;

	private static LuaInterface.LuaCSFunction supports3DTexturesGetter;

	private static LuaInterface.LuaCSFunction supports2DArrayTexturesGetter;

	private static LuaInterface.LuaCSFunction supports3DRenderTexturesGetter;

	private static LuaInterface.LuaCSFunction supportsCubemapArrayTexturesGetter;

	private static LuaInterface.LuaCSFunction supportsComputeShadersGetter;

	private static LuaInterface.LuaCSFunction supportsInstancingGetter;

	private static LuaInterface.LuaCSFunction supportsSparseTexturesGetter;

	/// <summary>
	/// Caches the integer getter for supportedRenderTargetCount. It is cached the same way as the
	/// boolean getters, since caching does not depend on the pushed type.
	/// </summary>
	private static LuaInterface.LuaCSFunction supportedRenderTargetCountGetter;

	private static LuaInterface.LuaCSFunction supportsMultisampledTexturesGetter;

	private static LuaInterface.LuaCSFunction supportsTextureWrapMirrorOnceGetter;

	private static LuaInterface.LuaCSFunction usesReversedZBufferGetter;

	private static LuaInterface.LuaCSFunction deviceUniqueIdentifierGetter;

	private static LuaInterface.LuaCSFunction deviceNameGetter;

	private static LuaInterface.LuaCSFunction deviceModelGetter;

	private static LuaInterface.LuaCSFunction supportsAccelerometerGetter;

	private static LuaInterface.LuaCSFunction supportsGyroscopeGetter;

	private static LuaInterface.LuaCSFunction supportsLocationServiceGetter;

	private static LuaInterface.LuaCSFunction supportsVibrationGetter;

	private static LuaInterface.LuaCSFunction supportsAudioGetter;

	private static LuaInterface.LuaCSFunction maxTextureSizeGetter;

	private static LuaInterface.LuaCSFunction maxCubemapSizeGetter;

	private static LuaInterface.LuaCSFunction supportsAsyncComputeGetter;

	/// <summary>
	/// The last cached delegate. Its registration is the final RegVar before EndStaticLibs.
	/// </summary>
	private static LuaInterface.LuaCSFunction supportsGPUFenceGetter;
}
