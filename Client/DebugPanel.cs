/*
 * A developer panel on screen: Update measures frames per second over fixed windows, and OnGUI
 * shows that rate, or a fixed message on one device model, and draws the skin output button. When
 * its button is pressed, each cycling method advances a private counter modulo its group size. It
 * then clears that group's global shader keywords and enables the one that matches the new state,
 * so at most one keyword per group is on. Other buttons flip a bool instead, and renderQuality
 * also steps the shared GlobalQualitySettings.qualityLevel.
 */
using UnityEngine;
using calrivio;

public class DebugPanel : MonoBehaviour {

	/// <summary>
	/// The rain button shows or hides this object and is skipped entirely while it is unassigned.
	/// </summary>
	public GameObject rain;
    private float timePassed;
    private int m_FrameCount;
    private float m_FPS;
    /// <summary>
    /// Length in seconds of each window Update averages over before refreshing m_FPS.
    /// </summary>
    public float fpsMeasuringDelta = 2f;

    private GameObject reflectPlane;

    /// <summary>
    /// Public and static, so the flag flipped by the enable-delay button is one value shared by all
    /// instances and readable from other types.
    /// </summary>
    public static bool m_enableDelaySetSkeleton = false;
    /// <summary>
    /// Set once in Start from an exact device model match; it swaps the FPS label for a fixed
    /// message and forces a shader keyword.
    /// </summary>
    bool isTarget = false;
	private int s_pbrDebugOutputType = 0;
    private int s_skinType = 0;
    private int s_disableAddtiveLighting = 0;
    private int s_renderQuality = 0;
    private int s_skinOutput = 0;
    private string renderQualityStr = string.Empty;
    /// <summary>
    /// Static, so this toggle and the quality button label below keep their values across panel
    /// instances.
    /// </summary>
    private static bool useGGX = true;
    private static string pbrQualityStr = "Quality:";
    private bool disablePow = false;
    private bool enableAllSkin = false;
    private bool showRain = true;
    private bool enableSSSSKin = true;
    private bool showPlane = true;


    private void Start()
    {
        timePassed = 0;
        // String.Equals here is an exact, case-sensitive comparison with the reported model name.
        isTarget = SystemInfo.deviceModel.Equals("samsung SM-J3110" );
        
        if( isTarget )
        {
            // Enabled globally; nothing in this class disables it again.
            Shader.EnableKeyword("FORCE_NO_SKIN");
        }
       
    }


    private void Update()
    {
        m_FrameCount++;
        timePassed += Time.deltaTime;

        // With the default 2-second window, 120 frames counted when timePassed first passes 2 (say
        // 2.01 s) give m_FPS ≈ 59.7; both counters then restart so each reading covers one window.
        if (timePassed > fpsMeasuringDelta)
        {
            m_FPS = m_FrameCount / timePassed;
            timePassed = 0;
            m_FrameCount = 0;
        }
    }

	private void PBRShaderDebugOut()
	{
        if (GUI.Button(new Rect(0, 500, 200, 100), "pbr output"))
		{
			// The state steps 1, 2, … 6, 0; because all six keywords are cleared first, state 0
			// leaves them all off and each other state leaves exactly one on.
			s_pbrDebugOutputType ++;
			s_pbrDebugOutputType %= 7;
			Shader.DisableKeyword("CLOSE_SKIN_PS");
			Shader.DisableKeyword("CLOSE_NO_SKIN_PS");
			Shader.DisableKeyword("CLOSE_NO_SKIN_IBL");
			Shader.DisableKeyword("CLOSE_NO_SKIN_DIRECT_LIGHTING");
			Shader.DisableKeyword ("SIMPLE_CUBEMAP");
			Shader.DisableKeyword("CLOSE_SKILL_EFFECT");
			switch (s_pbrDebugOutputType)
			{
			case 0:
				Shader.DisableKeyword("CLOSE_SKIN_PS");
				Shader.DisableKeyword("CLOSE_NO_SKIN_PS");
				Shader.DisableKeyword("CLOSE_NO_SKIN_IBL");
				Shader.DisableKeyword("CLOSE_NO_SKIN_DIRECT_LIGHTING");
				Shader.DisableKeyword ("SIMPLE_CUBEMAP");
				Shader.DisableKeyword("CLOSE_SKILL_EFFECT");
				break;
			case 1:
				Shader.EnableKeyword("CLOSE_SKIN_PS");
				break;
			case 2:
				Shader.EnableKeyword("CLOSE_NO_SKIN_PS");
				break;
			case 3:
				Shader.EnableKeyword("CLOSE_NO_SKIN_IBL");
				break;
			case 4:
				Shader.EnableKeyword("CLOSE_NO_SKIN_DIRECT_LIGHTING");
				break;
			case 5:
				Shader.EnableKeyword ("SIMPLE_CUBEMAP");
				break;
			case 6:
				Shader.EnableKeyword("CLOSE_SKILL_EFFECT");
				break;
			default:
				break;
			}
		}
	}
    private void skinType()
	{
        // The label shows the state before this press takes effect.
        if (GUI.Button(new Rect(0, 500, 200, 100), "skin type:" + s_skinType.ToString()))
        {
            s_skinType++;
            // Five states; state 0 leaves every SKIN_ keyword disabled.
            s_skinType %= 5;
            Shader.DisableKeyword("SKIN_UGLY");
            Shader.DisableKeyword("SKIN_LOW");
            Shader.DisableKeyword("SKIN_MEDIUM");
            Shader.DisableKeyword("SKIN_HIGH");
            switch (s_skinType)
            {
                case 0:
                    break;
                case 1:
                    Shader.EnableKeyword("SKIN_UGLY");
                    break;
                case 2:
                    Shader.EnableKeyword("SKIN_LOW");
                    break;
                case 3:
                    Shader.EnableKeyword("SKIN_MEDIUM");
                    break;
                case 4:
                    Shader.EnableKeyword("SKIN_HIGH");
                    break;
                default:
                    break;
            }
        }
    }

	private void enableDelaySetSkeleton()
	{
		if (GUI.Button(new Rect(0, 500, 200, 100), "enable delay:" + m_enableDelaySetSkeleton.ToString()))
		{
			m_enableDelaySetSkeleton = !m_enableDelaySetSkeleton;
		}
	}


    private void PBRShaderDisableAddtiveLighting()
	{
		if (GUI.Button(new Rect(0, 600, 200, 100), "addtive lighting"))
		{
			s_disableAddtiveLighting++;
			// Unlike the other groups, state 0 also enables a keyword, so one of the four is
			// always on after a press; the first press moves to state 1, specular.
			s_disableAddtiveLighting %= 4;
			Shader.DisableKeyword("DEBUG_ADDDIFFUSE");
			Shader.DisableKeyword("DEBUG_ADDSPECULAR");
			Shader.DisableKeyword("DEBUG_ADDDIFFUSEIBL");
			Shader.DisableKeyword("DEBUG_ADDSPECULARIBL");
			switch (s_disableAddtiveLighting)
			{
			case 0:
				Shader.EnableKeyword("DEBUG_ADDDIFFUSE");
				break;
			case 1:
				Shader.EnableKeyword("DEBUG_ADDSPECULAR");
				break;
			case 2:
				Shader.EnableKeyword("DEBUG_ADDDIFFUSEIBL");
				break;
			case 3:
				Shader.EnableKeyword("DEBUG_ADDSPECULARIBL");
				break;
			default:
				break;
			}
		}
	}
	private void PBRShaderRenderQuality()
	{
        // The label shows the state set by the previous press, and reads just "Quality:" before
        // the first one.
        if (GUI.Button(new Rect(200, 400, 200, 100), pbrQualityStr))
        {
            s_renderQuality++;
            s_renderQuality %= 3;
            Shader.DisableKeyword("LOW_QUALITY_ON");
            Shader.DisableKeyword("MIDDLE_QUALITY_ON");
            // Default label for state 0; cases 1 and 2 overwrite it.
            pbrQualityStr = "Quality:High";
            switch (s_renderQuality)
            {
                case 0:
                    break;
                case 1:
                    Shader.EnableKeyword("LOW_QUALITY_ON");
                    pbrQualityStr = "Quality:Low";
                    break;
                case 2:
                    Shader.EnableKeyword("MIDDLE_QUALITY_ON");
                    pbrQualityStr = "Quality:Middle";
                    break;
                default:
                    break;
            }
        }
    }
    private void SkinOutputColor()
    {
        if (GUI.Button(new Rect(200, 400, 200, 100), "Skin Output"))
        {
            s_skinOutput++;
            // Four states; state 0 leaves all three output keywords off.
            s_skinOutput %= 4;
            Shader.DisableKeyword("OUTPUT_SKIN_AMBIENT");
            Shader.DisableKeyword("OUTPUT_SKIN_DIFFUSE");
            Shader.DisableKeyword("OUTPUT_SKIN_SPECULAR");

            switch (s_skinOutput)
            {
                case 0:
                    break;
                case 1:
                    Shader.EnableKeyword("OUTPUT_SKIN_AMBIENT");
                    break;
                case 2:
                    Shader.EnableKeyword("OUTPUT_SKIN_DIFFUSE");
                    break;
                case 3:
                    Shader.EnableKeyword("OUTPUT_SKIN_SPECULAR");
                    break;
                default:
                    break;
            }
        }
    }

    private void UpdatePow()
    {
        if (GUI.Button(new Rect(0, 300, 200, 100), "Pow"))
        {
            disablePow = !disablePow;
            if (disablePow)
            {
                Shader.EnableKeyword("DISABLE_POW");
            }
            else
            {
                Shader.DisableKeyword("DISABLE_POW");
            }
        }
    }
    private void renderQuality()
    {
        // Steps qualityLevel 0→1→2→3→0. Any other value falls to Low, level 0. Level 3 (VeryHigh)
        // enables none of the three keywords because all were just cleared.
        if (GUI.Button(new Rect(0, 400, 200, 100), "Render Quality:" + renderQualityStr))
        {
            Shader.DisableKeyword("LOW_QUALITY_ON");
            Shader.DisableKeyword("MIDDLE_QUALITY_ON");
            Shader.DisableKeyword("HIGH_QUALITY_ON");
            if (GlobalQualitySettings.qualityLevel == 0)
            {
                Shader.EnableKeyword("MIDDLE_QUALITY_ON");
                GlobalQualitySettings.qualityLevel = 1;
                renderQualityStr = "Middle";
            }
            else if (GlobalQualitySettings.qualityLevel == 1)
            {
                Shader.EnableKeyword("HIGH_QUALITY_ON");
                GlobalQualitySettings.qualityLevel = 2;
                renderQualityStr = "High";
            }
            else if (GlobalQualitySettings.qualityLevel == 2)
            {
                GlobalQualitySettings.qualityLevel = 3;
                renderQualityStr = "VeryHigh";
            }
            else
            {
                Shader.EnableKeyword("LOW_QUALITY_ON");
                GlobalQualitySettings.qualityLevel = 0;
                renderQualityStr = "Low";
            }
        }
    }
    private void PBRType()
    {
        if (GUI.Button(new Rect(0, 400, 200, 100), "PBRType"))
        {
            // useGGX starts true, so the first press turns on the Blinn-Phong keyword.
            useGGX = !useGGX;
            if (useGGX)
            {
                Shader.DisableKeyword("REFLECTIONTYPE_BLINNPHONG");
            }
            else
            {
                Shader.EnableKeyword("REFLECTIONTYPE_BLINNPHONG");
            }
        }
    }

    private void rainButtom()
    {
        if (rain == null)
        {
            return;
        }

        if (GUI.Button(new Rect(0, 500, 200, 100), "Rain"))
        {
            showRain = !showRain;
            // showRain starts true, so the first press hides the rain.
            rain.SetActive(showRain);
        }
    }

    private void sssSkinUpate()
    {
        if (GUI.Button(new Rect(400, 500, 200, 100), "sssSkin"))
        {
            // The keyword is enabled when the flag is false, so it marks subsurface skin as off.
            enableSSSSKin = !enableSSSSKin;
            if (enableSSSSKin)
            {
                Shader.DisableKeyword("DISABLESSSSIN_ON");
            }
            else
            {
                Shader.EnableKeyword("DISABLESSSSIN_ON");
            }
        }
    }

    private void allSkinUpdate()
    {
        if (GUI.Button(new Rect(600, 500, 200, 100), "allSkin"))
        {
            // The keyword is enabled when enableAllSkin is false and disabled when it is true.
            enableAllSkin = !enableAllSkin;
            if (enableAllSkin)
            {
                Shader.DisableKeyword("ALL_SKIN");
            }
            else
            {
                Shader.EnableKeyword("ALL_SKIN");
            }
        }
    }

    private void updateReflectPlane()
    {
        if (GUI.Button(new Rect(200, 500, 200, 100), "Reflect Plane"))
        {
            // The flag flips even if no plane is found. The lookup is cached after the first
            // success, and GameObject.Find only returns active objects, so the cached reference is
            // what lets a hidden plane be shown again.
            showPlane = !showPlane;
            if (reflectPlane == null)
            {
                reflectPlane = GameObject.Find("UI_EntityMirrorPlane(Clone)");
            }
            if (reflectPlane)
            {
                reflectPlane.SetActive(showPlane);
            }
        }
    }

    private int s_RainDebugOutput = 0;
    private void RainDebugOutput()
    {
        if (GUI.Button(new Rect(0, 300, 200, 100), "Rain Output"))
        {
            s_RainDebugOutput ++;
            // Four states; state 0 clears all three rain debug keywords.
            s_RainDebugOutput %= 4;
            Shader.DisableKeyword("DEBUG_ALBEDO");
            Shader.DisableKeyword("DEBUG_NORMAL");
            Shader.DisableKeyword("DEBUG_USEBAKEDLIGHT");
            switch (s_RainDebugOutput)
            {
            case 0:
                break;
            case 1:
                Shader.EnableKeyword("DEBUG_ALBEDO");
                break;
            case 2:
                Shader.EnableKeyword("DEBUG_NORMAL");
                break;
            case 3:
                Shader.EnableKeyword("DEBUG_USEBAKEDLIGHT");
                break;
            default:
                break;
            }
        }
    }

    private void OnGUI()
    {
        // A new style is built on every OnGUI call, which Unity may make several times per frame.
        GUIStyle fontStyle = new GUIStyle();
        fontStyle.normal.background = null;    //设置背景填充
        fontStyle.normal.textColor = new Color(1f, 0.5f, 0);   //设置字体颜色
        fontStyle.fontSize = 40;       //字体大小
        if( isTarget )
        {
            GUI.Label(new Rect(Screen.width / 2 - 400, 0, 200, 200), "is j3pro", fontStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width / 2 - 400, 0, 200, 200), "FPS: " + m_FPS, fontStyle);
        }

		// Of the button methods, only the skin output button is drawn on each GUI pass.
		SkinOutputColor();
    }
}
