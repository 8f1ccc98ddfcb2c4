/*
 * Builds the Lua-side view of the C# types for one LuaState. Bind walks a fixed tree of nested
 * tables: BeginModule(null) opens the global table, each named BeginModule/EndModule pair opens
 * and closes one child table, and every Register or RegFunction call between them lands in the
 * innermost open table. Once the global table is closed, a second phase lists more types between
 * BeginPreLoad and EndPreLoad, each under its full dotted name, so their wraps are opened on
 * demand by that name instead of now. The whole call is timed, and the elapsed time is logged at
 * the end.
 */
using System;

using UnityEngine.SceneManagement;

public static partial class LuaBinder {
	/// <summary>
	/// Every BeginModule here is matched by exactly one EndModule, so the stack of open tables is
	/// empty again before BeginPreLoad. To add a module, add both calls at the same depth. A
	/// missing or extra EndModule shifts every later registration into the wrong table, and no
	/// error is raised at that point.
	/// </summary>
	public static void Bind(LuaInterface.LuaState L) {
		// realtimeSinceStartup counts real seconds since startup, regardless of Time.timeScale, so
		// the difference logged at the end is wall-clock cost. For example, a start of 2.40 and an
		// end of 2.46 logs about 0.06.
		float t = UnityEngine.Time.realtimeSinceStartup;
// A null name opens the global table itself, so the wraps from here down to the DG module become
// top-level Lua names. In most wrap names below, underscores mark namespace dots, as with
// DG_Tweening_TweenWrap registered inside DG.Tweening. A name with no underscore is a type
// registered at this level.
L.BeginModule(null);
		// The wrap name carries a LuaInterface prefix, yet it is registered while the global table
		// is current, not inside a LuaInterface module.
		LuaInterface_DebuggerWrap.Register(L);
		LuaProfilerWrap.Register(L);
		GameObjectEventWrap.Register(L);
		EasyTouchEventWrap.Register(L);
		StringEventWrap.Register(L);
		StringIntEventWrap.Register(L);
		UISpriteAnimationWrap.Register(L);
		ColdButtonWrap.Register(L);
		DrawCircleWrap.Register(L);
		MaskParticleWrap.Register(L);
		HDRWrap.Register(L);
		CoreUtilityWrap.Register(L);
		MathToolsWrap.Register(L);
		// Here calrivio is part of the class name and has no underscore after it. Wraps named
		// calrivio_ with an underscore are registered inside the calrivio module further down, so
		// calrivioLogUtilWrap here and calrivio_calrivioLogUploadWrap there end up in different
		// tables.
		calrivioNavUtilityWrap.Register(L);
		IRecyclableComponentWrap.Register(L);
		UIWindowBehaviourWrap.Register(L);
		// AnimationEventStruct is bound at global scope. The System module later uses it as a type
		// argument in Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext.
		AnimationEventStructWrap.Register(L);
		calrivioLogUtilWrap.Register(L);
		calrivioStatisticsWrap.Register(L);
		QualityCheckHelperWrap.Register(L);
		StringFilterWrap.Register(L);
		SystemIOWrap.Register(L);
		XActionWrap.Register(L);
		DetNavMeshUtilityWrap.Register(L);
		calrivioLuaAndroidWrap.Register(L);
		calrivioLuaiPhoneWrap.Register(L);
		calrivioLauncherWindowWrap.Register(L);
		NameTitleCellComponentWrap.Register(L);
		calrivioCurveAnimationWrap.Register(L);
		Unity3DAppleStoreListenerWrap.Register(L);
		LpPlatformSDKWrap.Register(L);
		QQGamePcPlatformSDKWrap.Register(L);
		// The UniWebView class is registered at global scope here. Near the end of the tree, a
		// UniWebView module reopens the same name to add its delegate types beside the class.
		UniWebViewWrap.Register(L);
		UniWebViewMessageWrap.Register(L);
		CalrivioAssetListWrap.Register(L);
		calrivioJPushUtilWrap.Register(L);
		calrivioReportDataHelperWrap.Register(L);
		// This is the last wrap in the global block. Everything after it until the preload phase
		// is registered inside named namespace tables.
		AssetExtractComponentWrap.Register(L);

// DG, Tweening and Core form three nested tables, closed in reverse order by the three EndModule
// calls after the last DOSetter. DOTween and Sequence are not registered in this tree; they appear
// in the preload list under DG.Tweening names.
L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		DG_Tweening_LoopTypeWrap.Register(L);
		DG_Tweening_PathModeWrap.Register(L);
		DG_Tweening_PathTypeWrap.Register(L);
		DG_Tweening_RotateModeWrap.Register(L);
		DG_Tweening_DOTweenAnimationWrap.Register(L);
		DG_Tweening_ScrambleModeWrap.Register(L);
		DG_Tweening_EaseWrap.Register(L);
		// RegFunction binds one function under a short name, not a class table. Each RegFunction
		// in this method is for a delegate type, so this one is reached from Lua as
		// DG.Tweening.TweenCallback.
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		L.BeginModule("Core");
		DG_Tweening_Core_DOTweenAnimationTypeWrap.Register(L);
		DG_Tweening_Core_TargetTypeWrap.Register(L);
		DG_Tweening_Core_ABSAnimationComponentWrap.Register(L);
		// This is one getter/setter pair per closed type of the generic DOGetter and DOSetter
		// delegates, with the type argument folded into the name. For example,
		// DOGetter_UnityEngine_Vector3 is DOGetter<UnityEngine.Vector3>. A value type not in this
		// list has no matching entry in DG.Tweening.Core.
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
		L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		// These three EndModule calls close Core, Tweening and DG in that order. Dropping one
		// would nest the whole UnityEngine block inside DG.
		L.EndModule();
		L.EndModule();
L.EndModule();

// UnityEngine opens directly under the global table. Types such as Texture2D, Shader, Mesh and
// Animator are not registered in this block; they come from the preload list.
L.BeginModule("UnityEngine");
		// The list is not base-before-derived in every case: Camera is registered before
		// Behaviour, which Camera derives from.
		UnityEngine_ObjectWrap.Register(L);
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_LightmapSettingsWrap.Register(L);
		UnityEngine_ThreadPriorityWrap.Register(L);
		UnityEngine_SystemInfoWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_ParticleSystemRendererWrap.Register(L);
		UnityEngine_CollisionFlagsWrap.Register(L);
		UnityEngine_CanvasGroupWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_RuntimePlatformWrap.Register(L);
		UnityEngine_AudioListenerWrap.Register(L);
		UnityEngine_NetworkReachabilityWrap.Register(L);
		UnityEngine_TextAnchorWrap.Register(L);
		UnityEngine_FontStyleWrap.Register(L);
		UnityEngine_HorizontalWrapModeWrap.Register(L);
		UnityEngine_VerticalWrapModeWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_RectOffsetWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_RectTransformUtilityWrap.Register(L);
		UnityEngine_SpriteRendererWrap.Register(L);
		UnityEngine_MaterialPropertyBlockWrap.Register(L);
		// SceneManagement holds only SceneManager eagerly. Scene and LoadSceneMode come from the
		// preload list, yet the UnityAction delegates over them are registered eagerly in the
		// Events module below.
		L.BeginModule("SceneManagement");
		UnityEngine_SceneManagement_SceneManagerWrap.Register(L);
		L.EndModule();
		// After the NavMesh class is registered, its name is reopened as a nested module. This
		// puts its nested delegate at UnityEngine.AI.NavMesh.OnNavMeshPreUpdate. NavMeshPath,
		// NavMeshHit and the obstacle types are preloaded.
		L.BeginModule("AI");
		UnityEngine_AI_NavMeshWrap.Register(L);
		L.BeginModule("NavMesh");
		L.RegFunction("OnNavMeshPreUpdate", UnityEngine_AI_NavMesh_OnNavMeshPreUpdate);
		L.EndModule();
		L.EndModule();
		// This empty table carries the RectTransform class name, so the preloaded
		// UnityEngine.RectTransform.Axis and UnityEngine.RectTransform.Edge have a parent with
		// that name.
		L.BeginModule("RectTransform");
		L.EndModule();
		// In this block, bases such as Graphic, Selectable, LayoutGroup and Shadow appear before
		// their subclasses. GraphicRaycaster's base, BaseRaycaster, and Graphic's base,
		// UIBehaviour, are registered later under EventSystems.
		L.BeginModule("UI");
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_RawImageWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_DropdownWrap.Register(L);
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_MaskWrap.Register(L);
		UnityEngine_UI_BaseMeshEffectWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
		UnityEngine_UI_PositionAsUV1Wrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_GraphicRaycasterWrap.Register(L);
		// The empty CanvasScaler and ContentSizeFitter tables parent the preloaded
		// CanvasScaler.ScaleMode, ScreenMatchMode and Unit, and ContentSizeFitter.FitMode. Both
		// classes themselves are also in the preload list.
		L.BeginModule("CanvasScaler");
		L.EndModule();
		L.BeginModule("ContentSizeFitter");
		L.EndModule();
		// Selectable, Image, Toggle, ScrollRect, Scrollbar, Dropdown and GridLayoutGroup open
		// empty for the same reason. Each name parents nested types from the preload list, such as
		// Selectable.Transition, Image.FillMethod, Toggle.ToggleEvent and GridLayoutGroup.Corner.
		L.BeginModule("Selectable");
		L.EndModule();
		// Button's nested ButtonClickedEvent is registered eagerly, not preloaded.
		// Slider.Direction below is the only other nested type in this UI run handled this way.
		L.BeginModule("Button");
		UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Image");
		L.EndModule();
		// InputField's nested OnValidateInput delegate is bound now. Its CharacterValidation,
		// ContentType, InputType and LineType enums and its OnChangeEvent and SubmitEvent wait in
		// the preload list.
		L.BeginModule("InputField");
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		L.BeginModule("Toggle");
		L.EndModule();
		L.BeginModule("ScrollRect");
		L.EndModule();
		L.BeginModule("Scrollbar");
		L.EndModule();
		L.BeginModule("Dropdown");
		L.EndModule();
		L.BeginModule("GridLayoutGroup");
		L.EndModule();
		// Slider.Direction is registered eagerly here, while Slider.SliderEvent is preloaded.
		L.BeginModule("Slider");
		UnityEngine_UI_Slider_DirectionWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("Sprites");
		UnityEngine_Sprites_DataUtilityWrap.Register(L);
		L.EndModule();
		// UIBehaviour and BaseRaycaster are the eager EventSystems types. PointerEventData and
		// EventTrigger open as empty tables to parent FramePressState, InputButton, Entry and
		// TriggerEvent from the preload list, where the two classes themselves also sit.
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
		L.BeginModule("PointerEventData");
		L.EndModule();
		L.BeginModule("EventTrigger");
		L.EndModule();
		L.EndModule();
		// VideoClip, VideoSource, VideoRenderMode and VideoPlayer are registered first.
		// VideoPlayer is then reopened as a module for its four nested delegate types, reached as
		// UnityEngine.Video.VideoPlayer.EventHandler and so on.
		L.BeginModule("Video");
		UnityEngine_Video_VideoClipWrap.Register(L);
		UnityEngine_Video_VideoSourceWrap.Register(L);
		UnityEngine_Video_VideoRenderModeWrap.Register(L);
		UnityEngine_Video_VideoPlayerWrap.Register(L);
		L.BeginModule("VideoPlayer");
		L.RegFunction("EventHandler", UnityEngine_Video_VideoPlayer_EventHandler);
		L.RegFunction("ErrorEventHandler", UnityEngine_Video_VideoPlayer_ErrorEventHandler);
		L.RegFunction("FrameReadyEventHandler", UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
		L.RegFunction("TimeEventHandler", UnityEngine_Video_VideoPlayer_TimeEventHandler);
		L.EndModule();
		L.EndModule();
		// This empty Networking table parents the UnityWebRequest, DownloadHandler and
		// UploadHandler types, all of which come from the preload list.
		L.BeginModule("Networking");
		L.EndModule();
		// Closed generic UnityEvent types use the same name folding: UnityEvent_string_int_int is
		// UnityEvent<string, int, int>. Each closed UnityEvent listed here has a UnityAction with
		// the same type arguments registered below; for example, UnityEvent_UnityEngine_Vector3
		// pairs with UnityAction_UnityEngine_Vector3.
		L.BeginModule("Events");
		UnityEngine_Events_UnityEventWrap.Register(L);
		UnityEngine_Events_UnityEventBaseWrap.Register(L);
		UnityEngine_Events_UnityEvent_stringWrap.Register(L);
		UnityEngine_Events_UnityEvent_boolWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_Vector2Wrap.Register(L);
		UnityEngine_Events_UnityEvent_floatWrap.Register(L);
		UnityEngine_Events_UnityEvent_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_Events_UnityEvent_HedgehogTeam_EasyTouch_GestureWrap.Register(L);
		UnityEngine_Events_UnityEvent_string_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_string_int_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_Vector3Wrap.Register(L);
		// UnityAction_LuaInterface_LuaTable and its bool variant have no UnityEvent counterpart in
		// this module. They are actions that take a Lua table argument.
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.RegFunction("UnityAction_int", UnityEngine_Events_UnityAction_int);
		L.RegFunction("UnityAction_float", UnityEngine_Events_UnityAction_float);
		L.RegFunction("UnityAction_string", UnityEngine_Events_UnityAction_string);
		L.RegFunction("UnityAction_UnityEngine_Vector2", UnityEngine_Events_UnityAction_UnityEngine_Vector2);
		L.RegFunction("UnityAction_UnityEngine_GameObject", UnityEngine_Events_UnityAction_UnityEngine_GameObject);
		L.RegFunction("UnityAction_LuaInterface_LuaTable", UnityEngine_Events_UnityAction_LuaInterface_LuaTable);
		L.RegFunction("UnityAction_LuaInterface_LuaTable_bool", UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool);
		// These names fold two type arguments. This one is UnityAction<Scene, LoadSceneMode>, the
		// next is UnityAction<Scene>, and the one after that is UnityAction<Scene, Scene>.
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		L.RegFunction("UnityAction_UnityEngine_EventSystems_BaseEventData", UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		L.RegFunction("UnityAction_HedgehogTeam_EasyTouch_Gesture", UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture);
		L.RegFunction("UnityAction_string_int", UnityEngine_Events_UnityAction_string_int);
		L.RegFunction("UnityAction_string_int_int", UnityEngine_Events_UnityAction_string_int_int);
		L.RegFunction("UnityAction_UnityEngine_Vector3", UnityEngine_Events_UnityAction_UnityEngine_Vector3);
		L.EndModule();
		// The Application class, registered above, is reopened here for its two nested delegate
		// types, reached as UnityEngine.Application.LowMemoryCallback and
		// UnityEngine.Application.LogCallback.
		L.BeginModule("Application");
		L.RegFunction("LowMemoryCallback", UnityEngine_Application_LowMemoryCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		// This closes UnityEngine, so the calrivio block below is its sibling under the global
		// table.
		L.EndModule();

// These are wraps for types in the calrivio namespace, registered into a calrivio table that is
// separate from the global calrivio-prefixed classes registered at the top.
L.BeginModule("calrivio");
		calrivio_ImageEffectScreenDistortWrap.Register(L);
		calrivio_UIAndTextHelpToolsWrap.Register(L);
		calrivio_IAssetHandleWrap.Register(L);
		calrivio_CalrivioOutLineWrap.Register(L);
		calrivio_CanvasGroupGroupWrap.Register(L);
		calrivio_ObjectCacheComponentWrap.Register(L);
		calrivio_ParticleDepth2Wrap.Register(L);
		calrivio_AudioManagerWrap.Register(L);
		calrivio_CameraControllerWrap.Register(L);
		calrivio_CameraModeWrap.Register(L);
		calrivio_QingGongCameraHelperWrap.Register(L);
		calrivio_HttpDownloadThreadWrap.Register(L);
		// This is the one wrap in this block without the calrivio_ prefix. It is still registered
		// while the calrivio table is current.
		torveFenMessageProcessorWrap.Register(L);
		calrivio_ProtocolCenterWrap.Register(L);
		calrivio_GResourcesWrap.Register(L);
		calrivio_IEventArgsWrap.Register(L);
		calrivio_EnterAreaDetectWrap.Register(L);
		calrivio_EntryServiceWrap.Register(L);
		calrivio_GlobalQualitySettingsWrap.Register(L);
		calrivio_LongRunningExecutorWrap.Register(L);
		calrivio_FollowMeWrap.Register(L);
		calrivio_GameIniWrap.Register(L);
		calrivio_AdorningManagerWrap.Register(L);
		calrivio_CharacterLightManagerWrap.Register(L);
		calrivio_EntityVisibilityManagerWrap.Register(L);
		calrivio_PhysicsUtilityWrap.Register(L);
		calrivio_SkillClientStageWrap.Register(L);
		calrivio_UIFullScreenWidgetFitterWrap.Register(L);
		calrivio_NiPlatformSDKWrap.Register(L);
		calrivio_QtPlatformSDKWrap.Register(L);
		calrivio_AppReviewCheckWrap.Register(L);
		calrivio_SanXiangSDK_EngineWrap.Register(L);
		calrivio_LocalizationWrap.Register(L);
		calrivio_BundlePostConfigWrap.Register(L);
		calrivio_KeyInputControlWrap.Register(L);
		calrivio_DesktopApiWrap.Register(L);
		calrivio_ShenQiMJSDKWrap.Register(L);
		calrivio_QH360PcPlatformSDKWrap.Register(L);
		// A PostEffectsBase is also registered under UnityStandardAssets.ImageEffects. The two
		// wraps have different names and are kept apart in Lua by the table each is registered
		// into.
		calrivio_PostEffectsBaseWrap.Register(L);
		calrivio_QualityInfluenceableWrap.Register(L);
		calrivio_EntityViewWrap.Register(L);
		calrivio_calrivioLogUploadWrap.Register(L);
		calrivio_AssetDownloadThreadWrap.Register(L);
		// Generic singleton base with one wrapper per closed instantiation. The type argument is
		// folded into the name, so TSingleton_calrivio_GameIni stands for
		// TSingleton<calrivio.GameIni>.
		calrivio_TSingleton_calrivio_LongRunningExecutorWrap.Register(L);
		calrivio_TSingleton_calrivio_GameIniWrap.Register(L);
		// These are delegate types declared directly in the calrivio namespace, bound as functions
		// beside the class wraps. Lua reaches them as calrivio.UtilEventHandler and so on, spelled
		// exactly as written here.
		L.RegFunction("UtilEventHandler", calrivio_UtilEventHandler);
		L.RegFunction("UtilVoteHandler", calrivio_UtilVoteHandler);
		L.RegFunction("GameObjectFetchCallback", calrivio_GameObjectFetchCallback);
		L.RegFunction("AssetLoadCallbck", calrivio_AssetLoadCallbck);
		L.RegFunction("LongRunCallback", calrivio_LongRunCallback);
		L.RegFunction("DownloadCallback", calrivio_DownloadCallback);
		// Empty, matching the preloaded calrivio.RichText.RichTextClickEvent. UIJoyStick,
		// MapControl and KeyInputControl below do the same for their nested event types.
		L.BeginModule("RichText");
		L.EndModule();
		L.BeginModule("UIJoyStick");
		L.EndModule();
		L.BeginModule("MapControl");
		L.EndModule();
		// The gcloud_voice_sdk table holds three classes and one OnError delegate. It also holds
		// two nested modules that reopen RealTimeVoice and OffLineVoice for their callback
		// delegates, plus, for RealTimeVoice, the VoiceRole type.
		L.BeginModule("gcloud_voice_sdk");
		calrivio_gcloud_voice_sdk_GCloudVoiceSDKWrap.Register(L);
		calrivio_gcloud_voice_sdk_OffLineVoiceWrap.Register(L);
		calrivio_gcloud_voice_sdk_RealTimeVoiceWrap.Register(L);
		L.RegFunction("OnError", calrivio_gcloud_voice_sdk_OnError);
		L.BeginModule("RealTimeVoice");
		calrivio_gcloud_voice_sdk_RealTimeVoice_VoiceRoleWrap.Register(L);
		L.RegFunction("OnJoinRoomComplete", calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete);
		L.RegFunction("OnQuitRoomComplete", calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete);
		L.RegFunction("OnMemberVoice", calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice);
		L.EndModule();
		L.BeginModule("OffLineVoice");
		L.RegFunction("OnApplyMessageKeyComplete", calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete);
		L.RegFunction("OnUploadReccordFileComplete", calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete);
		L.RegFunction("OnDownloadRecordFileComplete", calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete);
		L.RegFunction("OnPlayRecordFileComplete", calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete);
		L.RegFunction("OnSpeechToText", calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText);
		L.EndModule();
		L.EndModule();
		L.BeginModule("KeyInputControl");
		L.EndModule();
		// This closes calrivio, so the next namespace block opens from the global table again.
		L.EndModule();

// PostEffectsBase is registered before ImageEffectBase. Grayscale from the same namespace is not
// registered here; it is in the preload list.
L.BeginModule("UnityStandardAssets");
		L.BeginModule("ImageEffects");
		UnityStandardAssets_ImageEffects_PostEffectsBaseWrap.Register(L);
		UnityStandardAssets_ImageEffects_ImageEffectBaseWrap.Register(L);
		L.EndModule();
		L.EndModule();

// EnhancedScroller is both a namespace and a class inside it. The class wrap and its cell view sit
// in the namespace table with the five delegates beside them. The inner EnhancedScroller module
// opened next reopens the class for its nested TweenType, giving
// EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.
L.BeginModule("EnhancedUI");
		L.BeginModule("EnhancedScroller");
		EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(L);
		EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap.Register(L);
		L.RegFunction("CellViewVisibilityChangedDelegate", EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
		L.RegFunction("ScrollerScrolledDelegate", EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
		L.RegFunction("ScrollerSnappedDelegate", EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
		L.RegFunction("ScrollerScrollingChangedDelegate", EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
		L.RegFunction("ScrollerTweeningChangedDelegate", EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);
		L.BeginModule("EnhancedScroller");
		EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("Extension");
		EnhancedUI_EnhancedScroller_Extension_EnhanceDynamicSizeListViewWrap.Register(L);
		EnhancedUI_EnhancedScroller_Extension_EnhancedListViewWrap.Register(L);
		EnhancedUI_EnhancedScroller_Extension_EnhancedListViewCellWrap.Register(L);
		L.EndModule();
		// These two calls close the EnhancedScroller namespace table and then EnhancedUI;
		// Extension was closed just above.
		L.EndModule();
		L.EndModule();

// This empty UiEffect table parents its only listed type, GradientColor, which is preloaded.
L.BeginModule("UiEffect");
		L.EndModule();

// EasyTouch is a namespace and a class inside it. The inner EasyTouch module reopens the class,
// empty, as the parent for preloaded nested enums such as SwipeDirection, GestureType and
// GesturePriority.
L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		HedgehogTeam_EasyTouch_EasyTouchWrap.Register(L);
		L.BeginModule("EasyTouch");
		L.EndModule();
		L.EndModule();
		L.EndModule();

// This empty CinemaDirector table parents the preloaded CutsceneTrigger.
L.BeginModule("CinemaDirector");
		L.EndModule();

// These are System delegates with their type arguments folded into the names. For example,
// Func_int_int is Func<int, int> and Comparison_int is Comparison<int>, while the plain Action
// entry is the non-generic System.Action.
L.BeginModule("System");
		L.RegFunction("Action", System_Action);
		L.RegFunction("Predicate_int", System_Predicate_int);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Comparison_int", System_Comparison_int);
		L.RegFunction("Func_int_int", System_Func_int_int);
		L.RegFunction("Func_calrivio_EntitySkillEffectContext_bool", System_Func_calrivio_EntitySkillEffectContext_bool);
		L.RegFunction("Action_string", System_Action_string);
		L.RegFunction("Action_UnityEngine_AsyncOperation", System_Action_UnityEngine_AsyncOperation);
		// Func<ILayoutElement, float> matches the property selector that GetLayoutProperty takes
		// in UnityEngine.UI.LayoutUtility, a type found in the preload list.
		L.RegFunction("Func_UnityEngine_UI_ILayoutElement_float", System_Func_UnityEngine_UI_ILayoutElement_float);
		L.RegFunction("Action_bool", System_Action_bool);
		L.RegFunction("Action_string_string", System_Action_string_string);
		// This is Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>.
		// AnimationEventStruct is bound at global scope, while EntitySkillEffectContext appears
		// only in the preload list.
		L.RegFunction("Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext", System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext);
		L.RegFunction("Action_UniWebViewNativeResultPayload", System_Action_UniWebViewNativeResultPayload);
		// System holds no class wraps of its own, only the delegates above. Its Net child holds
		// IPAddress.
		L.BeginModule("Net");
		System_Net_IPAddressWrap.Register(L);
		L.EndModule();
		L.EndModule();

// Functions only, no class: an entity view's properties reached by its handle, e.g.
// XEntityView.getMoveSpeed(handle).
L.BeginModule("XEntityView");
		XEntityViewPropertyWrap.Register(L);
		L.EndModule();

// A top-level table named torvefen, separate from the calrivio table. The underscore is part of
// the module name, not a namespace separator.
L.BeginModule("torvefen");
		torvefen_SkillContextWrap.Register(L);
		L.EndModule();

// Same name as the calrivioCurveAnimation class bound at global scope. Reopening it as a module
// puts CurveItem and CurveTargetType under that path.
L.BeginModule("calrivioCurveAnimation");
		calrivioCurveAnimation_CurveItemWrap.Register(L);
		calrivioCurveAnimation_CurveTargetTypeWrap.Register(L);
		L.EndModule();

// The UniWebView class was registered at global scope. Reopening the name as a module adds its
// eight delegate types beside it, reached as UniWebView.PageFinishedDelegate and so on.
L.BeginModule("UniWebView");
		L.RegFunction("PageStartedDelegate", UniWebView_PageStartedDelegate);
		L.RegFunction("PageFinishedDelegate", UniWebView_PageFinishedDelegate);
		L.RegFunction("PageErrorReceivedDelegate", UniWebView_PageErrorReceivedDelegate);
		L.RegFunction("MessageReceivedDelegate", UniWebView_MessageReceivedDelegate);
		L.RegFunction("ShouldCloseDelegate", UniWebView_ShouldCloseDelegate);
		L.RegFunction("KeyCodeReceivedDelegate", UniWebView_KeyCodeReceivedDelegate);
		L.RegFunction("OrientationChangedDelegate", UniWebView_OrientationChangedDelegate);
		L.RegFunction("OnWebContentProcessTerminatedDelegate", UniWebView_OnWebContentProcessTerminatedDelegate);
		L.EndModule();
		// This closes the global table opened by BeginModule(null), so the preload phase starts
		// with no module open.
		L.EndModule();
// Each AddPreLoad records a dotted Lua name, the function that opens that type's wrap, and the C#
// type. These wraps are opened when Lua asks for the name, not during this call.
L.BeginPreLoad();
		// calrivioZipEntry and calrivioZipFile are preloaded under bare global names with no
		// dotted part.
		L.AddPreLoad("calrivioZipEntry", LuaOpen_calrivioZipEntry, typeof(calrivioZipEntry));
		L.AddPreLoad("calrivioZipFile", LuaOpen_calrivioZipFile, typeof(calrivioZipFile));
		// These dotted names match the DG.Tweening path built above, so once loaded, DOTween and
		// Sequence sit beside Tween and Tweener.
		L.AddPreLoad("DG.Tweening.DOTween", LuaOpen_DG_Tweening_DOTween, typeof(DG.Tweening.DOTween));
		L.AddPreLoad("DG.Tweening.Sequence", LuaOpen_DG_Tweening_Sequence, typeof(DG.Tweening.Sequence));
		L.AddPreLoad("UnityEngine.Matrix4x4", LuaOpen_UnityEngine_Matrix4x4, typeof(UnityEngine.Matrix4x4));
		L.AddPreLoad("UnityEngine.Texture2D", LuaOpen_UnityEngine_Texture2D, typeof(UnityEngine.Texture2D));
		L.AddPreLoad("UnityEngine.Shader", LuaOpen_UnityEngine_Shader, typeof(UnityEngine.Shader));
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.AsyncOperation", LuaOpen_UnityEngine_AsyncOperation, typeof(UnityEngine.AsyncOperation));
		L.AddPreLoad("UnityEngine.Animator", LuaOpen_UnityEngine_Animator, typeof(UnityEngine.Animator));
		L.AddPreLoad("UnityEngine.AnimatorStateInfo", LuaOpen_UnityEngine_AnimatorStateInfo, typeof(UnityEngine.AnimatorStateInfo));
		L.AddPreLoad("UnityEngine.Space", LuaOpen_UnityEngine_Space, typeof(UnityEngine.Space));
		L.AddPreLoad("UnityEngine.MeshFilter", LuaOpen_UnityEngine_MeshFilter, typeof(UnityEngine.MeshFilter));
		L.AddPreLoad("UnityEngine.Mesh", LuaOpen_UnityEngine_Mesh, typeof(UnityEngine.Mesh));
		L.AddPreLoad("UnityEngine.RenderTexture", LuaOpen_UnityEngine_RenderTexture, typeof(UnityEngine.RenderTexture));
		L.AddPreLoad("UnityEngine.RenderTextureFormat", LuaOpen_UnityEngine_RenderTextureFormat, typeof(UnityEngine.RenderTextureFormat));
		L.AddPreLoad("UnityEngine.RenderTextureReadWrite", LuaOpen_UnityEngine_RenderTextureReadWrite, typeof(UnityEngine.RenderTextureReadWrite));
		L.AddPreLoad("UnityEngine.SceneManagement.Scene", LuaOpen_UnityEngine_SceneManagement_Scene, typeof(UnityEngine.SceneManagement.Scene));
		L.AddPreLoad("UnityEngine.SceneManagement.LoadSceneMode", LuaOpen_UnityEngine_SceneManagement_LoadSceneMode, typeof(UnityEngine.SceneManagement.LoadSceneMode));
		L.AddPreLoad("UnityEngine.AI.NavMeshPath", LuaOpen_UnityEngine_AI_NavMeshPath, typeof(UnityEngine.AI.NavMeshPath));
		L.AddPreLoad("UnityEngine.AI.NavMeshHit", LuaOpen_UnityEngine_AI_NavMeshHit, typeof(UnityEngine.AI.NavMeshHit));
		L.AddPreLoad("UnityEngine.AI.NavMeshPathStatus", LuaOpen_UnityEngine_AI_NavMeshPathStatus, typeof(UnityEngine.AI.NavMeshPathStatus));
		L.AddPreLoad("UnityEngine.AI.NavMeshObstacle", LuaOpen_UnityEngine_AI_NavMeshObstacle, typeof(UnityEngine.AI.NavMeshObstacle));
		L.AddPreLoad("UnityEngine.AI.NavMeshObstacleShape", LuaOpen_UnityEngine_AI_NavMeshObstacleShape, typeof(UnityEngine.AI.NavMeshObstacleShape));
		L.AddPreLoad("UnityEngine.RectTransform.Axis", LuaOpen_UnityEngine_RectTransform_Axis, typeof(UnityEngine.RectTransform.Axis));
		L.AddPreLoad("UnityEngine.RectTransform.Edge", LuaOpen_UnityEngine_RectTransform_Edge, typeof(UnityEngine.RectTransform.Edge));
		L.AddPreLoad("UnityEngine.Canvas", LuaOpen_UnityEngine_Canvas, typeof(UnityEngine.Canvas));
		L.AddPreLoad("UnityEngine.UI.CanvasScaler", LuaOpen_UnityEngine_UI_CanvasScaler, typeof(UnityEngine.UI.CanvasScaler));
		L.AddPreLoad("UnityEngine.UI.ContentSizeFitter", LuaOpen_UnityEngine_UI_ContentSizeFitter, typeof(UnityEngine.UI.ContentSizeFitter));
		L.AddPreLoad("UnityEngine.UI.ColorBlock", LuaOpen_UnityEngine_UI_ColorBlock, typeof(UnityEngine.UI.ColorBlock));
		L.AddPreLoad("UnityEngine.UI.LayoutUtility", LuaOpen_UnityEngine_UI_LayoutUtility, typeof(UnityEngine.UI.LayoutUtility));
		L.AddPreLoad("UnityEngine.UI.Scrollbar", LuaOpen_UnityEngine_UI_Scrollbar, typeof(UnityEngine.UI.Scrollbar));
		L.AddPreLoad("UnityEngine.UI.LayoutElement", LuaOpen_UnityEngine_UI_LayoutElement, typeof(UnityEngine.UI.LayoutElement));
		L.AddPreLoad("UnityEngine.UI.SpriteState", LuaOpen_UnityEngine_UI_SpriteState, typeof(UnityEngine.UI.SpriteState));
		L.AddPreLoad("UnityEngine.UI.CanvasScaler.ScaleMode", LuaOpen_UnityEngine_UI_CanvasScaler_ScaleMode, typeof(UnityEngine.UI.CanvasScaler.ScaleMode));
		L.AddPreLoad("UnityEngine.UI.CanvasScaler.ScreenMatchMode", LuaOpen_UnityEngine_UI_CanvasScaler_ScreenMatchMode, typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode));
		L.AddPreLoad("UnityEngine.UI.CanvasScaler.Unit", LuaOpen_UnityEngine_UI_CanvasScaler_Unit, typeof(UnityEngine.UI.CanvasScaler.Unit));
		L.AddPreLoad("UnityEngine.UI.ContentSizeFitter.FitMode", LuaOpen_UnityEngine_UI_ContentSizeFitter_FitMode, typeof(UnityEngine.UI.ContentSizeFitter.FitMode));
		L.AddPreLoad("UnityEngine.UI.Selectable.Transition", LuaOpen_UnityEngine_UI_Selectable_Transition, typeof(UnityEngine.UI.Selectable.Transition));
		L.AddPreLoad("UnityEngine.UI.Image.FillMethod", LuaOpen_UnityEngine_UI_Image_FillMethod, typeof(UnityEngine.UI.Image.FillMethod));
		L.AddPreLoad("UnityEngine.UI.Image.Type", LuaOpen_UnityEngine_UI_Image_Type, typeof(UnityEngine.UI.Image.Type));
		L.AddPreLoad("UnityEngine.UI.InputField.CharacterValidation", LuaOpen_UnityEngine_UI_InputField_CharacterValidation, typeof(UnityEngine.UI.InputField.CharacterValidation));
		L.AddPreLoad("UnityEngine.UI.InputField.ContentType", LuaOpen_UnityEngine_UI_InputField_ContentType, typeof(UnityEngine.UI.InputField.ContentType));
		L.AddPreLoad("UnityEngine.UI.InputField.InputType", LuaOpen_UnityEngine_UI_InputField_InputType, typeof(UnityEngine.UI.InputField.InputType));
		L.AddPreLoad("UnityEngine.UI.InputField.LineType", LuaOpen_UnityEngine_UI_InputField_LineType, typeof(UnityEngine.UI.InputField.LineType));
		L.AddPreLoad("UnityEngine.UI.InputField.OnChangeEvent", LuaOpen_UnityEngine_UI_InputField_OnChangeEvent, typeof(UnityEngine.UI.InputField.OnChangeEvent));
		L.AddPreLoad("UnityEngine.UI.InputField.SubmitEvent", LuaOpen_UnityEngine_UI_InputField_SubmitEvent, typeof(UnityEngine.UI.InputField.SubmitEvent));
		L.AddPreLoad("UnityEngine.UI.Toggle.ToggleTransition", LuaOpen_UnityEngine_UI_Toggle_ToggleTransition, typeof(UnityEngine.UI.Toggle.ToggleTransition));
		L.AddPreLoad("UnityEngine.UI.Toggle.ToggleEvent", LuaOpen_UnityEngine_UI_Toggle_ToggleEvent, typeof(UnityEngine.UI.Toggle.ToggleEvent));
		L.AddPreLoad("UnityEngine.UI.ScrollRect.MovementType", LuaOpen_UnityEngine_UI_ScrollRect_MovementType, typeof(UnityEngine.UI.ScrollRect.MovementType));
		L.AddPreLoad("UnityEngine.UI.ScrollRect.ScrollbarVisibility", LuaOpen_UnityEngine_UI_ScrollRect_ScrollbarVisibility, typeof(UnityEngine.UI.ScrollRect.ScrollbarVisibility));
		L.AddPreLoad("UnityEngine.UI.ScrollRect.ScrollRectEvent", LuaOpen_UnityEngine_UI_ScrollRect_ScrollRectEvent, typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent));
		L.AddPreLoad("UnityEngine.UI.Scrollbar.Direction", LuaOpen_UnityEngine_UI_Scrollbar_Direction, typeof(UnityEngine.UI.Scrollbar.Direction));
		L.AddPreLoad("UnityEngine.UI.Scrollbar.ScrollEvent", LuaOpen_UnityEngine_UI_Scrollbar_ScrollEvent, typeof(UnityEngine.UI.Scrollbar.ScrollEvent));
		L.AddPreLoad("UnityEngine.UI.Dropdown.OptionData", LuaOpen_UnityEngine_UI_Dropdown_OptionData, typeof(UnityEngine.UI.Dropdown.OptionData));
		L.AddPreLoad("UnityEngine.UI.Dropdown.DropdownEvent", LuaOpen_UnityEngine_UI_Dropdown_DropdownEvent, typeof(UnityEngine.UI.Dropdown.DropdownEvent));
		L.AddPreLoad("UnityEngine.UI.GridLayoutGroup.Axis", LuaOpen_UnityEngine_UI_GridLayoutGroup_Axis, typeof(UnityEngine.UI.GridLayoutGroup.Axis));
		L.AddPreLoad("UnityEngine.UI.GridLayoutGroup.Constraint", LuaOpen_UnityEngine_UI_GridLayoutGroup_Constraint, typeof(UnityEngine.UI.GridLayoutGroup.Constraint));
		L.AddPreLoad("UnityEngine.UI.GridLayoutGroup.Corner", LuaOpen_UnityEngine_UI_GridLayoutGroup_Corner, typeof(UnityEngine.UI.GridLayoutGroup.Corner));
		L.AddPreLoad("UnityEngine.UI.Slider.SliderEvent", LuaOpen_UnityEngine_UI_Slider_SliderEvent, typeof(UnityEngine.UI.Slider.SliderEvent));
		L.AddPreLoad("UnityEngine.EventSystems.AbstractEventData", LuaOpen_UnityEngine_EventSystems_AbstractEventData, typeof(UnityEngine.EventSystems.AbstractEventData));
		L.AddPreLoad("UnityEngine.EventSystems.BaseEventData", LuaOpen_UnityEngine_EventSystems_BaseEventData, typeof(UnityEngine.EventSystems.BaseEventData));
		L.AddPreLoad("UnityEngine.EventSystems.PointerEventData", LuaOpen_UnityEngine_EventSystems_PointerEventData, typeof(UnityEngine.EventSystems.PointerEventData));
		L.AddPreLoad("UnityEngine.EventSystems.AxisEventData", LuaOpen_UnityEngine_EventSystems_AxisEventData, typeof(UnityEngine.EventSystems.AxisEventData));
		L.AddPreLoad("UnityEngine.EventSystems.EventSystem", LuaOpen_UnityEngine_EventSystems_EventSystem, typeof(UnityEngine.EventSystems.EventSystem));
		L.AddPreLoad("UnityEngine.EventSystems.BaseInputModule", LuaOpen_UnityEngine_EventSystems_BaseInputModule, typeof(UnityEngine.EventSystems.BaseInputModule));
		L.AddPreLoad("UnityEngine.EventSystems.EventTrigger", LuaOpen_UnityEngine_EventSystems_EventTrigger, typeof(UnityEngine.EventSystems.EventTrigger));
		L.AddPreLoad("UnityEngine.EventSystems.EventTriggerType", LuaOpen_UnityEngine_EventSystems_EventTriggerType, typeof(UnityEngine.EventSystems.EventTriggerType));
		L.AddPreLoad("UnityEngine.EventSystems.MoveDirection", LuaOpen_UnityEngine_EventSystems_MoveDirection, typeof(UnityEngine.EventSystems.MoveDirection));
		L.AddPreLoad("UnityEngine.EventSystems.RaycastResult", LuaOpen_UnityEngine_EventSystems_RaycastResult, typeof(UnityEngine.EventSystems.RaycastResult));
		L.AddPreLoad("UnityEngine.EventSystems.PointerInputModule", LuaOpen_UnityEngine_EventSystems_PointerInputModule, typeof(UnityEngine.EventSystems.PointerInputModule));
		L.AddPreLoad("UnityEngine.EventSystems.StandaloneInputModule", LuaOpen_UnityEngine_EventSystems_StandaloneInputModule, typeof(UnityEngine.EventSystems.StandaloneInputModule));
		L.AddPreLoad("UnityEngine.EventSystems.PointerEventData.FramePressState", LuaOpen_UnityEngine_EventSystems_PointerEventData_FramePressState, typeof(UnityEngine.EventSystems.PointerEventData.FramePressState));
		L.AddPreLoad("UnityEngine.EventSystems.PointerEventData.InputButton", LuaOpen_UnityEngine_EventSystems_PointerEventData_InputButton, typeof(UnityEngine.EventSystems.PointerEventData.InputButton));
		L.AddPreLoad("UnityEngine.EventSystems.EventTrigger.Entry", LuaOpen_UnityEngine_EventSystems_EventTrigger_Entry, typeof(UnityEngine.EventSystems.EventTrigger.Entry));
		L.AddPreLoad("UnityEngine.EventSystems.EventTrigger.TriggerEvent", LuaOpen_UnityEngine_EventSystems_EventTrigger_TriggerEvent, typeof(UnityEngine.EventSystems.EventTrigger.TriggerEvent));
		L.AddPreLoad("UnityStandardAssets.ImageEffects.Grayscale", LuaOpen_UnityStandardAssets_ImageEffects_Grayscale, typeof(UnityStandardAssets.ImageEffects.Grayscale));
		// Asset bundle, WWW and web-request types are all deferred. Of their parent names, only
		// the empty Networking table exists up front.
		L.AddPreLoad("UnityEngine.AssetBundle", LuaOpen_UnityEngine_AssetBundle, typeof(UnityEngine.AssetBundle));
		L.AddPreLoad("UnityEngine.AssetBundleCreateRequest", LuaOpen_UnityEngine_AssetBundleCreateRequest, typeof(UnityEngine.AssetBundleCreateRequest));
		L.AddPreLoad("UnityEngine.WWW", LuaOpen_UnityEngine_WWW, typeof(UnityEngine.WWW));
		L.AddPreLoad("UnityEngine.WWWForm", LuaOpen_UnityEngine_WWWForm, typeof(UnityEngine.WWWForm));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandler", LuaOpen_UnityEngine_Networking_DownloadHandler, typeof(UnityEngine.Networking.DownloadHandler));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandlerAssetBundle", LuaOpen_UnityEngine_Networking_DownloadHandlerAssetBundle, typeof(UnityEngine.Networking.DownloadHandlerAssetBundle));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandlerBuffer", LuaOpen_UnityEngine_Networking_DownloadHandlerBuffer, typeof(UnityEngine.Networking.DownloadHandlerBuffer));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandlerFile", LuaOpen_UnityEngine_Networking_DownloadHandlerFile, typeof(UnityEngine.Networking.DownloadHandlerFile));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandlerTexture", LuaOpen_UnityEngine_Networking_DownloadHandlerTexture, typeof(UnityEngine.Networking.DownloadHandlerTexture));
		L.AddPreLoad("UnityEngine.Networking.DownloadHandlerAudioClip", LuaOpen_UnityEngine_Networking_DownloadHandlerAudioClip, typeof(UnityEngine.Networking.DownloadHandlerAudioClip));
		L.AddPreLoad("UnityEngine.Networking.UploadHandler", LuaOpen_UnityEngine_Networking_UploadHandler, typeof(UnityEngine.Networking.UploadHandler));
		L.AddPreLoad("UnityEngine.Networking.UploadHandlerRaw", LuaOpen_UnityEngine_Networking_UploadHandlerRaw, typeof(UnityEngine.Networking.UploadHandlerRaw));
		L.AddPreLoad("UnityEngine.Networking.UnityWebRequest", LuaOpen_UnityEngine_Networking_UnityWebRequest, typeof(UnityEngine.Networking.UnityWebRequest));
		L.AddPreLoad("UnityEngine.Networking.UnityWebRequestAsyncOperation", LuaOpen_UnityEngine_Networking_UnityWebRequestAsyncOperation, typeof(UnityEngine.Networking.UnityWebRequestAsyncOperation));
		L.AddPreLoad("UnityEngine.Networking.UnityWebRequestTexture", LuaOpen_UnityEngine_Networking_UnityWebRequestTexture, typeof(UnityEngine.Networking.UnityWebRequestTexture));
		// Gesture is preloaded here, even though the UnityEvent and UnityAction types over
		// HedgehogTeam_EasyTouch_Gesture are registered eagerly in UnityEngine.Events.
		L.AddPreLoad("HedgehogTeam.EasyTouch.BaseFinger", LuaOpen_HedgehogTeam_EasyTouch_BaseFinger, typeof(HedgehogTeam.EasyTouch.BaseFinger));
		L.AddPreLoad("HedgehogTeam.EasyTouch.ECamera", LuaOpen_HedgehogTeam_EasyTouch_ECamera, typeof(HedgehogTeam.EasyTouch.ECamera));
		L.AddPreLoad("HedgehogTeam.EasyTouch.Finger", LuaOpen_HedgehogTeam_EasyTouch_Finger, typeof(HedgehogTeam.EasyTouch.Finger));
		L.AddPreLoad("HedgehogTeam.EasyTouch.Gesture", LuaOpen_HedgehogTeam_EasyTouch_Gesture, typeof(HedgehogTeam.EasyTouch.Gesture));
		L.AddPreLoad("HedgehogTeam.EasyTouch.TwoFingerGesture", LuaOpen_HedgehogTeam_EasyTouch_TwoFingerGesture, typeof(HedgehogTeam.EasyTouch.TwoFingerGesture));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_SwipeDirection, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.EvtType", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_EvtType, typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.GestureType", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_GestureType, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.GesturePriority", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_GesturePriority, typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapDetection, typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection));
		L.AddPreLoad("HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod", LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_TwoFingerPickMethod, typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod));
		L.AddPreLoad("CinemaDirector.CutsceneTrigger", LuaOpen_CinemaDirector_CutsceneTrigger, typeof(CinemaDirector.CutsceneTrigger));
		// The CameraFrame types and CamFrameBindEntityStoryOp are deferred calrivio types, while
		// CameraController and CameraMode are registered eagerly in the calrivio module.
		L.AddPreLoad("calrivio.CameraFrameNone", LuaOpen_calrivio_CameraFrameNone, typeof(calrivio.CameraFrameNone));
		L.AddPreLoad("calrivio.CameraFrameFreedom", LuaOpen_calrivio_CameraFrameFreedom, typeof(calrivio.CameraFrameFreedom));
		L.AddPreLoad("calrivio.CameraFramePassiveLookAt", LuaOpen_calrivio_CameraFramePassiveLookAt, typeof(calrivio.CameraFramePassiveLookAt));
		L.AddPreLoad("calrivio.CameraFramePositiveLookAt", LuaOpen_calrivio_CameraFramePositiveLookAt, typeof(calrivio.CameraFramePositiveLookAt));
		L.AddPreLoad("calrivio.CameraFramePassiveLookAtEntity", LuaOpen_calrivio_CameraFramePassiveLookAtEntity, typeof(calrivio.CameraFramePassiveLookAtEntity));
		L.AddPreLoad("calrivio.CameraFrameFollowTransform", LuaOpen_calrivio_CameraFrameFollowTransform, typeof(calrivio.CameraFrameFollowTransform));
		L.AddPreLoad("calrivio.CameraFrameScriptControl", LuaOpen_calrivio_CameraFrameScriptControl, typeof(calrivio.CameraFrameScriptControl));
		L.AddPreLoad("calrivio.CameraFramePassiveLookAtEntityOperate", LuaOpen_calrivio_CameraFramePassiveLookAtEntityOperate, typeof(calrivio.CameraFramePassiveLookAtEntityOperate));
		L.AddPreLoad("calrivio.CameraFrameAreaLookAtEntity", LuaOpen_calrivio_CameraFrameAreaLookAtEntity, typeof(calrivio.CameraFrameAreaLookAtEntity));
		L.AddPreLoad("calrivio.CameraFramePassiveLookAtEntityTween", LuaOpen_calrivio_CameraFramePassiveLookAtEntityTween, typeof(calrivio.CameraFramePassiveLookAtEntityTween));
		L.AddPreLoad("calrivio.CamFrameBindEntityStoryOp", LuaOpen_calrivio_CamFrameBindEntityStoryOp, typeof(calrivio.CamFrameBindEntityStoryOp));
		L.AddPreLoad("calrivio.UIJoyStick", LuaOpen_calrivio_UIJoyStick, typeof(calrivio.UIJoyStick));
		L.AddPreLoad("calrivio.UIJoyStick.JoyStickEvent", LuaOpen_calrivio_UIJoyStick_JoyStickEvent, typeof(calrivio.UIJoyStick.JoyStickEvent));
		L.AddPreLoad("calrivio.WorldJoyStickAssociation", LuaOpen_calrivio_WorldJoyStickAssociation, typeof(calrivio.WorldJoyStickAssociation));
		L.AddPreLoad("calrivio.AssetRefComponent", LuaOpen_calrivio_AssetRefComponent, typeof(calrivio.AssetRefComponent));
		L.AddPreLoad("calrivio.TextSpacing", LuaOpen_calrivio_TextSpacing, typeof(calrivio.TextSpacing));
		L.AddPreLoad("calrivio.RichText", LuaOpen_calrivio_RichText, typeof(calrivio.RichText));
		L.AddPreLoad("calrivio.RichText.RichTextClickEvent", LuaOpen_calrivio_RichText_RichTextClickEvent, typeof(calrivio.RichText.RichTextClickEvent));
		L.AddPreLoad("calrivio.PlayMusicStruct", LuaOpen_calrivio_PlayMusicStruct, typeof(calrivio.PlayMusicStruct));
		L.AddPreLoad("calrivio.PauseMusicStruct", LuaOpen_calrivio_PauseMusicStruct, typeof(calrivio.PauseMusicStruct));
		L.AddPreLoad("calrivio.ResumeMusicStruct", LuaOpen_calrivio_ResumeMusicStruct, typeof(calrivio.ResumeMusicStruct));
		L.AddPreLoad("calrivio.StopMusicStruct", LuaOpen_calrivio_StopMusicStruct, typeof(calrivio.StopMusicStruct));
		L.AddPreLoad("calrivio.SetMusicVolumeStruct", LuaOpen_calrivio_SetMusicVolumeStruct, typeof(calrivio.SetMusicVolumeStruct));
		L.AddPreLoad("calrivio.UserDataComponent", LuaOpen_calrivio_UserDataComponent, typeof(calrivio.UserDataComponent));
		L.AddPreLoad("calrivio.ByteBuffer", LuaOpen_calrivio_ByteBuffer, typeof(calrivio.ByteBuffer));
		L.AddPreLoad("calrivio.CLuaConnection", LuaOpen_calrivio_CLuaConnection, typeof(calrivio.CLuaConnection));
		L.AddPreLoad("calrivio.CommandMoveBase_CSharp", LuaOpen_calrivio_CommandMoveBase_CSharp, typeof(calrivio.CommandMoveBase_CSharp));
		L.AddPreLoad("calrivio.EntitySkillEffectContext", LuaOpen_calrivio_EntitySkillEffectContext, typeof(calrivio.EntitySkillEffectContext));
		L.AddPreLoad("calrivio.SkillTargetCollector", LuaOpen_calrivio_SkillTargetCollector, typeof(calrivio.SkillTargetCollector));
		L.AddPreLoad("calrivio.UIWorldPositionToScreen", LuaOpen_calrivio_UIWorldPositionToScreen, typeof(calrivio.UIWorldPositionToScreen));
		L.AddPreLoad("calrivio.UGUIEasyTouchTrigger", LuaOpen_calrivio_UGUIEasyTouchTrigger, typeof(calrivio.UGUIEasyTouchTrigger));
		L.AddPreLoad("calrivio.MapControl", LuaOpen_calrivio_MapControl, typeof(calrivio.MapControl));
		L.AddPreLoad("calrivio.MapControl.MapClickEvent", LuaOpen_calrivio_MapControl_MapClickEvent, typeof(calrivio.MapControl.MapClickEvent));
		L.AddPreLoad("calrivio.UIFitControlSize", LuaOpen_calrivio_UIFitControlSize, typeof(calrivio.UIFitControlSize));
		L.AddPreLoad("calrivio.AudioTagComponent", LuaOpen_calrivio_AudioTagComponent, typeof(calrivio.AudioTagComponent));
		L.AddPreLoad("calrivio.UIPlaySound", LuaOpen_calrivio_UIPlaySound, typeof(calrivio.UIPlaySound));
		L.AddPreLoad("calrivio.CameraLightUpdater", LuaOpen_calrivio_CameraLightUpdater, typeof(calrivio.CameraLightUpdater));
		// UiEffect.GradientColor sits among the calrivio entries. Its Lua path comes from its
		// dotted name, not from where the entry sits in this list.
		L.AddPreLoad("UiEffect.GradientColor", LuaOpen_UiEffect_GradientColor, typeof(UiEffect.GradientColor));
		L.AddPreLoad("calrivio.ButtonClickAnimation", LuaOpen_calrivio_ButtonClickAnimation, typeof(calrivio.ButtonClickAnimation));
		L.AddPreLoad("calrivio.UISpriteContainer", LuaOpen_calrivio_UISpriteContainer, typeof(calrivio.UISpriteContainer));
		L.AddPreLoad("calrivio.TreeViewControl", LuaOpen_calrivio_TreeViewControl, typeof(calrivio.TreeViewControl));
		L.AddPreLoad("calrivio.TreeViewItem", LuaOpen_calrivio_TreeViewItem, typeof(calrivio.TreeViewItem));
		// MirrorReflection is the only bare global name in this list besides the two zip types at
		// the top.
		L.AddPreLoad("MirrorReflection", LuaOpen_MirrorReflection, typeof(MirrorReflection));
		L.AddPreLoad("calrivio.SkillSyncStage", LuaOpen_calrivio_SkillSyncStage, typeof(calrivio.SkillSyncStage));
		L.AddPreLoad("calrivio.KeyInputControl.KeyCodeEvent", LuaOpen_calrivio_KeyInputControl_KeyCodeEvent, typeof(calrivio.KeyInputControl.KeyCodeEvent));
		L.EndPreLoad();
		// This logs the elapsed seconds as a float through the {0} placeholder. The figure covers
		// the eager registrations and the preload bookkeeping, but not the wraps deferred to first
		// use.
		LuaInterface.Debugger.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - t);
	}
}
