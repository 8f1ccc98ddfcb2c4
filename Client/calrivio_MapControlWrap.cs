/*
 * Binds calrivio.MapControl to Lua with IRecyclableComponent linked as its Lua base class. Lua can
 * set map bounds and UV scale, add, show, hide and remove icons keyed by 64-bit ids, convert a
 * Vector3 through SceneCoordinateToUI and call the pointer handlers directly. Each callback checks
 * the receiver and arguments on the stack, calls the same-named C# method and returns how many
 * results it pushed. The onClick property passes a MapClickEvent object between Lua and C#. __eq
 * gives Lua UnityEngine.Object equality for these instances.
 */
using LuaInterface;

public class calrivio_MapControlWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// IRecyclableComponent is the Lua base class, so its registered members also resolve on a
		// MapControl.
		L.BeginClass(typeof(calrivio.MapControl), typeof(IRecyclableComponent), "MapControl");
		L.RegFunction("GetMapIconSetImageByIconPath", GetMapIconSetImageByIconPath);
		// The four pointer handlers are registered so Lua can invoke them directly, passing a
		// PointerEventData.
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("OnPointerExit", OnPointerExit);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("SetMapBounds", SetMapBounds);
		L.RegFunction("SetUVSacle", SetUVSacle);
		L.RegFunction("AddEntityIcon", AddEntityIcon);
		L.RegFunction("RemoveEntityIcon", RemoveEntityIcon);
		L.RegFunction("RemoveAllEntityIcons", RemoveAllEntityIcons);
		L.RegFunction("VisibleEntityIcon", VisibleEntityIcon);
		L.RegFunction("AddHuLueEntityIcon", AddHuLueEntityIcon);
		L.RegFunction("RemoveHuLueEntityIcon", RemoveHuLueEntityIcon);
		L.RegFunction("SceneCoordinateToUI", SceneCoordinateToUI);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMapIconSetImageByIconPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The icon path at index 2 goes through CheckString; the Graphic result is pushed
			// through Push's UnityEngine.Object overload.
			UnityEngine.UI.Graphic o = obj.GetMapIconSetImageByIconPath(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerEnter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// Index 2 must hold a PointerEventData; the typed CheckObject raises a Lua error for
			// anything else before OnPointerEnter runs.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerEnter(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerExit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerDown(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// Same checks as OnPointerEnter; only the handler that is called differs.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerClick(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMapBounds(System.IntPtr L)
	{
		try
		{
			// Four values are required: the receiver and three Vector2 arguments, passed to
			// SetMapBounds in the order Lua gave them.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
			obj.SetMapBounds(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUVSacle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// Both scale values arrive as Lua doubles narrowed to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetUVSacle(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddEntityIcon(System.IntPtr L)
	{
		try
		{
			// AddEntityIcon has two overloads. Count 3 passes id and graphic, and count 4 adds a
			// float, so map:AddEntityIcon(id, img, 1.5) has count 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
				// Entity ids are read with tolua_checkint64 so 64-bit ids survive intact; every
				// id-taking method in this class reads them the same way.
				long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
				UnityEngine.UI.Graphic arg1 = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.UI.Graphic));
				obj.AddEntityIcon(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
				long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
				UnityEngine.UI.Graphic arg1 = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.UI.Graphic));
				// The extra value is narrowed from a Lua double to float before the
				// three-parameter overload runs.
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.AddEntityIcon(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Counts other than 3 or 4, such as a call with only the id, raise this Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.MapControl.AddEntityIcon");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveEntityIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// Only the id is passed, read as int64 as in AddEntityIcon.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.RemoveEntityIcon(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAllEntityIcons(System.IntPtr L)
	{
		try
		{
			// Only the receiver is allowed; any argument makes CheckArgsCount fail.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			obj.RemoveAllEntityIcons();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int VisibleEntityIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			// The flag must be a Lua boolean, so 0 or nil is rejected, not treated as false.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.VisibleEntityIcon(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddHuLueEntityIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// Unlike AddEntityIcon, AddHuLueEntityIcon takes only the id and no graphic.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.AddHuLueEntityIcon(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveHuLueEntityIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.RemoveHuLueEntityIcon(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SceneCoordinateToUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.MapControl obj = (calrivio.MapControl)LuaInterface.ToLua.CheckObject<calrivio.MapControl>(L, 1);
			// The position is copied into a Unity Vector3 struct, and the converted Vector3 is
			// pushed back as a new Lua value.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = obj.SceneCoordinateToUI(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Either side may be nil, and UnityEngine.Object's == treats a destroyed component as
			// equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.MapControl obj = (calrivio.MapControl)o;
			calrivio.MapControl.MapClickEvent ret = obj.onClick;
			// PushObject wraps the MapClickEvent instance for Lua.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.MapControl obj = (calrivio.MapControl)o;
			// Index 2 must be a MapClickEvent. The check happens before the assignment, so a wrong
			// type raises a Lua error and leaves the previous onClick in place.
			calrivio.MapControl.MapClickEvent arg0 = (calrivio.MapControl.MapClickEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.MapControl.MapClickEvent));
			obj.onClick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}
}
