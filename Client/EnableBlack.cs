/*
 * Covers the screen with a black GUITexture during a cutscene. Awake finds or creates the texture
 * on its own game object, initially hidden. Trigger shows it at the current screen size, and End
 * hides it again.
 */
using UnityEngine;
using CinemaDirector;
using CinemaDirector.Helpers;

[CutsceneItem("Game Object", "Enable to Black", CutsceneItemGenre.GlobalItem)]
public class EnableBlack : CinemaGlobalAction,IRevertable
{
    private GUITexture m_Texture;
    [SerializeField]
    private RevertMode editorRevertMode;
    [SerializeField]
    private RevertMode runtimeRevertMode;
    
    /// <summary>
    /// Caches no state: the result is null whatever the revert modes are set to.
    /// </summary>
    public CinemaDirector.Helpers.RevertInfo[] CacheState()
    {
        return null;
    }

    private void Awake()
    {
        m_Texture = gameObject.GetComponent<GUITexture>();
        if (m_Texture == null)
        {
            // Only a newly added texture is configured here; an existing GUITexture keeps its own
            // settings until Trigger runs.
            m_Texture = gameObject.AddComponent<GUITexture>();
            gameObject.transform.position = new Vector3(0, 0, 0);
            gameObject.transform.localScale = new Vector3(100f, 100f, 100f);
            m_Texture.texture = new Texture2D(1, 1);
            m_Texture.enabled = false;
            // The inset uses the screen size at Awake; Trigger recomputes it so a later resolution
            // change is still covered.
            m_Texture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            m_Texture.color = Color.black;
            gameObject.SetActive(true);
        }
    }

    public override void Trigger()
    {
        if (m_Texture != null)
        {
            m_Texture.enabled = true;
            // Supplies a 1x1 texture if the existing one has none, so the black tint has something
            // to draw on.
            if (m_Texture.texture == null)
            {
                m_Texture.texture = new Texture2D(1, 1);
            }
            m_Texture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            m_Texture.color = Color.black;
        }
    }

    public CinemaDirector.RevertMode EditorRevertMode
    {
        get
        {
            return editorRevertMode;
        }
        set
        {
            editorRevertMode = value;
        }
    }

    public CinemaDirector.RevertMode RuntimeRevertMode
    {
        get
        {
            return runtimeRevertMode;
        }
        set
        {
            runtimeRevertMode = value;
        }
    }

    public override void End()
    {
        if (m_Texture != null)
        {
            m_Texture.enabled = false;
        }
    }
}
