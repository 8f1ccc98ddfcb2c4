/*
 * Follows the FillMethod pattern for Image.Type: four read-only constants (Simple, Sliced, Tiled
 * and Filled), an IntToEnum converter, and hooks so generic code checks and pushes Image.Type
 * values through CheckType and Push. Register has to run before those hooks are relied on.
 */
using LuaInterface;

public class UnityEngine_UI_Image_TypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.Type), "Type");
		L.RegVar("Simple", get_Simple, null);
		L.RegVar("Sliced", get_Sliced, null);
		L.RegVar("Tiled", get_Tiled, null);
		L.RegVar("Filled", get_Filled, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.Image.Type>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Image.Type>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Image.Type arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// CheckEnumType decides whether the Lua value at pos is accepted as an Image.Type.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Image.Type), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Simple(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.Type.Simple);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Sliced(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.Type.Sliced);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tiled(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.Type.Tiled);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Filled(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.Type.Filled);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Non-numeric input reads as 0, and fractions truncate toward zero, so -1.5 becomes -1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// There is no range check, so an integer outside the declared members still casts to an
		// Image.Type.
		UnityEngine.UI.Image.Type o = (UnityEngine.UI.Image.Type)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
