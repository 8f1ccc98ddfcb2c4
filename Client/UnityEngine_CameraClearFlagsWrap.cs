/*
 * Exposes the CameraClearFlags enum to Lua as a table of named constants plus an IntToEnum
 * converter. Register also installs typed check and push delegates for the enum in the generic
 * TypeTraits and StackTraits slots. Each constant getter pushes one enum value and reports one
 * result.
 */
using LuaInterface;

public class UnityEngine_CameraClearFlagsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.CameraClearFlags), "CameraClearFlags");
		L.RegVar("Skybox", get_Skybox, null);
		// In Unity, Color and SolidColor share the same underlying value, so these two getters
		// push equal values.
		L.RegVar("Color", get_Color, null);
		L.RegVar("SolidColor", get_SolidColor, null);
		L.RegVar("Depth", get_Depth, null);
		L.RegVar("Nothing", get_Nothing, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These static slots are keyed by the enum type, so this assignment affects every later
		// check or push of CameraClearFlags.
		LuaInterface.TypeTraits<UnityEngine.CameraClearFlags>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.CameraClearFlags>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.CameraClearFlags arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.CameraClearFlags), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Skybox(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CameraClearFlags.Skybox);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Color(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CameraClearFlags.Color);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SolidColor(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CameraClearFlags.SolidColor);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Depth(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CameraClearFlags.Depth);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Nothing(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.CameraClearFlags.Nothing);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates it toward zero, so 2.9 becomes
		// 2. The enum cast then accepts any int without checking that it names a member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.CameraClearFlags o = (UnityEngine.CameraClearFlags)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
