/// <summary>
/// Makes the CanvasScaler.Unit enum usable from Lua: Register builds an enum table whose five
/// members are read-only getters, adds IntToEnum, then points the TypeTraits and StackTraits hooks
/// for Unit at CheckType and Push so the rest of the bindings can test and push Unit values. Those
/// hooks are installed only by Register, so it has to run before other bindings handle Unit.
/// </summary>
public class UnityEngine_UI_CanvasScaler_UnitWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.CanvasScaler.Unit), "Unit");
		// Passing null as the setter makes Centimeters and the other four entries read-only; each
		// getter pushes its constant and returns 1, the number of values left for Lua.
		L.RegVar("Centimeters", new LuaInterface.LuaCSFunction(get_Centimeters), null);
		L.RegVar("Millimeters", new LuaInterface.LuaCSFunction(get_Millimeters), null);
		L.RegVar("Inches", new LuaInterface.LuaCSFunction(get_Inches), null);
		L.RegVar("Points", new LuaInterface.LuaCSFunction(get_Points), null);
		L.RegVar("Picas", new LuaInterface.LuaCSFunction(get_Picas), null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.CanvasScaler.Unit>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.CanvasScaler.Unit>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua's enum push; this is the delegate StackTraits uses when generic code
	/// returns a Unit to Lua.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.UI.CanvasScaler.Unit arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.CanvasScaler.Unit), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Centimeters(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.Unit.Centimeters);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Millimeters(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.Unit.Millimeters);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Inches(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.Unit.Inches);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Points(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.Unit.Points);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Picas(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.CanvasScaler.Unit.Picas);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The Lua number is truncated toward zero, so 3.7 yields 3, and the cast accepts any
		// integer, including ones with no named Unit member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.CanvasScaler.Unit o = (UnityEngine.UI.CanvasScaler.Unit)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
