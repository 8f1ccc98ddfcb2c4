/*
 * Exposes the UIPlaySound component to Lua. Register declares it as a MonoBehaviour subclass, then
 * binds six UI event handlers, Play, equality, string conversion and six read-write properties:
 * the clip, an asset path, volume, pitch, the trigger kind and coldTime. Every callback follows
 * the same shape: read self and any argument from the Lua stack, forward to the component, push
 * any result, and return how many values were pushed. An exception thrown inside a callback is
 * turned into a Lua error by toluaL_exception.
 */
using LuaInterface;

public class calrivio_UIPlaySoundWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before the Reg calls and EndClass must close them. The base type
		// ties this class to MonoBehaviour's Lua registration.
		L.BeginClass(typeof(calrivio.UIPlaySound), typeof(UnityEngine.MonoBehaviour), "UIPlaySound");
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("OnPointerExit", OnPointerExit);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("OnSelect", OnSelect);
		L.RegFunction("Play", Play);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a read or an assignment such as
		// sound.volume = 0.5 goes to the callbacks below.
		L.RegVar("audioClip", get_audioClip, set_audioClip);
		L.RegVar("audioAssetPath", get_audioAssetPath, set_audioAssetPath);
		L.RegVar("volume", get_volume, set_volume);
		L.RegVar("pitch", get_pitch, set_pitch);
		L.RegVar("trigger", get_trigger, set_trigger);
		L.RegVar("coldTime", get_coldTime, set_coldTime);
		L.EndClass();
	}

	/// <summary>
	/// Takes self plus the event data, as in sound:OnPointerEnter(data). CheckArgsCount rejects any
	/// other count, and CheckObject raises an error if either argument has the wrong type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerEnter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerEnter(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a pointer-exit event after the same two checks. Because zero values are returned,
	/// the Lua call evaluates to nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerExit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The event data is type-checked as PointerEventData before OnPointerDown runs, so a wrong
	/// value never reaches the component.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerDown(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self is checked with the generic CheckObject here, unlike the property accessors below,
	/// which use ToObject and an unchecked cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a click to the component. Returning 0 means the call yields no values, so local r =
	/// sound:OnPointerClick(d) leaves r as nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerClick(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the pointer handlers, OnSelect takes the broader BaseEventData, so a selection event
	/// that carries no pointer data is accepted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnSelect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
			obj.OnSelect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs only self, so sound:Play() passes exactly one argument. sound:Play(x) fails the count
	/// check before the component is touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)LuaInterface.ToLua.CheckObject<calrivio.UIPlaySound>(L, 1);
			obj.Play();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Serves as __eq through Unity's overloaded ==, which treats a destroyed component as equal to
	/// null. ToObject skips type checks, so a non-Unity argument fails the cast and becomes a Lua
	/// error instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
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

	/// <summary>
	/// Getters read self with ToObject and a plain cast. A nil self therefore leads to a
	/// NullReferenceException, which the catch reports with this property's nil-index message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			UnityEngine.AudioClip ret = obj.audioClip;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}

	/// <summary>
	/// Self is argument 1 and the assigned value is argument 2. The value must pass CheckObject as
	/// an AudioClip before it replaces the component's clip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioClip));
			obj.audioClip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}

	/// <summary>
	/// Returns the path as one Lua string through lua_pushstring.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			string ret = obj.audioAssetPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	/// <summary>
	/// CheckString validates argument 2 before it is stored as the asset path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioAssetPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.audioAssetPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioAssetPath on a nil value");
		}
	}

	/// <summary>
	/// The float is widened to a Lua number, so a stored 0.1f reads back as about 0.10000000149
	/// rather than 0.1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float ret = obj.volume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber yields a double that is narrowed to float, so 0.1 is stored as the nearest
	/// float and a double beyond float range becomes infinity. No range check happens here, so
	/// negative values reach the component unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_volume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.volume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index volume on a nil value");
		}
	}

	/// <summary>
	/// Reads pitch the same way as volume; the only conversion is float to Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pitch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float ret = obj.pitch;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pitch on a nil value");
		}
	}

	/// <summary>
	/// As with volume, the value is narrowed to float without clamping, so a pitch of -1 or 0 is
	/// stored as given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pitch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pitch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pitch on a nil value");
		}
	}

	/// <summary>
	/// The Trigger enum goes out through ToLua.Push rather than lua_pushinteger, and the setter
	/// below expects the same Trigger type back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_trigger(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			calrivio.UIPlaySound.Trigger ret = obj.trigger;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger on a nil value");
		}
	}

	/// <summary>
	/// CheckObject validates argument 2 against the Trigger type, and the cast unboxes it before
	/// assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_trigger(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			calrivio.UIPlaySound.Trigger arg0 = (calrivio.UIPlaySound.Trigger)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.UIPlaySound.Trigger));
			obj.trigger = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index trigger on a nil value");
		}
	}

	/// <summary>
	/// coldTime is a float like volume and pitch, and reads back as a widened Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_coldTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float ret = obj.coldTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coldTime on a nil value");
		}
	}

	/// <summary>
	/// Narrowed to float on the way in. 1.5 is stored exactly because a float can represent it,
	/// while 0.3 is rounded to the nearest float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_coldTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIPlaySound obj = (calrivio.UIPlaySound)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.coldTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coldTime on a nil value");
		}
	}
}
