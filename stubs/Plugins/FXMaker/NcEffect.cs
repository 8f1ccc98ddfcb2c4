// Stand-in for FXMaker (Nc*/Ns*/Ncx* effect scripts, global namespace): effect behaviours, timers, auto-destruct and helpers, written from the project's calls.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    protected bool m_bReplayState;

    public bool replayState { get { return m_bReplayState; } }

    public static float GetEngineTime() { return Time.time; }
    public static float GetEngineDeltaTime() { return Time.deltaTime; }

    public virtual void OnSetReplayState() { m_bReplayState = true; }
    public virtual void OnResetReplayStage(bool bClearOldParticle) { }
    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { }
    public virtual void OnSetActiveRecursively(bool bActive) { }
    public virtual void OnRecycle() { }
    protected virtual void OnDestroy() { }

    protected static void SetActiveRecursively(GameObject target, bool bActive) { NsEffectManager.SetActiveRecursively(target, bActive); }
}

/// <summary>Time measured from Start in engine time.</summary>
public class NcTimerTool
{
    float m_fStartTime;

    public void Start() { m_fStartTime = NcEffectBehaviour.GetEngineTime(); }
    public float GetTime() { return NcEffectBehaviour.GetEngineTime() - m_fStartTime; }
    public void Reset(float fElapsedTime) { m_fStartTime = NcEffectBehaviour.GetEngineTime() - fElapsedTime; }
}

public class NcEffectAniBehaviour : NcEffectBehaviour
{
    protected NcTimerTool m_Timer;
    protected bool m_bEndAnimation;

    protected void InitAnimationTimer()
    {
        if (m_Timer == null) m_Timer = new NcTimerTool();
        m_bEndAnimation = false;
        m_Timer.Start();
    }

    public bool IsStartAnimation() { return m_Timer != null; }
    public bool IsEndAnimation() { return m_bEndAnimation; }
    protected void OnEndAnimation() { m_bEndAnimation = true; }

    public virtual void ResetAnimation()
    {
        m_bEndAnimation = false;
        if (m_Timer != null) m_Timer.Reset(0f);
    }
}

/// <summary>Destroys its GameObject (or deactivates it in replay state) when its life time and smooth destroy time are over.</summary>
public class NcAutoDestruct : NcEffectBehaviour
{
    public float m_fLifeTime = 2f;
    public float m_fSmoothDestroyTime;
    public bool m_bSmoothHide = true;
    public bool m_bMeshFilterOnlySmoothHide;
    float m_fStartTime = -1f;

    public static NcAutoDestruct CreateAutoDestruct(GameObject baseGameObject, float fLifeTime, float fDestroyTime, bool bSmoothHide, bool bMeshFilterOnlySmoothHide)
    {
        NcAutoDestruct ad = baseGameObject.AddComponent<NcAutoDestruct>();
        ad.m_fLifeTime = fLifeTime;
        ad.m_fSmoothDestroyTime = fDestroyTime;
        ad.m_bSmoothHide = bSmoothHide;
        ad.m_bMeshFilterOnlySmoothHide = bMeshFilterOnlySmoothHide;
        return ad;
    }

    public override void OnResetReplayStage(bool bClearOldParticle) { m_fStartTime = GetEngineTime(); }

    /// <summary>
    /// No fading happens in this stub: m_bSmoothHide and m_bMeshFilterOnlySmoothHide are stored but
    /// not read. The object is simply removed once life time plus smooth destroy time has passed.
    /// In FXMaker, the smooth destroy time is spent fading the renderers out.
    /// </summary>
    void Update()
    {
        if (m_fStartTime < 0f) m_fStartTime = GetEngineTime();
        if (m_fLifeTime <= 0f || GetEngineTime() < m_fStartTime + m_fLifeTime + m_fSmoothDestroyTime) return;
        if (m_bReplayState) SetActiveRecursively(gameObject, false);
        else Destroy(gameObject);
    }
}

/// <summary>Deactivates its GameObject when its life time and smooth destroy time are over.</summary>
public class NcAutoDeactive : NcEffectBehaviour
{
    public float m_fLifeTime = 2f;
    public float m_fSmoothDestroyTime;
    float m_fStartTime = -1f;

    void OnEnable() { m_fStartTime = GetEngineTime(); }

    void Update()
    {
        if (m_fStartTime < 0f) m_fStartTime = GetEngineTime();
        if (m_fLifeTime > 0f && GetEngineTime() >= m_fStartTime + m_fLifeTime + m_fSmoothDestroyTime) SetActiveRecursively(gameObject, false);
    }
}

public class NcBillboard : NcEffectBehaviour
{
    public enum AXIS { X, Y, Z }
}

public static class NsEffectManager
{
    public static void SetActiveRecursively(GameObject target, bool bActive)
    {
        if (target == null) return;
        foreach (NcEffectBehaviour eff in target.GetComponentsInChildren<NcEffectBehaviour>(true)) eff.OnSetActiveRecursively(bActive);
        target.SetActive(bActive);
    }

    public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
    {
        if (target == null) return;
        foreach (NcEffectBehaviour eff in target.GetComponentsInChildren<NcEffectBehaviour>(true)) eff.OnUpdateEffectSpeed(fSpeedRate, true);
    }
}

public class NcDrawFpsRect : MonoBehaviour
{
    public Rect startRect = new Rect(0f, 0f, 75f, 50f);
}

public interface INcxMaterialModifier
{
}

/// <summary>Fades the AudioSource on its GameObject in to maxVolume, and out (then stops it) on FadeOut.</summary>
public class NcxAudioFade : MonoBehaviour, calrivio.IAudioFade
{
    public float fadeInTime;
    public float fadeOutTime { get; set; }
    public float maxVolume = 1f;
    float m_fStart = -1f, m_fOutStart = -1f;

    public static NcxAudioFade Create(GameObject go, float fadeInTime, float fadeOutTime, float maxVolume)
    {
        NcxAudioFade f = go.AddComponent<NcxAudioFade>();
        f.fadeInTime = fadeInTime;
        f.fadeOutTime = fadeOutTime;
        f.maxVolume = maxVolume;
        return f;
    }

    public void FadeOut() { m_fOutStart = Time.time; }

    void Update()
    {
        AudioSource src = GetComponent<AudioSource>();
        if (src == null) return;
        if (m_fStart < 0f) m_fStart = Time.time;
        float v = fadeInTime > 0f ? maxVolume * Mathf.Clamp01((Time.time - m_fStart) / fadeInTime) : maxVolume;
        if (m_fOutStart >= 0f)
        {
            float k = fadeOutTime > 0f ? 1f - Mathf.Clamp01((Time.time - m_fOutStart) / fadeOutTime) : 0f;
            v *= k;
            if (k <= 0f) src.Stop();
        }
        src.volume = v;
    }
}

public static class NcxCameraShake
{
    /// <summary>Summed position (x,y,z) and rotation (x,y,z) offsets of the running shakes; none run here.</summary>
    public static float[] GetAllShakeResult(Vector3 focusPos) { return new float[6]; }
}

public static class NcxTimeScale
{
    public static float timeScale = 1f;
}
