using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using DG.Tweening;

using Object = UnityEngine.Object;
using calrivio;

#region 临时的
public class LauncherStart : MonoBehaviour
{
    #region Protected members
    protected string beginFunc = "Awake";

    protected LuaState luaState;
    protected LuaLooper loop;
    protected LuaFunction levelLoaded;
    protected LuaFunction update;
    #endregion

    static string[] searchPath;
    public static LauncherStart Instance { get; protected set; }
    protected void Awake()
    {
        LauncherStart.Instance = this;
        UnityPath.Init();

        AdjustUI();
    }

    private void AdjustUI()
    {
        var uiLauncherCanvas = CoreUtility.GetTopObject("UILauncherCanvas");
        if (null != uiLauncherCanvas)
        {
            UnityEngine.UI.CanvasScaler scaler = uiLauncherCanvas.GetComponent<UnityEngine.UI.CanvasScaler>();
            if (null != scaler)
            {
                var designResolution = scaler.referenceResolution;

                var screenWidth = Screen.width;
                var screenHeight = Screen.height;
                if (((float)screenWidth / screenHeight) > (designResolution.x / designResolution.y))
                {
                    scaler.matchWidthOrHeight = 1.0f;   // height
                }
                else
                {
                    scaler.matchWidthOrHeight = 0.0f;   // width
                }
            }

            // 扩展背景
            var backgroundImage = uiLauncherCanvas.transform.Find("Background");
            var scrnFitter = backgroundImage.GetComponent<calrivio.UIFullScreenWidgetFitter>();
            if (scrnFitter)
            {
                scrnFitter.DoFit = true;
            }
        }
    }

    protected void Start()
    {
        HideAndroidSplash();

        // #1
        LuaInterface.LuaFileUtils.Instance.RemoveAllLuaFileProc();

        calrivioLogUtil.GLog("sandboxPath := " + Application.persistentDataPath);

        // ignore this, just worker thread init
        calrivio.BackgroundWorker worker = calrivio.BackgroundWorker.Me;

        // #2: load app review config
        calrivio.AppReviewCheck.LoadAppReview();
        calrivio.AppReviewCheck.LoadRenameFileMap();
        BaseHelper.Init();

        searchPath = new string[]
        {
            Application.persistentDataPath + "/BinaryAssets/Launcher/?",
            Application.persistentDataPath + "/BinaryAssets/Launcher/?.lua",
            Application.persistentDataPath + "/BinaryAssets/Launcher/?" + calrivio.LuaHelper.LuaCryptoExt,
            Application.persistentDataPath + "/BinaryAssets/ToLua/?",
            Application.persistentDataPath + "/BinaryAssets/ToLua/?.lua",
            Application.persistentDataPath + "/BinaryAssets/ToLua/?" + calrivio.LuaHelper.LuaCryptoExt
        };

        StartCoroutine(WaitAppReviewChecking());

        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            string appName = calrivio.APP_CONFIG.GetValue("APPNAME");
            if (string.IsNullOrEmpty(appName))
            {
                appName = "龙武";
            }
            calrivio.DesktopApi.SetWindowText(calrivio.DesktopApi.GetActiveWindowHandle(), appName);
        }
    }

    private void HideAndroidSplash()
    {
        var unityActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if(null != unityActivity)
        {
            try
            {
                calrivioLogUtil.GLog("splash: start hide splash");
                unityActivity.Call("onHideSplash");
            }
            catch (Exception ex)
            {
                calrivioLogUtil.GException(ex, "splash: hide splash EXCEPTION");
            }
        }
    }
    protected virtual LuaFileUtils InitLoader()
    {
        return LuaFileUtils.Instance;
    }

    void AddSearchPath()
    {
        for (int i = 0; i < searchPath.Length; i++)
        {
            luaState.AddSearchPath(searchPath[i]);
        }
    }

    void Notified()
    {
        print("Notified!");
        if (PlayerPrefs.HasKey("LebianUpdated") && PlayerPrefs.GetInt("LebianUpdated") == 1)
        {
            calrivioLogUtil.GLog("Lebian Updated");
            PlayerPrefs.SetInt("LebianUpdated", 0);
            if (lbsdk.LebianSdkAgent.afterUpdate())
            {
                calrivio.NiPlatformSDK.SdkStartEventReport("updateEnd", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian updateEnd");
            }
            else
            {
                calrivio.NiPlatformSDK.SdkStartEventReport("updateError", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian udpateError");
            }
        }
        lbsdk.LebianSdkAgent.queryUpdate((int ret) =>
        {
            if (ret == 2)
            {
                
            }
            else if (ret > 2)
            {
                PlayerPrefs.SetInt("LebianUpdated", 1);
                calrivio.NiPlatformSDK.SdkStartEventReport("updateBegin", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian updateBegin");
            }
            else if (ret == -2)
            {
                
            }
            else
            {
                calrivio.NiPlatformSDK.SdkStartEventReport("updateError", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian updateError");
            }
        }, "Done in start");
    }

    void LateUpdate()
    {
        if (null != update)
        {
            update.Call();
        }
    }

    private void OnAssetServerUriFetched()
    {
        calrivioLogUtil.GLog("MiniClient={0}", CoreUtility.IsMiniClient());
        if (CoreUtility.IsMiniClient())
        {
            BaseHelper.StartMiniClient();
        }
    }

    calrivioZipFile LoadZipScriptFile(string file)
    {
        byte[] data = calrivio.GResources.LoadBinary(file);
        if (null == data)
        {
            return null;
        }
        byte[] dest2 = calrivioDesHelper.Decrypt(data, 0, data.Length, calrivio.LuaHelper.LuaDesKey, calrivio.LuaHelper.LuaDesIV);

        calrivioZipFile zipFile = new calrivioZipFile(dest2);
        return zipFile;
    }

    /// <summary>
    /// 注册Lua脚本的zip包加载器及缓冲加载器
    /// </summary>
    private void LoadScriptFile()
    {
        var zipProc = new calrivioLuaFileProc_Zip();
        LuaInterface.LuaFileUtils.Instance.AddLuaFileProc(zipProc);
        zipProc.AddCalrivioZipFile(calrivioLuaFileProc_Zip.Load_ToLua());
        zipProc.AddCalrivioZipFile(calrivioLuaFileProc_Zip.Load_Launcher());

        LuaInterface.LuaFileUtils.Instance.AddLuaFileProc(new calrivioLuaFileProc_BufferPacker());
    }

    protected System.Collections.IEnumerator WaitAppReviewChecking()
    {
        // 等待版署授权检查完成，再继续动作
        while (calrivio.AppReviewCheck.appReviewState == 0)
        {
            yield return null; // Wait a frame
        }

        var vest_start_scene = calrivio.AppReviewCheck.GetValue("vest_start_scene");
        calrivioLogUtil.GLog("vest_start_scene : " + vest_start_scene);
        if (calrivio.AppReviewCheck.appReviewState == 1 && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (calrivio.AppReviewCheck.GetValue("H5Game") == "True")
            {
                calrivio.NiPlatformSDK.Sdk_openUrl(calrivio.AppReviewCheck.GetValue("H5GameUrl"));
            }
            else if (string.IsNullOrEmpty(vest_start_scene))
            {                
                UnityEngine.SceneManagement.SceneManager.LoadScene("start");
            }
            else
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(vest_start_scene);
            }
        }
        else
        {
            // if this client disabled sdk, beginDownload returns false;
            if (!string.IsNullOrEmpty(vest_start_scene) && lbsdk.LebianSdkAgent.beginDownload())
            {
                while (!lbsdk.LebianSdkAgent.twiceloadIsFinish())
                {
                    yield return new WaitForSeconds(1.0f);
                }
            }

            // 等待SDK检查更新结束
            Notified();

            calrivio.EntryService.Me.Initialize();
            calrivio.EntryService.OnInitalizeFinish.AddListener(OnAssetServerUriFetched);
            Init();
        }
    }

#region Protected Initialization functions

    protected void Init()
    {
        calrivioLogUtil.GLog("初始化Launcher");
        InitLoader();

        LoadScriptFile();

        luaState = new LuaState();
        OpenLibs();
        luaState.LuaSetTop(0);

        Bind();
        AddSearchPath();
        LoadLuaFiles();
    }

    protected virtual void OpenLibs()
    {
        luaState.OpenLibs(LuaDLL.luaopen_pb);
        luaState.OpenLibs(LuaDLL.luaopen_struct);
        luaState.OpenLibs(LuaDLL.luaopen_lpeg);

        if (LuaConst.openLuaSocket)
        {
            OpenLuaSocket();
        }

        if (LuaConst.openLuaDebugger)
        {
            OpenZbsDebugger("localhost");
        }

        OpenCJson();
    }

    void OpenLuaSocket()
    {
        LuaConst.openLuaSocket = true;

        luaState.BeginPreLoad();
        luaState.RegFunction("socket.core", LuaOpen_Socket_Core);
        luaState.RegFunction("mime.core", LuaOpen_Mime_Core);
        luaState.EndPreLoad();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_Socket_Core(IntPtr L)
    {
        return LuaDLL.luaopen_socket_core(L);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_Mime_Core(IntPtr L)
    {
        return LuaDLL.luaopen_mime_core(L);
    }

    // 提供与ZeroBraneStudio IDE的联合调试功能
    void OpenZbsDebugger(string ip = "localhost")
    {
        if (!Directory.Exists(LuaConst.zbsDir))
        {
            calrivioLogUtil.GWarning("ZeroBraneStudio not install or LuaConst.zbsDir not right");
            return;
        }

        if (!LuaConst.openLuaSocket)
        {
            OpenLuaSocket();
        }

        if (!string.IsNullOrEmpty(LuaConst.zbsDir))
        {
            luaState.AddSearchPath(LuaConst.zbsDir);
        }

        luaState.LuaDoString(string.Format("DebugServerIp = '{0}'", ip));
    }

    void OpenCJson()
    {
        luaState.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
        luaState.OpenLibs(LuaDLL.luaopen_cjson);
        luaState.LuaSetField(-2, "cjson");

        luaState.OpenLibs(LuaDLL.luaopen_cjson_safe);
        luaState.LuaSetField(-2, "cjson.safe");
    }

    protected virtual void Bind()
    {
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
        LuaCoroutine.Register(luaState, this);
    }

    /// <summary>
    /// 开始启动工作
    /// </summary>
    protected virtual void LoadLuaFiles()
    {
        luaState.Start();
        StartLooper();
        StartMain();
    }

    void StartLooper()
    {
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }

    /// <summary>
    /// 进入Launcher流程
    /// </summary>
    protected virtual void StartMain()
    {
        calrivioLogUtil.GLog("DoFile:LauncherStart");
        luaState.DoFile("LauncherStart.lua");

        CallMain();
    }

    protected virtual void CallMain()
    {
        calrivioLogUtil.GLog("LuaFunction:beginFunc");
        LuaFunction main = luaState.GetFunction(beginFunc);
        main.Call();
        main.Dispose();
        main = null;

        update = luaState.GetFunction("OnLateUpdate");
    }

#endregion
    #region Restart in game and re-code

    public void ReAwake()
    {
        StartCoroutine(RealReAwake());
    }

    IEnumerator RealReAwake()
    {
        yield return new WaitForEndOfFrame();

        DestroyState();

        yield return new WaitForSeconds(0.2f);

        LuaInterface.LuaFileUtils.Instance.RemoveAllLuaFileProc();

        beginFunc = "Start";
        LauncherStart.Instance = this;
        Init();
    }

    protected virtual void DestroyState()
    {
        if (luaState != null)
        {
            var destroy = luaState.GetFunction("OnApplicationDestroy");
            try
            {
                if (null != destroy)
                {
                    destroy.Call();
                }
            }
            finally
            {
                if (null != destroy)
                {
                    destroy.Dispose();
                    destroy = null;
                }
            }

            var state = luaState;
            luaState = null;
            if (levelLoaded != null)
            {
                levelLoaded.Dispose();
                levelLoaded = null;
            }

            if (loop != null)
            {
                Destroy(loop);
                loop = null;
            }

            if (null != update)
            {
                update.Dispose();
                update = null;
            }

            state.Dispose();
            LauncherStart.Instance = null;
        }
    }

    protected void OnDestroy()
    {
        DestroyState();
    }

    protected void OnApplicationQuit()
    {
        CoreUtility.SetAppQuiting();

        DestroyState();
    }
#endregion
}
#endregion

/// <summary>
/// 启动视频播放器
/// </summary>
public class MoviePlayer : MonoBehaviour
{
	/// <summary>
	/// 播放模式
	/// </summary>
    public enum FullScreenMovieControlModeEx
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden,
    }

    /// <summary>
    /// 播放视频名称(在StreamingAssets文件夹下根目录)
    /// </summary>
    public string MovieName = "LOGO.mp4"; 

    /// <summary>
    /// 播放显示模式
    /// </summary>
    public FullScreenMovieControlModeEx Mode = FullScreenMovieControlModeEx.Hidden;

    /// <summary>
    /// 是否自动播放
    /// </summary>
    public bool AutoPlay = true;


    void Awake()
    {
		if(AutoPlay)
        {
            Play();
		}
    }


    /// <summary>
    /// 播放视频
    /// </summary>
    public void Play()
    {
#if UNITY_IPHONE
        if (IsMovieExist())
        {
            Handheld.PlayFullScreenMovie(MovieName, Color.black, (FullScreenMovieControlMode)Mode);
        }
        else
        {
            print("The movie, which named [" + MovieName + "], is not exist!");
        }        
#elif UNITY_ANDROID
        if (IsMovieExist())
        {
            Handheld.PlayFullScreenMovie(MovieName, Color.black, (FullScreenMovieControlMode)Mode);
        }
        else
        {
            print("The movie, which named [" + MovieName + "], is not exist!");
        }
#endif
    }

    /// <summary>
    /// 判断视频资源是否存在
    /// </summary>
    /// <returns></returns>
    bool IsMovieExist()
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        // StreamingAssets are packed inside the apk on Android and cannot be checked with File.Exists
        return true;
#else
        var sbox = Application.streamingAssetsPath;

        var path = sbox + "/" + MovieName;

        if(File.Exists(path))
        {
            return true;
        }

        return false;
#endif
    }
}

namespace calrivio
{
    [System.Serializable]
    public class PatchConst : ScriptableObject
    {
        [SerializeField]
        public string AssetVersion = "1";

        [SerializeField]
        public string AppMinVersion = "1";

        [SerializeField]
        public string LauncherVersion = "1";

        [HideInInspector]
        [SerializeField]
        public string RecordAssetFile = string.Empty;

        [SerializeField]
        public string BranchVerDir = string.Empty;

        [SerializeField]
        public string RecordCSharpMD5 = string.Empty;
    }
}

/// <summary>
/// 启动界面
/// </summary>
public class calrivioLauncherWindow : MonoBehaviour
{
    private static calrivioLauncherWindow _instance;
    public static calrivioLauncherWindow Instance { get { return _instance; } }

    /// <summary>
    /// 静态描述字段
    /// </summary>
    public UnityEngine.UI.Text StepDesc;

    /// <summary>
    /// 进度条
    /// </summary>
    public UnityEngine.UI.Slider ProgresSlider;

    /// <summary>
    /// 下载进度
    /// </summary>
    public UnityEngine.UI.Text ProgresDesc;

    private float _mTweenValue = 0f;
    private float _mDeltaValue;

    void Awake()
    {
        _instance = this;
    }

    void OnDestroy()
    {
        _instance = null;
    }

    public void SetStepText(string text, float value, string progressText)
    {
        StepDesc.enabled = true;
        StepDesc.text = text;

        if (value > 0f)
        {
            ProgresSlider.value = value;
            ProgresDesc.text = progressText;
        }
        else if (_mTweenValue <= 0f)
        {
            _mTweenValue = Mathf.Abs(value);
            float time = 0.6f;
            if (Application.platform == RuntimePlatform.Android)
            {
                time = 0.8f;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                time = 1f;
            }
            var t = DG.Tweening.DOTween.To(()=> { return _mDeltaValue; }, x=> { _mDeltaValue = x; }, _mTweenValue, time);
            t.OnUpdate(() =>
            {
                ProgresSlider.value = _mDeltaValue / 100f;
                ProgresDesc.text = "当前进度：" + Mathf.CeilToInt(_mDeltaValue) + "%";
            });
        }
    }
}

namespace calrivio
{
    [AddComponentMenu("Image Effects/Screen Distort (calrivio)")]
    public class ImageEffectScreenDistort : PostEffectsBase
    {
        #region public members
        public Shader fastDistortShader = null;
        #endregion

        #region private members
        private Material fastDistortMaterial = null;
        #endregion

        #region public members
        public override bool CheckResources()
        {
            CheckSupport(false);

            fastDistortMaterial = CheckShaderAndCreateMaterial(fastDistortShader, fastDistortMaterial);

            if (!isSupported)
                ReportAutoDisable();

            return isSupported;
        }

        protected override void ApplyQualitySetting(QualityLevel level)
        {
            this.enabled = (level >= QualityLevel.Ultra);
        }

        public void CheckAffectors()
        {
            if (SpaceDistortAffector.LIST.Count == 0)
            {
                this.enabled = false;
                return;
            }

            if (!GlobalQualitySettings.spaceDistortion)
            {
                this.enabled = false;
                return;
            }

            int drawableCount = 0;
            var cam = GetComponent<Camera>();
            var curCullingMask = cam.cullingMask;
            for (int i = 0; i < SpaceDistortAffector.LIST.Count; ++i)
            {
                var affector = SpaceDistortAffector.LIST[i];
                if (null == affector || !affector.gameObject.activeInHierarchy)
                    continue;

                var layer = affector.gameObject.layer;
                if (0 == (curCullingMask & (1 << layer)))
                    continue;
                if (!affector.CanDraw())
                    continue;

                ++drawableCount;
            }
            // There is no space distort!
            if (0 == drawableCount)
            {
                this.enabled = false;
                return;
            }

            // Awake space distort!
            this.enabled = true;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if ( fastDistortMaterial )
                DestroyImmediate(fastDistortMaterial);

            fastDistortMaterial = null;
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (false == CheckResources() || SpaceDistortAffector.LIST.Count == 0 || null == fastDistortMaterial)
            {
                Graphics.Blit(source, destination);
                this.enabled = false;
                return;
            }
            var cam = GetComponent<Camera>();
            if (null == cam)
            {
                Graphics.Blit(source, destination);
                this.enabled = false;
                return;
            }

            var curCullingMask = cam.cullingMask;

            int drawableCount = 0;
            var distortRT = RenderTexture.GetTemporary(Screen.width / 2, Screen.height / 2,
                0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
            if (null == distortRT)
            {
                Graphics.Blit(source, destination);
                return;
            }
            Graphics.SetRenderTarget(distortRT);
            GL.Clear(false, true, Color.clear);

            for (int i = 0; i < SpaceDistortAffector.LIST.Count; ++i)
            {
                var affector = SpaceDistortAffector.LIST[i];
                if (null == affector || !affector.gameObject.activeInHierarchy)
                    continue;

                var layer = affector.gameObject.layer;
                if (0 == (curCullingMask & (1 << layer)))
                    continue;
                if (!affector.DrawDistort())
                    continue;

                ++drawableCount;
            }
            Graphics.SetRenderTarget(null);

            // No any distort drawn to distortRT, IT IS WASTE Blit CALL!
            if (0 == drawableCount)
                Graphics.Blit(source, destination);
            else
            {
                fastDistortMaterial.SetTexture("_DistortTexture", distortRT);
                Graphics.Blit(source, destination, fastDistortMaterial, 0);
            }
            RenderTexture.ReleaseTemporary(distortRT);
            distortRT = null;

            if (0 == drawableCount)
                CheckAffectors();
        }
        #endregion
    }
}

namespace calrivio
{
    /// <summary>
    /// 根据相机角度选择阳光射线的渲染源
    /// </summary>
    [ExecuteInEditMode]
    public class SunShaftSwitch : MonoBehaviour
    {
        static List<SunShaftSwitch> s_Instances = new List<SunShaftSwitch>();
        static GameObject s_Interpolation;
        static float s_LastUpdateTime = 0f;

        public const string INTERPOLATION_NAME = "SunShaftsInterpolation";

        void OnEnable()
        {
            if (!s_Instances.Contains(this))
                s_Instances.Add(this);

            if (null == s_Interpolation)
            {
                s_Interpolation = new GameObject(INTERPOLATION_NAME);
                s_Interpolation.hideFlags = HideFlags.HideAndDontSave;
            }

            var cam = CameraController.mainCamera;
            if (null != cam)
            {
                var sunShaft = cam.GetComponent<UnityStandardAssets.ImageEffects.SunShafts>();
                if ((bool)sunShaft)
                {
                    if (null == sunShaft.sunTransform || sunShaft.sunTransform.name != INTERPOLATION_NAME)
                    {
                        sunShaft.sunTransform = s_Interpolation.transform;
                    }
                }
            }
        }

        void OnDisable()
        {
            s_Instances.Remove(this);
        }

        void Update()
        {
            if (GlobalQualitySettings.sunShaft && Time.time - s_LastUpdateTime > 0.1f)
            {
                s_LastUpdateTime = Time.time;

                var cam = CameraController.mainCamera;
                if (null != cam)
                {
                    var camTransform = CameraController.mainCamera.transform;
                    var camForward = camTransform.forward;
                    var camPos = camTransform.position;
                    float maxPosDotForward = -2f;
                    float secondPosDotForward = -2f;
                    Vector3 maxPosDirection = Vector3.zero;
                    Vector3 secondPosDirection = Vector3.zero;

                    foreach (var i in s_Instances)
                    {
                        var dirToCamFocusPoint = i.transform.position - camPos;

                        var posDotForward = Vector3.Dot(camForward, dirToCamFocusPoint.normalized);

                        // flag is undefined.
                        if (maxPosDotForward < -1f)
                        {
                            maxPosDotForward = posDotForward;
                            maxPosDirection = dirToCamFocusPoint;
                        }
                        // flag is undefined.
                        if (secondPosDotForward < -1f)
                        {
                            secondPosDotForward = posDotForward;
                            secondPosDirection = dirToCamFocusPoint;
                        }

                        if (posDotForward > maxPosDotForward)
                        {
                            secondPosDotForward = maxPosDotForward;
                            maxPosDotForward = posDotForward;

                            secondPosDirection = maxPosDirection;
                            maxPosDirection = dirToCamFocusPoint;
                        }
                        else if (posDotForward > secondPosDotForward || maxPosDotForward == secondPosDotForward)
                        {
                            secondPosDotForward = posDotForward;
                            secondPosDirection = dirToCamFocusPoint;
                        }
                    }

                    var diffMax = 1f - maxPosDotForward;
                    var diffSecond = 1f - secondPosDotForward;
                    if (diffMax == 0f)
                        s_Interpolation.transform.position = camPos + maxPosDirection;
                    else
                    {
                        var t = diffMax / (diffMax + diffSecond);
                        s_Interpolation.transform.position = camPos + Vector3.Slerp(maxPosDirection, secondPosDirection, t);
                    }
                }
            }
        }
    }
}
