/*
 * Implements IClient as a bridge from shared client code to this game's engine subsystems, mostly
 * by forwarding to static managers and singletons. It answers Android device queries over JNI and
 * finds CSV table bytes across several storage sources. It drives the launcher canvas's progress
 * bar and confirm popup, preloads effects named by animation events, and assembles entity views
 * from part-name strings. It also creates and recycles effects and loads motion-curve and
 * animation-override assets, handing results back through callbacks. Launcher widget references
 * and progress tween values are cached per instance, while the hit-slash curve list is a static
 * shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using com.game.module.test;

using lbsdk;

using calrivio;

using DG.Tweening;
using DG.Tweening.Core;

namespace calrivio
{
    public class RocketClient : IClient
    {
        /// <summary>
        /// Looked up again on every ShowConfirmWindow call rather than reused, so a rebuilt
        /// launcher canvas is picked up.
        /// </summary>
        private GameObject mLauncherCanvas = null;

        /// <summary>
        /// Launcher widgets resolved lazily by the first SetStepText call that finds
        /// UILauncherCanvas; they stay null until then.
        /// </summary>
        private Text mStepDesc = null;
        private Slider mProgresSlider = null;
        private Text mProgresDesc = null;
        /// <summary>
        /// Target percentage of the one-off progress tween. Only SetStepText assigns it, and only
        /// while it is still zero or less, so the first non-positive progress value wins.
        /// </summary>
        private float mTweenValue = 0.0f;
        /// <summary>
        /// Value animated by DOTween from its current value toward mTweenValue; the tween's update
        /// callback turns it into slider position and percentage text.
        /// </summary>
        private float mDeltaValue = 0.0f;
        /// <summary>
        /// Lazily loaded by CheckHitSlashIntensityCurve and filled in by the async load callback.
        /// Because it is static, one load serves every RocketClient.
        /// </summary>
        private static NamedAnimationCurveList GlobalHitSlashIntensityCurve;
        private const string GlobalHitSlashIntensityCurveListPath = "Assets/AssetFolder/NamedAnimationCurveList/GlobalHitedSlashCurveList.asset";

        public bool physicsMoving
        {
            // Reports false when no EnvironmentManager exists yet.
            get { return null != EnvironmentManager.Me && EnvironmentManager.Me.physicsMoving; }
        }

        public bool enableSwimming
        {
            // Unlike physicsMoving, this defaults to true when no EnvironmentManager exists yet,
            // so swimming stays allowed before the environment loads.
            get { return null == EnvironmentManager.Me || EnvironmentManager.Me.enableSwimming; }
        }

        public List<IAudioTagComponent> AllTageAudios
        {
            get { return AudioTagComponent.AllTagedAudios; }
        }

        public AudioListener mainAudioListener
        {
            get { return CameraController.mainAudioListener; }
        }

        public void ChangeScreenBrightness(float brightness)
        {
            calrivioLuaClient.screenCoverBrightness = brightness;
        }

        public float GetAndroidDesityDpi()
        {
            // Every Android query below follows the same pattern. It casts the activity object,
            // logs and returns a neutral default (0 here) when there is none, as off Android, and
            // turns any exception from the JNI call into the same default after logging.
            AndroidJavaObject jo = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if(null == jo)
            {
                calrivioLogUtil.GError("RocketClient.GetAndroidDesityDpi : unity is nil");
                return 0.0f;
            }
            try
            {
                // Invokes the Java method GetScreenDPI on the activity through
                // AndroidJavaObject.Call, expecting a float back.
                return jo.Call<float>("GetScreenDPI");
            }
            catch (Exception exp)
            {
                calrivioLogUtil.GError(("GetAndroidDesityDpi : " + exp.Message));
                return 0.0f;
            }
        }

        public bool GetAndroidNotchFlag()
        {
            AndroidJavaObject jo = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == jo)
            {
                calrivioLogUtil.GError("RocketClient.GetAndroidNotchFlag : unity is nil");
                return false;
            }
            try
            {
                // Returns false both when the activity is missing and when the Java call throws,
                // so callers cannot tell "no notch" from "unknown".
                return jo.Call<bool>("HasNotch");
            }
            catch (Exception exp)
            {
                calrivioLogUtil.GError(("GetAndroidNotchFlag : " + exp.Message));
                return false;
            }
        }

        public string GetAndroidSystemParameter(string type)
        {
            AndroidJavaObject jo = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == jo)
            {
                calrivioLogUtil.GError("RocketClient.GetAndroidSystemParameter : unity is nil");
                return string.Empty;
            }
            try
            {
                // Passes the parameter name straight through to the Java GetSystemParameter
                // method; failures yield an empty string rather than null.
                return jo.Call<string>("GetSystemParameter", type);
            }
            catch (Exception exp)
            {
                calrivioLogUtil.GError(("GetAndroidSystemParameter : " + exp.Message));
                return string.Empty;
            }
        }

        public Camera GetMainCamera()
        {
            return CameraController.mainCamera;
        }

        public void GetIPAddress(string ip, int nPort, out System.Net.IPAddress ipAddress)
        {
            // IPAddress.TryParse leaves ipAddress null when the string is not a literal address;
            // no DNS lookup is done here.
            System.Net.IPAddress.TryParse(ip, out ipAddress);
        }

        public void MsgProcessRegister()
        {
            EntityMessageProcessor.Register();
        }

        public void NetworkRecved(int len, SGameMsgHead head)
        {
            calrivioStatistics.NetworkRecved(len, head);
        }

        public void NetworkSended(int len, SGameMsgHead head)
        {
            calrivioStatistics.NetworkSended(len, head);
        }

        /// <summary>
        /// Forwards an account event to the Android activity. Only the exact string "Register"
        /// calls onRegister; any other type, including null, calls onLogin.
        /// </summary>
        public void NotifyAccountState(string type, bool state)
        {
            AndroidJavaObject jo = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == jo)
            {
                calrivioLogUtil.GError("RocketClient.NotifyAccountState : unity is nil");
                return;
            }
            try
            {
                if(type == "Register")
                {
                    jo.Call("onRegister", state);
                }
                else
                {
                    jo.Call("onLogin", state);
                }
            }
            catch(Exception exp)
            {
                calrivioLogUtil.GError(("NotifyAccountState : " + exp.Message));
            }
        }

        public byte[] ReadCsvTable(string tableName)
        {
            try
            {
                // Lookup order: an updated file in persistent data wins, then the packed CSV
                // archive from calrivioLuaClient, then the one from mjbLuaClient, then streaming
                // assets, then a renamed asset name. The first source that exists is used.
                var fileName = AssetBinaryObject.binaryPath + "/CSV/" + tableName + ".csv";
                var filePath = UnityPath.FromPersistentDataPath(fileName);

                // Persistent-data copies are checked against the cached sandbox file list instead
                // of the disk.
                if (AssetBundleManager.FileExistInCachedSandboxFileList(filePath))
                {
                    return System.IO.File.ReadAllBytes(filePath);
                }

                // When an archive is present, a table missing from it returns null at once. The
                // later sources are not tried in that case.
                if(null != calrivioLuaClient.CSV)
                {
                    calrivioZipEntry entry = calrivioLuaClient.CSV.GetEntryByName(tableName + ".csv");

                    if(null == entry)
                        return null;

                    return calrivioLuaClient.CSV.Extract(entry);
                }

                if(null != mjbLuaClient.CSV)
                {
                    calrivioZipEntry entry = mjbLuaClient.CSV.GetEntryByName(tableName + ".csv");

                    if(null == entry)
                        return null;

                    return mjbLuaClient.CSV.Extract(entry);
                }
                
                // The streaming-assets check uses the cached bundle binary list, so the path must
                // appear in that list, not merely exist on disk.
                filePath = UnityPath.FromStreamingAssetsPath(fileName);
                if (AssetBundleManager.FileExistInCachedBundleBinaryFileList(filePath))
                {
                    return System.IO.File.ReadAllBytes(filePath);
                }

                // Only when RenameAsset gives a different name are the persistent and streaming
                // locations searched again under that name, persistent first. filePath becomes
                // null when neither list has it.
                var editFileName = AppReviewCheck.RenameAsset(fileName);
                if (editFileName != fileName)
                {
                    filePath = UnityPath.FromPersistentDataPath(editFileName);
                    if (!AssetBundleManager.FileExistInCachedSandboxFileList(filePath))
                    {
                        filePath = UnityPath.FromStreamingAssetsPath(editFileName);
                        if (!AssetBundleManager.FileExistInCachedBundleBinaryFileList(filePath))
                        {
                            filePath = null;
                        }
                    }
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        return System.IO.File.ReadAllBytes(filePath);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any I/O or archive error is logged and the method falls through to returning
                // null, so callers see a failure the same way as a missing table.
                Debug.LogError("ReadCsvTable FAILED : " + exp.Message);
            }
            return null;
        }

        public float GetTimeScale()
        {
            // The effective time scale is the product of both scales; for example 0.5 from
            // NcxTimeScale and 2 from the subtitle action gives 1.
            return NcxTimeScale.timeScale * calrivioOperaSubTitleAction.timeScale;
        }

        public System.Type FindType(string typeName)
        {
            // Type.GetType resolves names in the calling assembly and mscorlib unless typeName is
            // assembly-qualified; it returns null when nothing matches.
            return System.Type.GetType(typeName);
        }

        public bool IsExtendDownload()
        {
            return lbsdk.LebianSdkAgent.integrated;
        }

        public bool IsExtendDownloadFinished()
        {
            return lbsdk.LebianSdkAgent.isDownloadFinished();
        }

        /// <summary>
        /// Shows a launcher step. A positive value is written straight to the slider together with
        /// the caller's progressText. Zero or a negative value is read as a percentage to animate
        /// toward once.
        /// </summary>
        public void SetStepText(string text, float value, string progressText)
        {
            // The widget lookup runs only until the canvas is found. If UILauncherCanvas does not
            // exist yet, the call returns without showing anything and the next call tries again.
            if(null == mStepDesc)
            {
                GameObject go = CoreUtility.GetTopObject("UILauncherCanvas");
                if (null != go)
                {
                    // Transform.Find returns null for a missing child path, so these lookups need
                    // that exact hierarchy under the canvas.
                    mStepDesc = go.transform.Find("LauncherWindow/ProgressDesc").GetComponent<Text>();
                    mProgresSlider = go.transform.Find("LauncherWindow/ProgressGroup/Slider").GetComponent<Slider>();
                    mProgresDesc = go.transform.Find("LauncherWindow/ProgressGroup/Text").GetComponent<Text>();

                    mStepDesc.enabled = true;
                }
                else
                    return;
            }
            if(null != mStepDesc)
            {
                mStepDesc.text = text;
            }
            // A positive value is used as the slider value itself, so it is expected on the
            // slider's own scale. The tween branch below divides by 100 instead.
            if(value > 0)
            {
                if(null != mProgresSlider)
                {
                    mProgresSlider.value = value;
                }
                if(null != mProgresDesc)
                {
                    mProgresDesc.text = progressText ;
                }
            }
            else
            {
                // Only the first non-positive call starts a tween. For example, -80 sets
                // mTweenValue to 80 and tweens mDeltaValue toward 80, and later non-positive calls
                // change only the step text.
                if(mTweenValue <= 0)
                {
                    mTweenValue = Mathf.Abs(value);
                    // The tween lasts 0.6 s by default, 0.8 s on Android and 1.0 s on iOS.
                    float time = 0.6f;
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        time = 0.8f;
                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        time = 1.0f;
                    }

                    var tween = DOTween.To(() => mDeltaValue, x => mDeltaValue = x, mTweenValue, time);
                    tween.OnUpdate(() =>
                    {
                        if (null != mProgresSlider)
                        {
                            // Converts the percentage back to the slider scale and rounds the
                            // label up. At mDeltaValue 79.2 the slider shows 0.792 and the text
                            // shows "80%".
                            mProgresSlider.value = mDeltaValue / 100;
                        }
                        if (null != mProgresDesc)
                        {
                            mProgresDesc.text = Mathf.CeilToInt(mDeltaValue) + "%";
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Reuses the ConfirmPopWindow under the launcher canvas instead of creating one. It only
        /// logs a warning when the canvas or window is missing, and then neither callback ever
        /// fires.
        /// </summary>
        public void ShowConfirmWindow(string confirmText, Action sureCallback, Action cancelCallback)
        {
            mLauncherCanvas = CoreUtility.GetTopObject("UILauncherCanvas");
            if(mLauncherCanvas)
            {
                Transform trans = mLauncherCanvas.transform.Find("ConfirmPopWindow");
                if(trans)
                {
                    UIWindowBehaviour nBehav = trans.GetComponent<UIWindowBehaviour>();
                    // Labels and Buttons are copied into Lists so List.Find can pick elements by
                    // their configured Name.
                    var labelList = new List<UIWindowBehaviour.TextElement>(nBehav.Labels);
                    var contentTextElement = labelList.Find(element => element.Name == "m_ContentTxt");
                    if(null != contentTextElement && null != contentTextElement.Control)
                    {
                        contentTextElement.Control.text = confirmText;
                    }
                    var buttonList = new List<UIWindowBehaviour.ButtonElement>(nBehav.Buttons);
                    var confirmButtonElement = buttonList.Find(element => element.Name == "m_ConfirmBtn");
                    if (null != confirmButtonElement && null != confirmButtonElement.Control)
                    {
                        // Old listeners are removed first; otherwise each call would stack another
                        // callback and one click would fire the callbacks of every earlier prompt.
                        confirmButtonElement.Control.onClick.RemoveAllListeners();
                        confirmButtonElement.Control.onClick.AddListener(() =>
                        {
                            // The popup hides itself before running the caller's callback, so the
                            // callback may show the window again with new text.
                            nBehav.gameObject.SetActive(false);
                            if(null != sureCallback)
                            {
                                sureCallback();
                            }
                        });
                    }
                    var cancelButtonElement = buttonList.Find(element => element.Name == "m_CancelBtn");
                    if (null != cancelButtonElement && null != cancelButtonElement.Control)
                    {
                        cancelButtonElement.Control.onClick.RemoveAllListeners();
                        cancelButtonElement.Control.onClick.AddListener(() =>
                        {
                            nBehav.gameObject.SetActive(false);
                            if(null != cancelCallback)
                            {
                                cancelCallback();
                            }
                        });
                    }
                    // Activated only after both buttons are wired, so a click cannot reach stale
                    // handlers.
                    nBehav.gameObject.SetActive(true);
                }
                else
                {
                    Debug.LogWarning("Could not find the transform - 'ConfirmPopWindow'");
                }
            }
            else
            {
                Debug.LogWarning("Could not find the gameObject - 'UILauncherCanvas'");
            }
        }

        public bool singleFileDownload(string url)
        {
            var status = lbsdk.LebianSdkAgent.singleFileDownload(url);
            // Succeeds when the SDK status is neither -1 nor 100 or above. For example 42 gives
            // true, while 100 and -1 give false.
            return -1 != status && status < 100;
        }

        public void PreloadExhibit(string animPath, string animName, int layerMask, int releaseWait)
        {
            // Fetches the animation's event list asynchronously. Preloading happens in the
            // callback, and a null list silently preloads nothing.
            TSingleton<AnimationEventStructManager>.Me.FetchEventList(animPath,
            (path, eventList, ud) =>
            {
                if (null != eventList)
                {
                    DoPreloadExhibit(eventList, animName, layerMask, releaseWait);
                }
            },
            null);
        }

        static void DoPreloadExhibit(AnimationEventStructList eventList, string animName, int eventLayerMask, int releaseWaitTime)
        {
            if (null == eventList)
                return;
            // The literal "<all>" preloads effects for every event in the list; any other name
            // preloads only the events of that clip.
            if ("<all>" == animName)
            {
                foreach (var eventStruct in eventList.Events)
                {
                    DoPreloadAnimationEventStruct(eventStruct, eventLayerMask, releaseWaitTime);
                }
            }
            else
            {
                var eventList2 = eventList.GetEventByClipName(animName);
                foreach (var eventStruct in eventList2)
                {
                    DoPreloadAnimationEventStruct(eventStruct, eventLayerMask, releaseWaitTime);
                }
            }
        }
        static void DoPreloadAnimationEventStruct(AnimationEventStruct eventStruct, int eventLayerMask, int releaseWaitTime)
        {
            // A mask of 0 or an event layer of 0 disables filtering. Otherwise the event is
            // skipped unless MaskTst matches its layer against the mask.
            if (eventLayerMask != 0 && eventStruct.event_layer != 0 && !CoreUtility.MaskTst((uint)eventLayerMask, eventStruct.event_layer))
                return;

            // Only the four effect-producing event kinds are handled; every other function type
            // preloads nothing.
            switch ((AnimationEventGlobal.EventFuncType)eventStruct.func_type)
            {
                case AnimationEventGlobal.EventFuncType.SelfEffect:
                    {
                        SelfEffectTriggerDetail detail = eventStruct.Detail as SelfEffectTriggerDetail;
                        if (null != detail)
                        {
                            DoPreloadEffectList(detail.EffectPrefabArray, releaseWaitTime);
                        }
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.HitEffect:
                    {
                        HitEffectTriggerDetail detail = eventStruct.Detail as HitEffectTriggerDetail;
                        if (null != detail)
                        {
                            DoPreloadEffectList(detail.EffectPrefabArray, releaseWaitTime);
                        }
                    }
                    break;
                case AnimationEventGlobal.EventFuncType.TargetEffect:
                    {
                        TargetEffectTriggerDetail detail = eventStruct.Detail as TargetEffectTriggerDetail;
                        if (null != detail)
                        {
                            DoPreloadEffectList(detail.EffectPrefabArray, releaseWaitTime);
                        }
                    }
                    break;
                // A projectile hit preloads three lists: the effect itself, the target hurt
                // effects and the effects used when nothing is hit.
                case AnimationEventGlobal.EventFuncType.FlyEffectHit:
                    {
                        FlyEffectHitTriggerDetail detail = eventStruct.Detail as FlyEffectHitTriggerDetail;
                        if (null != detail)
                        {
                            DoPreloadEffectList(detail.EffectPrefabArray, releaseWaitTime);
                            DoPreloadEffectList(detail.TargetHurtEffectList, releaseWaitTime);
                            DoPreloadEffectList(detail.TargetHitNullEffectList, releaseWaitTime);
                        }
                    }
                    break;
            }
        }

        static void DoPreloadEffectList(System.Collections.Generic.ICollection<string> effects, int releaseWaitTime)
        {

            // One single-element array is reused for every effect, so SetReleaseWaitTime is called
            // with just that path before its LoadAsync request starts.
            var _paths = new string[1];
            foreach (var effect in effects)
            {
                _paths[0] = effect;
                GResources.SetReleaseWaitTime(_paths, releaseWaitTime);
                GResources.LoadAsync(effect, typeof(GameObject), null, null, 400);
            }
        }

        /// <summary>
        /// The visibility change is always applied to the Title hide state, whatever state the
        /// caller passes.
        /// </summary>
        public void SetTitleVisible(EntityAvatarComponent avatar, bool visible, EntityHideState state)
        {
            if(null != EntityVisibilityManager.Me)
            {
                EntityVisibilityManager.Me.SetTitleVisiable(avatar, visible, EntityHideState.Title);
            }
        }

        /// <summary>
        /// Assembles an entity view from part names. Entity components are created and registered,
        /// collider parts enable a collider already on the GameObject, and Unity components are
        /// added where needed. Initialization runs last.
        /// </summary>
        public IEntityViewComponent BuildEntity(IEntityViewComponent viewCom, long entityid, string[] parts)
        {
            // The view must be an EntityViewComponent; the cast gives null otherwise.
            var entity = viewCom as EntityViewComponent;
            entity.EntityID = entityid;
            foreach (var part in parts)
            {
                // Null entries are skipped, and names not listed in the switch are ignored without
                // a warning.
                if(null == part)
                    continue;

                switch (part)
                {
                    case "AvatarPart":
                        entity.CachedEntityAvatar = entity.AddEntityComponent<EntityAvatarComponent>(new EntityAvatarComponent());
                        break;
                    case "MovePart":
                        entity.CachedEntityMover = entity.AddEntityComponent<EntityMoveComponent>(new EntityMoveComponent());
                        break;
                    case "DodgePart":
                        entity.CachedEntityDodge = entity.AddEntityComponent<EntityDodgeComponent>(new EntityDodgeComponent()) ;
                        break;
                    case "AnimatorPart":
                        entity.CachedAnimEventTrigger = entity.AddEntityComponent<AnimatorEventTrigger>(new AnimatorEventTrigger());
                        break;
                    case "EffectPart":
                        entity.CachedEntityEffect = entity.AddEntityComponent<EntityEffectComponent>(new EntityEffectComponent());
                        break;
                    case "CapsuleCollider":
                        // The collider cases expect the collider to already exist on the prefab
                        // and only cache and enable it, whereas CharacterController is added
                        // fresh.
                        entity.CachedCapsuleCollider = entity.gameObject.GetComponent<CapsuleCollider>();
                        entity.CachedCapsuleCollider.enabled = true;
                        break;
                    case "BoxCollider":
                        entity.CachedBoxCollider = entity.gameObject.GetComponent<BoxCollider>();
                        entity.CachedBoxCollider.enabled = true;
                        break;
                    case "MoveController":
                        entity.AddEntityComponent<EntityMoveController>(new EntityMoveController());
                        break;
                    case "CharacterController":
                        entity.CachedCharacterController = entity.gameObject.AddComponent<CharacterController>();
                        entity.CachedCharacterController.enabled = true;
                        break;
                    case "SectorGrassCollider":
                        entity.gameObject.AddComponent<SectorGrassCollider>();
                        break;
                    case "LineGrassCollider":
                        entity.gameObject.AddComponent<LineGrassCollider>();
                        break;
                }
            }
            // PreInitEntity and then InitEntity run only after every requested part is attached,
            // so initialization can rely on the cached part references.
            entity.PreInitEntity();
            entity.InitEntity();
            return entity;
        }

        /// <summary>
        /// Does nothing when the state is unchanged. When leaving a non-zero state, it broadcasts
        /// one event to every entity before switching. It broadcasts a second event after the new
        /// state is stored and then refreshes global visibility.
        /// </summary>
        public void ChangeGameState(int state)
        {
            if(EntityView.GameState == state)
            {
                return;
            }
            if(EntityView.GameState != 0)
            {
                EntityUtil.SendEventToAllEntities(-111, null);
            }
            EntityView.GameState = state;
            EntityUtil.SendEventToAllEntities(-112, null);

            EntityVisibilityManager.Me.OnGlobalEnterGameState();

            // Delayed avatar loading is triggered for every new state except 2.
            if (EntityView.GameState != 2)
                EntityAvatarComponent.DelayLoad();
        }

        /// <summary>
        /// Spawns an effect asynchronously and always reports through callback, passing a null
        /// object on failure or skip. Replayable effects are scheduled for recycling after their
        /// lifetime; non-replayable ones are marked not recyclable.
        /// </summary>
        public void CreateEffect(string assetPath, GameObjectFetchCallback callback, string userdata, bool replayable)
        {
            // With sound disabled, audio prefabs are not loaded at all. The callback fires right
            // away with a null object, so callers must handle null.
            if (!AudioManager.soundEnabled && assetPath.Contains("Projects/Audio"))
            {
                callback.Invoke(assetPath, null, userdata);
                return;
            }

            // SamperStart and SamperEnd wrap the FetchGameObjectAsync call for the exhibition
            // sampler.
            TSingleton<PrefabLoadExhibition>.Me.SamperStart(assetPath, 0, 0.005f);
            GResources.FetchGameObjectAsync(assetPath, (path, obj, ud) =>
            {
                if (null == obj)
                {
                    callback.Invoke(path, obj, ud);
                    return;
                }

                if (replayable)
                {
                    RecycleSystem.SetReplayEffect(obj);
                    RecycleSystem.RunReplayEffect(obj);
                }
                else
                {
                    // Non-replayable effects are excluded from recycling, so their owner handles
                    // their lifetime.
                    AssetRefComponent.Get(obj).canRecycle = false;
                }

                if (replayable)
                {
                    // The recycle delay is lifetime plus smooth-destroy time plus one second. For
                    // example 2 + 0.5 + 1 schedules recycling after 3.5 s. NcAutoDeactive is used
                    // only when there is no NcAutoDestruct with a positive lifetime, and an effect
                    // with neither is never auto-recycled here.
                    NcAutoDestruct AutoDestr = obj.GetComponent<NcAutoDestruct>();
                    if (null != AutoDestr && AutoDestr.m_fLifeTime > 0)
                    {
                        // Coroutines run on BackgroundWorker because this class is not a
                        // MonoBehaviour and cannot start them itself.
                        BackgroundWorker.Me.StartCoroutine(DelayRecycleReplayEffect(AutoDestr.m_fLifeTime + AutoDestr.m_fSmoothDestroyTime + 1f, obj));
                    }
                    else
                    {
                        NcAutoDeactive AutoDestrDeactive = obj.GetComponent<NcAutoDeactive>();
                        if (null != AutoDestrDeactive && AutoDestrDeactive.m_fLifeTime > 0)
                        {
                            BackgroundWorker.Me.StartCoroutine(DelayRecycleReplayEffect(AutoDestrDeactive.m_fLifeTime + AutoDestrDeactive.m_fSmoothDestroyTime + 1f, obj));
                        }
                    }
                }

                callback.Invoke(path, obj, ud);
            }, userdata, -200, false);

            TSingleton<PrefabLoadExhibition>.Me.SamperEnd(assetPath, 0);
        }

        static IEnumerator DelayRecycleReplayEffect(float delay, GameObject obj)
        {
            yield return new WaitForSeconds(delay);
            // Unity's overloaded null check also skips objects destroyed during the wait.
            if (null != obj)
            {
                GResources.RecycleGameObject(obj);
            }
        }

        /// <summary>
        /// Maps a part name to the component type that BuildEntity attaches for it; null and
        /// unknown names give null.
        /// </summary>
        public System.Type EntityPartNameToType(string partName)
        {
            if(null != partName)
            {
                switch (partName)
                {
                    case "AvatarPart":
                        return typeof(EntityAvatarComponent);
                    case "MovePart":
                        return typeof(EntityMoveComponent);
                    case "DodgePart":
                        return typeof(EntityDodgeComponent);
                    case "AnimatorPart":
                        return typeof(AnimatorEventTrigger);
                    case "EffectPart":
                        return typeof(EntityEffectComponent);
                    case "CapsuleCollider":
                        return typeof(CapsuleCollider);
                    case "BoxCollider":
                        return typeof(BoxCollider);
                    case "MoveController":
                        return typeof(EntityMoveController);
                    case "CharacterController":
                        return typeof(CharacterController);
                    case "SectorGrassCollider":
                        return typeof(SectorGrassCollider);
                    case "LineGrassCollider":
                        return typeof(LineGrassCollider);
                }

            }
            return null;
        }

        /// <summary>
        /// Reverse of EntityPartNameToType for nine of the part types. SectorGrassCollider and
        /// LineGrassCollider are not listed here and give null, like any other unmatched type.
        /// </summary>
        public string EntityPartTypeToName(System.Type part)
        {
            if(part == typeof(EntityAvatarComponent))
            {
                return "AvatarPart";
            }
            else if(part == typeof(EntityMoveComponent))
            {
                return "MovePart";
            }
            else if(part == typeof(EntityDodgeComponent))
            {
                return "DodgePart";
            }
            else if(part == typeof(AnimatorEventTrigger))
            {
                return "AnimatorPart";
            }
            else if(part == typeof(EntityEffectComponent))
            {
                return "EffectPart";
            }
            else if(part == typeof(CapsuleCollider))
            {
                return "CapsuleCollider";
            }
            else if(part == typeof(BoxCollider))
            {
                return "BoxCollider";
            }
            else if (part == typeof(EntityMoveController))
            {
                return "MoveController";
            }
            else if (part == typeof(CharacterController))
            {
                return "CharacterController";
            }
            return null;
        }

        public bool MoveAgentActive
        {
            get
            {
                // Reports whether the agent manager singleton exists; StartMoveCommandOnce and
                // StartMoveCommandOnceLong dereference it directly.
                return TMonoSingleton<LuaCsharpAgentManager>.Me != null;
            }
        }

        public Vector3 GetCameraFocusPosition()
        {
            if (null != CameraController.Me)
            {
                // Focus point is 10 units along the camera's forward axis; a camera at (0, 5, 0)
                // facing +Z gives (0, 5, 10). Without a CameraController, Vector3.zero is
                // returned.
                return CameraController.Me.transform.position + CameraController.Me.transform.forward * 10.0f;
            }
            return Vector3.zero;
        }

        public ISDEntityEffectTracker FindEntityEffectTracker(long trackId)
        {
            ISDEntityEffectTracker tracker = null;
            // Linear scan that returns the first tracker with a matching ID, or null when none
            // matches; null entries in the shared list are skipped.
            for (var i = 0; i < SDEntityEffectTracker._LIST.Count; ++i)
            {
                var t = SDEntityEffectTracker._LIST[i];
                if (null != t && t.TrackID == trackId)
                {
                    tracker = t;
                    break;
                }
            }
            return tracker;
        }

        public void InitEntityVisibility(IEntityViewComponent entity)
        {
            EntityVisibilityManager.Me.InitEntityVisibility(entity as EntityViewComponent);
        }

        public bool IsCanAddEffect()
        {
            // The result is false when there is no EntityVisibilityManager.
            return EntityVisibilityManager.Me != null && !EntityVisibilityManager.Me.IsCanAddEffect();
        }

        /// <summary>
        /// Loads a motion-curve asset and passes its curves, keyed by trimmed animation name, to
        /// callback with curveid handed back as userdata. On failure it only logs, and callback is
        /// never invoked.
        /// </summary>
        public void LoadMotionCurve(string path, MotionLoadCallback callback, int curveid)
        {
            GResources.LoadAsync(path, typeof(ActorMotionCurveCollecter), (assetpath, asset, userdata) =>
            {
                if (string.IsNullOrEmpty(assetpath) || (null == asset))
                {
                    Debug.LogError("OnMotionCurveLoaded: failed!");
                    return;
                }

                var acc = asset.GetUnityAsset<ActorMotionCurveCollecter>();
                if (acc != null)
                {
                    if (acc.m_animationRecords == null)
                    {
                        Debug.LogError("OnMotionCurveLoaded: animation records is empty！ -> " + assetpath);
                        return;
                    }

                    Dictionary<string, AnimationCurveInfo> animInfoDic = fetchAnimationData(acc.m_animationRecords);
                    if (animInfoDic != null)
                    {
                        Debug.Log("OnMotionCurveLoaded: successful! -> " + assetpath);
                        // userdata is the boxed curveid given to LoadAsync, so the int cast gets
                        // back the caller's ID.
                        callback(animInfoDic, (int)userdata);
                        Debug.Log("LoadMotionCurve()调用完callback");
                    }
                    // Unloaded once its curves have been copied into the dictionary; the
                    // AnimationCurve objects themselves are shared, not cloned.
                    GResources.Unload(assetpath);
                }
            }, curveid, 0, false, true);
        }

        public void LoadAnimReplaceRecord(string path, AnimReplaceRecordLoadCallback callback, int assetId)
        {
            GResources.LoadAsync(path, typeof(ActorAnimOverrideCollecter), (assetpath, asset, userdata) =>
            {
                if (string.IsNullOrEmpty(assetpath) || (null == asset))
                {
                    Debug.LogError("OnAnimReplaceRecordLoaded: failed!");
                    return;
                }

                var aoc = asset.GetUnityAsset<ActorAnimOverrideCollecter>();
                if (aoc != null)
                {
                    if (aoc.animReplaceList == null)
                    {
                        Debug.LogError("OnAnimReplaceRecordLoaded: animation records is empty！ -> " + assetpath);
                        return;
                    }
                    Dictionary<int, AnimationReplaceInfo> dic = new Dictionary<int, AnimationReplaceInfo>();
                    for (int i = 0; i < aoc.animReplaceList.Count; i++)
                    {
                        // Entries are keyed by Animator.StringToHash of the state name, so lookups
                        // can use Animator state hashes directly. A later entry with the same
                        // state name replaces the earlier one.
                        dic[Animator.StringToHash(aoc.animReplaceList[i].stateName)] = aoc.animReplaceList[i];
                    }

                    Debug.Log("OnAnimReplaceRecordLoaded: successful! -> " + assetpath);
                    callback(dic, (int)userdata);
                    // Unlike LoadMotionCurve, which unloads only when curve data was found, this
                    // unloads right after the callback has the dictionary.
                    GResources.Unload(assetpath);
                }
            }, assetId, 0, false, false);
        }

        /// <summary>
        /// Converts each record into an AnimationCurveInfo that copies length, frame rate and curve
        /// references. Null input gives null.
        /// </summary>
        private Dictionary<string, AnimationCurveInfo> fetchAnimationData(List<AnimationRecord> animationRecords)
        {
            if (null != animationRecords)
            {
                Dictionary<string, AnimationCurveInfo> animationCurveInfoDic = new Dictionary<string, AnimationCurveInfo>();
                foreach (var animationRecord in animationRecords)
                {
                    AnimationCurveInfo animCurveInfo = new AnimationCurveInfo();
                    animCurveInfo.animLength = animationRecord.animLength;
                    animCurveInfo.frameRate = animationRecord.frameRate;
                    foreach (AnimationCurve ac in animationRecord.animCurves)
                    {
                        animCurveInfo.animCurves.Add(ac);
                    }
                    // The key is the name up to its last "_wy", so "attack_wy" becomes "attack". A
                    // name without "_wy" makes Substring throw. Two records that trim to the same
                    // key make Dictionary.Add throw an ArgumentException.
                    var animName = animationRecord.animName.Substring(0, animationRecord.animName.LastIndexOf("_wy"));
                    animationCurveInfoDic.Add(animName, animCurveInfo);
                }
                return animationCurveInfoDic;
            }
            return null;
        }

        static void OnGlobalHitSlashIntensityCurveLoaded(string path, IAssetHandle asset, object ud)
        {
            // Runs when the async load completes; from then on CheckHitSlashIntensityCurve answers
            // from this shared list.
            GlobalHitSlashIntensityCurve = asset.GetUnityAsset<NamedAnimationCurveList>();
        }

        /// <summary>
        /// Lazy accessor for a named hit-slash curve. Until the shared list has loaded, it returns
        /// null and requests the load; later calls look the curve up by name.
        /// </summary>
        public AnimationCurve CheckHitSlashIntensityCurve(string curveName)
        {
            if (null == GlobalHitSlashIntensityCurve)
            {
                // The release wait time is set before loading. Every call made before the load
                // completes issues another load request.
                GResources.SetReleaseWaitTime(new string[]{GlobalHitSlashIntensityCurveListPath}, -1);
                GResources.LoadAsync(GlobalHitSlashIntensityCurveListPath, typeof(NamedAnimationCurveList), OnGlobalHitSlashIntensityCurveLoaded, null, -100, false, false);
                return null;
            }
            return GlobalHitSlashIntensityCurve.GetCurve(curveName);
        }

        public IAudioFade AddAudioFadeComponent(GameObject go)
        {
            return go.AddComponent<NcxAudioFade>();
        }

        public IAudioTagComponent AttachAudioTagComponent(GameObject go)
        {
            return AudioTagComponent.Attach(go);
        }

        public void CreateAudioFade(GameObject go, float fadeInTime, float fadeOutTime, float maxVolume)
        {
            NcxAudioFade.Create(go, fadeInTime, fadeOutTime, maxVolume);
        }

        public List<IAudioTagComponent> FindAudioTagByTag(string tag)
        {
            return AudioTagComponent.FindByTag(tag);
        }

        public IAudioTagComponent FindByAudioPath(string assetPath)
        {
            return AudioTagComponent.FindByAudioPath(assetPath);
        }

        public void RemoveAudioTagFromList(IAudioTagComponent audioTag)
        {
            AudioTagComponent.RemoveFromList(audioTag as AudioTagComponent);
        }

        public bool IsJoyStickDraging(int id)
        {
            return UIJoyStick.IsDraging(id);
        }

        public Vector2 GetJoyStickDirection(int id)
        {
            return UIJoyStick.GetDirection(id);
        }

        public void StartMoveCommandOnce(CommandMoveBase_CSharp cmdMove)
        {
            // Requires the LuaCsharpAgentManager singleton to exist; check MoveAgentActive before
            // calling.
            TMonoSingleton<LuaCsharpAgentManager>.Me.StartCoroutineOnce(cmdMove);
        }

        public void StartMoveCommandOnceLong(CommandMoveBase_CSharp cmdMove)
        {
            TMonoSingleton<LuaCsharpAgentManager>.Me.StartCoroutineOnceLong(cmdMove);
        }

        public void SetImageSprite(UnityEngine.UI.Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            ImageSyncSetter.SetImageSprite(img, assetPath, callback, refRoot);
        }

        public void SetImageSpriteSync(UnityEngine.UI.Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            ImageSyncSetter.SetImageSpriteSync(img,assetPath, callback, refRoot);
        }

        public void SetRawImageTexture(UnityEngine.UI.RawImage img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            ImageSyncSetter.SetRawImageTexture(img, assetPath, callback, refRoot);
        }

        public void SetSpriteRender(UnityEngine.SpriteRenderer render, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            ImageSyncSetter.SetSpriteRender(render, assetPath, callback, refRoot);
        }

        public string AppVersion()
        {
            return Application.version;
        }

        public AssetRefComponent GetAssetRef(GameObject go)
        {
            return CalrivioAssetRefComponent._Get(go);
        }

        public AssetRefComponent GetOrAttachAssetRef(GameObject go)
        {
            return CalrivioAssetRefComponent._GetOrAttach(go);
        }
    }
}
