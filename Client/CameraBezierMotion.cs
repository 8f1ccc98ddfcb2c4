/*
 * Moves a camera transform along a curve track while a cutscene plays. Trigger, each time update
 * and End sample the track at the action's local time, converted to milliseconds. The camera is
 * placed at the sampled position and turned to face along the sampled direction. Nothing moves
 * unless the cutscene is playing or preview-playing, and SetTime is empty, so scrubbing a stopped
 * cutscene leaves the camera where it is.
 */
using UnityEngine;
using CinemaDirector;
using GAMESTORY;
using Genre = CinemaDirector.CutsceneItemGenre;

[CutsceneItem("PlayStory", "Camera Bezier motion ", CutsceneItemGenre.ActorItem, CutsceneItemGenre.GlobalItem)]
public class CameraBezierMotion : CinemaActorAction
{
    //补间使用的摄像机，同时只能控制
    [SerializeField]
    Transform m_CameraObject;
    
   
   

    /// <summary>
    /// A track id of 0 disables the motion; Playing_UpdatePathTime checks it before any lookup.
    /// </summary>
    [SerializeField]
    int mTrackId;
    public override void Initialize()
    {

        base.Initialize();
    }

    public override void Trigger(GameObject Actor)
    {
        if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            Playing_UpdatePathTime(0);
        }
    }

    public override void End(GameObject Actor)
    {
        
        //播放到结束时间
        if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            // Snaps to the final pose, so the camera ends at the track's end point even when the
            // last UpdateTime fell short of Duration.
            Playing_UpdatePathTime(Duration);
        }
    }

    private void Playing_UpdatePathTime(float time)
    {
        
        if (mTrackId != 0 && m_CameraObject != null)
        {
            // The curve manager takes milliseconds, so 1.5 s into the action samples the track at
            // 1500.
            PSCurveInfo curveInfo = PlayStoryCurveManager.inst.getCurveInfoFromCurveTrackTime(mTrackId, time*1000);
            m_CameraObject.transform.position = curveInfo.pos;
            float yAngle = 0f, xAngle = 0;
            PlayStoryCurveManager.inst.changeDirToAngle(curveInfo.dir, ref yAngle, ref xAngle);
            // Roll is fixed at zero, so the camera never tilts sideways whatever the curve
            // direction is.
            m_CameraObject.transform.rotation = Quaternion.Euler(xAngle,yAngle,0);
        }
    }

    public override void UpdateTime(GameObject Actor, float time, float deltaTime)
    {
        base.UpdateTime(Actor, time, deltaTime);
        if (Cutscene.State == Cutscene.CutsceneState.Playing || Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            Playing_UpdatePathTime(time);
        }

    }

    public override void SetTime(GameObject Actor, float time, float deltaTime)
    {
    }
}
