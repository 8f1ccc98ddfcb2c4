/*
 * Lets Lua code turn a Lua function into a typed C# delegate. Each static method here is a
 * LuaCSFunction bound to one delegate type: it takes a Lua function as argument 1 and an optional
 * table as argument 2, builds the delegate through DelegateTraits<T>.Create, and pushes it back as
 * its only return value. The methods share no state, and everything they use arrives on and leaves
 * through the Lua stack named by L. Every body has the same shape, so a change to the argument
 * rules or the error handling must be repeated in each method to keep them consistent.
 */
using LuaInterface;

public static partial class LuaBinder
{
	/// <summary>
	/// Builds a RealTimeVoice.OnJoinRoomComplete delegate for Lua. The MonoPInvokeCallback
	/// attribute names the LuaCSFunction signature, so ahead-of-time compiled builds can expose
	/// this static method as a native callback to the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(System.IntPtr L)
	{
		// The try covers every step, so a failed argument check or a failing Create becomes a Lua
		// error below instead of an exception escaping through the native call frame.
		try
		{
			// lua_gettop gives the number of arguments Lua passed, and only this number chooses
			// between the unbound and the bound form.
			int count = LuaDLL.lua_gettop(L);
			// The function is fetched and checked before the branch, so both forms require a
			// function at index 1.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Exactly one argument means there is no receiver. A call such as f(fn) lands here,
			// while f(fn, t) gives a count of 2 and takes the else branch.
			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// Every count other than 1 reaches this line, so index 2 must be a table. With
				// three or more arguments, nothing past index 2 is ever read.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// The table is kept with the function and is passed to it ahead of the delegate's
				// own arguments when the delegate fires. This lets a Lua method keep its object.
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			// On either path exactly one value, the delegate, was pushed, so the result count
			// returned to Lua is 1.
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception reports the C# exception to Lua, and its return value becomes this
			// function's result unchanged.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same contract as the join-room wrapper, but for the OnQuitRoomComplete delegate type. Only
	/// the type argument given to DelegateTraits differs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// With a count of 1 the delegate wraps the bare function and carries no table.
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// If the second argument is not a table, this check fails and the catch below
				// turns the failure into a Lua error.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as a RealTimeVoice.OnMemberVoice delegate, with or without a receiver
	/// table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(System.IntPtr L)
	{
		try
		{
			// The count is read first because Lua allows a call with any number of values, and the
			// count decides whether index 2 is read at all.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an OffLineVoice.OnApplyMessageKeyComplete delegate. The result is an ordinary C#
	/// delegate that C# code can store or invoke like any other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// Zero arguments never reach this branch with a valid call, because the function
				// check at index 1 runs first.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an OffLineVoice.OnUploadReccordFileComplete delegate from a Lua function and an
	/// optional table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			// A single result keeps the Lua call usable in an expression, for example local d =
			// f(fn).
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an OffLineVoice.OnDownloadRecordFileComplete delegate. Argument handling matches the
	/// other wrappers in this class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an OffLineVoice.OnPlayRecordFileComplete delegate from a Lua function and an optional
	/// table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an OffLineVoice.OnSpeechToText delegate from a Lua function and an optional table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			// An exception thrown inside DelegateTraits.Create is also caught here, not only the
			// argument-check failures.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as the EnhancedScroller.CellViewVisibilityChangedDelegate type nested
	/// in EnhancedUI.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as EnhancedScroller.ScrollerScrolledDelegate, so a Lua handler can be
	/// passed wherever that delegate type is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as EnhancedScroller.ScrollerSnappedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as EnhancedScroller.ScrollerScrollingChangedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as EnhancedScroller.ScrollerTweeningChangedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a parameterless System.Action. When it fires, the Lua function receives no values, or
	/// only the table if one was given at creation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Predicate&lt;int&gt;. The Lua function receives one integer, and its result is read
	/// back as the bool the predicate returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Predicate_int(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Predicate<int>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Predicate<int>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;int&gt;. The Lua function receives one integer, and any value it returns
	/// is not used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_int(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<int>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<int>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Comparison&lt;int&gt;. The Lua function receives two integers and must return an
	/// integer whose sign orders them. For 3 and 5 a negative result puts 3 first, zero means
	/// equal, and a positive result puts 5 first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Comparison_int(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Comparison<int>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Comparison<int>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Func&lt;int, int&gt;. The Lua function receives one integer and must return a value
	/// that converts to an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Func_int_int(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Func<int, int>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Func<int, int>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua function receives a calrivio.EntitySkillEffectContext and must return a value that
	/// converts to bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Func_calrivio_EntitySkillEffectContext_bool(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Func<calrivio.EntitySkillEffectContext, bool>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// A receiver table works here as elsewhere: when the delegate fires, the context
				// argument arrives after the table.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Func<calrivio.EntitySkillEffectContext, bool>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;string&gt;. The Lua function receives the C# string as its single
	/// argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_string(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<string>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<string>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;UnityEngine.AsyncOperation&gt;. The Lua function receives the operation
	/// object as its single argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_UnityEngine_AsyncOperation(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Func&lt;ILayoutElement, float&gt;. The Lua function receives the layout element and
	/// must return a number that converts to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Func_UnityEngine_UI_ILayoutElement_float(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Func<UnityEngine.UI.ILayoutElement, float>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Func<UnityEngine.UI.ILayoutElement, float>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;bool&gt;. The Lua function receives a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_bool(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<bool>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<bool>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;string, string&gt;. The two strings reach the Lua function in
	/// declaration order, after the table when one is bound.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_string_string(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<string, string>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<string, string>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;long, AnimationEventStruct, calrivio.EntitySkillEffectContext&gt;. The
	/// Lua function receives the three values in that order. With a receiver it receives four: the
	/// table first, then the long, the struct and the context.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// The generic argument list must match the delegate type exactly, because Create
				// is chosen by type, not by the shape of the Lua function.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an Action&lt;UniWebViewNativeResultPayload&gt;. The Lua function receives the payload
	/// object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int System_Action_UniWebViewNativeResultPayload(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<System.Action<UniWebViewNativeResultPayload>>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<System.Action<UniWebViewNativeResultPayload>>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as UniWebView.PageStartedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UniWebView_PageStartedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as UniWebView.PageFinishedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UniWebView_PageFinishedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as UniWebView.PageErrorReceivedDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UniWebView_PageErrorReceivedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as UniWebView.MessageReceivedDelegate, following the same one-or-two
	/// argument rule as every other method here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UniWebView_MessageReceivedDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			// As in every wrapper, the Lua error replaces the normal single result, so the caller
			// never receives a partly built delegate.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
