/*
 * Exposes the tweening enum TargetType to Lua in the same way as the other enum wrapper. Register
 * creates a Lua enum table of read-only members and an IntToEnum converter, then installs this
 * type's Check and Push delegates in ToLua's generic trait caches. Each getter pushes one fixed
 * enum value and returns a single result.
 */
using System;
using LuaInterface;

public class DG_Tweening_Core_TargetTypeWrap
{
	public static void Register(LuaState L)
	{
		// Every registration below lands in this table until EndEnum closes it, so any added
		// member belongs between these two calls.
		L.BeginEnum(typeof(global::DG.Tweening.Core.TargetType), "TargetType");
		// Passing null as the setter leaves the field read-only in Lua; assigning to it from a
		// script does not change the C# enum.
		L.RegVar("Unset", DG_Tweening_Core_TargetTypeWrap.get_Unset, null);
		L.RegVar("Camera", DG_Tweening_Core_TargetTypeWrap.get_Camera, null);
		L.RegVar("CanvasGroup", DG_Tweening_Core_TargetTypeWrap.get_CanvasGroup, null);
		L.RegVar("Image", DG_Tweening_Core_TargetTypeWrap.get_Image, null);
		L.RegVar("Light", DG_Tweening_Core_TargetTypeWrap.get_Light, null);
		L.RegVar("RectTransform", DG_Tweening_Core_TargetTypeWrap.get_RectTransform, null);
		L.RegVar("Renderer", DG_Tweening_Core_TargetTypeWrap.get_Renderer, null);
		L.RegVar("SpriteRenderer", DG_Tweening_Core_TargetTypeWrap.get_SpriteRenderer, null);
		L.RegVar("Rigidbody", DG_Tweening_Core_TargetTypeWrap.get_Rigidbody, null);
		L.RegVar("Rigidbody2D", DG_Tweening_Core_TargetTypeWrap.get_Rigidbody2D, null);
		L.RegVar("Text", DG_Tweening_Core_TargetTypeWrap.get_Text, null);
		L.RegVar("Transform", DG_Tweening_Core_TargetTypeWrap.get_Transform, null);
		L.RegVar("tk2dBaseSprite", DG_Tweening_Core_TargetTypeWrap.get_tk2dBaseSprite, null);
		L.RegVar("tk2dTextMesh", DG_Tweening_Core_TargetTypeWrap.get_tk2dTextMesh, null);
		L.RegVar("TextMeshPro", DG_Tweening_Core_TargetTypeWrap.get_TextMeshPro, null);
		L.RegVar("TextMeshProUGUI", DG_Tweening_Core_TargetTypeWrap.get_TextMeshProUGUI, null);
		// Lets scripts turn an integer into a TargetType value when only the number is at hand.
		L.RegFunction("IntToEnum", DG_Tweening_Core_TargetTypeWrap.IntToEnum);
		L.EndEnum();
		// Runs after the table is closed, so other wrapped members that take or return a
		// TargetType can check and push it through the generic TypeTraits and StackTraits paths.
		TypeTraits<global::DG.Tweening.Core.TargetType>.Check = DG_Tweening_Core_TargetTypeWrap.CheckType;
		StackTraits<global::DG.Tweening.Core.TargetType>.Push = DG_Tweening_Core_TargetTypeWrap.Push;
	}

	private static void Push(IntPtr L, global::DG.Tweening.Core.TargetType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(global::DG.Tweening.Core.TargetType), L, pos);
	}

	/// <summary>
	/// Marked as a native callback so Lua can call it on ahead-of-time compiled platforms. It
	/// returns 1 because it leaves exactly one value on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Unset(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Unset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Camera(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Camera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CanvasGroup(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.CanvasGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Image(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Image);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Light(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Light);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RectTransform(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.RectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Renderer(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Renderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SpriteRenderer(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.SpriteRenderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rigidbody(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Rigidbody);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rigidbody2D(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Rigidbody2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Text(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Transform(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.Transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tk2dBaseSprite(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.tk2dBaseSprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tk2dTextMesh(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.tk2dTextMesh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TextMeshPro(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.TextMeshPro);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TextMeshProUGUI(IntPtr L)
	{
		ToLua.Push(L, DG.Tweening.Core.TargetType.TextMeshProUGUI);
		return 1;
	}

	/// <summary>
	/// Reads the number at stack index 1 and returns one enum value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The double from Lua is truncated when cast to int, so 2.7 becomes 2.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the value, so a number that matches no named member passes
		// through as an unnamed TargetType.
		global::DG.Tweening.Core.TargetType arg2 = (global::DG.Tweening.Core.TargetType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
