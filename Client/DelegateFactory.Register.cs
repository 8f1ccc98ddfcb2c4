/*
 * Connects each listed delegate type to the factory members that build, check and push it, once by
 * runtime Type and once by generic type argument. Register does everything in one pass. It empties
 * dict and refills it with Type keys, then fills DelegateTraits<T>, TypeTraits<T> and
 * StackTraits<T>. For each type it uses the factory members whose names have no prefix, a Check_
 * prefix and a Push_ prefix. Nothing the compiler checks ties the four blocks together, so only
 * matching type lists keep them consistent. This method clears only dict, and the three generic
 * registries are only set again by its later lines.
 */
using System;
using calrivio;
using LuaInterface;


public partial class DelegateFactory
{
    /// <summary>
    /// Fills four parallel registries for every delegate type that Lua scripts may pass into or
    /// receive from the engine. dict maps a runtime Type to its factory. DelegateTraits, TypeTraits
    /// and StackTraits give the generic, per-type route to creation, type checking and pushing. A
    /// new delegate type needs an entry in all four blocks. If one is left out, the lookup by Type
    /// and the generic lookup by T no longer cover the same set of types.
    /// </summary>
    public static void Register()
    {
        // Emptying the table first lets Register run more than once, for example after the Lua
        // state is rebuilt. Without it, the second run's first Add would throw ArgumentException,
        // because Dictionary.Add refuses a key that is already present.
        dict.Clear();

        //--------------------注册委托-------------------
            dict.Add(typeof(DG.Tweening.TweenCallback), factory.DG_Tweening_TweenCallback);
            // Each key must appear only once in this block. A repeated typeof, even one spelled
            // through an alias, makes Add throw and stops Register partway, which leaves every
            // later type unregistered.
            dict.Add(typeof(System.Action), factory.System_Action);
            // UnityAction and System.Action are both parameterless but are distinct delegate
            // types. A Lua function built for one cannot be stored where the other is expected, so
            // both are registered.
            dict.Add(typeof(UnityEngine.Events.UnityAction), factory.UnityEngine_Events_UnityAction);
            // Predicate<int>, Action<int>, Comparison<int> and Func<int,int> all take an int, but
            // they are different closed generic types. Each one needs its own key and factory even
            // where the signatures look alike.
            dict.Add(typeof(System.Predicate<System.Int32>), factory.System_Predicate_int);
            // If any Add in this block throws, the exception leaves Register before the
            // DelegateTraits, TypeTraits and StackTraits blocks run. On a second run, dict has
            // then been cleared and only partly refilled, while the generic registries still hold
            // what the earlier run set. Lookups by Type and lookups by T then cover different sets
            // of types.
            dict.Add(typeof(System.Action<System.Int32>), factory.System_Action_int);
            // Comparison<int> takes two ints and returns an int, while Func<int,int> on the next
            // line takes one int and returns an int. They share a result type but not a parameter
            // count, so neither entry can serve a lookup for the other.
            dict.Add(typeof(System.Comparison<System.Int32>), factory.System_Comparison_int);
            // In Func<int,int> the last type argument is the result. The member name lists the
            // arguments in the key's order, so Func<A,B> ends in A then B. Example:
            // Func<ILayoutElement,float> further down becomes
            // System_Func_UnityEngine_UI_ILayoutElement_float, with the result type last.
            dict.Add(typeof(System.Func<System.Int32, System.Int32>), factory.System_Func_int_int);
            // The key is written with the short name EntitySkillEffectContext, while the factory
            // member name spells out its namespace. The short name resolves through the using
            // directive at the top of the file, so removing that using breaks this line and the
            // matching lines in the later blocks.
            dict.Add(typeof(System.Func<EntitySkillEffectContext, System.Boolean>), factory.System_Func_calrivio_EntitySkillEffectContext_bool);
            // UnityAction<bool> here and Action<bool> further down both take one bool and return
            // nothing. Still, typeof gives two different Type objects, so a lookup for one never
            // returns the other's factory.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.Boolean>), factory.UnityEngine_Events_UnityAction_bool);
            // Member names spell System types by their C# keywords: System.Int32 becomes int,
            // System.Boolean bool, System.Single float and System.String string. The Check_ and
            // Push_ members later in this method use the same spelling, which is how to find all
            // three members for one key.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.Int32>), factory.UnityEngine_Events_UnityAction_int);
            // The Single key covers float only. This list has no UnityAction<double>, and a
            // Type-keyed lookup compares whole types, so a double action would find no near match.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.Single>), factory.UnityEngine_Events_UnityAction_float);
            // UnityAction<string> is a separate key from Action<string> further down, and from
            // UnityAction<string,int> and UnityAction<string,int,int>. A script callback built for
            // this one-string UnityAction cannot be reached through any of those keys.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.String>), factory.UnityEngine_Events_UnityAction_string);
            // UnityAction<Vector2> sits here while UnityAction<Vector3> sits far down the list.
            // Before adding a type, search this whole block and not only the neighbouring lines,
            // because a second Add for a key that is already present throws.
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2);
            // The GameObject key matches only UnityAction<GameObject> itself. A lookup by Type is
            // exact, so a UnityAction over a component type or over a base class such as
            // UnityEngine.Object finds nothing here.
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.GameObject>), factory.UnityEngine_Events_UnityAction_UnityEngine_GameObject);
            // Unlike the short-named skill types, LuaTable is written with its full namespace.
            // This key therefore resolves whether or not the LuaInterface using directive is
            // present.
            dict.Add(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable>), factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable);
            // The two-argument UnityAction<LuaTable,bool> is a different type from the
            // one-argument UnityAction<LuaTable> above. A script callback meant for one will not
            // match the other's key.
            dict.Add(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>), factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool);
            // The key is written with the calrivio prefix. This line and the one after it
            // therefore do not depend on the using calrivio directive, unlike the lines that name
            // EntitySkillEffectContext without a namespace.
            dict.Add(typeof(calrivio.UtilEventHandler), factory.calrivio_UtilEventHandler);
            dict.Add(typeof(calrivio.UtilVoteHandler), factory.calrivio_UtilVoteHandler);
            // The four VideoPlayer delegates are nested in VideoPlayer and take different
            // arguments. EventHandler takes the player. ErrorEventHandler adds a message string,
            // FrameReadyEventHandler adds a frame index and TimeEventHandler adds a time value.
            // Each needs its own factory. The member name keeps the enclosing class, with every
            // dot turned into an underscore: UnityEngine.Video.VideoPlayer.EventHandler becomes
            // UnityEngine_Video_VideoPlayer_EventHandler.
            dict.Add(typeof(UnityEngine.Video.VideoPlayer.EventHandler), factory.UnityEngine_Video_VideoPlayer_EventHandler);
            dict.Add(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler);
            dict.Add(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
            dict.Add(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), factory.UnityEngine_Video_VideoPlayer_TimeEventHandler);
            // Action<string> and Action<string,string> further down differ in argument count, so
            // each needs its own key. The member name adds one _string per argument:
            // System_Action_string versus System_Action_string_string.
            dict.Add(typeof(System.Action<System.String>), factory.System_Action_string);
            // DOTween getters and setters come in pairs per value type. A tween that drives a
            // value from Lua needs both the DOGetter<T> and the DOSetter<T> of the same T, so add
            // or remove them together.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), factory.DG_Tweening_Core_DOGetter_float);
            // For one value type, the getter key and the setter key differ only in DOGetter versus
            // DOSetter. A copy-and-edit slip that leaves both lines as DOGetter<float> compiles,
            // but the second Add throws at run time.
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), factory.DG_Tweening_Core_DOSetter_float);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), factory.DG_Tweening_Core_DOGetter_double);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), factory.DG_Tweening_Core_DOSetter_double);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), factory.DG_Tweening_Core_DOGetter_int);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), factory.DG_Tweening_Core_DOSetter_int);
            // The unsigned and signed integer widths are separate keys. A uint or ulong tween does
            // not fall back to the int or long entries.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), factory.DG_Tweening_Core_DOGetter_uint);
            // Member names use uint for System.UInt32 and ulong for System.UInt64. Signed and
            // unsigned names therefore differ by one leading u, so check that letter when matching
            // a key to its member.
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), factory.DG_Tweening_Core_DOSetter_uint);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), factory.DG_Tweening_Core_DOGetter_long);
            // Every factory member in this block goes into the same dict, so all of them convert
            // to the one value type dict stores. The compiler therefore accepts any member beside
            // any key. Pairing the System.Int64 key with DG_Tweening_Core_DOGetter_int would still
            // build, and the mismatch would not be reported.
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), factory.DG_Tweening_Core_DOSetter_long);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), factory.DG_Tweening_Core_DOGetter_ulong);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), factory.DG_Tweening_Core_DOSetter_ulong);
            // DOGetter<string> and DOSetter<string> are registered like the numeric pairs, so
            // string tweens can also be driven by script callbacks.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), factory.DG_Tweening_Core_DOGetter_string);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), factory.DG_Tweening_Core_DOSetter_string);
            // The Vector2, Vector3 and Vector4 pairs are separate keys. Nothing here maps a
            // Vector3 tween onto the Vector4 entry, so each value type that a script tweens needs
            // its own getter line and setter line.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
            // Unity struct arguments keep their namespace in the member name, as in
            // UnityEngine_Vector3, while System types shrink to keywords such as int. Both endings
            // follow the same naming rule, so expect either form when looking for the Check_ and
            // Push_ twins.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
            // Quaternion and Vector4 both hold four floats, yet Quaternion has its own pair. The
            // key is the type, not its field layout, so one pair cannot serve the other.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
            // Color is another four-float struct with its own key. A tween over Color needs this
            // pair and does not use the Vector4 or Quaternion entries.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Color);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Color);
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
            // RectOffset is a class while Rect is a struct. Both still get a plain getter/setter
            // pair here.
            dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
            dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
            // The Application callbacks are nested delegate types, so their keys must name the
            // enclosing type, Application.LowMemoryCallback and Application.LogCallback, not a
            // bare name.
            dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), factory.UnityEngine_Application_LowMemoryCallback);
            // LowMemoryCallback takes no arguments. LogCallback receives the log text, the stack
            // trace and a LogType. The two factories therefore serve different call shapes even
            // though both delegates are nested in Application.
            dict.Add(typeof(UnityEngine.Application.LogCallback), factory.UnityEngine_Application_LogCallback);
            // Action<AsyncOperation> is the shape of an async-operation completion handler, which
            // lets scene or asset loading report back to a script function.
            dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), factory.System_Action_UnityEngine_AsyncOperation);
            // The three scene-management UnityActions differ only in their argument lists: (Scene,
            // LoadSceneMode), (Scene) and (Scene, Scene). Each one is a separate key.
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
            // The one-argument Scene action sits between the two two-argument ones. Its member
            // name ends after a single UnityEngine_SceneManagement_Scene. The (Scene, Scene)
            // member on the next line repeats that part twice, which tells the three names apart.
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
            // OnNavMeshPreUpdate is nested in UnityEngine.AI.NavMesh. Its member name keeps
            // NavMesh in the path, following the same nesting rule as the VideoPlayer and
            // Application delegates.
            dict.Add(typeof(UnityEngine.AI.NavMesh.OnNavMeshPreUpdate), factory.UnityEngine_AI_NavMesh_OnNavMeshPreUpdate);
            // InputField.OnValidateInput returns a value, so the Lua function behind it is
            // expected to return a result as well as receive arguments.
            dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), factory.UnityEngine_UI_InputField_OnValidateInput);
            // Func<ILayoutElement, float> is keyed on the interface type ILayoutElement, not on
            // any concrete layout component.
            dict.Add(typeof(System.Func<UnityEngine.UI.ILayoutElement, System.Single>), factory.System_Func_UnityEngine_UI_ILayoutElement_float);
            // BaseEventData is a base class, and a lookup by Type is exact.
            // UnityAction<PointerEventData>, or an action over any other subclass, would therefore
            // not find this entry, even though data of that kind is also a BaseEventData.
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
            // The gesture type comes from the HedgehogTeam.EasyTouch namespace, so this key needs
            // that assembly to be referenced.
            dict.Add(typeof(UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>), factory.UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture);
            // UnityAction<string,int> and UnityAction<string,int,int> further down share the start
            // of their member names. Match the full ending, _string_int versus _string_int_int,
            // when pairing them with their Check_ and Push_ lines.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.String, System.Int32>), factory.UnityEngine_Events_UnityAction_string_int);
            // The EnhancedScroller delegates are nested in EnhancedUI.EnhancedScroller. Each event
            // (visibility, scrolled, snapped, scrolling-changed, tweening-changed) has its own
            // delegate type and key.
            dict.Add(typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate), factory.EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
            // The five EnhancedScroller delegates are written with the full
            // EnhancedUI.EnhancedScroller path. Their member names follow that path with the dots
            // replaced, so the prefix EnhancedUI_EnhancedScroller_ finds all five in each of the
            // later blocks.
            dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
            dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
            dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
            dict.Add(typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate), factory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);
            // UnityAction<string,int,int> is separate from UnityAction<string,int> above. The
            // number of arguments is part of the key.
            dict.Add(typeof(UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>), factory.UnityEngine_Events_UnityAction_string_int_int);
            dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector3>), factory.UnityEngine_Events_UnityAction_UnityEngine_Vector3);
            // GameObjectFetchCallback is a calrivio delegate type. Whatever its parameters, it is
            // a different key from UnityAction<GameObject> above, and a factory registered for one
            // is never returned for the other.
            dict.Add(typeof(calrivio.GameObjectFetchCallback), factory.calrivio_GameObjectFetchCallback);
            dict.Add(typeof(System.Action<System.Boolean>), factory.System_Action_bool);
            dict.Add(typeof(System.Action<System.String, System.String>), factory.System_Action_string_string);
            dict.Add(typeof(calrivio.AssetLoadCallbck), factory.calrivio_AssetLoadCallbck);
            // Same as above: AnimationEventStruct and EntitySkillEffectContext are named without a
            // namespace, so this key depends on the using directives at the top of the file.
            dict.Add(typeof(System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext>), factory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext);
            dict.Add(typeof(calrivio.LongRunCallback), factory.calrivio_LongRunCallback);
            dict.Add(typeof(calrivio.DownloadCallback), factory.calrivio_DownloadCallback);
            // The voice-chat callbacks are nested under OffLineVoice and RealTimeVoice inside
            // calrivio.gcloud_voice_sdk. The key must use the exact nesting path, and OnError sits
            // one level higher than the rest.
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OnError), factory.calrivio_gcloud_voice_sdk_OnError);
            // The five OffLineVoice delegates and the three RealTimeVoice delegates share the
            // calrivio.gcloud_voice_sdk path. Their member names keep both levels, for example
            // calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText, so the group letter in the
            // path tells the two sets apart.
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete), factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete), factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete), factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete), factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText), factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete), factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete), factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete);
            dict.Add(typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice), factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice);
            // The UniWebView delegates are nested in the UniWebView type. ShouldCloseDelegate
            // returns a value, so the script side supplies the answer.
            dict.Add(typeof(UniWebView.PageStartedDelegate), factory.UniWebView_PageStartedDelegate);
            // UniWebView is written without a namespace, so both the key and the member name begin
            // with UniWebView. Each nested delegate gives a name of the form UniWebView_ followed
            // by the delegate name.
            dict.Add(typeof(UniWebView.PageFinishedDelegate), factory.UniWebView_PageFinishedDelegate);
            dict.Add(typeof(UniWebView.PageErrorReceivedDelegate), factory.UniWebView_PageErrorReceivedDelegate);
            dict.Add(typeof(UniWebView.MessageReceivedDelegate), factory.UniWebView_MessageReceivedDelegate);
            dict.Add(typeof(UniWebView.ShouldCloseDelegate), factory.UniWebView_ShouldCloseDelegate);
            dict.Add(typeof(UniWebView.KeyCodeReceivedDelegate), factory.UniWebView_KeyCodeReceivedDelegate);
            dict.Add(typeof(UniWebView.OrientationChangedDelegate), factory.UniWebView_OrientationChangedDelegate);
            dict.Add(typeof(UniWebView.OnWebContentProcessTerminatedDelegate), factory.UniWebView_OnWebContentProcessTerminatedDelegate);
            // Action<UniWebViewNativeResultPayload> is keyed without a namespace, like the skill
            // types above, and resolves through the using directives. This is the last entry, so
            // new types belong above the closing marker line to keep the blocks in step.
            dict.Add(typeof(System.Action<UniWebViewNativeResultPayload>), factory.System_Action_UniWebViewNativeResultPayload);
        //--------------------注册委托-------------------

        DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
        // This block and the two after it repeat the dict list type for type, in the same order,
        // so any mismatch is easy to see. Order has no effect on the result, because each line
        // sets a separate static generic slot.
        DelegateTraits<System.Action>.Init(factory.System_Action);
        // This is the non-generic UnityAction. UnityAction<T> with one or more arguments is a
        // different type definition, so this slot is not shared with any of the UnityAction<...>
        // lines below.
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
        // DelegateTraits<T>.Init takes the same factory member that dict stores for typeof(T).
        // Passing a different factory would make the generic route and the lookup by Type build
        // different delegates for one type.
        DelegateTraits<System.Predicate<System.Int32>>.Init(factory.System_Predicate_int);
        // A static member of a generic class exists once for each closed type argument.
        // DelegateTraits<Action<int>> here and DelegateTraits<UnityAction<int>> a few lines down
        // therefore keep separate factories. Setting one cannot overwrite the other, even though
        // both types take one int.
        DelegateTraits<System.Action<System.Int32>>.Init(factory.System_Action_int);
        DelegateTraits<System.Comparison<System.Int32>>.Init(factory.System_Comparison_int);
        DelegateTraits<System.Func<System.Int32, System.Int32>>.Init(factory.System_Func_int_int);
        // This T names the same closed type as the dict key only because both lines resolve the
        // short name EntitySkillEffectContext through the same using directive. If the two
        // resolved differently, the generic route and the Type route would cover different types.
        DelegateTraits<System.Func<EntitySkillEffectContext, System.Boolean>>.Init(factory.System_Func_calrivio_EntitySkillEffectContext_bool);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.UnityEngine_Events_UnityAction_bool);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Int32>>.Init(factory.UnityEngine_Events_UnityAction_int);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Init(factory.UnityEngine_Events_UnityAction_float);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Init(factory.UnityEngine_Events_UnityAction_string);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_GameObject);
        DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>.Init(factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable);
        // The missing space after the comma in UnityAction<LuaTable,System.Boolean> has no effect
        // on the type, so this is the same T as the dict key. A text search for the spaced form
        // would skip this line and its twins in the other blocks.
        DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>>.Init(factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool);
        DelegateTraits<calrivio.UtilEventHandler>.Init(factory.calrivio_UtilEventHandler);
        DelegateTraits<calrivio.UtilVoteHandler>.Init(factory.calrivio_UtilVoteHandler);
        DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(factory.UnityEngine_Video_VideoPlayer_EventHandler);
        DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler);
        DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
        DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler);
        DelegateTraits<System.Action<System.String>>.Init(factory.System_Action_string);
        // The tween pairs start here, in the same order as in dict: getter then setter, for float,
        // double, int, uint, long, ulong and string, then the Unity structs and RectOffset.
        // Keeping this order makes a pair with only one half easy to spot by comparing the blocks.
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.DG_Tweening_Core_DOGetter_float);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.DG_Tweening_Core_DOSetter_float);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.DG_Tweening_Core_DOGetter_double);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.DG_Tweening_Core_DOSetter_double);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.DG_Tweening_Core_DOGetter_int);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.DG_Tweening_Core_DOSetter_int);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.DG_Tweening_Core_DOGetter_uint);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.DG_Tweening_Core_DOSetter_uint);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.DG_Tweening_Core_DOGetter_long);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.DG_Tweening_Core_DOSetter_long);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.DG_Tweening_Core_DOGetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.DG_Tweening_Core_DOSetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.DG_Tweening_Core_DOGetter_string);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.DG_Tweening_Core_DOSetter_string);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
        DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.System_Action_UnityEngine_AsyncOperation);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
        DelegateTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Init(factory.UnityEngine_AI_NavMesh_OnNavMeshPreUpdate);
        // This slot is keyed by the nested delegate type InputField.OnValidateInput. A Func with a
        // similar signature, such as Func<string,int,char,char>, is a different T and would not
        // reach this factory.
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
        DelegateTraits<System.Func<UnityEngine.UI.ILayoutElement, System.Single>>.Init(factory.System_Func_UnityEngine_UI_ILayoutElement_float);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
        DelegateTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Init(factory.UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32>>.Init(factory.UnityEngine_Events_UnityAction_string_int);
        DelegateTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Init(factory.EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
        DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Init(factory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
        DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Init(factory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
        DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Init(factory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
        DelegateTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Init(factory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>.Init(factory.UnityEngine_Events_UnityAction_string_int_int);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector3);
        DelegateTraits<calrivio.GameObjectFetchCallback>.Init(factory.calrivio_GameObjectFetchCallback);
        DelegateTraits<System.Action<System.Boolean>>.Init(factory.System_Action_bool);
        DelegateTraits<System.Action<System.String, System.String>>.Init(factory.System_Action_string_string);
        DelegateTraits<calrivio.AssetLoadCallbck>.Init(factory.calrivio_AssetLoadCallbck);
        // Action<long, AnimationEventStruct, EntitySkillEffectContext> has three type arguments.
        // The member name lists them in order,
        // System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext, and only the
        // last one carries a namespace in the name.
        DelegateTraits<System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext>>.Init(factory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext);
        DelegateTraits<calrivio.LongRunCallback>.Init(factory.calrivio_LongRunCallback);
        DelegateTraits<calrivio.DownloadCallback>.Init(factory.calrivio_DownloadCallback);
        DelegateTraits<calrivio.gcloud_voice_sdk.OnError>.Init(factory.calrivio_gcloud_voice_sdk_OnError);
        DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Init(factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Init(factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Init(factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Init(factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Init(factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText);
        DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Init(factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Init(factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete);
        DelegateTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Init(factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice);
        DelegateTraits<UniWebView.PageStartedDelegate>.Init(factory.UniWebView_PageStartedDelegate);
        DelegateTraits<UniWebView.PageFinishedDelegate>.Init(factory.UniWebView_PageFinishedDelegate);
        DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Init(factory.UniWebView_PageErrorReceivedDelegate);
        DelegateTraits<UniWebView.MessageReceivedDelegate>.Init(factory.UniWebView_MessageReceivedDelegate);
        DelegateTraits<UniWebView.ShouldCloseDelegate>.Init(factory.UniWebView_ShouldCloseDelegate);
        DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Init(factory.UniWebView_KeyCodeReceivedDelegate);
        DelegateTraits<UniWebView.OrientationChangedDelegate>.Init(factory.UniWebView_OrientationChangedDelegate);
        DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Init(factory.UniWebView_OnWebContentProcessTerminatedDelegate);
        // Once this line runs, every T listed in this block has its creation slot set. The
        // TypeTraits block that follows walks the same T list with the Check_ members.
        DelegateTraits<System.Action<UniWebViewNativeResultPayload>>.Init(factory.System_Action_UniWebViewNativeResultPayload);
				
		// TypeTraits<T>.Init takes the Check_ member for each type, which tests whether a Lua
		// stack value can serve as T. Every delegate registered above needs a matching Check_
		// here.
		TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
		// Each check member is the factory member's name with Check_ in front. Example: for
		// Action<int> the three members are System_Action_int, Check_System_Action_int and
		// Push_System_Action_int. These serve DelegateTraits, TypeTraits and StackTraits in that
		// order.
		TypeTraits<System.Action>.Init(factory.Check_System_Action);
		TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
		// The Check_ functions are per closed type, so Predicate<int> and Action<int> are told
		// apart even though both take an int.
		TypeTraits<System.Predicate<System.Int32>>.Init(factory.Check_System_Predicate_int);
		TypeTraits<System.Action<System.Int32>>.Init(factory.Check_System_Action_int);
		TypeTraits<System.Comparison<System.Int32>>.Init(factory.Check_System_Comparison_int);
		TypeTraits<System.Func<System.Int32, System.Int32>>.Init(factory.Check_System_Func_int_int);
		TypeTraits<System.Func<EntitySkillEffectContext, System.Boolean>>.Init(factory.Check_System_Func_calrivio_EntitySkillEffectContext_bool);
		TypeTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
		TypeTraits<UnityEngine.Events.UnityAction<System.Int32>>.Init(factory.Check_UnityEngine_Events_UnityAction_int);
		TypeTraits<UnityEngine.Events.UnityAction<System.Single>>.Init(factory.Check_UnityEngine_Events_UnityAction_float);
		TypeTraits<UnityEngine.Events.UnityAction<System.String>>.Init(factory.Check_UnityEngine_Events_UnityAction_string);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_GameObject);
		TypeTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>.Init(factory.Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable);
		TypeTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>>.Init(factory.Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool);
		TypeTraits<calrivio.UtilEventHandler>.Init(factory.Check_calrivio_UtilEventHandler);
		TypeTraits<calrivio.UtilVoteHandler>.Init(factory.Check_calrivio_UtilVoteHandler);
		TypeTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_EventHandler);
		TypeTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler);
		TypeTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
		TypeTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(factory.Check_UnityEngine_Video_VideoPlayer_TimeEventHandler);
		TypeTraits<System.Action<System.String>>.Init(factory.Check_System_Action_string);
		// The getter and setter checks are registered in pairs here too, matching the creation
		// pairs above.
		TypeTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
		// A TypeTraits line can be removed or added without touching dict. Either way the method
		// still compiles, because no code links a check line to the dict entry for the same type.
		// Only comparing the type lists shows the gap.
		TypeTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
		TypeTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
		TypeTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
		TypeTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
		TypeTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
		TypeTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
		TypeTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
		TypeTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
		TypeTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
		TypeTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
		TypeTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
		TypeTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
		TypeTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
		TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
		TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
		// The three scene UnityAction checks must line up one for one with the three factories
		// registered above for the same argument lists.
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		TypeTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Init(factory.Check_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate);
		TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
		TypeTraits<System.Func<UnityEngine.UI.ILayoutElement, System.Single>>.Init(factory.Check_System_Func_UnityEngine_UI_ILayoutElement_float);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		TypeTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Init(factory.Check_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture);
		TypeTraits<UnityEngine.Events.UnityAction<System.String, System.Int32>>.Init(factory.Check_UnityEngine_Events_UnityAction_string_int);
		TypeTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Init(factory.Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Init(factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Init(factory.Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Init(factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Init(factory.Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);
		TypeTraits<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>.Init(factory.Check_UnityEngine_Events_UnityAction_string_int_int);
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector3);
		TypeTraits<calrivio.GameObjectFetchCallback>.Init(factory.Check_calrivio_GameObjectFetchCallback);
		TypeTraits<System.Action<System.Boolean>>.Init(factory.Check_System_Action_bool);
		TypeTraits<System.Action<System.String, System.String>>.Init(factory.Check_System_Action_string_string);
		TypeTraits<calrivio.AssetLoadCallbck>.Init(factory.Check_calrivio_AssetLoadCallbck);
		TypeTraits<System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext>>.Init(factory.Check_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext);
		TypeTraits<calrivio.LongRunCallback>.Init(factory.Check_calrivio_LongRunCallback);
		TypeTraits<calrivio.DownloadCallback>.Init(factory.Check_calrivio_DownloadCallback);
		TypeTraits<calrivio.gcloud_voice_sdk.OnError>.Init(factory.Check_calrivio_gcloud_voice_sdk_OnError);
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Init(factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText);
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Init(factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete);
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Init(factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice);
		TypeTraits<UniWebView.PageStartedDelegate>.Init(factory.Check_UniWebView_PageStartedDelegate);
		TypeTraits<UniWebView.PageFinishedDelegate>.Init(factory.Check_UniWebView_PageFinishedDelegate);
		TypeTraits<UniWebView.PageErrorReceivedDelegate>.Init(factory.Check_UniWebView_PageErrorReceivedDelegate);
		TypeTraits<UniWebView.MessageReceivedDelegate>.Init(factory.Check_UniWebView_MessageReceivedDelegate);
		TypeTraits<UniWebView.ShouldCloseDelegate>.Init(factory.Check_UniWebView_ShouldCloseDelegate);
		TypeTraits<UniWebView.KeyCodeReceivedDelegate>.Init(factory.Check_UniWebView_KeyCodeReceivedDelegate);
		TypeTraits<UniWebView.OrientationChangedDelegate>.Init(factory.Check_UniWebView_OrientationChangedDelegate);
		TypeTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Init(factory.Check_UniWebView_OnWebContentProcessTerminatedDelegate);
		// After this line, the creation slot and the check slot are both set for every type in
		// these lists. The push block below sets the third slot for the same types.
		TypeTraits<System.Action<UniWebViewNativeResultPayload>>.Init(factory.Check_System_Action_UniWebViewNativeResultPayload);

        // StackTraits<T>.Push is assigned directly, not through Init. Running Register again
        // simply overwrites the slot, so there is no duplicate-key risk here, unlike dict.Add.
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
		// Push_ members carry a delegate of type T back onto the Lua stack, so engine code that
		// hands a callback to a script uses this slot.
		StackTraits<System.Action>.Push = factory.Push_System_Action;
		// Push_ members are stored by plain assignment. Two lines for the same T therefore compile
		// and run without error, and the later one wins. Unlike a repeated dict key, a repeated
		// line here produces no error at all.
		StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
		StackTraits<System.Predicate<System.Int32>>.Push = factory.Push_System_Predicate_int;
		StackTraits<System.Action<System.Int32>>.Push = factory.Push_System_Action_int;
		StackTraits<System.Comparison<System.Int32>>.Push = factory.Push_System_Comparison_int;
		StackTraits<System.Func<System.Int32, System.Int32>>.Push = factory.Push_System_Func_int_int;
		StackTraits<System.Func<EntitySkillEffectContext, System.Boolean>>.Push = factory.Push_System_Func_calrivio_EntitySkillEffectContext_bool;
		StackTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
		StackTraits<UnityEngine.Events.UnityAction<System.Int32>>.Push = factory.Push_UnityEngine_Events_UnityAction_int;
		StackTraits<UnityEngine.Events.UnityAction<System.Single>>.Push = factory.Push_UnityEngine_Events_UnityAction_float;
		StackTraits<UnityEngine.Events.UnityAction<System.String>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_GameObject;
		StackTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>.Push = factory.Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable;
		StackTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>>.Push = factory.Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool;
		StackTraits<calrivio.UtilEventHandler>.Push = factory.Push_calrivio_UtilEventHandler;
		StackTraits<calrivio.UtilVoteHandler>.Push = factory.Push_calrivio_UtilVoteHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_EventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_TimeEventHandler;
		StackTraits<System.Action<System.String>>.Push = factory.Push_System_Action_string;
		// Tween getter and setter pushes come in pairs like the creation and check entries, so a
		// script can receive either side of a tween accessor.
		StackTraits<DG.Tweening.Core.DOGetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
		StackTraits<DG.Tweening.Core.DOSetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
		StackTraits<DG.Tweening.Core.DOGetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
		StackTraits<DG.Tweening.Core.DOSetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
		StackTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
		StackTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
		StackTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
		StackTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
		StackTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
		StackTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
		StackTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
		StackTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
		StackTraits<DG.Tweening.Core.DOGetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
		StackTraits<DG.Tweening.Core.DOSetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
		StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
		StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
		// As in the other blocks, the two-argument and one-argument scene actions each need their
		// own Push_ member.
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		StackTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Push = factory.Push_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate;
		StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
		StackTraits<System.Func<UnityEngine.UI.ILayoutElement, System.Single>>.Push = factory.Push_System_Func_UnityEngine_UI_ILayoutElement_float;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		StackTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Push = factory.Push_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture;
		StackTraits<UnityEngine.Events.UnityAction<System.String, System.Int32>>.Push = factory.Push_UnityEngine_Events_UnityAction_string_int;
		StackTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
		StackTraits<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>.Push = factory.Push_UnityEngine_Events_UnityAction_string_int_int;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector3;
		StackTraits<calrivio.GameObjectFetchCallback>.Push = factory.Push_calrivio_GameObjectFetchCallback;
		StackTraits<System.Action<System.Boolean>>.Push = factory.Push_System_Action_bool;
		StackTraits<System.Action<System.String, System.String>>.Push = factory.Push_System_Action_string_string;
		StackTraits<calrivio.AssetLoadCallbck>.Push = factory.Push_calrivio_AssetLoadCallbck;
		StackTraits<System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext>>.Push = factory.Push_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext;
		StackTraits<calrivio.LongRunCallback>.Push = factory.Push_calrivio_LongRunCallback;
		StackTraits<calrivio.DownloadCallback>.Push = factory.Push_calrivio_DownloadCallback;
		// The voice-chat pushes follow the same nesting as their keys. A wrong path fails to
		// compile here, not at run time.
		StackTraits<calrivio.gcloud_voice_sdk.OnError>.Push = factory.Push_calrivio_gcloud_voice_sdk_OnError;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice;
		// The eight UniWebView pushes follow the same order as their dict keys, from
		// PageStartedDelegate to OnWebContentProcessTerminatedDelegate. A line-by-line comparison
		// across the four blocks therefore shows any type whose entry appears in fewer than all
		// four.
		StackTraits<UniWebView.PageStartedDelegate>.Push = factory.Push_UniWebView_PageStartedDelegate;
		StackTraits<UniWebView.PageFinishedDelegate>.Push = factory.Push_UniWebView_PageFinishedDelegate;
		StackTraits<UniWebView.PageErrorReceivedDelegate>.Push = factory.Push_UniWebView_PageErrorReceivedDelegate;
		StackTraits<UniWebView.MessageReceivedDelegate>.Push = factory.Push_UniWebView_MessageReceivedDelegate;
		StackTraits<UniWebView.ShouldCloseDelegate>.Push = factory.Push_UniWebView_ShouldCloseDelegate;
		StackTraits<UniWebView.KeyCodeReceivedDelegate>.Push = factory.Push_UniWebView_KeyCodeReceivedDelegate;
		StackTraits<UniWebView.OrientationChangedDelegate>.Push = factory.Push_UniWebView_OrientationChangedDelegate;
		StackTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Push = factory.Push_UniWebView_OnWebContentProcessTerminatedDelegate;
		// This is the final Push_ entry. It must stay matched with the last dict, DelegateTraits
		// and TypeTraits lines for Action<UniWebViewNativeResultPayload>.
		StackTraits<System.Action<UniWebViewNativeResultPayload>>.Push = factory.Push_System_Action_UniWebViewNativeResultPayload;
	}
}
