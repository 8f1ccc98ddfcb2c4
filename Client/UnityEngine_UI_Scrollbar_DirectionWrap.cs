/*
 * Exposes the Scrollbar.Direction enum to Lua, with four read-only members and IntToEnum. Once the
 * enum table is closed, it sets CheckType and Push delegates on the generic TypeTraits and
 * StackTraits for this type.
 */
using LuaInterface;

public class UnityEngine_UI_Scrollbar_DirectionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Scrollbar.Direction), "Direction");
		// Each member is a getter with no setter, and every read pushes the enum value afresh.
		L.RegVar("LeftToRight", get_LeftToRight, null);
		L.RegVar("RightToLeft", get_RightToLeft, null);
		L.RegVar("BottomToTop", get_BottomToTop, null);
		L.RegVar("TopToBottom", get_TopToBottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.Scrollbar.Direction>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Scrollbar.Direction>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua's enum Push; Register installs it as StackTraits&lt;Direction&gt;.Push.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.UI.Scrollbar.Direction arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Scrollbar.Direction), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LeftToRight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Scrollbar.Direction.LeftToRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RightToLeft(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Scrollbar.Direction.RightToLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BottomToTop(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Scrollbar.Direction.BottomToTop);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopToBottom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Scrollbar.Direction.TopToBottom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// IntToEnum with a non-number yields the enum value 0, and 3.9 truncates to 3. The cast
		// accepts any int, whether or not it names a member.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Scrollbar.Direction o = (UnityEngine.UI.Scrollbar.Direction)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
