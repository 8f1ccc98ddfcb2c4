/*
 * Lets Lua read the eight calrivioCurveAnimation.CurveTargetType values as fields of a
 * CurveTargetType table. IntToEnum turns a plain number into one of these values. Register also
 * installs check and push hooks for this enum type.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes calrivioCurveAnimation.CurveTargetType to Lua as the enum table CurveTargetType, with eight
/// named values and IntToEnum.
/// </summary>
public class calrivioCurveAnimation_CurveTargetTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(calrivioCurveAnimation.CurveTargetType), "CurveTargetType");
		L.RegVar("TransformPosition", get_TransformPosition, null);
		L.RegVar("TransformRotation", get_TransformRotation, null);
		L.RegVar("TransformLocalScale", get_TransformLocalScale, null);
		L.RegVar("RectTransform_SizeDelta", get_RectTransform_SizeDelta, null);
		L.RegVar("SpriteRenderer_Color", get_SpriteRenderer_Color, null);
		L.RegVar("UGUI_Graphic_Color", get_UGUI_Graphic_Color, null);
		L.RegVar("UGUI_Image_FillAmount", get_UGUI_Image_FillAmount, null);
		L.RegVar("CanvasGroup_Alpha", get_CanvasGroup_Alpha, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments come after EndEnum. They route generic type checks and stack pushes
		// for this enum to CheckType and Push below.
		TypeTraits<calrivioCurveAnimation.CurveTargetType>.Check = CheckType;
		StackTraits<calrivioCurveAnimation.CurveTargetType>.Push = Push;
	}

	static void Push(IntPtr L, calrivioCurveAnimation.CurveTargetType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Tells whether the Lua value at stack position pos counts as a CurveTargetType.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(calrivioCurveAnimation.CurveTargetType), L, pos);
	}

	/// <summary>
	/// Each of these read-only getters pushes one constant member and returns 1. Their setters are
	/// registered as null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TransformPosition(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.TransformPosition);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TransformRotation(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.TransformRotation);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TransformLocalScale(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.TransformLocalScale);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RectTransform_SizeDelta(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.RectTransform_SizeDelta);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SpriteRenderer_Color(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.SpriteRenderer_Color);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UGUI_Graphic_Color(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.UGUI_Graphic_Color);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UGUI_Image_FillAmount(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.UGUI_Image_FillAmount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanvasGroup_Alpha(IntPtr L)
	{
		ToLua.Push(L, calrivioCurveAnimation.CurveTargetType.CanvasGroup_Alpha);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number, and the int cast truncates, so
		// 3.9 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum accepts any integer. A number with no named member still
		// produces a CurveTargetType, which is pushed as it is.
		calrivioCurveAnimation.CurveTargetType o = (calrivioCurveAnimation.CurveTargetType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
