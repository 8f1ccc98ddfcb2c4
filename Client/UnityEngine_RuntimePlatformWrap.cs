/// <summary>
/// Exposes UnityEngine.RuntimePlatform to Lua as an enum table named RuntimePlatform, with one
/// read-only field per listed platform and an IntToEnum function. Register builds that table on a
/// LuaState. Each field is backed by a static getter that pushes its enum value onto the Lua stack,
/// and IntToEnum turns a number from Lua back into the enum. Register also stores CheckType and
/// Push in the generic TypeTraits and StackTraits slots for RuntimePlatform, so code working
/// through those traits uses the methods here.
/// </summary>
public class UnityEngine_RuntimePlatformWrap
{
	public UnityEngine_RuntimePlatformWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum and EndEnum bracket the registrations below, so each RegVar and RegFunction
		// call in between adds an entry to the RuntimePlatform enum table.
		L.BeginEnum(typeof(UnityEngine.RuntimePlatform), "RuntimePlatform");
		// Passing null as the setter leaves each field read-only from Lua, since only its getter
		// is registered.
		L.RegVar("OSXEditor", get_OSXEditor, null);
		L.RegVar("OSXPlayer", get_OSXPlayer, null);
		L.RegVar("WindowsPlayer", get_WindowsPlayer, null);
		L.RegVar("WindowsEditor", get_WindowsEditor, null);
		L.RegVar("IPhonePlayer", get_IPhonePlayer, null);
		L.RegVar("Android", get_Android, null);
		L.RegVar("LinuxPlayer", get_LinuxPlayer, null);
		L.RegVar("LinuxEditor", get_LinuxEditor, null);
		L.RegVar("WebGLPlayer", get_WebGLPlayer, null);
		L.RegVar("WSAPlayerX86", get_WSAPlayerX86, null);
		L.RegVar("WSAPlayerX64", get_WSAPlayerX64, null);
		L.RegVar("WSAPlayerARM", get_WSAPlayerARM, null);
		L.RegVar("TizenPlayer", get_TizenPlayer, null);
		L.RegVar("PSP2", get_PSP2, null);
		L.RegVar("PS4", get_PS4, null);
		L.RegVar("PSM", get_PSM, null);
		L.RegVar("XboxOne", get_XboxOne, null);
		L.RegVar("WiiU", get_WiiU, null);
		L.RegVar("tvOS", get_tvOS, null);
		L.RegVar("Switch", get_Switch, null);
		// IntToEnum lets script code that holds a plain integer get the matching RuntimePlatform
		// value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments run after EndEnum and fill static per-type slots, replacing any
		// checker and pusher stored before, so calling Register again just reassigns the same
		// methods.
		LuaInterface.TypeTraits<UnityEngine.RuntimePlatform>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.RuntimePlatform>.Push = Push;
	}
	/// <summary>
	/// Pusher installed in StackTraits; it forwards the value unchanged to ToLua.Push.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.RuntimePlatform arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}
	/// <summary>
	/// Checker installed in TypeTraits; TypeChecker.CheckEnumType decides whether the Lua value at
	/// stack index pos is accepted as a RuntimePlatform.
	/// </summary>
	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RuntimePlatform), L, pos);
	}
	/// <summary>
	/// Each get_ method has the LuaCSFunction shape: it takes the Lua state pointer, pushes one
	/// constant and returns 1 to tell Lua one result is on the stack. The attribute marks it as a
	/// callback from native code, which ahead-of-time compiled platforms need.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OSXEditor(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.OSXEditor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OSXPlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.OSXPlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WindowsPlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WindowsPlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WindowsEditor(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WindowsEditor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IPhonePlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.IPhonePlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Android(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.Android);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LinuxPlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.LinuxPlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LinuxEditor(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.LinuxEditor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WebGLPlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WebGLPlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WSAPlayerX86(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WSAPlayerX86);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WSAPlayerX64(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WSAPlayerX64);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WSAPlayerARM(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WSAPlayerARM);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TizenPlayer(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.TizenPlayer);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PSP2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.PSP2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PS4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.PS4);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PSM(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.PSM);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_XboxOne(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.XboxOne);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WiiU(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.WiiU);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tvOS(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.tvOS);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Switch(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RuntimePlatform.Switch);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The number at stack index 1 is cast to int, which truncates toward zero: 2.9 becomes 2
		// and -1.5 becomes -1, and a non-numeric argument is read by lua_tonumber as 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// C# enum casts do not check membership, so an integer matching no listed platform still
		// yields a RuntimePlatform carrying that number.
		UnityEngine.RuntimePlatform o = (UnityEngine.RuntimePlatform)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
