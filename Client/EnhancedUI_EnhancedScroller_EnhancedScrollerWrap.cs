/*
 * Exposes the scroller component to Lua. Register builds a class table that maps each Lua name to
 * one static callback, and it must run on a LuaState before Lua code can reach those names. Every
 * callback reads self from stack slot 1 and any arguments from slot 2 upward, converts them to C#
 * types, and calls or assigns the scroller member. It then pushes at most one result and returns
 * how many values it pushed. Methods with optional parameters are dispatched on argument count,
 * and any C# exception is turned into a Lua error through toluaL_exception.
 */
using LuaInterface;

public class EnhancedUI_EnhancedScroller_EnhancedScrollerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call sits between BeginClass and EndClass, which scope them to
	/// the scroller's class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// MonoBehaviour is passed as the base type, and the third argument is the short name Lua
		// uses instead of the namespaced C# name.
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.EnhancedScroller), typeof(UnityEngine.MonoBehaviour), "EnhancedScroller");
		// ReloadData and JumpToDataIndex each get a single Lua entry even though they have several
		// C# overloads; their callbacks pick the overload by argument count.
		L.RegFunction("ReloadData", ReloadData);
		L.RegFunction("RefreshActiveCellViews", RefreshActiveCellViews);
		L.RegFunction("GetCellView", GetCellView);
		L.RegFunction("GetCellViewAtDataIndex", GetCellViewAtDataIndex);
		L.RegFunction("GetCellViewIndexAtPosition", GetCellViewIndexAtPosition);
		L.RegFunction("GetScrollPositionForDataIndex", GetScrollPositionForDataIndex);
		L.RegFunction("JumpToDataIndex", JumpToDataIndex);
		L.RegFunction("Snap", Snap);
		// Lua's == on two scrollers is routed to UnityEngine.Object equality rather than raw
		// userdata identity.
		L.RegFunction("__eq", op_Equality);
		// String conversion reuses the library's shared converter instead of a scroller-specific
		// one.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The entries from here through Delegate pair a getter with a setter, so Lua can both read
		// and assign them.
		L.RegVar("scrollDirection", get_scrollDirection, set_scrollDirection);
		L.RegVar("spacing", get_spacing, set_spacing);
		L.RegVar("lookAheadBefore", get_lookAheadBefore, set_lookAheadBefore);
		L.RegVar("lookAheadAfter", get_lookAheadAfter, set_lookAheadAfter);
		L.RegVar("snapping", get_snapping, set_snapping);
		L.RegVar("snapWatchOffset", get_snapWatchOffset, set_snapWatchOffset);
		L.RegVar("snapJumpToOffset", get_snapJumpToOffset, set_snapJumpToOffset);
		L.RegVar("snapCellCenterOffset", get_snapCellCenterOffset, set_snapCellCenterOffset);
		L.RegVar("snapUseCellSpacing", get_snapUseCellSpacing, set_snapUseCellSpacing);
		L.RegVar("snapTweenType", get_snapTweenType, set_snapTweenType);
		L.RegVar("snapTweenTime", get_snapTweenTime, set_snapTweenTime);
		L.RegVar("container", get_container, set_container);
		L.RegVar("cellViewVisibilityChanged", get_cellViewVisibilityChanged, set_cellViewVisibilityChanged);
		L.RegVar("scrollerScrolled", get_scrollerScrolled, set_scrollerScrolled);
		L.RegVar("scrollerSnapped", get_scrollerSnapped, set_scrollerSnapped);
		L.RegVar("scrollerScrollingChanged", get_scrollerScrollingChanged, set_scrollerScrollingChanged);
		L.RegVar("scrollerTweeningChanged", get_scrollerTweeningChanged, set_scrollerTweeningChanged);
		L.RegVar("Delegate", get_Delegate, set_Delegate);
		// These eight properties register null as the setter, so Lua gets a reader but no
		// assignment callback.
		L.RegVar("NumberOfCells", get_NumberOfCells, null);
		L.RegVar("IsTweening", get_IsTweening, null);
		L.RegVar("StartCellViewIndex", get_StartCellViewIndex, null);
		L.RegVar("EndCellViewIndex", get_EndCellViewIndex, null);
		L.RegVar("StartDataIndex", get_StartDataIndex, null);
		L.RegVar("EndDataIndex", get_EndDataIndex, null);
		L.RegVar("ScrollRectSize", get_ScrollRectSize, null);
		L.RegVar("ScrollSize", get_ScrollSize, null);
		// Unlike the eight entries above, ScrollPosition registers both directions, so a Lua
		// assignment reaches the C# setter.
		L.RegVar("ScrollPosition", get_ScrollPosition, set_ScrollPosition);
		L.EndClass();
	}

	/// <summary>
	/// Two Lua forms are accepted: scroller:ReloadData() and scroller:ReloadData(pos).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReloadData(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts self as well, so a call with one explicit argument gives 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				obj.ReloadData();
				return 0;
			}
			else if (count == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// The Lua number, a double, is narrowed to float before the call; for example, 0.1
				// arrives as about 0.100000001.
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.ReloadData(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as three values, goes to luaL_throw with the method name,
				// and its result is returned as the callback's result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.ReloadData");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from the scroller call or from a failed argument check end up here and
			// are handed back to Lua as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Fixed arity: only self is accepted, so passing any argument fails the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshActiveCellViews(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.RefreshActiveCellViews();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects self, a cell view and an int, and returns the cell view that the scroller hands
	/// back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// Slot 2 is checked against EnhancedScrollerCellView, so another object type fails
			// before GetCellView runs.
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView arg0 = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView));
			// Truncated toward zero, so 2.9 becomes 2 and -0.5 becomes 0.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellView(arg0, arg1);
			// Push wraps the returned view for Lua; returning 1 tells Lua that one result is on
			// the stack.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One index argument after self; the scroller's return value is pushed unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellViewAtDataIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// A Lua 3.0 converts to 3, while a fractional index such as 3.8 loses its fraction and
			// becomes 3 before the lookup.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView o = obj.GetCellViewAtDataIndex(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a position number and answers with an index.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellViewIndexAtPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// The position is narrowed from double to float, so precision beyond float's roughly
			// seven digits is dropped.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCellViewIndexAtPosition(arg0);
			// pushinteger keeps the index integral on the Lua side, unlike pushnumber, which is
			// used for float results.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three stack slots: self, a data index and a position enum; the result is a float scroll
	/// position.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetScrollPositionForDataIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The enum is fetched through the type-checked object reader and unboxed by the cast,
			// so it must be a CellViewPositionEnum value.
			EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum arg1 = (EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum)LuaInterface.ToLua.CheckObject(L, 3, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.CellViewPositionEnum));
			float o = obj.GetScrollPositionForDataIndex(arg0, arg1);
			// The float result widens to a Lua double; for example, 0.1f reads back as
			// 0.10000000149011612.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven Lua forms are accepted, from index only up to index, two floats, a bool, a tween type,
	/// a tween time and a completion action. Each extra Lua argument selects the next longer C#
	/// overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JumpToDataIndex(System.IntPtr L)
	{
		try
		{
			// Trace: scroller:JumpToDataIndex(5, 0.5) gives a count of 3, which reaches the branch
			// passing 5 and 0.5f.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Count 2 is self plus the index alone, so every optional C# parameter keeps its
			// default.
			if (count == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.JumpToDataIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Each branch repeats the conversions of the shorter one, so slots 2 to 4 are read
				// the same way in every longer form.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.JumpToDataIndex(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.JumpToDataIndex(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is converted to bool only in the branches with at least five values.
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				// Arguments are positional: passing a tween type needs the index, both floats and
				// the bool supplied before it.
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaInterface.ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaInterface.ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				// Slot 7 is narrowed from double to float like the other float arguments.
				float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaInterface.ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				// CheckDelegate turns the eighth slot into a System.Action for the scroller to
				// invoke; only this longest form carries one.
				System.Action arg6 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 8);
				obj.JumpToDataIndex(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				// Counts below 2 or above 8 end here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.JumpToDataIndex");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// No arguments besides self; nothing is pushed, so the callback returns 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Snap(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			obj.Snap();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands come from ToObject and a cast without a type check, so any two
	/// UnityEngine.Object values can be compared, and a non-Object value makes the cast throw.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == treats a destroyed object as equal to null.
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
	/// Getters read the target with ToObject instead of CheckObject. A nil self becomes null, the
	/// member access throws, and the catch reports the nil-index message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollDirection(System.IntPtr L)
	{
		// Declared outside try so the catch block can still hand the target to toluaL_exception.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum ret = obj.scrollDirection;
			// The enum goes back to Lua through the general Push rather than as a plain number.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	/// <summary>
	/// Setters take the target from slot 1 and the new value from slot 2, then assign it directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollDirection(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The new value is checked as a ScrollDirectionEnum object and unboxed; a plain Lua
			// number is passed through that same check.
			EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum));
			obj.scrollDirection = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	/// <summary>
	/// Returns the float spacing widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_spacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.spacing;
			// The float is widened to double on push, so its value is unchanged but may print with
			// extra digits.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	/// <summary>
	/// Stores a new spacing from the second slot.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_spacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Narrowed to float, so a value like 10.25 is kept exactly while 0.1 is rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.spacing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	/// <summary>
	/// The look-ahead before value is read as a float and pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lookAheadBefore(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.lookAheadBefore;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAheadBefore on a nil value");
		}
	}

	/// <summary>
	/// Assigns lookAheadBefore from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lookAheadBefore(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lookAheadBefore = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAheadBefore on a nil value");
		}
	}

	/// <summary>
	/// Same float path as lookAheadBefore, for the look-ahead after value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lookAheadAfter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.lookAheadAfter;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAheadAfter on a nil value");
		}
	}

	/// <summary>
	/// Assigns lookAheadAfter from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lookAheadAfter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lookAheadAfter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookAheadAfter on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed as a Lua boolean, not as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapping(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			bool ret = obj.snapping;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapping from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapping(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The second slot is converted to bool before the field is set.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.snapping = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	/// <summary>
	/// Reads the float snapWatchOffset for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapWatchOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.snapWatchOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapWatchOffset from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapWatchOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.snapWatchOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	/// <summary>
	/// Reads the float snapJumpToOffset for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapJumpToOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.snapJumpToOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapJumpToOffset from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapJumpToOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.snapJumpToOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	/// <summary>
	/// Reads the float snapCellCenterOffset for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapCellCenterOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.snapCellCenterOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapCellCenterOffset from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapCellCenterOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.snapCellCenterOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	/// <summary>
	/// Pushes snapUseCellSpacing as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapUseCellSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			bool ret = obj.snapUseCellSpacing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapUseCellSpacing from the bool read out of slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapUseCellSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.snapUseCellSpacing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	/// <summary>
	/// Returns the tween type enum through the general Push, as with scrollDirection.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapTweenType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType ret = obj.snapTweenType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	/// <summary>
	/// The tween type is type-checked as a TweenType object from slot 2 and unboxed before
	/// assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapTweenType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
			obj.snapTweenType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	/// <summary>
	/// Reads the float snapTweenTime for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_snapTweenTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.snapTweenTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	/// <summary>
	/// Assigns snapTweenTime from slot 2 after narrowing to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_snapTweenTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.snapTweenTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	/// <summary>
	/// Pushes the container Transform as a userdata handle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_container(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			UnityEngine.Transform ret = obj.container;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}

	/// <summary>
	/// Replaces the scroller's container with a Transform taken from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_container(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Slot 2 must pass the Transform type check, so a GameObject or other component is
			// rejected before assignment.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
			obj.container = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index container on a nil value");
		}
	}

	/// <summary>
	/// Pushes the stored visibility-change delegate to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cellViewVisibilityChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate ret = obj.cellViewVisibilityChanged;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	/// <summary>
	/// Sets the visibility-change callback from a value in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cellViewVisibilityChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// CheckDelegate converts slot 2 into a CellViewVisibilityChangedDelegate for the
			// scroller to call.
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate)LuaInterface.ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>(L, 2);
			// Plain assignment replaces any previously stored delegate instead of adding to it.
			obj.cellViewVisibilityChanged = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	/// <summary>
	/// Pushes the scrolled delegate currently stored on the scroller.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollerScrolled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate ret = obj.scrollerScrolled;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	/// <summary>
	/// Sets scrollerScrolled; as with the other callbacks, assigning replaces the whole delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollerScrolled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Slot 2 is converted to a ScrollerScrolledDelegate through CheckDelegate.
			EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate)LuaInterface.ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>(L, 2);
			obj.scrollerScrolled = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	/// <summary>
	/// Pushes the snapped delegate currently stored on the scroller.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollerSnapped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate ret = obj.scrollerSnapped;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	/// <summary>
	/// Sets scrollerSnapped, replacing rather than combining with the previous delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollerSnapped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate)LuaInterface.ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>(L, 2);
			obj.scrollerSnapped = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	/// <summary>
	/// Pushes the scrolling-changed delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollerScrollingChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate ret = obj.scrollerScrollingChanged;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	/// <summary>
	/// Sets scrollerScrollingChanged from a delegate built out of slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollerScrollingChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate)LuaInterface.ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>(L, 2);
			obj.scrollerScrollingChanged = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	/// <summary>
	/// Pushes the tweening-changed delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollerTweeningChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate ret = obj.scrollerTweeningChanged;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	/// <summary>
	/// Sets scrollerTweeningChanged from a delegate built out of slot 2, replacing the old one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollerTweeningChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate arg0 = (EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate)LuaInterface.ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>(L, 2);
			obj.scrollerTweeningChanged = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	/// <summary>
	/// Returns the scroller's delegate object, typed as the IEnhancedScrollerDelegate interface.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Delegate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate ret = obj.Delegate;
			// PushObject is used here instead of Push because the value is typed by an interface.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	/// <summary>
	/// Assigns the scroller's delegate object from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Delegate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// Slot 2 is checked against the interface type, so the object must implement
			// IEnhancedScrollerDelegate.
			EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate arg0 = (EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate));
			obj.Delegate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	/// <summary>
	/// Read-only; the count is pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NumberOfCells(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			int ret = obj.NumberOfCells;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCells on a nil value");
		}
	}

	/// <summary>
	/// Read-only; pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsTweening(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			bool ret = obj.IsTweening;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTweening on a nil value");
		}
	}

	/// <summary>
	/// Read-only cell view index, pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartCellViewIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			int ret = obj.StartCellViewIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StartCellViewIndex on a nil value");
		}
	}

	/// <summary>
	/// Read-only, with the same integer push as StartCellViewIndex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndCellViewIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			int ret = obj.EndCellViewIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EndCellViewIndex on a nil value");
		}
	}

	/// <summary>
	/// Read-only data index, pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartDataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			int ret = obj.StartDataIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StartDataIndex on a nil value");
		}
	}

	/// <summary>
	/// Read-only, with the same integer push as StartDataIndex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndDataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			int ret = obj.EndDataIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EndDataIndex on a nil value");
		}
	}

	/// <summary>
	/// Read-only float size, widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScrollRectSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.ScrollRectSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRectSize on a nil value");
		}
	}

	/// <summary>
	/// Read-only float size, widened to a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScrollSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.ScrollSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollSize on a nil value");
		}
	}

	/// <summary>
	/// Reads the current float ScrollPosition for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScrollPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			float ret = obj.ScrollPosition;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}

	/// <summary>
	/// Together with the getter above, this lets Lua move the scroller by assigning ScrollPosition
	/// directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScrollPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScroller obj = (EnhancedUI.EnhancedScroller.EnhancedScroller)o;
			// The new position is narrowed to float, so 120.5 is kept exactly while 0.1 is
			// rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ScrollPosition = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// A nil self or a failed number conversion is reported here with the ScrollPosition
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}
}
