/*
 * Exposes calrivio.RichText, a UnityEngine.UI.Text subclass, to Lua. It registers a vertex-dirty
 * call, four pointer handlers, Unity Object equality and seven members. Those members are an emoji
 * frame rate, a click event, an emoji list asset, a read-only emoji graphic, the text, a
 * long-press event and a long-press time. Methods take the component at slot 1, so they are called
 * with colon syntax. Member getters read the component from slot 1, and setters take the new value
 * from slot 2. Errors are raised in Lua with a message naming the member.
 */
using LuaInterface;

public class calrivio_RichTextWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registering UI.Text as the base lets Lua reach inherited Text members through the base
		// class's metatable.
		L.BeginClass(typeof(calrivio.RichText), typeof(UnityEngine.UI.Text), "RichText");
		L.RegFunction("SetVerticesDirty", SetVerticesDirty);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("m_EmojiAnimFrameRate", get_m_EmojiAnimFrameRate, set_m_EmojiAnimFrameRate);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("EmojiListAsset", get_EmojiListAsset, set_EmojiListAsset);
		// No setter is passed, so Lua can read emojiGraphic but not assign it.
		L.RegVar("emojiGraphic", get_emojiGraphic, null);
		L.RegVar("text", get_text, set_text);
		L.RegVar("onLongPress", get_onLongPress, set_onLongPress);
		L.RegVar("longPressTime", get_longPressTime, set_longPressTime);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVerticesDirty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Only the component is required; SetVerticesDirty is invoked directly on it.
			calrivio.RichText obj = (calrivio.RichText)LuaInterface.ToLua.CheckObject<calrivio.RichText>(L, 1);
			obj.SetVerticesDirty();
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
			calrivio.RichText obj = (calrivio.RichText)LuaInterface.ToLua.CheckObject<calrivio.RichText>(L, 1);
			// Slot 2 must be a PointerEventData, so Lua can feed pointer events to the handler by
			// hand. The same rule holds for the down, up and enter handlers below.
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
	static int OnPointerDown(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.RichText obj = (calrivio.RichText)LuaInterface.ToLua.CheckObject<calrivio.RichText>(L, 1);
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
	static int OnPointerUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.RichText obj = (calrivio.RichText)LuaInterface.ToLua.CheckObject<calrivio.RichText>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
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
			calrivio.RichText obj = (calrivio.RichText)LuaInterface.ToLua.CheckObject<calrivio.RichText>(L, 1);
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
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == treats a destroyed component as equal to null, so Lua == on such a
			// component and nil-backed values follows that rule.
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
	static int get_m_EmojiAnimFrameRate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			int ret = obj.m_EmojiAnimFrameRate;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_EmojiAnimFrameRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_EmojiAnimFrameRate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// The Lua number is truncated toward zero before assignment, so 12.9 sets a frame rate
			// of 12.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_EmojiAnimFrameRate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_EmojiAnimFrameRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			calrivio.RichText.RichTextClickEvent ret = obj.onClick;
			// PushObject gives Lua a reference to the component's own RichTextClickEvent, so
			// listeners added through it act on this component.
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
			calrivio.RichText obj = (calrivio.RichText)o;
			// Assigning replaces the event object itself. Listeners held by the previous instance
			// are no longer reached through obj.onClick.
			calrivio.RichText.RichTextClickEvent arg0 = (calrivio.RichText.RichTextClickEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.RichText.RichTextClickEvent));
			obj.onClick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EmojiListAsset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			calrivio.RichTextEmojiListAsset ret = obj.EmojiListAsset;
			// The asset is pushed as the asset object, not as a copy of its contents.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EmojiListAsset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EmojiListAsset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// A value that is not a RichTextEmojiListAsset raises a Lua error before the component
			// is changed.
			calrivio.RichTextEmojiListAsset arg0 = (calrivio.RichTextEmojiListAsset)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.RichTextEmojiListAsset));
			obj.EmojiListAsset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EmojiListAsset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_emojiGraphic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// This is read-only from Lua; the component decides which graphic it exposes.
			calrivio.RichTextEmojiGraphic ret = obj.emojiGraphic;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index emojiGraphic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// The getter and setter go through RichText's own text member, so any logic RichText
			// runs on assignment also runs for Lua writes.
			string ret = obj.text;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// The new text must be a Lua string at slot 2; CheckString raises a Lua error
			// otherwise.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.text = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onLongPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			UnityEngine.Events.UnityEvent ret = obj.onLongPress;
			// As with onClick, Lua gets the component's own UnityEvent, so AddListener through it
			// affects this component.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onLongPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// Assigning replaces the UnityEvent instance, and listeners on the old event stay with
			// the old object.
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Events.UnityEvent));
			obj.onLongPress = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_longPressTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			float ret = obj.longPressTime;
			// The float is widened to a Lua number, so the value read back may show float
			// rounding; 0.3 set from Lua may return as 0.30000001192092896.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_longPressTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.RichText obj = (calrivio.RichText)o;
			// The Lua double is narrowed to float before it is stored on the component.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.longPressTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressTime on a nil value");
		}
	}
}
