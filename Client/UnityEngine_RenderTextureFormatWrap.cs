/*
 * Publishes the UnityEngine.RenderTextureFormat enum to Lua as RenderTextureFormat. Register
 * creates a read-only field for each of the seventeen listed members and adds an IntToEnum
 * function. It then hooks the type into LuaInterface's generic type-check and push paths. Each
 * member getter pushes its constant and returns one result. Enum values without a listed field can
 * still be produced through IntToEnum.
 */
using LuaInterface;

public class UnityEngine_RenderTextureFormatWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RenderTextureFormat), "RenderTextureFormat");
		// Passing null as the setter makes each member read-only from Lua.
		L.RegVar("ARGB32", get_ARGB32, null);
		L.RegVar("Depth", get_Depth, null);
		L.RegVar("ARGBHalf", get_ARGBHalf, null);
		L.RegVar("Shadowmap", get_Shadowmap, null);
		L.RegVar("RGB565", get_RGB565, null);
		L.RegVar("ARGB4444", get_ARGB4444, null);
		L.RegVar("ARGB1555", get_ARGB1555, null);
		L.RegVar("Default", get_Default, null);
		L.RegVar("ARGB2101010", get_ARGB2101010, null);
		L.RegVar("DefaultHDR", get_DefaultHDR, null);
		L.RegVar("ARGBFloat", get_ARGBFloat, null);
		L.RegVar("RGFloat", get_RGFloat, null);
		L.RegVar("RGHalf", get_RGHalf, null);
		L.RegVar("RFloat", get_RFloat, null);
		L.RegVar("RHalf", get_RHalf, null);
		L.RegVar("R8", get_R8, null);
		L.RegVar("RGB111110Float", get_RGB111110Float, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments run after EndEnum. They make LuaInterface's generic check and push for
		// RenderTextureFormat call CheckType and Push below.
		LuaInterface.TypeTraits<UnityEngine.RenderTextureFormat>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.RenderTextureFormat>.Push = Push;
	}

	/// <summary>
	/// Push only forwards to the ToLua.Push overload for this enum value.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.RenderTextureFormat arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	/// <summary>
	/// CheckType reports whether stack slot pos holds a value TypeChecker.CheckEnumType accepts as
	/// this enum, without converting it.
	/// </summary>
	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.RenderTextureFormat), L, pos);
	}

	/// <summary>
	/// Each member getter has this shape: it pushes one constant and returns 1 for the single value
	/// left on the Lua stack. It has no try/catch because it only pushes a constant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB32);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Depth(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Depth);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGBHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBHalf);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Shadowmap(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Shadowmap);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGB565(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB565);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB4444(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB4444);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB1555(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB1555);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.Default);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGB2101010(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB2101010);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultHDR(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.DefaultHDR);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ARGBFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBFloat);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGFloat);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGHalf);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RFloat);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RHalf);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_R8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.R8);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RGB111110Float(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB111110Float);
		return 1;
	}

	/// <summary>
	/// IntToEnum turns a plain Lua number into a RenderTextureFormat value. Lua code can then pass
	/// that value wherever this enum type is expected.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 when slot 1 is neither a number nor a numeric string, so a
		// non-number argument gives the member whose value is 0. The int cast truncates toward
		// zero, so 2.7 becomes 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that the integer names a member, so an unlisted value passes
		// through as an unnamed RenderTextureFormat.
		UnityEngine.RenderTextureFormat o = (UnityEngine.RenderTextureFormat)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
