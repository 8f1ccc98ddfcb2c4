/*
 * Exposes NameTitleCellComponent to Lua through ToLua. Register declares the Lua class with
 * UIWindowBehaviour as its base, and binds every Lua-visible method, metamethod and field to one
 * static callback below. Each callback receives the raw Lua state and reads its arguments from the
 * Lua stack, where index 1 holds the component for instance members. It converts them to C# types,
 * forwards the call to the component, and returns how many values it pushed back. Exceptions from
 * argument checks or from the component are caught and handed to LuaDLL.toluaL_exception. _LIST
 * and IsZoneHideName are read and written on the class itself, so every instance sees the same
 * values.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using DG.Tweening;
public class NameTitleCellComponentWrap
{
	/// <summary>
	/// The string names given to RegFunction and RegVar are the keys Lua code uses. Renaming one
	/// changes the Lua-facing API even though the C# callback stays the same, so each string and
	/// its callback must be kept together.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming UIWindowBehaviour as the base type links this Lua class to that type, so members
		// not registered here are looked up on the base instead.
		L.BeginClass(typeof(NameTitleCellComponent), typeof(UIWindowBehaviour), "NameTitleCellComponent");
		L.RegFunction("ManualRecycle", new LuaCSFunction(NameTitleCellComponentWrap.ManualRecycle));
		L.RegFunction("SetFastSprite", new LuaCSFunction(NameTitleCellComponentWrap.SetFastSprite));
		L.RegFunction("InitNameTitle", new LuaCSFunction(NameTitleCellComponentWrap.InitNameTitle));
		L.RegFunction("RefreshStyle", new LuaCSFunction(NameTitleCellComponentWrap.RefreshStyle));
		L.RegFunction("RefreshNameTitleAndHpBarStyle", new LuaCSFunction(NameTitleCellComponentWrap.RefreshNameTitleAndHpBarStyle));
		L.RegFunction("RefreshAchieve", new LuaCSFunction(NameTitleCellComponentWrap.RefreshAchieve));
		L.RegFunction("RefreshFamilyName", new LuaCSFunction(NameTitleCellComponentWrap.RefreshFamilyName));
		L.RegFunction("RefreshCamp", new LuaCSFunction(NameTitleCellComponentWrap.RefreshCamp));
		L.RegFunction("RefreshHP", new LuaCSFunction(NameTitleCellComponentWrap.RefreshHP));
		L.RegFunction("ShowHP", new LuaCSFunction(NameTitleCellComponentWrap.ShowHP));
		L.RegFunction("RefreshTitle", new LuaCSFunction(NameTitleCellComponentWrap.RefreshTitle));
		L.RegFunction("RefreshHeadCell", new LuaCSFunction(NameTitleCellComponentWrap.RefreshHeadCell));
		L.RegFunction("SetWorldOffset", new LuaCSFunction(NameTitleCellComponentWrap.SetWorldOffset));
		// __eq sends Lua's == between two components to op_Equality, which uses Unity object
		// equality rather than comparing the Lua userdata values directly.
		L.RegFunction("__eq", new LuaCSFunction(NameTitleCellComponentWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter. For the static _LIST and IsZoneHideName, those
		// callbacks touch the class rather than an instance.
		L.RegVar("_LIST", new LuaCSFunction(NameTitleCellComponentWrap.get__LIST), new LuaCSFunction(NameTitleCellComponentWrap.set__LIST));
		L.RegVar("IsZoneHideName", new LuaCSFunction(NameTitleCellComponentWrap.get_IsZoneHideName), new LuaCSFunction(NameTitleCellComponentWrap.set_IsZoneHideName));
		L.RegVar("WorldTransform", new LuaCSFunction(NameTitleCellComponentWrap.get_WorldTransform), new LuaCSFunction(NameTitleCellComponentWrap.set_WorldTransform));
		L.RegVar("WorldOffset", new LuaCSFunction(NameTitleCellComponentWrap.get_WorldOffset), new LuaCSFunction(NameTitleCellComponentWrap.set_WorldOffset));
		L.RegVar("AutoScale", new LuaCSFunction(NameTitleCellComponentWrap.get_AutoScale), new LuaCSFunction(NameTitleCellComponentWrap.set_AutoScale));
		// No setter callback is registered, so Lua scripts can read ignoreAutoHide but cannot
		// change it through this binding.
		L.RegVar("ignoreAutoHide", new LuaCSFunction(NameTitleCellComponentWrap.get_ignoreAutoHide), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback so AOT builds can hand it to the
	/// Lua runtime. Every callback below carries it and follows the same try/catch shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualRecycle(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the component itself, so 1 means a call like comp:ManualRecycle()
			// with no extra arguments. Any other count throws, and the catch reports it.
			ToLua.CheckArgsCount(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			nameTitleCellComponent.ManualRecycle();
			// Zero tells Lua that the call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			// Any C# exception, including a failed argument check, goes through toluaL_exception
			// so it surfaces as a Lua error instead of unwinding through native code. Its return
			// value is passed straight back.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFastSprite(IntPtr L)
	{
		int result;
		try
		{
			// Overloads are chosen by stack size instead of CheckArgsCount. comp:SetFastSprite(sr,
			// path) leaves 3 values (self, renderer, path), and comp:SetFastSprite(sr, path, fn)
			// leaves 4.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
				SpriteRenderer sprite = (SpriteRenderer)ToLua.CheckObject(L, 2, typeof(SpriteRenderer));
				string path = ToLua.CheckString(L, 3);
				// The 3-value form passes null, so the component gets no completion callback.
				nameTitleCellComponent.SetFastSprite(sprite, path, null);
				result = 0;
			}
			else if (num == 4)
			{
				NameTitleCellComponent nameTitleCellComponent2 = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
				SpriteRenderer sprite2 = (SpriteRenderer)ToLua.CheckObject(L, 2, typeof(SpriteRenderer));
				string path2 = ToLua.CheckString(L, 3);
				// CheckDelegate turns the Lua function at index 4 into a C# Action that the
				// component can invoke once the sprite work completes.
				Action completeCall = (Action)ToLua.CheckDelegate<Action>(L, 4);
				nameTitleCellComponent2.SetFastSprite(sprite2, path2, completeCall);
				result = 0;
			}
			else
			{
				// Any other count is rejected with this message; for example, a call with only a
				// renderer leaves 2 values.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: NameTitleCellComponent.SetFastSprite");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitNameTitle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			// Lua numbers arrive as double, and the cast truncates toward zero. So 12.9 becomes
			// config id 12, and -0.5 becomes 0.
			int nameTitleConfigID = (int)LuaDLL.luaL_checknumber(L, 2);
			// The third argument stays a LuaTable, and this wrapper does not read its contents;
			// the component receives the table itself.
			LuaTable extendValue = ToLua.CheckLuaTable(L, 3);
			// Index 4 must be a UIWindowBehaviour or a subtype. Any other object fails the check
			// and is reported through the catch.
			UIWindowBehaviour windowCache = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 4);
			nameTitleCellComponent.InitNameTitle(nameTitleConfigID, extendValue, windowCache);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshStyle(IntPtr L)
	{
		int result;
		try
		{
			// There are three slots: the component, then the name-title and HP-bar config ids,
			// both truncated to int the same way as InitNameTitle's id.
			ToLua.CheckArgsCount(L, 3);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			int nameTitleConfigID = (int)LuaDLL.luaL_checknumber(L, 2);
			int hpBarConfigID = (int)LuaDLL.luaL_checknumber(L, 3);
			nameTitleCellComponent.RefreshStyle(nameTitleConfigID, hpBarConfigID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshNameTitleAndHpBarStyle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			int nameTitleConfigID = (int)LuaDLL.luaL_checknumber(L, 2);
			int hpBarConfigID = (int)LuaDLL.luaL_checknumber(L, 3);
			// Same conversion as RefreshStyle plus a frame id. Because CheckArgsCount demands 4, a
			// call passing only the first two ids is rejected.
			int hpFrameConfigID = (int)LuaDLL.luaL_checknumber(L, 4);
			nameTitleCellComponent.RefreshNameTitleAndHpBarStyle(nameTitleConfigID, hpBarConfigID, hpFrameConfigID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshAchieve(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			// Both icon names must be supplied, since the count check demands exactly three stack
			// slots, including the component.
			string achieveIconName = ToLua.CheckString(L, 2);
			string medalIconName = ToLua.CheckString(L, 3);
			nameTitleCellComponent.RefreshAchieve(achieveIconName, medalIconName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshFamilyName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			string familyName = ToLua.CheckString(L, 2);
			nameTitleCellComponent.RefreshFamilyName(familyName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshCamp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			// The single string at index 2 is forwarded as unionName, even though the Lua-facing
			// name is RefreshCamp.
			string unionName = ToLua.CheckString(L, 2);
			nameTitleCellComponent.RefreshCamp(unionName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshHP(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			// Each value is truncated on its own, so RefreshHP(99.6, 200.2) reaches the component
			// as 99 and 200. Any ratio is computed later from these ints.
			int current = (int)LuaDLL.luaL_checknumber(L, 2);
			int total = (int)LuaDLL.luaL_checknumber(L, 3);
			nameTitleCellComponent.RefreshHP(current, total);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowHP(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			bool show = LuaDLL.luaL_checkboolean(L, 2);
			nameTitleCellComponent.ShowHP(show);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshTitle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			// The string and the boolean are forwarded as name and isOverflow; the wrapper applies
			// no length or overflow logic itself.
			string name = ToLua.CheckString(L, 2);
			bool isOverflow = LuaDLL.luaL_checkboolean(L, 3);
			nameTitleCellComponent.RefreshTitle(name, isOverflow);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshHeadCell(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			string head = ToLua.CheckString(L, 2);
			// Index 3 is read into a UnityEngine.Color struct, which is passed to the component
			// together with the head string.
			Color color = ToLua.ToColor(L, 3);
			nameTitleCellComponent.RefreshHeadCell(head, color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetWorldOffset(IntPtr L)
	{
		int result;
		try
		{
			// There are five slots: the component, three coordinates and the managed flag. The
			// coordinates are narrowed from double to float.
			ToLua.CheckArgsCount(L, 5);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)ToLua.CheckObject<NameTitleCellComponent>(L, 1);
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaDLL.luaL_checknumber(L, 4);
			bool managed = LuaDLL.luaL_checkboolean(L, 5);
			nameTitleCellComponent.SetWorldOffset(x, y, z, managed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both sides are cast to UnityEngine.Object, so Unity's overloaded == applies and a
			// destroyed component compares equal to null. A non-Object operand throws
			// InvalidCastException, which the catch reports.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so the call reports one result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__LIST(IntPtr L)
	{
		int result;
		try
		{
			// _LIST is static, so nothing is read from the stack. The whole dictionary is pushed
			// as a single Lua value.
			ToLua.PushSealed<Dictionary<long, NameTitleCellComponent>>(L, NameTitleCellComponent._LIST);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsZoneHideName(IntPtr L)
	{
		int result;
		try
		{
			// The static flag is read directly, so the value is the same no matter which component
			// or table the access came through.
			LuaDLL.lua_pushboolean(L, NameTitleCellComponent.IsZoneHideName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WorldTransform(IntPtr L)
	{
		int result;
		// obj is declared outside the try so the catch can pass whatever was read from index 1 to
		// toluaL_exception, along with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 holds nil, obj is null and reading WorldTransform throws. That exception
			// becomes the 'attempt to index' error below.
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			UnityEngine.Transform worldTransform = nameTitleCellComponent.WorldTransform;
			// The cast selects ToLua's UnityEngine.Object overload of Push for the transform.
			ToLua.Push(L, (UnityEngine.Object)worldTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WorldTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WorldOffset(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			Vector3 worldOffset = nameTitleCellComponent.WorldOffset;
			// Vector3 goes through ToLua's value-type overload of Push, not the UnityEngine.Object
			// one used for WorldTransform.
			ToLua.Push(L, worldOffset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WorldOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AutoScale(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			bool autoScale = nameTitleCellComponent.AutoScale;
			LuaDLL.lua_pushboolean(L, autoScale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ignoreAutoHide(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			// This is the only getter for ignoreAutoHide; it follows the same nil-target handling
			// as the other instance getters.
			bool ignoreAutoHide = nameTitleCellComponent.ignoreAutoHide;
			LuaDLL.lua_pushboolean(L, ignoreAutoHide);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreAutoHide on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__LIST(IntPtr L)
	{
		int result;
		try
		{
			// Setters read the new value from index 2; for a static field, index 1 is the class
			// table and is ignored. The dictionary is replaced wholesale, so entries held only by
			// the previous one are no longer reachable through _LIST.
			Dictionary<long, NameTitleCellComponent> dictionary = (Dictionary<long, NameTitleCellComponent>)ToLua.CheckObject(L, 2, typeof(Dictionary<long, NameTitleCellComponent>));
			NameTitleCellComponent._LIST = dictionary;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsZoneHideName(IntPtr L)
	{
		int result;
		try
		{
			// The new value is written to the shared static flag, so it applies to every component
			// at once.
			bool isZoneHideName = LuaDLL.luaL_checkboolean(L, 2);
			NameTitleCellComponent.IsZoneHideName = isZoneHideName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WorldTransform(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			// The component at index 1 is only cast, but the new transform is type-checked. A
			// non-Transform value throws and is reported with the same nil-index message.
			UnityEngine.Transform worldTransform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			nameTitleCellComponent.WorldTransform = worldTransform;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WorldTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WorldOffset(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			// ToVector3 reads index 2 into a Vector3 struct. Since Vector3 is a value type, the
			// component stores its own copy.
			Vector3 worldOffset = ToLua.ToVector3(L, 2);
			nameTitleCellComponent.WorldOffset = worldOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WorldOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AutoScale(IntPtr L)
	{
		int result;
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NameTitleCellComponent nameTitleCellComponent = (NameTitleCellComponent)obj;
			// AutoScale is per instance, unlike IsZoneHideName, so only the component at index 1
			// changes.
			bool autoScale = LuaDLL.luaL_checkboolean(L, 2);
			nameTitleCellComponent.AutoScale = autoScale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoScale on a nil value");
		}
		return result;
	}
}
