/*
 * Makes the UIJoyStick MonoBehaviour callable from Lua through ToLua. Register builds a Lua class
 * table that derives from MonoBehaviour. It fills the table with static functions that look up a
 * joystick by numeric id, one instance method, the __eq and __tostring metamethods, read-write
 * fields and read-only properties. Every callback has the same shape: read arguments from the Lua
 * stack, call into UIJoyStick, push any results, and return how many values it pushed. No managed
 * exception leaves a callback, because each catch hands it to toluaL_exception, which turns it
 * into a Lua error.
 */
using System;
using LuaInterface;
using calrivio;
using UnityEngine;

/// <summary>
/// Holds no instance state, only the static delegate cache below and the static callbacks that
/// Register installs.
/// </summary>
public class calrivio_UIJoyStickWrap
{
	/// <summary>
	/// Each field caches one delegate that is handed to native Lua code. The static reference keeps
	/// the delegate reachable, so the garbage collector cannot reclaim one that native code may
	/// still call.
	/// </summary>
	private static LuaCSFunction getDirectionFunc;

	private static LuaCSFunction getIntensityFunc;

	private static LuaCSFunction getFreeIntensityFunc;

	private static LuaCSFunction getMoveSmoothingFunc;

	private static LuaCSFunction isDragingFunc;

	private static LuaCSFunction resetDragingFunc;

	private static LuaCSFunction isActiveFunc;

	private static LuaCSFunction setActiveFunc;

	private static LuaCSFunction isShowThumbFunc;

	private static LuaCSFunction setShowThumbFunc;

	private static LuaCSFunction isPointUpPlaySkillFunc;

	private static LuaCSFunction getJoyStickFunc;

	private static LuaCSFunction rsetThumbFunc;

	private static LuaCSFunction setStatusFunc;

	/// <summary>
	/// Backs the __eq metamethod rather than a named Lua function.
	/// </summary>
	private static LuaCSFunction equalityFunc;

	/// <summary>
	/// Bound to ToLua's shared op_ToString, not to a method of this class.
	/// </summary>
	private static LuaCSFunction toStringFunc;

	private static LuaCSFunction getJoyStickIDFunc;

	private static LuaCSFunction setJoyStickIDFunc;

	private static LuaCSFunction getHolderFunc;

	private static LuaCSFunction setHolderFunc;

	private static LuaCSFunction getThumbFunc;

	private static LuaCSFunction setThumbFunc;

	private static LuaCSFunction getMaxRadiusFunc;

	private static LuaCSFunction setMaxRadiusFunc;

	private static LuaCSFunction getEnableDragFollowFunc;

	private static LuaCSFunction setEnableDragFollowFunc;

	private static LuaCSFunction getMaxDragFollowRadiusFunc;

	private static LuaCSFunction setMaxDragFollowRadiusFunc;

	private static LuaCSFunction getDragFollowSpeedInPixelFunc;

	private static LuaCSFunction setDragFollowSpeedInPixelFunc;

	private static LuaCSFunction getDragHolderRangeFunc;

	private static LuaCSFunction setDragHolderRangeFunc;

	private static LuaCSFunction getAlwaysShowFunc;

	private static LuaCSFunction setAlwaysShowFunc;

	private static LuaCSFunction getAlphaDefaultFunc;

	private static LuaCSFunction setAlphaDefaultFunc;

	/// <summary>
	/// Separate from getMoveSmoothingFunc. This one reads the m_MoveSmoothing field of one
	/// instance, while that one calls the static GetMoveSmoothing with an id.
	/// </summary>
	private static LuaCSFunction getMoveSmoothingFieldFunc;

	private static LuaCSFunction setMoveSmoothingFieldFunc;

	private static LuaCSFunction getOnPointDownFunc;

	private static LuaCSFunction setOnPointDownFunc;

	private static LuaCSFunction getOnDragBeginFunc;

	private static LuaCSFunction setOnDragBeginFunc;

	private static LuaCSFunction getOnDragEndFunc;

	private static LuaCSFunction setOnDragEndFunc;

	private static LuaCSFunction getOnPointUpFunc;

	private static LuaCSFunction setOnPointUpFunc;

	private static LuaCSFunction getOnPauseOrLostFocusFunc;

	private static LuaCSFunction setOnPauseOrLostFocusFunc;

	/// <summary>
	/// This field and the four after it have no matching set field, because Register exposes those
	/// names as read-only.
	/// </summary>
	private static LuaCSFunction getOriginPositionFunc;

	/// <summary>
	/// Reads the direction property of an instance, whereas getDirectionFunc serves the static
	/// GetDirection(id).
	/// </summary>
	private static LuaCSFunction getDirectionVarFunc;

	private static LuaCSFunction getIntensityVarFunc;

	private static LuaCSFunction getIsDragingVarFunc;

	private static LuaCSFunction getIsActiveVarFunc;

	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it lands
	/// in the UIJoyStick table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base lets a Lua lookup fall back to members registered for
		// MonoBehaviour when a name is not found here. The string is the name the class takes in
		// Lua.
		L.BeginClass(typeof(UIJoyStick), typeof(MonoBehaviour), "UIJoyStick");
		// Because of the null check, a second Register call (for example into a rebuilt Lua state)
		// reuses the cached delegate instead of allocating a new one.
		if (getDirectionFunc == null)
		{
			getDirectionFunc = GetDirection;
		}
		L.RegFunction("GetDirection", getDirectionFunc);
		if (getIntensityFunc == null)
		{
			getIntensityFunc = GetIntensity;
		}
		L.RegFunction("GetIntensity", getIntensityFunc);
		if (getFreeIntensityFunc == null)
		{
			getFreeIntensityFunc = GetFreeIntensity;
		}
		L.RegFunction("GetFreeIntensity", getFreeIntensityFunc);
		if (getMoveSmoothingFunc == null)
		{
			getMoveSmoothingFunc = GetMoveSmoothing;
		}
		L.RegFunction("GetMoveSmoothing", getMoveSmoothingFunc);
		if (isDragingFunc == null)
		{
			isDragingFunc = IsDraging;
		}
		L.RegFunction("IsDraging", isDragingFunc);
		if (resetDragingFunc == null)
		{
			resetDragingFunc = ResetDraging;
		}
		L.RegFunction("ResetDraging", resetDragingFunc);
		if (isActiveFunc == null)
		{
			isActiveFunc = IsActive;
		}
		L.RegFunction("IsActive", isActiveFunc);
		if (setActiveFunc == null)
		{
			setActiveFunc = SetActive;
		}
		L.RegFunction("SetActive", setActiveFunc);
		if (isShowThumbFunc == null)
		{
			isShowThumbFunc = IsShowThumb;
		}
		L.RegFunction("IsShowThumb", isShowThumbFunc);
		if (setShowThumbFunc == null)
		{
			setShowThumbFunc = SetShowThumb;
		}
		L.RegFunction("SetShowThumb", setShowThumbFunc);
		if (isPointUpPlaySkillFunc == null)
		{
			isPointUpPlaySkillFunc = IsPointUpPlaySkill;
		}
		L.RegFunction("IsPointUpPlaySkill", isPointUpPlaySkillFunc);
		if (getJoyStickFunc == null)
		{
			getJoyStickFunc = GetJoyStick;
		}
		L.RegFunction("GetJoyStick", getJoyStickFunc);
		if (rsetThumbFunc == null)
		{
			rsetThumbFunc = RsetThumb;
		}
		L.RegFunction("RsetThumb", rsetThumbFunc);
		if (setStatusFunc == null)
		{
			setStatusFunc = SetStatus;
		}
		L.RegFunction("SetStatus", setStatusFunc);
		if (equalityFunc == null)
		{
			equalityFunc = op_Equality;
		}
		// Makes Lua's == on two UIJoyStick userdata go through op_Equality instead of comparing
		// userdata identity.
		L.RegFunction("__eq", equalityFunc);
		if (toStringFunc == null)
		{
			toStringFunc = ToLua.op_ToString;
		}
		// Lets tostring() and print describe the wrapped object through ToLua's common formatter.
		L.RegFunction("__tostring", toStringFunc);
		if (getJoyStickIDFunc == null)
		{
			getJoyStickIDFunc = get_JoyStickID;
		}
		if (setJoyStickIDFunc == null)
		{
			setJoyStickIDFunc = set_JoyStickID;
		}
		// RegVar pairs a getter with a setter under one Lua name, so reading obj.JoyStickID runs
		// get_JoyStickID and obj.JoyStickID = n runs set_JoyStickID.
		L.RegVar("JoyStickID", getJoyStickIDFunc, setJoyStickIDFunc);
		if (getHolderFunc == null)
		{
			getHolderFunc = get_Holder;
		}
		if (setHolderFunc == null)
		{
			setHolderFunc = set_Holder;
		}
		L.RegVar("Holder", getHolderFunc, setHolderFunc);
		if (getThumbFunc == null)
		{
			getThumbFunc = get_Thumb;
		}
		if (setThumbFunc == null)
		{
			setThumbFunc = set_Thumb;
		}
		L.RegVar("Thumb", getThumbFunc, setThumbFunc);
		if (getMaxRadiusFunc == null)
		{
			getMaxRadiusFunc = get_MaxRadius;
		}
		if (setMaxRadiusFunc == null)
		{
			setMaxRadiusFunc = set_MaxRadius;
		}
		L.RegVar("MaxRadius", getMaxRadiusFunc, setMaxRadiusFunc);
		if (getEnableDragFollowFunc == null)
		{
			getEnableDragFollowFunc = get_EnableDragFollow;
		}
		if (setEnableDragFollowFunc == null)
		{
			setEnableDragFollowFunc = set_EnableDragFollow;
		}
		L.RegVar("EnableDragFollow", getEnableDragFollowFunc, setEnableDragFollowFunc);
		if (getMaxDragFollowRadiusFunc == null)
		{
			getMaxDragFollowRadiusFunc = get_MaxDragFollowRadius;
		}
		if (setMaxDragFollowRadiusFunc == null)
		{
			setMaxDragFollowRadiusFunc = set_MaxDragFollowRadius;
		}
		L.RegVar("MaxDragFollowRadius", getMaxDragFollowRadiusFunc, setMaxDragFollowRadiusFunc);
		if (getDragFollowSpeedInPixelFunc == null)
		{
			getDragFollowSpeedInPixelFunc = get_DragFollowSpeedInPixel;
		}
		if (setDragFollowSpeedInPixelFunc == null)
		{
			setDragFollowSpeedInPixelFunc = set_DragFollowSpeedInPixel;
		}
		L.RegVar("DragFollowSpeedInPixel", getDragFollowSpeedInPixelFunc, setDragFollowSpeedInPixelFunc);
		if (getDragHolderRangeFunc == null)
		{
			getDragHolderRangeFunc = get_DragHolderRange;
		}
		if (setDragHolderRangeFunc == null)
		{
			setDragHolderRangeFunc = set_DragHolderRange;
		}
		L.RegVar("DragHolderRange", getDragHolderRangeFunc, setDragHolderRangeFunc);
		if (getAlwaysShowFunc == null)
		{
			getAlwaysShowFunc = get_AlwaysShow;
		}
		if (setAlwaysShowFunc == null)
		{
			setAlwaysShowFunc = set_AlwaysShow;
		}
		L.RegVar("AlwaysShow", getAlwaysShowFunc, setAlwaysShowFunc);
		if (getAlphaDefaultFunc == null)
		{
			getAlphaDefaultFunc = get_AlphaDefault;
		}
		if (setAlphaDefaultFunc == null)
		{
			setAlphaDefaultFunc = set_AlphaDefault;
		}
		L.RegVar("AlphaDefault", getAlphaDefaultFunc, setAlphaDefaultFunc);
		if (getMoveSmoothingFieldFunc == null)
		{
			getMoveSmoothingFieldFunc = get_m_MoveSmoothing;
		}
		if (setMoveSmoothingFieldFunc == null)
		{
			setMoveSmoothingFieldFunc = set_m_MoveSmoothing;
		}
		// The Lua name keeps the m_ prefix of the C# member, so Lua code writes
		// obj.m_MoveSmoothing, which is distinct from the static UIJoyStick.GetMoveSmoothing(id).
		L.RegVar("m_MoveSmoothing", getMoveSmoothingFieldFunc, setMoveSmoothingFieldFunc);
		if (getOnPointDownFunc == null)
		{
			getOnPointDownFunc = get_onPointDown;
		}
		if (setOnPointDownFunc == null)
		{
			setOnPointDownFunc = set_onPointDown;
		}
		// The five event members, onPointDown through onPauseOrLostFocus, are all registered
		// read-write, so Lua can both fetch and replace each JoyStickEvent value.
		L.RegVar("onPointDown", getOnPointDownFunc, setOnPointDownFunc);
		if (getOnDragBeginFunc == null)
		{
			getOnDragBeginFunc = get_onDragBegin;
		}
		if (setOnDragBeginFunc == null)
		{
			setOnDragBeginFunc = set_onDragBegin;
		}
		L.RegVar("onDragBegin", getOnDragBeginFunc, setOnDragBeginFunc);
		if (getOnDragEndFunc == null)
		{
			getOnDragEndFunc = get_onDragEnd;
		}
		if (setOnDragEndFunc == null)
		{
			setOnDragEndFunc = set_onDragEnd;
		}
		L.RegVar("onDragEnd", getOnDragEndFunc, setOnDragEndFunc);
		if (getOnPointUpFunc == null)
		{
			getOnPointUpFunc = get_onPointUp;
		}
		if (setOnPointUpFunc == null)
		{
			setOnPointUpFunc = set_onPointUp;
		}
		L.RegVar("onPointUp", getOnPointUpFunc, setOnPointUpFunc);
		if (getOnPauseOrLostFocusFunc == null)
		{
			getOnPauseOrLostFocusFunc = get_onPauseOrLostFocus;
		}
		if (setOnPauseOrLostFocusFunc == null)
		{
			setOnPauseOrLostFocusFunc = set_onPauseOrLostFocus;
		}
		L.RegVar("onPauseOrLostFocus", getOnPauseOrLostFocusFunc, setOnPauseOrLostFocusFunc);
		if (getOriginPositionFunc == null)
		{
			getOriginPositionFunc = get_originPosition;
		}
		// A null setter registers originPosition as read-only from Lua. It and the four names that
		// follow can be read but have no setter to assign through.
		L.RegVar("originPosition", getOriginPositionFunc, null);
		if (getDirectionVarFunc == null)
		{
			getDirectionVarFunc = get_direction;
		}
		L.RegVar("direction", getDirectionVarFunc, null);
		if (getIntensityVarFunc == null)
		{
			getIntensityVarFunc = get_intensity;
		}
		L.RegVar("intensity", getIntensityVarFunc, null);
		if (getIsDragingVarFunc == null)
		{
			getIsDragingVarFunc = get_isDraging;
		}
		L.RegVar("isDraging", getIsDragingVarFunc, null);
		if (getIsActiveVarFunc == null)
		{
			getIsActiveVarFunc = get_isActive;
		}
		L.RegVar("isActive", getIsActiveVarFunc, null);
		// Closes the class table, so a registration made after this call would not belong to
		// UIJoyStick.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback, which AOT-compiled platforms need for methods
	/// passed to native code as delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDirection(IntPtr L)
	{
		// This function and the static-style ones after it, up to RsetThumb, take a joystick id as
		// their first argument and call a static UIJoyStick member. Lua needs no instance in hand
		// to use them.
		try
		{
			// Rejects any argument count other than one and raises a Lua error through the catch
			// below. A method-style call such as obj:GetDirection(id) passes two arguments and
			// fails here.
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber raises a Lua error for a non-numeric argument and returns a double.
			// The cast truncates toward zero, so 2.9 becomes id 2 and -0.5 becomes 0.
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// The ToLua.Push overload is chosen at compile time from the return type of
			// UIJoyStick.GetDirection.
			ToLua.Push(L, UIJoyStick.GetDirection(id));
			// The return value tells Lua how many results were pushed, one here.
			return 1;
		}
		catch (Exception e)
		{
			// Turns any exception from argument checks or from UIJoyStick into a Lua error, so no
			// managed exception crosses into the native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIntensity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// The float widens to a Lua number (double) without loss, so 0.75f arrives in Lua as
			// 0.75.
			float intensity = UIJoyStick.GetIntensity(id);
			LuaDLL.lua_pushnumber(L, intensity);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFreeIntensity(IntPtr L)
	{
		try
		{
			// Same id contract as GetIntensity: exactly one numeric argument, truncated to an int
			// before the lookup.
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			float freeIntensity = UIJoyStick.GetFreeIntensity(id);
			LuaDLL.lua_pushnumber(L, freeIntensity);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMoveSmoothing(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// This is the static id-based accessor. The instance field m_MoveSmoothing is exposed
			// separately as a Lua variable.
			float moveSmoothing = UIJoyStick.GetMoveSmoothing(id);
			LuaDLL.lua_pushnumber(L, moveSmoothing);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsDraging(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// The result is pushed as a Lua boolean, so Lua sees true or false.
			bool draging = UIJoyStick.IsDraging(id);
			LuaDLL.lua_pushboolean(L, draging);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetDraging(IntPtr L)
	{
		try
		{
			// Requires two arguments, the id and a flag. luaL_checkboolean raises a Lua error when
			// the second is not a boolean, so nil or 0 is rejected rather than read as false.
			ToLua.CheckArgsCount(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			bool status = LuaDLL.luaL_checkboolean(L, 2);
			UIJoyStick.ResetDraging(id, status);
			// Returns zero because the call pushes no result, so a Lua caller assigning from it
			// receives nil.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsActive(IntPtr L)
	{
		try
		{
			// The static IsActive(id) and the isActive property registered in Register are
			// separate entry points. This one needs only the id.
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			bool active = UIJoyStick.IsActive(id);
			LuaDLL.lua_pushboolean(L, active);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			bool status = LuaDLL.luaL_checkboolean(L, 2);
			// Both arguments are checked before the static call runs, so a bad flag leaves the
			// joystick untouched.
			UIJoyStick.SetActive(id, status);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsShowThumb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			bool showThumb = UIJoyStick.IsShowThumb(id);
			LuaDLL.lua_pushboolean(L, showThumb);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShowThumb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			bool status = LuaDLL.luaL_checkboolean(L, 2);
			// Mirrors SetActive: id first, boolean second, no result pushed.
			UIJoyStick.SetShowThumb(id, status);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPointUpPlaySkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// Reads the static query for the given id and hands Lua a plain boolean.
			bool playSkill = UIJoyStick.IsPointUpPlaySkill(id);
			LuaDLL.lua_pushboolean(L, playSkill);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetJoyStick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			UIJoyStick joyStick = UIJoyStick.GetJoyStick(id);
			// Pushes the looked-up joystick as a UIJoyStick object, so Lua can use the members
			// registered in this table on it.
			ToLua.Push(L, joyStick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RsetThumb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			// Takes only the id and pushes nothing back to Lua.
			UIJoyStick.RsetThumb(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The only instance method bound here. Argument 1 must be a UIJoyStick, so Lua calls
			// it as obj:SetStatus(flag), and CheckObject raises a Lua error for anything else.
			UIJoyStick joyStick = (UIJoyStick)ToLua.CheckObject<UIJoyStick>(L, 1);
			bool status = LuaDLL.luaL_checkboolean(L, 2);
			joyStick.SetStatus(status);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A Lua value that is not a UnityEngine.Object fails the
			// cast and becomes a Lua error through the catch.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This == is UnityEngine.Object's overloaded operator, so a destroyed joystick
			// compares equal to null, and two references to the same object compare equal.
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_JoyStickID(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception, which can
		// then report the nil-index message when the target was nil.
		object obj = null;
		try
		{
			// Index 1 is the object being indexed, read without a type check. A nil target reaches
			// the property access as null and throws there.
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			int joyStickID = joyStick.JoyStickID;
			// JoyStickID is pushed as a Lua integer rather than as a floating-point number.
			LuaDLL.lua_pushinteger(L, joyStickID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index JoyStickID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Holder(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			RectTransform holder = joyStick.Holder;
			// PushSealed takes the Lua metatable from the declared type without inspecting the
			// runtime type. This is valid because RectTransform is a sealed class.
			ToLua.PushSealed(L, holder);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Holder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Thumb(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			RectTransform thumb = joyStick.Thumb;
			ToLua.PushSealed(L, thumb);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Thumb on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxRadius(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// The float radius widens to a Lua number with no loss.
			float maxRadius = joyStick.MaxRadius;
			LuaDLL.lua_pushnumber(L, maxRadius);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EnableDragFollow(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Pushed as a Lua boolean, matching what set_EnableDragFollow accepts back.
			bool enableDragFollow = joyStick.EnableDragFollow;
			LuaDLL.lua_pushboolean(L, enableDragFollow);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableDragFollow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxDragFollowRadius(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float maxDragFollowRadius = joyStick.MaxDragFollowRadius;
			LuaDLL.lua_pushnumber(L, maxDragFollowRadius);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxDragFollowRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragFollowSpeedInPixel(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float dragFollowSpeedInPixel = joyStick.DragFollowSpeedInPixel;
			LuaDLL.lua_pushnumber(L, dragFollowSpeedInPixel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragFollowSpeedInPixel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DragHolderRange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Rect is a struct, so this is a copy. Editing it on the Lua side leaves the joystick
			// unchanged until it is written back through DragHolderRange.
			Rect dragHolderRange = joyStick.DragHolderRange;
			// PushValue is ToLua's path for value types such as Rect.
			ToLua.PushValue(L, dragHolderRange);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragHolderRange on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AlwaysShow(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			bool alwaysShow = joyStick.AlwaysShow;
			LuaDLL.lua_pushboolean(L, alwaysShow);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AlwaysShow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AlphaDefault(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float alphaDefault = joyStick.AlphaDefault;
			LuaDLL.lua_pushnumber(L, alphaDefault);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AlphaDefault on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_MoveSmoothing(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float m_MoveSmoothing = joyStick.m_MoveSmoothing;
			LuaDLL.lua_pushnumber(L, m_MoveSmoothing);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_MoveSmoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// The event value is pushed as a general object, so its Lua type follows its runtime
			// type.
			UIJoyStick.JoyStickEvent onPointDown = joyStick.onPointDown;
			ToLua.PushObject(L, onPointDown);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDragBegin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			UIJoyStick.JoyStickEvent onDragBegin = joyStick.onDragBegin;
			ToLua.PushObject(L, onDragBegin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragBegin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDragEnd(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			UIJoyStick.JoyStickEvent onDragEnd = joyStick.onDragEnd;
			ToLua.PushObject(L, onDragEnd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			UIJoyStick.JoyStickEvent onPointUp = joyStick.onPointUp;
			ToLua.PushObject(L, onPointUp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPauseOrLostFocus(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			UIJoyStick.JoyStickEvent onPauseOrLostFocus = joyStick.onPauseOrLostFocus;
			ToLua.PushObject(L, onPauseOrLostFocus);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPauseOrLostFocus on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_originPosition(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// originPosition is a Vector3 struct, so Lua receives a copy taken at the moment of
			// the read.
			Vector3 originPosition = joyStick.originPosition;
			ToLua.Push(L, originPosition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index originPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_direction(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Reads the direction from an instance already in hand, unlike the static
			// GetDirection(id), which first resolves an id.
			Vector2 direction = joyStick.direction;
			ToLua.Push(L, direction);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index direction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_intensity(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Reads the intensity held by this instance and pushes it as a Lua number.
			float intensity = joyStick.intensity;
			LuaDLL.lua_pushnumber(L, intensity);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index intensity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDraging(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Instance counterpart of the static IsDraging(id).
			bool isDraging = joyStick.isDraging;
			LuaDLL.lua_pushboolean(L, isDraging);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDraging on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isActive(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			bool isActive = joyStick.isActive;
			LuaDLL.lua_pushboolean(L, isActive);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isActive on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_JoyStickID(IntPtr L)
	{
		object obj = null;
		try
		{
			// In a setter, Lua passes the object at index 1 and the assigned value at index 2.
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Truncates like the static functions, so assigning 3.7 stores 3.
			int joyStickID = (int)LuaDLL.luaL_checknumber(L, 2);
			joyStick.JoyStickID = joyStickID;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index JoyStickID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Holder(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// CheckObject with an explicit type raises a Lua error when argument 2 is not a
			// RectTransform.
			RectTransform holder = (RectTransform)ToLua.CheckObject(L, 2, typeof(RectTransform));
			joyStick.Holder = holder;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Holder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Thumb(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			RectTransform thumb = (RectTransform)ToLua.CheckObject(L, 2, typeof(RectTransform));
			joyStick.Thumb = thumb;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Thumb on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxRadius(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Lua's double is narrowed to float, so a value such as 0.1 is stored as the nearest
			// float.
			float maxRadius = (float)LuaDLL.luaL_checknumber(L, 2);
			joyStick.MaxRadius = maxRadius;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EnableDragFollow(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Only a real Lua boolean is accepted, so assigning nil or 1 raises a Lua error.
			bool enableDragFollow = LuaDLL.luaL_checkboolean(L, 2);
			joyStick.EnableDragFollow = enableDragFollow;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableDragFollow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxDragFollowRadius(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float maxDragFollowRadius = (float)LuaDLL.luaL_checknumber(L, 2);
			joyStick.MaxDragFollowRadius = maxDragFollowRadius;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxDragFollowRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragFollowSpeedInPixel(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			float dragFollowSpeedInPixel = (float)LuaDLL.luaL_checknumber(L, 2);
			joyStick.DragFollowSpeedInPixel = dragFollowSpeedInPixel;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragFollowSpeedInPixel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DragHolderRange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// StackTraits<Rect>.Check reads a Rect from argument 2 and raises a Lua error if the
			// value there is not one. The joystick then holds its own copy.
			Rect dragHolderRange = StackTraits<Rect>.Check(L, 2);
			joyStick.DragHolderRange = dragHolderRange;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragHolderRange on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AlwaysShow(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			bool alwaysShow = LuaDLL.luaL_checkboolean(L, 2);
			joyStick.AlwaysShow = alwaysShow;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AlwaysShow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AlphaDefault(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Narrowed to float. This wrapper does no range clamping, so a value such as 1.5 is
			// passed on to the property as given.
			float alphaDefault = (float)LuaDLL.luaL_checknumber(L, 2);
			joyStick.AlphaDefault = alphaDefault;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AlphaDefault on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_MoveSmoothing(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Writes the instance field directly and leaves the static GetMoveSmoothing(id) path
			// uninvolved.
			float m_MoveSmoothing = (float)LuaDLL.luaL_checknumber(L, 2);
			joyStick.m_MoveSmoothing = m_MoveSmoothing;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_MoveSmoothing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Argument 2 must be a JoyStickEvent, and CheckObject raises a Lua error for any other
			// type.
			UIJoyStick.JoyStickEvent onPointDown = (UIJoyStick.JoyStickEvent)ToLua.CheckObject<UIJoyStick.JoyStickEvent>(L, 2);
			joyStick.onPointDown = onPointDown;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDragBegin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Same type check as onPointDown, applied to the drag-begin member.
			UIJoyStick.JoyStickEvent onDragBegin = (UIJoyStick.JoyStickEvent)ToLua.CheckObject<UIJoyStick.JoyStickEvent>(L, 2);
			joyStick.onDragBegin = onDragBegin;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragBegin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDragEnd(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Same type check, applied to the drag-end member.
			UIJoyStick.JoyStickEvent onDragEnd = (UIJoyStick.JoyStickEvent)ToLua.CheckObject<UIJoyStick.JoyStickEvent>(L, 2);
			joyStick.onDragEnd = onDragEnd;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Same type check, applied to the point-up member.
			UIJoyStick.JoyStickEvent onPointUp = (UIJoyStick.JoyStickEvent)ToLua.CheckObject<UIJoyStick.JoyStickEvent>(L, 2);
			joyStick.onPointUp = onPointUp;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPauseOrLostFocus(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIJoyStick joyStick = (UIJoyStick)obj;
			// Last of the five event setters. A value of the wrong type never reaches the field,
			// because the check throws first and the catch converts it into a Lua error.
			UIJoyStick.JoyStickEvent onPauseOrLostFocus = (UIJoyStick.JoyStickEvent)ToLua.CheckObject<UIJoyStick.JoyStickEvent>(L, 2);
			joyStick.onPauseOrLostFocus = onPauseOrLostFocus;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPauseOrLostFocus on a nil value");
		}
	}
}
