/*
 * Lets C# code call Lua functions through typed delegate signatures. Nearly every nested class
 * derives from LuaDelegate and offers two entry points. Call pushes the typed arguments onto the
 * Lua stack and runs the function. CallWithSelf first pushes the stored self table, so the Lua
 * function gets it as its first parameter, the way a method defined with a colon expects. All of
 * them keep one order: BeginPCall, the pushes, PCall, any read of a return value, then EndPCall.
 * The calrivio_DownloadCallback factory turns such a wrapper into a delegate, and its Check_ and
 * Push_ helpers test for or place that delegate type on a Lua stack.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Signature for a factory that builds a delegate from a Lua function, an optional self table
	/// and a flag. calrivio_DownloadCallback near the end takes the same three parameters; there,
	/// flag false binds Call and ignores self, and flag true binds CallWithSelf.
	/// </summary>
	public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

	/// <summary>
	/// Wrapper for a scroller-scrolled callback taking a scroller, a Vector2 and a float. It pushes
	/// three values in that order and reads nothing back. The one-argument constructor leaves self
	/// unset, so build it that way only when Call will be used. The two-argument constructor stores
	/// self for CallWithSelf.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
		{
			// BeginPCall has to come before any Push. The arguments are laid on the stack after
			// the function set up by this call, and PCall then runs it with everything pushed
			// since. Reordering these steps would hand the Lua side the wrong values or call the
			// wrong slot.
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			// PCall runs the function with the three pushed values as parameters 1 to 3. EndPCall
			// then closes the call. It must run on every path that reached PCall, or the Lua stack
			// is left unbalanced for the next caller.
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Same as Call, with self pushed first. For self T, scroller S, position (0, 0.4) and
		/// value 0.4, Lua receives T, S, the vector and 0.4 as parameters 1 to 4. A handler written
		/// as function T:OnScrolled(s, pos, v) lines up with that order.
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a snapped callback taking a scroller and two ints. The ints go to Lua as numbers
	/// in the order given, after the scroller, and nothing is read back.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The int values arrive in Lua as plain numbers. For example, 3 and 7 are seen as 3 and 7
		/// in the second and third parameter positions.
		/// </summary>
		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a scrolling-changed callback taking a scroller and a bool. The bool reaches Lua
	/// as a Lua boolean.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Tweening-changed counterpart of the class above, with the same scroller-plus-bool argument
	/// shape and push order. It returns nothing.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction with a string and two ints. It pushes three values, or four with
	/// self, and reads no result.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_int_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_int_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking one Vector3. The vector is pushed as a single value, so Lua
	/// gets one parameter rather than three separate numbers.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the calrivio_GameObjectFetchCallback shape: a string, a GameObject and an
	/// untyped object, pushed in that order. The object parameter goes through the general Push, so
	/// its Lua form depends on its runtime type.
	/// </summary>
	class calrivio_GameObjectFetchCallback_Event : LuaDelegate
	{
		public calrivio_GameObjectFetchCallback_Event(LuaFunction func) : base(func) { }
		public calrivio_GameObjectFetchCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, UnityEngine.GameObject param1, object param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, UnityEngine.GameObject param1, object param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Action&lt;bool&gt;. One value is pushed, two with self.
	/// </summary>
	class System_Action_bool_Event : LuaDelegate
	{
		public System_Action_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Action&lt;string, string&gt;. Both strings are pushed in parameter order, so
	/// swapping them on the C# side swaps them in Lua.
	/// </summary>
	class System_Action_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for an asset-load callback of string, IAssetHandle and object. The handle is pushed
	/// as an object reference for Lua to use. No result is read.
	/// </summary>
	class calrivio_AssetLoadCallbck_Event : LuaDelegate
	{
		public calrivio_AssetLoadCallbck_Event(LuaFunction func) : base(func) { }
		public calrivio_AssetLoadCallbck_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, calrivio.IAssetHandle param1, object param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, calrivio.IAssetHandle param1, object param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for an Action taking a long, an AnimationEventStruct and an
	/// EntitySkillEffectContext. The long is the first value Lua sees after self, when self is
	/// used.
	/// </summary>
	class System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event : LuaDelegate
	{
		public System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(LuaFunction func) : base(func) { }
		public System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The long goes through its own Push overload. Values beyond the range a Lua number holds
		/// exactly may not keep every digit, depending on how that overload represents 64-bit
		/// values.
		/// </summary>
		public void Call(long param0, AnimationEventStruct param1, calrivio.EntitySkillEffectContext param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(long param0, AnimationEventStruct param1, calrivio.EntitySkillEffectContext param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the calrivio_LongRunCallback shape, which takes a single object. The call has no
	/// return value.
	/// </summary>
	class calrivio_LongRunCallback_Event : LuaDelegate
	{
		public calrivio_LongRunCallback_Event(LuaFunction func) : base(func) { }
		public calrivio_LongRunCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(object param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(object param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for an error callback of an int followed by a string. Lua receives the number first,
	/// then the text.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OnError_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OnError_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OnError_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a completion callback of a bool and an int. The bool comes first on the stack.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for an upload-complete callback of a bool and two strings. It has the same shape and
	/// push order as the download wrapper that follows.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Download-complete counterpart of the class above, also pushing a bool and two strings and
	/// reading nothing back.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a handler that takes IEventArgs and must return a bool. It is the first class
	/// here whose methods read a value back from Lua.
	/// </summary>
	class calrivio_UtilVoteHandler_Event : LuaDelegate
	{
		public calrivio_UtilVoteHandler_Event(LuaFunction func) : base(func) { }
		public calrivio_UtilVoteHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The result is read after PCall and before EndPCall, because EndPCall closes the call
			// and drops whatever the function returned. CheckBoolean expects the first return
			// value to be a boolean. What happens when the Lua function returns nothing or a
			// non-boolean is decided inside CheckBoolean.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			// Same read as in Call. Self being pushed first changes only the parameters, not where
			// the return value is found.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for the VideoPlayer event handler taking only the player. It pushes one value, two
	/// with self.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the VideoPlayer error handler, a player plus a message string, pushed in that
	/// order.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the VideoPlayer frame-ready handler, a player plus a long. The long follows the
	/// player on the stack.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the VideoPlayer time handler, a player plus a double. The double reaches Lua as
	/// a number.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Action&lt;string&gt;, one string argument and no result. It matches the
	/// UnityAction&lt;string&gt; wrapper further down in push order.
	/// </summary>
	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for float, taking no arguments and returning a number read back from Lua.
	/// Call pushes nothing between BeginPCall and PCall.
	/// </summary>
	class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public float Call()
		{
			func.BeginPCall();
			func.PCall();
			// CheckNumber yields a double that is cast to float. A Lua value of 0.1 comes back as
			// the nearest float, so a tiny rounding difference from the Lua value is expected.
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public float CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for float, passing one number to Lua and reading nothing back. It pairs with
	/// the getter above.
	/// </summary>
	class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for double. The double from CheckNumber is returned without narrowing.
	/// </summary>
	class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public double Call()
		{
			func.BeginPCall();
			func.PCall();
			double ret = (double)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public double CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			double ret = (double)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for double, pushing one number.
	/// </summary>
	class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(double param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(double param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for int. The Lua number is converted with an int cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call()
		{
			func.BeginPCall();
			func.PCall();
			// The cast truncates toward zero, so a Lua return of 2.9 becomes 2 and -2.9 becomes
			// -2. A Lua function that computes a fractional value therefore loses its fraction
			// silently.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for int, pushing the int as a Lua number.
	/// </summary>
	class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for uint. The number is read as a double and then cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public uint Call()
		{
			func.BeginPCall();
			func.PCall();
			// The cast truncates positive fractions, so 5.8 becomes 5. Keep Lua results
			// non-negative and within uint range, since conversion of out-of-range doubles is not
			// defined to give a useful value.
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public uint CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for uint, pushing one value through the uint overload of Push.
	/// </summary>
	class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(uint param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(uint param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for long, reading a double from CheckNumber and casting it to long.
	/// </summary>
	class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public long Call()
		{
			func.BeginPCall();
			func.PCall();
			// Going through a double means integers above 2^53, such as 9007199254740993, may not
			// come back exactly. Smaller whole numbers round-trip unchanged.
			long ret = (long)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public long CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			long ret = (long)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for long, pushing one value through the long overload of Push.
	/// </summary>
	class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(long param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(long param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for ulong, built the same way as the long getter but cast to ulong.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public ulong Call()
		{
			func.BeginPCall();
			func.PCall();
			// The same 2^53 limit applies as for long, and negative Lua results fall outside ulong
			// range.
			ulong ret = (ulong)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public ulong CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			ulong ret = (ulong)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for ulong, pushing one value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(ulong param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(ulong param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for string. The first Lua return value is read with CheckString.
	/// </summary>
	class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public string Call()
		{
			func.BeginPCall();
			func.PCall();
			// The string is taken before EndPCall, so a Lua string returned by the function is
			// converted while it is still on the stack.
			string ret = func.CheckString();
			func.EndPCall();
			return ret;
		}

		public string CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			string ret = func.CheckString();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for string, pushing one string argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Vector2. The generic CheckValue converts the Lua return into the struct.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector2 Call()
		{
			func.BeginPCall();
			func.PCall();
			// CheckValue<Vector2> is the typed value read used for structs. Numbers use
			// CheckNumber and class types use CheckObject, as in the RectOffset getter below.
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector2 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Vector2, pushing the vector as a single value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Vector3, read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector3 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector3 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Vector3, pushing the vector as one value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Vector4, read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector4 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector4 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Vector4, one pushed value and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Quaternion, read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Quaternion Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Quaternion CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Quaternion, pushing the rotation as one value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Color, read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Color Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Color CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Color, pushing the color as one value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for Rect, read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Rect Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Rect CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// DOTween setter for Rect, pushing the rectangle as one value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween getter for RectOffset. RectOffset is a class, so it is fetched with CheckObject and
	/// a type, then cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.RectOffset Call()
		{
			func.BeginPCall();
			func.PCall();
			// CheckObject is given typeof(RectOffset) to validate the returned object. The result
			// is cast from object, so a nil return gives a null reference here rather than a
			// default struct.
			UnityEngine.RectOffset ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
			func.EndPCall();
			return ret;
		}

		public UnityEngine.RectOffset CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.RectOffset ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
			func.EndPCall();
			return ret;
		}
	}

	partial class System_Func_int_int_Event : LuaDelegate
	{

		/// <summary>
		/// Self-passing entry of System_Func_int_int_Event: self and one int are pushed, and the
		/// first Lua result comes back through CheckNumber with an int cast, which truncates toward
		/// zero (for example 4.5 becomes 4).
		/// </summary>
		public int CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for a play-complete callback of a bool and a string, pushed in that order.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a speech-to-text callback of a bool and two strings. It pushes three values,
	/// four with self.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a join-room callback of a bool, a string and an int, pushed in that order.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Quit-room counterpart of the class above, with the same bool, string and int shape.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a member-voice callback taking an int array and an int. The array is pushed as
	/// one value, so Lua gets it as a single parameter before the count.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The array and the int are independent parameters here. Nothing in this method checks
		/// that the int matches the array length.
		/// </summary>
		public void Call(int[] param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int[] param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a web-view page-started callback of the view and a string.
	/// </summary>
	class UniWebView_PageStartedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageStartedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageStartedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a page-finished callback of the view, an int and a string, in that order.
	/// </summary>
	class UniWebView_PageFinishedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageFinishedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageFinishedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a page-error callback with the same view, int and string shape as page-finished.
	/// </summary>
	class UniWebView_PageErrorReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageErrorReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageErrorReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a message-received callback of the view and a UniWebViewMessage, both pushed as
	/// single values.
	/// </summary>
	class UniWebView_MessageReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_MessageReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_MessageReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, UniWebViewMessage param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, UniWebViewMessage param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a should-close callback that passes the view and expects a bool back from Lua.
	/// </summary>
	class UniWebView_ShouldCloseDelegate_Event : LuaDelegate
	{
		public UniWebView_ShouldCloseDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_ShouldCloseDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The boolean is read while the call is still open, before EndPCall. The C# caller
			// receives whatever CheckBoolean accepts from the first return value.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for a key-code callback of the view and an int key code.
	/// </summary>
	class UniWebView_KeyCodeReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_KeyCodeReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_KeyCodeReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for an orientation-changed callback. The ScreenOrientation enum is pushed after the
	/// view through the Push overload chosen for that type.
	/// </summary>
	class UniWebView_OrientationChangedDelegate_Event : LuaDelegate
	{
		public UniWebView_OrientationChangedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_OrientationChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, UnityEngine.ScreenOrientation param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0, UnityEngine.ScreenOrientation param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a content-process-terminated callback that passes only the view.
	/// </summary>
	class UniWebView_OnWebContentProcessTerminatedDelegate_Event : LuaDelegate
	{
		public UniWebView_OnWebContentProcessTerminatedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_OnWebContentProcessTerminatedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Action&lt;UniWebViewNativeResultPayload&gt;, one payload argument and no result.
	/// </summary>
	class System_Action_UniWebViewNativeResultPayload_Event : LuaDelegate
	{
		public System_Action_UniWebViewNativeResultPayload_Event(LuaFunction func) : base(func) { }
		public System_Action_UniWebViewNativeResultPayload_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebViewNativeResultPayload param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UniWebViewNativeResultPayload param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween setter for RectOffset, pushing the object reference. It pairs with the RectOffset
	/// getter above.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Application.LowMemoryCallback, which has no parameters.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// With no arguments to push, Call uses the single func.Call instead of the BeginPCall,
		/// PCall, EndPCall sequence.
		/// </summary>
		public void Call()
		{
			func.Call();
		}

		/// <summary>
		/// Here self is the only pushed value, so the explicit sequence is kept. Lua receives
		/// exactly one parameter, the self table.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Application.LogCallback. It pushes the message, the second string and the
	/// LogType enum in that order.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Action&lt;AsyncOperation&gt;, passing the operation object to Lua.
	/// </summary>
	class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
	{
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking a Scene and a LoadSceneMode. The Scene struct goes first,
	/// then the enum.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction with one Scene argument.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking two Scenes. They are pushed in parameter order, so the
	/// first C# argument is the first Lua parameter after any self.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a parameterless NavMesh pre-update callback. It follows the LowMemoryCallback
	/// pattern: func.Call when there is no self, and the explicit sequence when self must be
	/// pushed.
	/// </summary>
	class UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event : LuaDelegate
	{
		public UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for InputField validation. It passes the text, an int and the character, and turns
	/// the Lua result back into a char.
	/// </summary>
	class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
	{
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public char Call(string param0, int param1, char param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			// The char is pushed through its own Push overload, after the string and int, as the
			// third Lua parameter.
			func.Push(param2);
			func.PCall();
			// The Lua result is read as a number and cast to char, so Lua must return a character
			// code rather than a one-character string. For example, 65 becomes 'A'. A fractional
			// value is truncated first, so 65.7 also gives 'A'.
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public char CallWithSelf(string param0, int param1, char param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for Func&lt;ILayoutElement, float&gt;. It pushes the element and returns the Lua
	/// number cast to float.
	/// </summary>
	class System_Func_UnityEngine_UI_ILayoutElement_float_Event : LuaDelegate
	{
		public System_Func_UnityEngine_UI_ILayoutElement_float_Event(LuaFunction func) : base(func) { }
		public System_Func_UnityEngine_UI_ILayoutElement_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public float Call(UnityEngine.UI.ILayoutElement param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The double from CheckNumber is narrowed to float, so Lua results carry only float
			// precision back to the layout code.
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public float CallWithSelf(UnityEngine.UI.ILayoutElement param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking BaseEventData, passed as one object.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.EventSystems.BaseEventData param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.EventSystems.BaseEventData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking a gesture object, passed as a single value.
	/// </summary>
	class UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction with a string and an int, pushed in that order.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a cell-view visibility callback that passes the cell view object.
	/// </summary>
	class EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Func&lt;EntitySkillEffectContext, bool&gt;. It pushes the context and returns
	/// the Lua boolean.
	/// </summary>
	class System_Func_calrivio_EntitySkillEffectContext_bool_Event : LuaDelegate
	{
		public System_Func_calrivio_EntitySkillEffectContext_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_calrivio_EntitySkillEffectContext_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(calrivio.EntitySkillEffectContext param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// As with the other bool-returning wrappers, the read sits between PCall and EndPCall
			// so the returned value is still on the stack.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(calrivio.EntitySkillEffectContext param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;bool&gt;. It has the same push pattern as the Action&lt;bool&gt;
	/// wrapper above.
	/// </summary>
	class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;int&gt;, pushing one number.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;float&gt;. The float reaches Lua as a number.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;string&gt;, pushing one string.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;Vector2&gt;, pushing the vector as one value.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;GameObject&gt;, pushing the object reference.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction&lt;LuaTable&gt;. The table is pushed back into Lua, so the Lua
	/// function receives a table argument.
	/// </summary>
	class UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaInterface.LuaTable param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(LuaInterface.LuaTable param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for a UnityAction taking a LuaTable and a bool, pushed in that order.
	/// </summary>
	class UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaInterface.LuaTable param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(LuaInterface.LuaTable param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for the event-handler shape taking IEventArgs with no result, unlike the vote
	/// handler above, which returns a bool.
	/// </summary>
	class calrivio_UtilEventHandler_Event : LuaDelegate
	{
		public calrivio_UtilEventHandler_Event(LuaFunction func) : base(func) { }
		public calrivio_UtilEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Builds a calrivio.DownloadCallback from a Lua function. With flag false it binds Call and
	/// ignores self. With flag true it binds CallWithSelf on a wrapper that stores self. Example:
	/// flag true, func f, self T gives a delegate that, on ("a", true), runs f(T, "a", true).
	/// </summary>
	public calrivio.DownloadCallback calrivio_DownloadCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// A null func yields a delegate that does nothing. The returned value is therefore never
		// null, and invoking it is harmless even when no Lua function was supplied.
		if (func == null)
		{
			// This anonymous method ignores both arguments and does not touch the Lua state.
			calrivio.DownloadCallback fn = delegate(string param0, bool param1) { };
			return fn;
		}

		// The flag decides whether self is pushed. When flag is false, self is never passed to the
		// wrapper, so it has no effect.
		if(!flag)
		{
			calrivio_DownloadCallback_Event target = new calrivio_DownloadCallback_Event(func);
			calrivio.DownloadCallback d = target.Call;
			// The bound delegate's MethodInfo is stored on the wrapper in its method member, set
			// right after the delegate is made so the two refer to the same method.
			target.method = d.Method;
			return d;
		}
		else
		{
			calrivio_DownloadCallback_Event target = new calrivio_DownloadCallback_Event(func, self);
			calrivio.DownloadCallback d = target.CallWithSelf;
			// Same as the non-self branch, except the recorded method is CallWithSelf.
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Asks TypeChecker whether the Lua value at stack position pos can be treated as a
	/// calrivio.DownloadCallback. It returns that answer without converting anything.
	/// </summary>
	bool Check_calrivio_DownloadCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(calrivio.DownloadCallback), L, pos);
	}

	/// <summary>
	/// Places a calrivio.DownloadCallback on the Lua stack at L through the general ToLua.Push.
	/// </summary>
	void Push_calrivio_DownloadCallback(IntPtr L, calrivio.DownloadCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Wrapper used by the factory above: a string and a bool, pushed in that order, with no result
	/// read back.
	/// </summary>
	class calrivio_DownloadCallback_Event : LuaDelegate
	{
		public calrivio_DownloadCallback_Event(LuaFunction func) : base(func) { }
		public calrivio_DownloadCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The Call that the factory binds when flag is false. Lua receives exactly two parameters,
		/// the string then the bool.
		/// </summary>
		public void Call(string param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The CallWithSelf that the factory binds when flag is true. Lua receives self, the string
		/// and the bool as three parameters.
		/// </summary>
		public void CallWithSelf(string param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

}
