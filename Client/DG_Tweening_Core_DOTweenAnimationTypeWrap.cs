/*
 * Exposes the tweening enum DOTweenAnimationType to Lua scripts through the ToLua binding layer.
 * Register builds a Lua enum table in which each member name is a read-only field whose getter
 * pushes the matching C# value, plus an IntToEnum function for turning plain numbers into enum
 * values. It then installs the Push and CheckType hooks in the generic trait caches, so other
 * wrapped methods that take or return this enum can check and marshal it. None of these methods
 * hold state; each callback works only on the Lua stack it is handed.
 */
using System;
using LuaInterface;

public class DG_Tweening_Core_DOTweenAnimationTypeWrap
{
	/// <summary>
	/// Must run once on the LuaState before any script touches DOTweenAnimationType; until then the
	/// Lua global table has no entry for it and the generic traits have no Check or Push delegate
	/// for this type.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the enum table under the Lua name given here. Every RegVar and RegFunction call
		// until EndEnum adds an entry to this table, so new members must be registered between
		// BeginEnum and EndEnum.
		L.BeginEnum(typeof(global::DG.Tweening.Core.DOTweenAnimationType), "DOTweenAnimationType");
		// The null setter makes each member read-only from Lua; reading it runs the getter, which
		// pushes the real enum value rather than a plain number.
		L.RegVar("None", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_None, null);
		L.RegVar("Move", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Move, null);
		L.RegVar("LocalMove", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_LocalMove, null);
		L.RegVar("Rotate", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Rotate, null);
		L.RegVar("LocalRotate", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_LocalRotate, null);
		L.RegVar("Scale", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Scale, null);
		L.RegVar("Color", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Color, null);
		L.RegVar("Fade", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Fade, null);
		L.RegVar("Text", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_Text, null);
		L.RegVar("PunchPosition", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_PunchPosition, null);
		L.RegVar("PunchRotation", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_PunchRotation, null);
		L.RegVar("PunchScale", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_PunchScale, null);
		L.RegVar("ShakePosition", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_ShakePosition, null);
		L.RegVar("ShakeRotation", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_ShakeRotation, null);
		L.RegVar("ShakeScale", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_ShakeScale, null);
		L.RegVar("CameraAspect", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraAspect, null);
		L.RegVar("CameraBackgroundColor", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraBackgroundColor, null);
		L.RegVar("CameraFieldOfView", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraFieldOfView, null);
		L.RegVar("CameraOrthoSize", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraOrthoSize, null);
		L.RegVar("CameraPixelRect", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraPixelRect, null);
		L.RegVar("CameraRect", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_CameraRect, null);
		L.RegVar("UIWidthHeight", DG_Tweening_Core_DOTweenAnimationTypeWrap.get_UIWidthHeight, null);
		// Gives scripts a way to build an enum value from an integer, such as one stored in data
		// or sent over the wire.
		L.RegFunction("IntToEnum", DG_Tweening_Core_DOTweenAnimationTypeWrap.IntToEnum);
		L.EndEnum();
		// These assignments come after EndEnum. They fill the per-type caches that generic ToLua
		// code consults when it checks an argument of this enum type or pushes one as a result.
		TypeTraits<global::DG.Tweening.Core.DOTweenAnimationType>.Check = DG_Tweening_Core_DOTweenAnimationTypeWrap.CheckType;
		StackTraits<global::DG.Tweening.Core.DOTweenAnimationType>.Push = DG_Tweening_Core_DOTweenAnimationTypeWrap.Push;
	}

	/// <summary>
	/// Stored in StackTraits.Push, so generic code can push this enum without knowing its concrete
	/// type; it forwards to ToLua's enum push.
	/// </summary>
	private static void Push(IntPtr L, global::DG.Tweening.Core.DOTweenAnimationType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Stored in TypeTraits.Check. It reports whether the value at stack index pos can be taken as
	/// a DOTweenAnimationType, for example when choosing between overloads.
	/// </summary>
	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(global::DG.Tweening.Core.DOTweenAnimationType), L, pos);
	}

	/// <summary>
	/// Each getter follows one pattern. The attribute marks it as a callback invoked from native
	/// Lua code, which ahead-of-time compiled platforms require. It pushes one value and returns 1,
	/// the number of results Lua takes from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Move(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Move);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LocalMove(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.LocalMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rotate(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Rotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LocalRotate(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.LocalRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Scale(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Scale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Color(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Fade(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Fade);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Text(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.Text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PunchPosition(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.PunchPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PunchRotation(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.PunchRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PunchScale(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.PunchScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShakePosition(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.ShakePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShakeRotation(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.ShakeRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShakeScale(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.ShakeScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraAspect(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraAspect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraBackgroundColor(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraBackgroundColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraFieldOfView(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraFieldOfView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraOrthoSize(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraOrthoSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraPixelRect(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraPixelRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraRect(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.CameraRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UIWidthHeight(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.DOTweenAnimationType.UIWidthHeight);
		return 1;
	}

	/// <summary>
	/// Takes its only argument from stack index 1 and leaves one enum value as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The Lua number arrives as a double, and the cast truncates toward zero, so 3.9 becomes 3
		// and -1.5 becomes -1.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast to an enum does not check the value, so an integer that matches no named
		// member still produces an enum value, and Lua receives it without error.
		global::DG.Tweening.Core.DOTweenAnimationType arg2 = (global::DG.Tweening.Core.DOTweenAnimationType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
