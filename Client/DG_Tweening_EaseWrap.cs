/*
 * Exposes the Ease enum to Lua as a table of read-only constants plus an IntToEnum converter.
 * Register adds one getter per listed member, each pushing its constant through ToLua.Push and
 * returning one result. It then installs Push and CheckType as ToLua's type-trait hooks for Ease.
 * The getters, IntToEnum, the Push hook and DOTween's defaultEaseType getter all push through the
 * same ToLua.Push(Ease) call, so those values share one representation in Lua.
 */
using LuaInterface;

public class DG_Tweening_EaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum opens the table that Lua sees under the name Ease; every RegVar up to EndEnum
		// adds a field to it.
		L.BeginEnum(typeof(DG.Tweening.Ease), "Ease");
		// The setter is null, so Lua can read this member but has no way to assign it; the same
		// holds for every member below.
		L.RegVar("Unset", get_Unset, null);
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("InSine", get_InSine, null);
		L.RegVar("OutSine", get_OutSine, null);
		L.RegVar("InOutSine", get_InOutSine, null);
		L.RegVar("InQuad", get_InQuad, null);
		L.RegVar("OutQuad", get_OutQuad, null);
		L.RegVar("InOutQuad", get_InOutQuad, null);
		L.RegVar("InCubic", get_InCubic, null);
		L.RegVar("OutCubic", get_OutCubic, null);
		L.RegVar("InOutCubic", get_InOutCubic, null);
		L.RegVar("InQuart", get_InQuart, null);
		L.RegVar("OutQuart", get_OutQuart, null);
		L.RegVar("InOutQuart", get_InOutQuart, null);
		L.RegVar("InQuint", get_InQuint, null);
		L.RegVar("OutQuint", get_OutQuint, null);
		L.RegVar("InOutQuint", get_InOutQuint, null);
		L.RegVar("InExpo", get_InExpo, null);
		L.RegVar("OutExpo", get_OutExpo, null);
		L.RegVar("InOutExpo", get_InOutExpo, null);
		L.RegVar("InCirc", get_InCirc, null);
		L.RegVar("OutCirc", get_OutCirc, null);
		L.RegVar("InOutCirc", get_InOutCirc, null);
		L.RegVar("InElastic", get_InElastic, null);
		L.RegVar("OutElastic", get_OutElastic, null);
		L.RegVar("InOutElastic", get_InOutElastic, null);
		L.RegVar("InBack", get_InBack, null);
		L.RegVar("OutBack", get_OutBack, null);
		L.RegVar("InOutBack", get_InOutBack, null);
		L.RegVar("InBounce", get_InBounce, null);
		L.RegVar("OutBounce", get_OutBounce, null);
		L.RegVar("InOutBounce", get_InOutBounce, null);
		// These two are registered like every other member, so Lua can read them too.
		L.RegVar("INTERNAL_Zero", get_INTERNAL_Zero, null);
		L.RegVar("INTERNAL_Custom", get_INTERNAL_Custom, null);
		// IntToEnum is the only function in the table; all other entries are fields.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks give generic ToLua code a type check and a push for Ease.
		// TypeChecker.CheckTypes and StackTraits pushes then route through CheckType and Push
		// below.
		LuaInterface.TypeTraits<DG.Tweening.Ease>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.Ease>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.Ease arg)
	{
		// Forwards to the same ToLua.Push call every getter uses, so values pushed through
		// StackTraits match the constants in the Ease table.
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// Reports whether stack slot pos holds an Ease, as judged by CheckEnumType. This is the
		// check the Check hook above runs.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.Ease), L, pos);
	}

	/// <summary>
	/// Each getter ignores the stack and has no input to fail on, so none has a try block. It
	/// pushes one constant and returns 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Unset(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.Unset);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Linear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.Linear);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OutBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.OutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InOutBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.InOutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_INTERNAL_Zero(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.INTERNAL_Zero);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_INTERNAL_Custom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.Ease.INTERNAL_Custom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is neither a number nor a numeric string. The
		// cast then truncates toward zero, so 3.9 becomes 3.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The enum cast does not validate the integer, so a value with no named member still
		// becomes an Ease and is pushed as one.
		DG.Tweening.Ease o = (DG.Tweening.Ease)arg0;
		// Pushed through the same ToLua.Push call as the constants, so the result can be compared
		// with them in Lua.
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
