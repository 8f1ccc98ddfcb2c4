/*
 * Shows a subtitle during a cutscene by handing its text, display mode, animation mode and attach
 * target to a Lua global, and removes it at End through another Lua global. The clip on its
 * AudioSource can play alongside the text. Every live instance registers in a static list so the
 * static timeScale can report 0 while any showing action asks to pause game time. The Lua side can
 * end the showing state early by calling back into EndShowing.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using calrivio;

[CinemaDirector.CutsceneItem("calrivioOpera", "Show SubTitle", CinemaDirector.CutsceneItemGenre.ActorItem, CinemaDirector.CutsceneItemGenre.GlobalItem)]
[RequireComponent(typeof(AudioSource))]
public class calrivioOperaSubTitleAction : CinemaDirector.CinemaActorAction
{
	/// <summary>
	/// The numeric values are sent to Lua as ints (BottomText 0 through CenterText 3), so
	/// reordering members changes what the Lua side receives.
	/// </summary>
	public enum SubTitleMode
	{
		BottomText = 0,
		EntityBubble,
        AsideText,
        CenterText,
    }

	public enum ShowSubTitleAni
	{
		NORMAL_TYPE = 0,
		PRINT_WORD_TYPE,
	}

    public bool m_isShowSubTileFontStyle = false;
    public int m_iFontStyleSize = 38;
    public string m_FontStylePathName = "Assets/AssetFolder/GUIAsset/Fonts/Msyh/msyhbd.ttf";
    public Font m_SubTileFont = null;
    public Color m_FontStyleColor = new Color32(219, 230, 234, 0xFF);
    public GameObject mSubTilePanel = null;
    public string m_backGroundPrefabPathName = "Assets/PeltaZa_Resources/Projects/Prefabs/UI_effect/UI_2D_subtitle_panel.prefab";
    public string mParentGameObjName = "UIEffectCanvas";
    public SubTitleMode m_SubTitleMode;
    public ShowSubTitleAni m_ContentAniMode = ShowSubTitleAni.NORMAL_TYPE;
    public string m_SubTitleContent = string.Empty;
    /// <summary>
    /// Only a value above zero delays the voice; the default -1 plays it at once.
    /// </summary>
    public float m_VoiceDelay = -1.0f;
    public float m_PrintWordIndexTime;
    public bool m_PauseGameTime = false;
    public Transform AttachTarget;
    public Vector3 AttachOffset;
    public Camera m_camera = null;

    static private List<calrivioOperaSubTitleAction> LIST = new List<calrivioOperaSubTitleAction>();
    bool m_Showing;
    AudioSource m_audioSource = null;
    int m_currentIndex = 0;
    long m_lastShowTime ;

    /// <summary>
    /// Returns 0 as soon as one registered action is showing with m_PauseGameTime set, otherwise 1.
    /// </summary>
    static public float timeScale {
        get {
            foreach (calrivioOperaSubTitleAction action in LIST) {
                if (action.m_Showing && action.m_PauseGameTime)
                    return 0;
            }
            return 1;
        }
    }

    /// <summary>
    /// RequireComponent guarantees an AudioSource here; playOnAwake is turned off so the clip only
    /// starts from Trigger.
    /// </summary>
    void Awake() {
        LIST.Add(this);
        m_audioSource = GetComponent<AudioSource>();
        m_audioSource.playOnAwake = false;
    }

    void OnDestroy() {
        LIST.Remove(this);
    }

    /// <summary>
    /// Passed to Lua as the completion callback, so the showing flag read by timeScale can clear
    /// before the cutscene calls End.
    /// </summary>
    private void EndShowing()
    {
        m_Showing = false;
		if (null != m_audioSource)
		{
			m_audioSource.Stop();
		}
    }

    public override void Trigger(GameObject Actor)
    {
        m_Showing = true;
        m_currentIndex = 0;
        if (null != m_audioSource && null != m_audioSource.clip)
        {
            m_audioSource.time = 0.0f;
            if (m_VoiceDelay > 0.0f)
            {
                m_audioSource.PlayDelayed(m_VoiceDelay);
            }
            else
            {
                m_audioSource.Play();
            }
        }

        if (Application.isPlaying)
        {
            // Falls back to the camera rendering the Opera layer only in play mode, and keeps it
            // for later triggers.
            if (m_camera == null)
            {
                m_camera = CoreUtility.FindSpecificLayerCamera(LayerMask.NameToLayer("Opera"));
            }
            using (LuaFunction m_lua_Show_Sub_Title_Method = LuaHelper.GetGlobalMethod("calrivioOperaSystem.SetSubTitleContent"))
            {
                if(null != m_lua_Show_Sub_Title_Method) {
                    m_lua_Show_Sub_Title_Method.Call(m_SubTitleContent, (int)m_SubTitleMode, (int)m_ContentAniMode, m_PrintWordIndexTime, new System.Action(EndShowing), AttachTarget, AttachOffset, m_camera);
                }
            }
        }
    }

    public override void SetTime(GameObject Actor, float time, float deltaTime)
    {
		
    }

    
	public override void UpdateTime(GameObject Actor, float time, float deltaTime)
	{
		base.UpdateTime(Actor, time, deltaTime);
		// Advances the typed-character index only outside the Playing state and in print-word
		// mode, at most one character per call, once more than m_PrintWordIndexTime seconds of
		// real time have passed since m_lastShowTime.
		if ((CinemaDirector.Cutscene.CutsceneState.Playing != Cutscene.State) && ShowSubTitleAni.PRINT_WORD_TYPE == m_ContentAniMode) {
			if (m_currentIndex < m_SubTitleContent.Length) {
				if ((Time.realtimeSinceStartup - m_lastShowTime) > m_PrintWordIndexTime) {
					m_currentIndex++;
				}
			}
		}
	}

    public override void Stop() {
        base.Stop();
        m_Showing = false;
        m_currentIndex = 0;
    }

    public override void End(GameObject Actor)
    {
        m_Showing = false;
		if (null != m_audioSource)
		{
			m_audioSource.Stop();
		}

        if (Application.isPlaying)
        {
            // Removal is keyed by mode and attach target, the same values given when the subtitle
            // was set.
            using (LuaFunction m_lua_Show_Remove_Sub_Title_Method = LuaHelper.GetGlobalMethod("calrivioOperaSystem.RemoveSubTitleContent"))
            {
                if(null != m_lua_Show_Remove_Sub_Title_Method) {
                    m_lua_Show_Remove_Sub_Title_Method.Call((int)m_SubTitleMode, AttachTarget);
                }
            }
        }
    }
}
