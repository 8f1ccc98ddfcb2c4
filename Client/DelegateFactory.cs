/*
 * Declares one private static delegate slot for each callback type the class handles. The slots
 * fall into groups: core System delegates, UnityEvent actions, VideoPlayer and Application
 * handlers, DOTween getter and setter pairs, scene and navigation hooks, UI, touch and scroller
 * callbacks, calrivio callbacks, voice SDK completions and UniWebView events. Nothing here reads
 * or writes the slots, and no slot depends on another. The public entry point is Init, which hands
 * all of its work to Register.
 */
using System;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Playables;
using LuaInterface;
using HedgehogTeam.EasyTouch;
using EnhancedUI.EnhancedScroller;
using calrivio;
public partial class DelegateFactory
{
    /// <summary>
    /// These slots are static, so each holds one value for the whole process rather than one per
    /// instance. Each stays null until something assigns it, so code that reads a slot must allow
    /// for null.
    /// </summary>
    static private TweenCallback DG_Tweening_TweenCallback_NoOp;
    /// <summary>
    /// Each field name is built from its delegate type: dots become underscores, primitive types
    /// take their C# keyword and _NoOp is appended. For example, System.Func&lt;System.Int32,
    /// System.Int32&gt; becomes System_Func_int_int_NoOp.
    /// </summary>
    static private System.Action System_Action_NoOp;
    /// <summary>
    /// A UnityAction with no arguments is the listener type for a parameterless UnityEvent such as
    /// Button.onClick.
    /// </summary>
    static private UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction_NoOp;
    /// <summary>
    /// A Predicate&lt;int&gt; returns true to accept an element, which is how
    /// List&lt;int&gt;.FindAll and RemoveAll pick their elements.
    /// </summary>
    static private System.Predicate<System.Int32> System_Predicate_int_NoOp;
    static private System.Action<System.Int32> System_Action_int_NoOp;
    /// <summary>
    /// A Comparison&lt;int&gt; returns a negative number, zero or a positive number. To sort
    /// ascending, comparing 3 with 5 must give a negative result so that List&lt;int&gt;.Sort
    /// places 3 before 5.
    /// </summary>
    static private System.Comparison<System.Int32> System_Comparison_int_NoOp;
    static private System.Func<System.Int32, System.Int32> System_Func_int_int_NoOp;
    /// <summary>
    /// Takes a calrivio.EntitySkillEffectContext and returns a bool. The name keeps the namespace
    /// of the argument type, unlike the unqualified AnimationEventStruct further down.
    /// </summary>
    static private System.Func<calrivio.EntitySkillEffectContext, System.Boolean> System_Func_calrivio_EntitySkillEffectContext_bool_NoOp;
    /// <summary>
    /// Toggle.onValueChanged calls a listener of this type with the new isOn state.
    /// </summary>
    static private UnityEngine.Events.UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool_NoOp;
    /// <summary>
    /// Dropdown.onValueChanged calls a listener of this type with the selected option index,
    /// counted from 0.
    /// </summary>
    static private UnityEngine.Events.UnityAction<System.Int32> UnityEngine_Events_UnityAction_int_NoOp;
    /// <summary>
    /// Slider.onValueChanged passes the new value, which lies between the slider's minValue and
    /// maxValue.
    /// </summary>
    static private UnityEngine.Events.UnityAction<System.Single> UnityEngine_Events_UnityAction_float_NoOp;
    /// <summary>
    /// InputField.onValueChanged and onEndEdit pass the whole current text, not just the last
    /// character typed.
    /// </summary>
    static private UnityEngine.Events.UnityAction<System.String> UnityEngine_Events_UnityAction_string_NoOp;
    /// <summary>
    /// ScrollRect.onValueChanged passes the normalized scroll position, with each axis running from
    /// 0 to 1.
    /// </summary>
    static private UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2_NoOp;
    static private UnityEngine.Events.UnityAction<UnityEngine.GameObject> UnityEngine_Events_UnityAction_UnityEngine_GameObject_NoOp;
    static private UnityEngine.Events.UnityAction<LuaInterface.LuaTable> UnityEngine_Events_UnityAction_LuaInterface_LuaTable_NoOp;
    /// <summary>
    /// The two type arguments appear in the name in declaration order: the table first, then the
    /// bool.
    /// </summary>
    static private UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_NoOp;
    static private calrivio.UtilEventHandler calrivio_UtilEventHandler_NoOp;
    static private calrivio.UtilVoteHandler calrivio_UtilVoteHandler_NoOp;
    /// <summary>
    /// The four VideoPlayer handler types all receive the source player. The error handler also
    /// gets a message string, the frame handler a frame index, and the time handler a time in
    /// seconds.
    /// </summary>
    static private VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler_NoOp;
    static private VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler_NoOp;
    static private VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_NoOp;
    static private VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler_NoOp;
    /// <summary>
    /// The type is written Action&lt;String&gt;, while the name uses the keyword string, following
    /// the naming rule above.
    /// </summary>
    static private System.Action<System.String> System_Action_string_NoOp;
    /// <summary>
    /// DOTween's To() takes a DOGetter&lt;T&gt; and a DOSetter&lt;T&gt; of the same T, which is why
    /// each value type below has one getter slot followed by its setter slot.
    /// </summary>
    static private DOGetter<System.Single> DG_Tweening_Core_DOGetter_float_NoOp;
    /// <summary>
    /// During a tween, DOTween calls the getter once to read the starting value. It then calls the
    /// setter on every update with the interpolated value, so a setter should only assign.
    /// </summary>
    static private DOSetter<System.Single> DG_Tweening_Core_DOSetter_float_NoOp;
    static private DOGetter<System.Double> DG_Tweening_Core_DOGetter_double_NoOp;
    static private DOSetter<System.Double> DG_Tweening_Core_DOSetter_double_NoOp;
    static private DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int_NoOp;
    /// <summary>
    /// For the integer types, the interpolated value is rounded to a whole number before it reaches
    /// the setter.
    /// </summary>
    static private DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int_NoOp;
    static private DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint_NoOp;
    static private DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint_NoOp;
    static private DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long_NoOp;
    static private DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long_NoOp;
    static private DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong_NoOp;
    static private DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong_NoOp;
    static private DOGetter<System.String> DG_Tweening_Core_DOGetter_string_NoOp;
    /// <summary>
    /// With a string getter and setter, the setter receives whole intermediate strings as the text
    /// changes, not a number.
    /// </summary>
    static private DOSetter<System.String> DG_Tweening_Core_DOSetter_string_NoOp;
    static private DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2_NoOp;
    static private DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2_NoOp;
    static private DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3_NoOp;
    static private DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3_NoOp;
    static private DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4_NoOp;
    static private DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4_NoOp;
    static private DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_NoOp;
    /// <summary>
    /// The setter receives each rotation step as a Quaternion, so it can assign it straight to a
    /// rotation property.
    /// </summary>
    static private DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_NoOp;
    static private DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color_NoOp;
    /// <summary>
    /// A Color tween passes all four channels, alpha included, to the setter on each update.
    /// </summary>
    static private DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color_NoOp;
    static private DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect_NoOp;
    static private DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect_NoOp;
    static private DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_NoOp;
    static private DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_NoOp;
    /// <summary>
    /// These types match the signatures of Application.lowMemory and
    /// Application.logMessageReceived; a LogCallback receives the condition, the stack trace and
    /// the LogType.
    /// </summary>
    static private UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback_NoOp;
    static private UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback_NoOp;
    /// <summary>
    /// AsyncOperation.completed calls this delegate with the operation that finished, which is the
    /// same object returned by the load call.
    /// </summary>
    static private System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation_NoOp;
    /// <summary>
    /// These three types match SceneManager.sceneLoaded, sceneUnloaded and activeSceneChanged, in
    /// that order; activeSceneChanged passes the previous scene first and then the new one.
    /// </summary>
    static private UnityEngine.Events.UnityAction<Scene, LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_NoOp;
    static private UnityEngine.Events.UnityAction<Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_NoOp;
    static private UnityEngine.Events.UnityAction<Scene, Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_NoOp;
    /// <summary>
    /// NavMesh.onPreUpdate calls this parameterless delegate before the navigation system runs its
    /// update.
    /// </summary>
    static private NavMesh.OnNavMeshPreUpdate UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_NoOp;
    /// <summary>
    /// OnValidateInput receives the current text, the insert index and the typed character, and
    /// returns the character to insert; returning '\0' rejects it.
    /// </summary>
    static private InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput_NoOp;
    /// <summary>
    /// LayoutUtility.GetLayoutProperty uses a selector of this type, such as e =&gt;
    /// e.preferredWidth, to read one float from each ILayoutElement on an object. The value from
    /// the element with the highest layoutPriority wins.
    /// </summary>
    static private System.Func<ILayoutElement, System.Single> System_Func_UnityEngine_UI_ILayoutElement_float_NoOp;
    /// <summary>
    /// EventTrigger entries invoke listeners of this type. Pointer events arrive typed as
    /// BaseEventData and must be cast to PointerEventData to reach their pointer fields.
    /// </summary>
    static private UnityEngine.Events.UnityAction<BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_NoOp;
    static private UnityEngine.Events.UnityAction<Gesture> UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_NoOp;
    static private UnityEngine.Events.UnityAction<System.String, System.Int32> UnityEngine_Events_UnityAction_string_int_NoOp;
    static private CellViewVisibilityChangedDelegate EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_NoOp;
    static private ScrollerScrolledDelegate EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_NoOp;
    static private ScrollerSnappedDelegate EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_NoOp;
    static private ScrollerScrollingChangedDelegate EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_NoOp;
    static private ScrollerTweeningChangedDelegate EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_NoOp;
    static private UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32> UnityEngine_Events_UnityAction_string_int_int_NoOp;
    static private UnityEngine.Events.UnityAction<UnityEngine.Vector3> UnityEngine_Events_UnityAction_UnityEngine_Vector3_NoOp;
    /// <summary>
    /// The field name has the calrivio_ prefix even though the type is written unqualified here.
    /// </summary>
    static private GameObjectFetchCallback calrivio_GameObjectFetchCallback_NoOp;
    static private System.Action<System.Boolean> System_Action_bool_NoOp;
    static private System.Action<System.String, System.String> System_Action_string_string_NoOp;
    /// <summary>
    /// The spelling AssetLoadCallbck is kept exactly as the type spells it, in both the type and
    /// the field name.
    /// </summary>
    static private AssetLoadCallbck calrivio_AssetLoadCallbck_NoOp;
    /// <summary>
    /// The first argument is written Int64 in the type and long in the name. AnimationEventStruct
    /// has no namespace prefix in the name, while EntitySkillEffectContext does.
    /// </summary>
    static private System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext> System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_NoOp;
    static private LongRunCallback calrivio_LongRunCallback_NoOp;
    /// <summary>
    /// Nested delegate types carry every enclosing type in the field name. For example,
    /// OffLineVoice.OnSpeechToText inside gcloud_voice_sdk becomes
    /// calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText.
    /// </summary>
    static private calrivio.gcloud_voice_sdk.OnError calrivio_gcloud_voice_sdk_OnError_NoOp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_NoOp;
    /// <summary>
    /// These three types are nested in RealTimeVoice, not OffLineVoice, so the room and member
    /// callbacks are qualified through that type instead.
    /// </summary>
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_NoOp;
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_NoOp;
    /// <summary>
    /// The UniWebView delegate types are nested in the UniWebView class and have no namespace, so
    /// their field names begin with UniWebView_ and nothing else.
    /// </summary>
    static private UniWebView.PageStartedDelegate UniWebView_PageStartedDelegate_NoOp;
    static private UniWebView.PageFinishedDelegate UniWebView_PageFinishedDelegate_NoOp;
    static private UniWebView.PageErrorReceivedDelegate UniWebView_PageErrorReceivedDelegate_NoOp;
    static private UniWebView.MessageReceivedDelegate UniWebView_MessageReceivedDelegate_NoOp;
    /// <summary>
    /// A ShouldCloseDelegate returns a bool, and returning false keeps the web view open. It is the
    /// only return value among the UniWebView slots here that affects what the view does.
    /// </summary>
    static private UniWebView.ShouldCloseDelegate UniWebView_ShouldCloseDelegate_NoOp;
    static private UniWebView.KeyCodeReceivedDelegate UniWebView_KeyCodeReceivedDelegate_NoOp;
    static private UniWebView.OrientationChangedDelegate UniWebView_OrientationChangedDelegate_NoOp;
    static private UniWebView.OnWebContentProcessTerminatedDelegate UniWebView_OnWebContentProcessTerminatedDelegate_NoOp;
    /// <summary>
    /// The payload type is a top-level class, not one nested in UniWebView, so its name follows
    /// System_Action_ directly.
    /// </summary>
    static private System.Action<UniWebViewNativeResultPayload> System_Action_UniWebViewNativeResultPayload_NoOp;
    /// <summary>
    /// Init has no guard of its own, so every call runs Register again.
    /// </summary>
    static public void Init()
    {
        // Init takes no arguments and returns nothing, so its entire effect is whatever Register
        // does to the class's static state.
        Register();
    }
}
