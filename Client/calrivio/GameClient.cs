/*
 * Declares the client interface IClient, together with the keys, flags and modes it exchanges. The
 * interface gathers platform queries, table reads, network byte accounting, entity building and
 * visibility, and effects. It also covers motion and animation record loading, audio tags,
 * joystick input, move commands, UI image loading and asset references. Camera modes and action
 * camera steps are plain enums, and VisibilityCheckType is a flag set whose aliases reuse existing
 * bits.
 */
using calrivio;
using LuaInterface;
using System;
using System.Net;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// As a struct it is copied by value, and its default equality compares both long fields.
    /// </summary>
    public struct SkillTargetKey
    {
        public long Key;
        public long UID;
    }

    /// <summary>
    /// There is one bit per check, from 1 up to 1 &lt;&lt; 10 = 1024, and bits combine with |: for
    /// example WingHideCheck | WingSkipCheck = 4 | 8 = 12.
    /// </summary>
    [System.Flags]
    public enum VisibilityCheckType : int
    {
        ActorHideCheck = 1,
        ActorSkipCheck = 1 << 1,
        WingHideCheck = 1 << 2,
        WingSkipCheck = 1 << 3,
        TreasureHideCheck = 1 << 4,
        TreasureSkipCheck = 1 << 5,
        EffectSkipCheck = 1 << 6,
        TitleHideCheck = 1 << 7,
        HorseHideCheck = 1 << 8,
        HorseSkipCheck = 1 << 9,
        PetHideCheck = 1 << 10,
        /// <summary>
        /// The aliases add no bits: HideByDistEntity equals ActorHideCheck (1) and HideByDistEffect
        /// equals EffectSkipCheck (64), so testing either name tests the same bit.
        /// </summary>
        HideByDistEntity = ActorHideCheck, HideByNumEntity = ActorSkipCheck, HideByDistTitle = TitleHideCheck,
        HideByDistEffect = EffectSkipCheck, HideByDistPet = PetHideCheck,
    }

    /// <summary>
    /// None is 0 and the named modes run 1 to 10; the aliases repeat those values, so a switch may
    /// not list an alias beside its target because C# rejects duplicate case values.
    /// </summary>
    public enum CameraMode
    {
        None = 0,
        Freedom,        // 自由固定角度
        PassiveLookAt,	// 被动视线方向
        PositiveLookAt, // 主动视线方向
        PassiveLookAtEntity,  // 自由视角看向当前屏幕目标
        PassiveLookAtEntityOperate,  // 被动视角追terget+主动操作
        FollowTransform,  // 被动跟随Transform
        SceneAreaLookAtEntity, // 被动视角对准角色，基于SceneArea的方式
        PassiveLookAtEntityTween, // 被动视角看向target，带Fade参数
        PassiveLookAtEntityOperateStory,   // 被动视角追terget, 剧情时候的拖尾
        ScriptControl,    // 完全由脚本控制
        LOOK_AT = PassiveLookAt, LOOK_AT_ENTITY = PassiveLookAtEntity, FOLLOW = FollowTransform, FOLLOW_TRANSFORM = FollowTransform,
        AreaLookAtEntity = SceneAreaLookAtEntity, bindEntityStoryOperate = PassiveLookAtEntityOperateStory,
    }

    // 动作相机相关参数，最终要计算出 动作相机的坐标和朝向
    public enum ActionCameraType
    {
        /// <summary>
        /// None is 0, and Start, Stop and Freeze are 1 to 3, in line with the three action camera
        /// calls on IRocketEffect.
        /// </summary>
        None = 0,
        Start,    // 开始动作相机
        Stop,     // 停止动作相机
        Freeze,   // 冻结动作相机
    }

    public delegate bool ForeachEntityExec(IEntityViewComponent entity);

    /// <summary>
    /// 需要进入战斗状态的攻击TYPE
    /// 之后根据策划配置添加相关TYPE
    /// </summary>
    public enum EntityAttackState
    {
        /// <summary>
        /// ATTACKLV1 and ATTACKLV2 alias 1 and 2, so the enum holds only three distinct values.
        /// </summary>
        None = 0,
        IsAttackingHero = 1,
        AttackedByHero = 2,
        ATTACKLV1 = IsAttackingHero,
        ATTACKLV2 = AttackedByHero,
    }

    /// <summary>
    /// The members run 0 to 7 with ST_Other last, so an array indexed by this enum needs eight
    /// slots.
    /// </summary>
    public enum StatisticsType
    {
        ST_LoadPrefab = 0,
        ST_Message,
        ST_EventToLua,
        ST_QingGong,
        ST_PrefabCallBack,
        ST_Update,
        ST_LastUpdate,
        ST_Other,
    }

    public interface IClient
    {
        bool enableSwimming { get; }
        bool physicsMoving { get; }
        List<IAudioTagComponent> AllTageAudios { get; }
        AudioListener mainAudioListener { get; }
        bool MoveAgentActive { get; }

        string GetAndroidSystemParameter(string type);
        bool GetAndroidNotchFlag();
        float GetAndroidDesityDpi();
        /// <summary>
        /// Returns the raw bytes of a CSV table by name, and the caller does the parsing.
        /// </summary>
        byte[] ReadCsvTable(string tableName);
        /// <summary>
        /// Each takes the byte length and the SGameMsgHead of one message.
        /// </summary>
        void NetworkSended(int len, SGameMsgHead msgHead);
        void NetworkRecved(int len, SGameMsgHead msgHead);
        Camera GetMainCamera();
        float GetTimeScale();
        /// <summary>
        /// The result comes back through the out parameter, and the method itself returns nothing.
        /// </summary>
        void GetIPAddress(string ip, int port, out IPAddress ipAddress);
        void ChangeScreenBrightness(float brightness);
        void NotifyAccountState(string type, bool state);
        Type FindType(string typeName);
        bool singleFileDownload(string url);
        bool IsExtendDownload();
        bool IsExtendDownloadFinished();
        void SetStepText(string text, float value, string progressText);
        /// <summary>
        /// Takes one Action for confirm and one for failure; ILuaConst.ShowConfirmWindow is a
        /// separate five-argument form with button titles.
        /// </summary>
        void ShowConfirmWindow(string text, Action callOK, Action callFailed);
        IEntityViewComponent BuildEntity(IEntityViewComponent entity, long entityid, string[] parts);
        void ChangeGameState(int state);
        /// <summary>
        /// The result arrives through GameObjectFetchCallback; userdata is a string here while the
        /// callback's userData is typed object.
        /// </summary>
        void CreateEffect(string assetPath, GameObjectFetchCallback callback, string userdata, bool replayable);
        /// <summary>
        /// This method and EntityPartTypeToName map between a part name string and a Type in both
        /// directions.
        /// </summary>
        Type EntityPartNameToType(string partName);
        string EntityPartTypeToName(Type type);
        void PreloadExhibit(string animEventPath, string animName, int eventLayerMask, int releaseWaitTime);
        Vector3 GetCameraFocusPosition();
        ISDEntityEffectTracker FindEntityEffectTracker(long trackId);
        bool IsCanAddEffect();
        /// <summary>
        /// hideStat uses the long-backed EntityHideState flags, whose per-part nibbles reach past
        /// bit 31.
        /// </summary>
        void SetTitleVisible(EntityAvatarComponent avatar, bool visible, EntityHideState hideStat);
        void InitEntityVisibility(IEntityViewComponent entity);
        /// <summary>
        /// Both loaders report through callbacks that carry back an int id, so a caller can match
        /// each result to its request.
        /// </summary>
        void LoadMotionCurve(string path, MotionLoadCallback callback, int curveId);
        void LoadAnimReplaceRecord(string path, AnimReplaceRecordLoadCallback callback, int assetId);
        AnimationCurve CheckHitSlashIntensityCurve(string name);
        IAudioTagComponent AttachAudioTagComponent(GameObject go);
        void CreateAudioFade(GameObject go, float fadeInTime, float fadeOutTime, float maxVolume);
        IAudioFade AddAudioFadeComponent(GameObject go);
        void RemoveAudioTagFromList(IAudioTagComponent tag);
        /// <summary>
        /// Lookup by asset path returns one component, while lookup by tag returns a list.
        /// </summary>
        IAudioTagComponent FindByAudioPath(string assetPath);
        List<IAudioTagComponent> FindAudioTagByTag(string tag);
        /// <summary>
        /// Both joystick queries take an int id, so more than one stick can be queried.
        /// </summary>
        bool IsJoyStickDraging(int id);
        Vector2 GetJoyStickDirection(int id);
        void StartMoveCommandOnce(CommandMoveBase_CSharp cmdMove);
        void StartMoveCommandOnceLong(CommandMoveBase_CSharp cmdMove);
        /// <summary>
        /// Each call takes a target, an asset path, a callback given a GameObject, and refRoot;
        /// SetImageSpriteSync is the form named for synchronous loading.
        /// </summary>
        void SetImageSprite(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot);
        void SetImageSpriteSync(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot);
        void SetRawImageTexture(RawImage rawImg, string assetPath, UnityAction<GameObject> callback, GameObject refRoot);
        void SetSpriteRender(SpriteRenderer render, string assetPath, UnityAction<GameObject> callback, GameObject refRoot);
        string AppVersion();
        /// <summary>
        /// These two calls reach a GameObject's AssetRefComponent and differ, as their names say,
        /// between plain lookup and get-or-attach.
        /// </summary>
        AssetRefComponent GetAssetRef(GameObject go);
        AssetRefComponent GetOrAttachAssetRef(GameObject go);
    }
}
