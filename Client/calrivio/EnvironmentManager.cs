/*
 * Copies scene lighting, fog, wind, plant, culling and post-effect settings from Inspector fields
 * into global shader properties and keywords, and into effect components on the main camera. Awake
 * stores the instance in Me, applies the settings, and looks for an active directional light named
 * "BakedSpecularLight". Start applies the settings again, then schedules OnUpdateEnvironment,
 * which resends the light, baked-specular and ambient values on a timer. Most features switch on
 * only when both their field here and a flag in GlobalQualitySettings are true. When the current
 * instance is destroyed during play, OnDestroy turns off fog, post-processing and sun shafts, then
 * clears Me.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.Rendering;
using UnityStandardAssets.ImageEffects;

namespace calrivio
{
public class EnvironmentManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so a newer instance replaces an older one. OnDestroy clears it only while it
    /// still points at that component, so destroying an older instance never unsets a newer one.
    /// </summary>
    public static EnvironmentManager Me;

    public bool enableSwimming = true;

    /// <summary>
    /// Used only to rotate the character scene light through CharacterLightManager. Shaders get
    /// lightDirection instead, so the two are set separately.
    /// </summary>
    public Vector3 lightEulerAngles = new Vector3(0, 0, 0);
    /// <summary>
    /// Normalized before upload, so only its direction matters. For example, the default (0.5, 1,
    /// 0.5) has length about 1.2247 and is sent as about (0.408, 0.816, 0.408).
    /// </summary>
    public Vector3 lightDirection = new Vector3(0.5f, 1.0f, 0.5f);
    public Color lightColor = Color.white;
    public float lightIntensity = 1.0f;

    public Color ambientColor = Color.white;

    /// <summary>
    /// Sent as _SceneSize only by ApplyEnvironmentSetting, so a change made at run time takes
    /// effect only after another apply.
    /// </summary>
    public float sceneSize = 512.0f;

    public bool physicsMoving = false;

    /// <summary>
    /// When this is false, only FOG_HEIGHT_ON is disabled, and the secondary-fog and colour-map
    /// keywords keep their last state.
    /// </summary>
    public bool enableHeightFog;
    public Color heightFogColor = Color.white;
    public float heightFogStart = 1.0f;
    public float heightFogEnd;

    public bool enableHeightFogSec;
    public Color heightFogColorSec = Color.white;
    public float heightFogStartSec = 1.0f;
    public float heightFogEndSec;

    public bool enableFogColorMap;
    public Texture fogColorMap;

    public bool enableWind = true;
    /// <summary>
    /// Only x and z reach shaders, packed into _WindParams1; y is dropped and the vector is not
    /// normalized here.
    /// </summary>
    public Vector3 windDir = new Vector3(0.7071f, 0.0f, 0.7071f);
    public float windFrequency = 0.4f;
    public float horizontalWaveScale = 100.0f;
    public float grassAmplitude = 0.06f;
    public float grassIntercept = 0.06f;
    public float horizontalLeafAmplitude = 0.04f;
    public float verticalLeafAmplitude = 0.25f;

    /// <summary>
    /// On every apply, each name is looked up with GameObject.Find, which finds only active
    /// objects, and every match is sent "Init". Names with no match are skipped.
    /// </summary>
    public List<string> staticPlantNames = new List<string>();

    public bool enableGrassCollide;

    public PostProcessingProfile postProcessingProfile;

    public bool enableSunShafts;
    public int sunShafts_radialBlurIterations = 2;
    public Color sunShafts_sunColor = Color.white;
    public Color sunShafts_sunThreshold = new Color(0.87f, 0.74f, 0.65f);
    public float sunShafts_sunShaftBlurRadius = 2.5f;
    public float sunShafts_sunShaftIntensity = 1.15f;
    public bool sunShafts_useDepthTexture = true;
    public SunShafts.SunShaftsResolution sunShafts_resolution = SunShafts.SunShaftsResolution.Normal;
    public SunShafts.ShaftsScreenBlendMode sunShafts_screenBlendMode = SunShafts.ShaftsScreenBlendMode.Screen;
    public float sunShafts_maxRadius = 0.75f;
    public Transform sunShafts_sunTransform;
    public Shader sunShafts_sunShaftsShader;
    public Shader sunShafts_simpleClearShader;

    public Vector3 thunder_lightingDirection = new Vector3(0.5f, 1.0f, 0.5f);
    public Color thunder_lightingColor = Color.white;
    public float thunder_lightingIntensity = 1.0f;

    public float playerAmbientScale = 1.0f;

    /// <summary>
    /// SetupSceneCullingDistance copies this and the six fields below into the main camera's
    /// per-layer cull distances. A value of 0 makes the layer use the camera's far clip plane.
    /// </summary>
    public float SceneGroundCullDistance = 0.0f;
    public float SceneBuildingCullDistance = 0.0f;
    public float SceneGeneralCullDistance = 0.0f;
    public float SceneDetailCullDistance = 100.0f;
    public float SceneSmallDetailCullDistance = 50.0f;
    public float SceneHideLayer1CullDistance = 0.0f;
    public float SceneHideLayer2CullDistance = 0.0f;

    public bool enableLutify;
    public Texture2D lutify_lookupTexture;
    public bool lutify_forceCompatibility;
    public FilterMode lutify_lutFiltering = FilterMode.Bilinear;
    public float lutify_blend = 1.0f;
    public Shader lutify_shader2D;
    public Shader lutify_shader3D;

    /// <summary>
    /// ApplyEnvironmentSetting uploads these as the baked-specular globals. Once
    /// AfterBakedMainLight has been found, each OnUpdateEnvironment tick overwrites them with that
    /// light's own values.
    /// </summary>
    public Vector3 AfterBakedLightDirection = new Vector3(0.5f, 1.0f, 0.5f);
    public Color AfterBakedLightColor = Color.white;
    public float AfterBakedLightIntensity = 1.0f;
    /// <summary>
    /// Stays null if Awake finds no match. In that case periodic updates leave the baked-specular
    /// globals at the AfterBaked* field values.
    /// </summary>
    private Light AfterBakedMainLight;

    /// <summary>
    /// These names must match the property and keyword names used in the shaders exactly.
    /// </summary>
    private const string GlobalPropertyLightDir = "_LightDir";
    private const string GlobalPropertyLightColor = "_MainLightColor";
    private const string GlobalPropertyAmbientColor = "_AmbientColor";
    private const string GlobalPropertySceneSize = "_SceneSize";

    private const string GlobalKeyWordEnableHeightFog = "FOG_HEIGHT_ON";
    private const string GlobalKeyWordEnableFogColorMap = "FOG_COLOR_MAP_ON";
    private const string GlobalKeyWordEnableHeightFogSec = "FOG_HEIGHT_SEC_ON";
    private const string GlobalPropertyHeightFogColor = "_HeightFogColor";
    private const string GlobalPropertyHeightFogStart = "_HeightFogStart";
    private const string GlobalPropertyHeightFogEnd = "_HeightFogEnd";
    private const string GlobalPropertyHeightFogColorSec = "_HeightFogColorSec";
    private const string GlobalPropertyHeightFogStartSec = "_HeightFogStartSec";
    private const string GlobalPropertyHeightFogEndSec = "_HeightFogEndSec";
    private const string GlobalPropertyFogColorMap = "_FogColorMap";

    private const string GlobalKeyWordEnableWind = "ENABLE_WIND_ANIM";
    private const string GlobalPropertyWindParams = "_WindWaveParam";
    private const string GlobalPropertyWindParams1 = "_WindParams1";
    private const string GlobalPropertyWindParams2 = "_WindParams2";

    private const string GlobalKeyWordEnableGrassCollide = "ENABLE_GRASS_COLLIDE";

    private const string GlobalPropertyPlayerAmbientScale = "_PlayerAmbientScale";

    private const string GlobalKeyWordEnableGlobalLight = "EnableGlobalLight";

    protected void Awake()
    {
        Me = this;

        ApplyEnvironmentSetting();

        AfterBakedMainLight = null;
        // FindObjectsOfTypeAll also returns inactive objects and assets, so the activeInHierarchy
        // and enabled checks narrow the results to live scene lights. The loop stops at the first
        // match.
        Object[] lights = Resources.FindObjectsOfTypeAll(typeof(Light));
        foreach (Object light in lights)
        {
            Light l = light as Light;
            if (l != null && l.gameObject.activeInHierarchy && l.enabled && l.type == LightType.Directional && l.name.Equals("BakedSpecularLight"))
            {
                AfterBakedMainLight = l;
                break;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // Start runs after the Awake of objects loaded with the scene, so this second apply can
        // reach plants, lights and camera components that were set up there.
        ApplyEnvironmentSetting();

        // The first call runs at once. After that it repeats every 0.1 s in the editor and the
        // Windows player, and every 5 s on other platforms. These ticks are the only way edits to
        // light and ambient fields reach shaders without a full apply.
        if (Application.isEditor)
            InvokeRepeating("OnUpdateEnvironment", 0.0f, 0.1f);
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
            InvokeRepeating("OnUpdateEnvironment", 0.0f, 0.1f);
        else
            InvokeRepeating("OnUpdateEnvironment", 0.0f, 5.0f);

        // With no skybox, the background colour is heightFogColor while fog is on and ambientColor
        // otherwise.
        if (null != RenderSettings.skybox)
        {
            Camera.main.clearFlags = CameraClearFlags.Skybox;
        }
        else
        {
            Camera.main.clearFlags = CameraClearFlags.SolidColor;
            Camera.main.backgroundColor = enableHeightFog ? heightFogColor : ambientColor;
        }
    }

    void OnDestroy()
    {
        if (Me == this)
        {
            // During play, fog, the post-processing profile and sun shafts are switched off and
            // pushed through ApplyEnvironmentSetting, so their keywords and camera effects are
            // reset. Wind, grass collision and Lutify are reapplied with their current settings.
            if (Application.isPlaying)
            {
                enableHeightFog = false;
                postProcessingProfile = null;
                enableSunShafts = false;

                ApplyEnvironmentSetting();
            }

            Me = null;
        }
    }

    void OnUpdateEnvironment()
    {
        Shader.SetGlobalVector(GlobalPropertyLightDir, Vector3.Normalize(lightDirection));
        Shader.SetGlobalColor(GlobalPropertyLightColor, lightColor);

        if (AfterBakedMainLight)
        {
            // Transforms local -Z into world space, giving the direction that points back toward
            // the light, opposite to its forward.
            Vector3 dir = AfterBakedMainLight.transform.TransformDirection(0, 0, -1);

            Shader.SetGlobalVector("_BekedSpecularDir", dir);
            Shader.SetGlobalColor("_BekedSpecularColor", AfterBakedMainLight.color);
            Shader.SetGlobalFloat("_BekedSpecularPower", AfterBakedMainLight.intensity);
        }

        // Ambient colour and player ambient scale are resent on every tick, so Inspector edits to
        // them show up without a full apply.
        Shader.SetGlobalColor(GlobalPropertyAmbientColor, ambientColor);

        Shader.SetGlobalFloat(GlobalPropertyPlayerAmbientScale, playerAmbientScale);
    }

    [ContextMenu("Apply Environment Setting")]
    public void ApplyEnvironmentSetting()
    {
        // Turned on by every apply and never turned off in this class.
        Shader.EnableKeyword(GlobalKeyWordEnableGlobalLight);

        Vector3 normalizedLightDir = Vector3.Normalize(lightDirection);

        Shader.SetGlobalVector(GlobalPropertyLightDir, normalizedLightDir);
        Shader.SetGlobalColor(GlobalPropertyLightColor, lightColor);
        Shader.SetGlobalColor(GlobalPropertyAmbientColor, ambientColor);

        Shader.SetGlobalFloat(GlobalPropertySceneSize, sceneSize);

        Shader.SetGlobalVector("_BekedSpecularDir", AfterBakedLightDirection);
        Shader.SetGlobalColor("_BekedSpecularColor", AfterBakedLightColor);
        Shader.SetGlobalFloat("_BekedSpecularPower", AfterBakedLightIntensity);

        // Does nothing when CharacterLightManager has no instance or no SceneLight.
        CharacterLightManager.UpdateSceneDirection(Quaternion.Euler(lightEulerAngles));

        // The primary fog values are uploaded whether or not fog is enabled; only the keyword
        // decides whether shaders use them.
        Shader.SetGlobalColor(GlobalPropertyHeightFogColor, heightFogColor);
        Shader.SetGlobalFloat(GlobalPropertyHeightFogStart, heightFogStart);
        Shader.SetGlobalFloat(GlobalPropertyHeightFogEnd, heightFogEnd);

        Shader.SetGlobalFloat(GlobalPropertyPlayerAmbientScale, playerAmbientScale);

        if (enableHeightFog)
        {
            Shader.EnableKeyword(GlobalKeyWordEnableHeightFog);

            if (enableHeightFogSec)
            {
                Shader.EnableKeyword(GlobalKeyWordEnableHeightFogSec);

                Shader.SetGlobalColor(GlobalPropertyHeightFogColorSec, heightFogColorSec);
                Shader.SetGlobalFloat(GlobalPropertyHeightFogStartSec, heightFogStartSec);
                Shader.SetGlobalFloat(GlobalPropertyHeightFogEndSec, heightFogEndSec);
            }
            else
            {
                Shader.DisableKeyword(GlobalKeyWordEnableHeightFogSec);
            }

            if (enableFogColorMap)
            {
                Shader.EnableKeyword(GlobalKeyWordEnableFogColorMap);
                Shader.SetGlobalTexture(GlobalPropertyFogColorMap, fogColorMap);
            }
            else
            {
                Shader.DisableKeyword(GlobalKeyWordEnableFogColorMap);
            }

            // Only the background colour is updated here. Clear flags are set once, in Start.
            if (Camera.main != null)
            {
                Camera.main.backgroundColor = heightFogColor;
            }
        }
        else
        {
            Shader.DisableKeyword(GlobalKeyWordEnableHeightFog);
        }

        // The wind parameters are uploaded only when the keyword is enabled; otherwise the last
        // uploaded values stay.
        if (enableWind && GlobalQualitySettings.plantWindAnimation)
        {
            Shader.EnableKeyword(GlobalKeyWordEnableWind);
            // With the defaults this sends (0.7071, 0.7071, 0.4, 100).
            Shader.SetGlobalVector(GlobalPropertyWindParams1, new Vector4(windDir.x, windDir.z, windFrequency, horizontalWaveScale));
            Shader.SetGlobalVector(GlobalPropertyWindParams2, new Vector4(grassAmplitude, grassIntercept, horizontalLeafAmplitude, verticalLeafAmplitude));
        }
        else
        {
            Shader.DisableKeyword(GlobalKeyWordEnableWind);
        }

        // The keyword is enabled only when both this field and
        // GlobalQualitySettings.plantCollision are true.
        if (enableGrassCollide && GlobalQualitySettings.plantCollision)
        {
            Shader.EnableKeyword(GlobalKeyWordEnableGrassCollide);
        }
        else
        {
            Shader.DisableKeyword(GlobalKeyWordEnableGrassCollide);
        }

        foreach (string plantName in staticPlantNames)
        {
            GameObject plant = GameObject.Find(plantName);
            if (plant != null)
                plant.SendMessage("Init");
        }

        Camera main = CameraController.mainCamera;
        // Camera effects are configured only in play mode. In edit mode the context-menu apply
        // updates only shader globals, plants and the scene light.
        if (main && Application.isPlaying)
        {
            PostProcessingBehaviour ppb = main.GetComponent<PostProcessingBehaviour>();
            if (ppb)
            {
                // A profile is assigned in every case, but the behaviour is enabled only if
                // GlobalQualitySettings.postProcessStack is set. With no profile, the behaviour is
                // cleared and disabled.
                if (postProcessingProfile)
                {
                    ppb.profile = postProcessingProfile;
                    ppb.enabled = GlobalQualitySettings.postProcessStack;
                }
                else
                {
                    ppb.profile = null;
                    ppb.enabled = false;
                }
            }

            SunShafts ss = main.GetComponent<SunShafts>();
            if (ss)
            {
                if (enableSunShafts && GlobalQualitySettings.sunShaft)
                {
                    ss.enabled = true;

                    // A sunTransform already named "SunShaftsInterpolation" is kept. A null
                    // transform, or one with any other name, is replaced by
                    // sunShafts_sunTransform.
                    if (ss.sunTransform == null || ss.sunTransform.name != "SunShaftsInterpolation")
                    {
                        ss.sunTransform = sunShafts_sunTransform;
                    }

                    ss.radialBlurIterations = sunShafts_radialBlurIterations;
                    ss.sunColor = sunShafts_sunColor;
                    ss.sunThreshold = sunShafts_sunThreshold;
                    ss.sunShaftBlurRadius = sunShafts_sunShaftBlurRadius;
                    ss.sunShaftIntensity = sunShafts_sunShaftIntensity;
                    ss.useDepthTexture = sunShafts_useDepthTexture;
                    ss.resolution = sunShafts_resolution;
                    ss.screenBlendMode = sunShafts_screenBlendMode;
                    ss.maxRadius = sunShafts_maxRadius;
                    ss.sunShaftsShader = sunShafts_sunShaftsShader;
                    ss.simpleClearShader = sunShafts_simpleClearShader;
                }
                else
                {
                    // sunTransform is cleared here, so the next enable assigns it again from
                    // sunShafts_sunTransform.
                    ss.enabled = false;
                    ss.sunTransform = null;
                }
            }

            global::Lutify li = main.GetComponent<global::Lutify>();
            if (li)
            {
                // On OpenGL ES 2 devices Lutify is always disabled, whatever the flags say.
                if (enableLutify && GlobalQualitySettings.lutify && SystemInfo.graphicsDeviceType != GraphicsDeviceType.OpenGLES2)
                {
                    li.LookupTexture = lutify_lookupTexture;
                    li.ForceCompatibility = lutify_forceCompatibility;
                    li.LutFiltering = lutify_lutFiltering;
                    li.Blend = lutify_blend;
                    li.Shader2D = lutify_shader2D;
                    li.Shader3D = lutify_shader3D;
                    li.enabled = true;
                }
                else
                {
                    li.enabled = false;
                }
            }

            // Runs after the post-processing, sun-shaft and Lutify components have been switched.
            GlobalQualitySettings.UpdateDepthTextureMode();

            SetupSceneCullingDistance(main);
        }
    }

    void SetupSceneCullingDistance(Camera cam)
    {
        // layerCullDistances returns a copy, so the edits below take effect only when the array is
        // assigned back at the end.
        float[] layerCullingDistances = cam.layerCullDistances;
       
        // With this debug flag set, all seven scene layers get 0, so they are culled only at the
        // far plane. If any of the layer names is undefined, NameToLayer returns -1 and indexing
        // the array throws.
        if(GlobalQualitySettings.debugVeryVeryHighQuality == true)
        {
            layerCullingDistances[LayerMask.NameToLayer("SceneGround")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneBuilding")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneGeneral")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneDetail")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneSmallDetail")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneHideLayer1")] = 0;
            layerCullingDistances[LayerMask.NameToLayer("SceneHideLayer2")] = 0;
        }
        else
        {
            layerCullingDistances[LayerMask.NameToLayer("SceneGround")] = SceneGroundCullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneBuilding")] = SceneBuildingCullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneGeneral")] = SceneGeneralCullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneDetail")] = SceneDetailCullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneSmallDetail")] = SceneSmallDetailCullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneHideLayer1")] = SceneHideLayer1CullDistance;
            layerCullingDistances[LayerMask.NameToLayer("SceneHideLayer2")] = SceneHideLayer2CullDistance;
        }

        cam.layerCullDistances = layerCullingDistances;
    }
}
}
