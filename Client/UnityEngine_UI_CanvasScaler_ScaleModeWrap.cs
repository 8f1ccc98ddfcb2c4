/// <summary>
/// Publishes the CanvasScaler.ScaleMode enum to Lua as a table of read-only constants plus an
/// IntToEnum converter. Register must run before generic binding code meets this enum, because it
/// is also what installs the CheckType and Push hooks that TypeTraits and StackTraits consult for
/// ScaleMode values.
/// </summary>
public class UnityEngine_UI_CanvasScaler_ScaleModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.CanvasScaler.ScaleMode), "ScaleMode");
		// Each getter pushes one fixed member and returns 1, the count of Lua results; the null
		// setter keeps the constant read-only from Lua.
		L.RegVar("ConstantPixelSize", new LuaInterface.LuaCSFunction(get_ConstantPixelSize), null);
		L.RegVar("ScaleWithScreenSize", new LuaInterface.LuaCSFunction(get_ScaleWithScreenSize), null);
		L.RegVar("ConstantPhysicalSize", new LuaInterface.LuaCSFunction(get_ConstantPhysicalSize), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.CanvasScaler.ScaleMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.CanvasScaler.ScaleMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.CanvasScaler.ScaleMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.CanvasScaler.ScaleMode), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConstantPixelSize(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScaleMode.ConstantPixelSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScaleWithScreenSize(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConstantPhysicalSize(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.ScaleMode.ConstantPhysicalSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber gives a double that the cast truncates toward zero, so 1.9 becomes 1; no
		// range check follows, so an integer with no named member still becomes a ScaleMode.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.CanvasScaler.ScaleMode o = (UnityEngine.UI.CanvasScaler.ScaleMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
