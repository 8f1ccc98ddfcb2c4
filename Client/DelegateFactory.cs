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
    static private TweenCallback vo;
    static private System.Action vp;
    static private UnityEngine.Events.UnityAction vq;
    static private System.Predicate<System.Int32> vr;
    static private System.Action<System.Int32> vs;
    static private System.Comparison<System.Int32> vt;
    static private System.Func<System.Int32, System.Int32> vu;
    static private System.Func<calrivio.EntitySkillEffectContext, System.Boolean> vv;
    static private UnityEngine.Events.UnityAction<System.Boolean> vw;
    static private UnityEngine.Events.UnityAction<System.Int32> vx;
    static private UnityEngine.Events.UnityAction<System.Single> vy;
    static private UnityEngine.Events.UnityAction<System.String> vz;
    static private UnityEngine.Events.UnityAction<UnityEngine.Vector2> wa;
    static private UnityEngine.Events.UnityAction<UnityEngine.GameObject> wb;
    static private UnityEngine.Events.UnityAction<LuaInterface.LuaTable> wc;
    static private UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> wd;
    static private calrivio.UtilEventHandler we;
    static private calrivio.UtilVoteHandler wf;
    /// <summary>
    /// The four VideoPlayer handler types all receive the source player. The error handler also
    /// gets a message string, the frame handler a frame index, and the time handler a time in
    /// seconds.
    /// </summary>
    static private VideoPlayer.EventHandler wg;
    static private VideoPlayer.ErrorEventHandler wh;
    static private VideoPlayer.FrameReadyEventHandler wi;
    static private VideoPlayer.TimeEventHandler wj;
    static private System.Action<System.String> wk;
    /// <summary>
    /// DOTween's To() takes a DOGetter&lt;T&gt; and a DOSetter&lt;T&gt; of the same T, which is why
    /// each value type below has one getter slot followed by its setter slot.
    /// </summary>
    static private DOGetter<System.Single> wl;
    static private DOSetter<System.Single> wm;
    static private DOGetter<System.Double> wn;
    static private DOSetter<System.Double> wo;
    static private DOGetter<System.Int32> wp;
    static private DOSetter<System.Int32> wq;
    static private DOGetter<System.UInt32> wr;
    static private DOSetter<System.UInt32> ws;
    static private DOGetter<System.Int64> wt;
    static private DOSetter<System.Int64> wu;
    static private DOGetter<System.UInt64> wv;
    static private DOSetter<System.UInt64> ww;
    static private DOGetter<System.String> wx;
    static private DOSetter<System.String> wy;
    static private DOGetter<UnityEngine.Vector2> wz;
    static private DOSetter<UnityEngine.Vector2> xa;
    static private DOGetter<UnityEngine.Vector3> xb;
    static private DOSetter<UnityEngine.Vector3> xc;
    static private DOGetter<UnityEngine.Vector4> xd;
    static private DOSetter<UnityEngine.Vector4> xe;
    static private DOGetter<UnityEngine.Quaternion> xf;
    static private DOSetter<UnityEngine.Quaternion> xg;
    static private DOGetter<UnityEngine.Color> xh;
    static private DOSetter<UnityEngine.Color> xi;
    static private DOGetter<UnityEngine.Rect> xj;
    static private DOSetter<UnityEngine.Rect> xk;
    static private DOGetter<UnityEngine.RectOffset> xm;
    static private DOSetter<UnityEngine.RectOffset> xn;
    /// <summary>
    /// These types match the signatures of Application.lowMemory and
    /// Application.logMessageReceived; a LogCallback receives the condition, the stack trace and
    /// the LogType.
    /// </summary>
    static private UnityEngine.Application.LowMemoryCallback xo;
    static private UnityEngine.Application.LogCallback xp;
    static private System.Action<UnityEngine.AsyncOperation> xq;
    /// <summary>
    /// These three types match SceneManager.sceneLoaded, sceneUnloaded and activeSceneChanged, in
    /// that order; activeSceneChanged passes the previous scene first and then the new one.
    /// </summary>
    static private UnityEngine.Events.UnityAction<Scene, LoadSceneMode> xr;
    static private UnityEngine.Events.UnityAction<Scene> xs;
    static private UnityEngine.Events.UnityAction<Scene, Scene> xt;
    static private NavMesh.OnNavMeshPreUpdate xu;
    /// <summary>
    /// OnValidateInput receives the current text, the insert index and the typed character, and
    /// returns the character to insert; returning '\0' rejects it.
    /// </summary>
    static private InputField.OnValidateInput xv;
    static private System.Func<ILayoutElement, System.Single> xw;
    static private UnityEngine.Events.UnityAction<BaseEventData> xx;
    static private UnityEngine.Events.UnityAction<Gesture> xy;
    static private UnityEngine.Events.UnityAction<System.String, System.Int32> xz;
    static private CellViewVisibilityChangedDelegate ya;
    static private ScrollerScrolledDelegate yb;
    static private ScrollerSnappedDelegate yc;
    static private ScrollerScrollingChangedDelegate yd;
    static private ScrollerTweeningChangedDelegate ye;
    static private UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32> yf;
    static private UnityEngine.Events.UnityAction<UnityEngine.Vector3> yg;
    static private GameObjectFetchCallback yh;
    static private System.Action<System.Boolean> yi;
    static private System.Action<System.String, System.String> yj;
    static private AssetLoadCallbck yk;
    static private System.Action<System.Int64, AnimationEventStruct, EntitySkillEffectContext> yl;
    static private LongRunCallback ym;
    static private calrivio.gcloud_voice_sdk.OnError yn;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete yo;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete yp;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete yq;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete yr;
    static private calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText ys;
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete yt;
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete yu;
    static private calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice yv;
    static private UniWebView.PageStartedDelegate yw;
    static private UniWebView.PageFinishedDelegate yx;
    static private UniWebView.PageErrorReceivedDelegate yy;
    static private UniWebView.MessageReceivedDelegate yz;
    static private UniWebView.ShouldCloseDelegate za;
    static private UniWebView.KeyCodeReceivedDelegate zb;
    static private UniWebView.OrientationChangedDelegate zc;
    static private UniWebView.OnWebContentProcessTerminatedDelegate zd;
    static private System.Action<UniWebViewNativeResultPayload> ze;
    /// <summary>
    /// Init has no guard of its own, so every call runs Register again.
    /// </summary>
    static public void Init()
    {
        Register();
    }
}
