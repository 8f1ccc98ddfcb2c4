/*
 * Converts Lua functions into typed engine and UI delegates for the ToLua bridge, and lets Lua
 * values of those delegate types be checked and pushed on the Lua stack. Each delegate type gets
 * three members. A factory wraps a LuaFunction in a per-type event object and returns that
 * object's Call or CallWithSelf method as the delegate. A Check asks TypeChecker whether a stack
 * slot fits the type, and a Push hands a delegate to ToLua.Push. A null function yields a shared
 * do-nothing delegate, held in a per-type NoOp field that is created on first use and reused
 * afterwards.
 */
using System;
using UnityEngine;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Builds a DOSetter&lt;RectOffset&gt; that forwards to a Lua function, or a shared empty
	/// setter when func is null. The bool flag chooses between the two wrapper paths below, and the
	/// self table matters only when flag is true. Each non-null call allocates a new wrapper, so
	/// two calls with the same func give two delegates that are not equal under delegate equality.
	/// A caller that must later remove or compare the delegate has to keep the instance returned
	/// here.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
	{
		// A null func is treated as a request for a callback that does nothing rather than as an
		// error, so this method never returns null.
		if (func == null)
		{
			// The empty setter is built on the first null request and stored in the NoOp field.
			// Later null requests return that same reference, so all of them compare equal to one
			// another.
			if (DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_NoOp == null)
			{
				DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_NoOp = (UnityEngine.RectOffset param0) =>
				{
				};
			}

			return DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_NoOp;
		}

		// With flag false the self argument is never read, so it may be null on this path without
		// effect.
		if(!flag)
		{
			// The wrapper captures only func, and its Call method becomes the body of the returned
			// delegate.
			DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
			// Copies the delegate's MethodInfo onto the wrapper's method field. This has to come
			// after the delegate is created, since Method is read from that delegate; on this
			// branch it names Call.
			target.method = result.Method;
			return result;
		}
		else
		{
			// Here self is handed to the wrapper along with func, and CallWithSelf is bound
			// instead of Call.
			DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.CallWithSelf;
			// Same bookkeeping as the other branch, but the recorded MethodInfo now names
			// CallWithSelf, so the stored method shows which path built the delegate.
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Answers whether the value at stack index pos of Lua state L can be taken as a
	/// DOSetter&lt;RectOffset&gt;. The decision is left entirely to TypeChecker.CheckDelegateType
	/// and is keyed by this closed generic type.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
	}

	/// <summary>
	/// Hands the delegate to ToLua.Push for state L. Nothing type-specific happens beyond the
	/// parameter type, which limits what callers may pass.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Applies the same scheme to Application.LowMemoryCallback, which takes no arguments and
	/// returns nothing, so the empty delegate below has an empty parameter list.
	/// </summary>
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Application_LowMemoryCallback_NoOp == null)
			{
				UnityEngine_Application_LowMemoryCallback_NoOp = () =>
				{
				};
			}

			return UnityEngine_Application_LowMemoryCallback_NoOp;
		}

		if(!flag)
		{
			// Without flag only func is captured, and self is dropped even if a table was
			// supplied.
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
			UnityEngine.Application.LowMemoryCallback result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
			UnityEngine.Application.LowMemoryCallback result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Like every Check in this class, it takes a Lua state and a stack index and returns
	/// TypeChecker's verdict for the parameterless low-memory callback unchanged.
	/// </summary>
	private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
	}

	private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Application.LogCallback, whose delegate receives two strings and a LogType. The
	/// wrapper's Call and CallWithSelf must accept those three in that order, since each is bound
	/// here by method-group conversion.
	/// </summary>
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Application_LogCallback_NoOp == null)
			{
				// The empty log callback ignores all three arguments, so a null func quietly
				// discards every message delivered to it.
				UnityEngine_Application_LogCallback_NoOp = (string param0, string param1, UnityEngine.LogType param2) =>
				{
				};
			}

			return UnityEngine_Application_LogCallback_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
			UnityEngine.Application.LogCallback result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
			UnityEngine.Application.LogCallback result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for LogCallback at the given stack slot.
	/// </summary>
	private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
	}

	private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;AsyncOperation&gt;. A null func yields a callback that ignores the
	/// operation it is handed.
	/// </summary>
	public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (System_Action_UnityEngine_AsyncOperation_NoOp == null)
			{
				System_Action_UnityEngine_AsyncOperation_NoOp = (UnityEngine.AsyncOperation param0) =>
				{
				};
			}

			return System_Action_UnityEngine_AsyncOperation_NoOp;
		}

		if(!flag)
		{
			// Each non-null request builds a fresh wrapper, so there is no sharing between
			// different Lua functions or between repeated requests for the same one.
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
			System.Action<UnityEngine.AsyncOperation> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
			System.Action<UnityEngine.AsyncOperation> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for Action&lt;AsyncOperation&gt;.
	/// </summary>
	private bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
	}

	private void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UnityAction taking a Scene and a LoadSceneMode, with the same null and flag rules
	/// as the other factories.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_NoOp == null)
			{
				// Both parameters are ignored, so a null func gives a handler that reacts to
				// nothing it receives.
				UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_NoOp = (UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// UnityAction&lt;Scene, LoadSceneMode&gt; and the UnityAction&lt;Scene, Scene&gt; checked
	/// further down are distinct types to TypeChecker, even though they differ only in their second
	/// argument.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds the single-Scene UnityAction. For example, a null func returns the cached empty
	/// action, while a func with flag true binds CallWithSelf on a wrapper holding both func and
	/// self.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_NoOp == null)
			{
				UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_NoOp = (UnityEngine.SceneManagement.Scene param0) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the single-argument Scene action.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds the two-Scene UnityAction. Its NoOp field is separate from the single-Scene one, so
	/// each delegate type caches its own empty delegate.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_NoOp == null)
			{
				UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_NoOp = (UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for UnityAction&lt;Scene, Scene&gt;.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// NavMesh.OnNavMeshPreUpdate is parameterless like LowMemoryCallback, but it is a different
	/// delegate type, so neither empty delegate can stand in for the other.
	/// </summary>
	public UnityEngine.AI.NavMesh.OnNavMeshPreUpdate UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_NoOp == null)
			{
				UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_NoOp = () =>
				{
				};
			}

			return UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_NoOp;
		}

		if(!flag)
		{
			UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event target = new UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(func);
			UnityEngine.AI.NavMesh.OnNavMeshPreUpdate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event target = new UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(func, self);
			UnityEngine.AI.NavMesh.OnNavMeshPreUpdate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the NavMesh pre-update callback.
	/// </summary>
	private bool Check_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AI.NavMesh.OnNavMeshPreUpdate), L, pos);
	}

	private void Push_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(IntPtr L, UnityEngine.AI.NavMesh.OnNavMeshPreUpdate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an InputField.OnValidateInput. Unlike the void callbacks above, this delegate returns
	/// a char, so the empty fallback must produce a value too.
	/// </summary>
	public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_UI_InputField_OnValidateInput_NoOp == null)
			{
				UnityEngine_UI_InputField_OnValidateInput_NoOp = (string param0, int param1, char param2) =>
				{
					// The empty validator returns default(char), which is '\0'. For example, a
					// call with ("ab", 2, 'c') returns '\0', not the 'c' it was given.
					return default(char);
				};
			}

			return UnityEngine_UI_InputField_OnValidateInput_NoOp;
		}

		if(!flag)
		{
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
			UnityEngine.UI.InputField.OnValidateInput result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
			UnityEngine.UI.InputField.OnValidateInput result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the input validator type.
	/// </summary>
	private bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
	}

	private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a Func&lt;ILayoutElement, float&gt;, whose delegate returns a float for the element
	/// it is handed.
	/// </summary>
	public System.Func<UnityEngine.UI.ILayoutElement, float> System_Func_UnityEngine_UI_ILayoutElement_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (System_Func_UnityEngine_UI_ILayoutElement_float_NoOp == null)
			{
				System_Func_UnityEngine_UI_ILayoutElement_float_NoOp = (UnityEngine.UI.ILayoutElement param0) =>
				{
					// The fallback returns default(float), which is 0, so any ILayoutElement
					// passed in yields 0f.
					return default(float);
				};
			}

			return System_Func_UnityEngine_UI_ILayoutElement_float_NoOp;
		}

		if(!flag)
		{
			System_Func_UnityEngine_UI_ILayoutElement_float_Event target = new System_Func_UnityEngine_UI_ILayoutElement_float_Event(func);
			System.Func<UnityEngine.UI.ILayoutElement, float> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			System_Func_UnityEngine_UI_ILayoutElement_float_Event target = new System_Func_UnityEngine_UI_ILayoutElement_float_Event(func, self);
			System.Func<UnityEngine.UI.ILayoutElement, float> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for Func&lt;ILayoutElement, float&gt;.
	/// </summary>
	private bool Check_System_Func_UnityEngine_UI_ILayoutElement_float(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Func<UnityEngine.UI.ILayoutElement, float>), L, pos);
	}

	private void Push_System_Func_UnityEngine_UI_ILayoutElement_float(IntPtr L, System.Func<UnityEngine.UI.ILayoutElement, float> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UnityAction&lt;BaseEventData&gt;. The event data passed to the delegate goes to
	/// whichever wrapper method was bound, Call or CallWithSelf.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_NoOp == null)
			{
				UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_NoOp = (UnityEngine.EventSystems.BaseEventData param0) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the BaseEventData action.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UnityAction&lt;Gesture&gt;. The null path hands back an action that ignores the
	/// gesture.
	/// </summary>
	public UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_NoOp == null)
			{
				UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_NoOp = (HedgehogTeam.EasyTouch.Gesture param0) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event target = new UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(func);
			UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event target = new UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(func, self);
			UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the Gesture action.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(IntPtr L, UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UnityAction&lt;string, int&gt;. The delegate type fixes the argument order as
	/// string then int, and the wrapper's bound methods must match it.
	/// </summary>
	public UnityEngine.Events.UnityAction<string, int> UnityEngine_Events_UnityAction_string_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (UnityEngine_Events_UnityAction_string_int_NoOp == null)
			{
				UnityEngine_Events_UnityAction_string_int_NoOp = (string param0, int param1) =>
				{
				};
			}

			return UnityEngine_Events_UnityAction_string_int_NoOp;
		}

		if(!flag)
		{
			UnityEngine_Events_UnityAction_string_int_Event target = new UnityEngine_Events_UnityAction_string_int_Event(func);
			UnityEngine.Events.UnityAction<string, int> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_string_int_Event target = new UnityEngine_Events_UnityAction_string_int_Event(func, self);
			UnityEngine.Events.UnityAction<string, int> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for UnityAction&lt;string, int&gt;.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_string_int(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string, int>), L, pos);
	}

	private void Push_UnityEngine_Events_UnityAction_string_int(IntPtr L, UnityEngine.Events.UnityAction<string, int> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a CellViewVisibilityChangedDelegate, which receives one EnhancedScrollerCellView that
	/// the empty fallback ignores.
	/// </summary>
	public EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if (EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_NoOp == null)
			{
				EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_NoOp = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0) =>
				{
				};
			}

			return EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_NoOp;
		}

		if(!flag)
		{
			EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event target = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func);
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event target = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func, self);
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// Returns TypeChecker's answer for the visibility-changed delegate type.
	/// </summary>
	private bool Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate), L, pos);
	}

	/// <summary>
	/// Forwards to ToLua.Push like every Push in this class, with no conversion of its own.
	/// </summary>
	private void Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate o)
	{
		ToLua.Push(L, o);
	}
}
