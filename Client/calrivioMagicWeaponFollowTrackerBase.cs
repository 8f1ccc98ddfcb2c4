/*
 * Moves the follower each frame, after updates, toward a point offset from its target in the
 * target's rotation, and switches the follower's animator between stand and move clips. Speed
 * grows with the square of the gap, has a floor, and ramps up gradually. A set override target
 * takes precedence over FollowTarget in both the snap and the per-frame follow. Once standing with
 * a StandOffset, the follower drifts to a rotation-free spot beside the target and stays there
 * until the target moves.
 */
using UnityEngine;


public class calrivioMagicWeaponFollowTrackerBase : IRecyclableComponent
{
    public enum DirectionType
    {
        None = 0,
        AlignToTarget = 1,
        FaceToTarget = 2,
        FaceToCamera = 3,
    } 
    //------------------------------------------------------------------------------------------
    public DirectionType m_DirectionType;
    
    public Transform FollowTarget = null;  //follow this one
    public Transform overrideFollowTarget { set { m_OverrideFollowTarget = value; } }
    public Animator FollowerAnimator = null;//跟随者动画
    public Vector3 FollowOffset = Vector3.zero;  //offset from target
    public Vector3 StandOffset = Vector3.zero;  //offset from target
    public float MoveSpeed = 8f;
    public float OutDistance = 3f;  //如果和follow target距离太远，则快速移动
    public string StandAnim = "stand";
    public string MoveAnim = "run";
    ////////////////////////////////////////////////////////////////////////////////////////
    public void AlignTargetOffsetPosition()
    {
        // Snaps straight to the offset point and records it, so the standing check in LateUpdate
        // sees no target movement.
        Transform follow = m_OverrideFollowTarget ?? FollowTarget;
        if (null == follow) return;
        Vector3 tgtPos = follow.position + follow.rotation * FollowOffset;

        transform.position = tgtPos;
        m_lastTargetPosition = tgtPos;
    }
    protected override void OnRecycle()
    {
        base.OnRecycle();
        // Clears the stand timer and both targets so a reused instance starts idle.
        m_LastStandTime = -1;
        FollowTarget = null;
        m_OverrideFollowTarget = null;
    }
    protected Transform m_OverrideFollowTarget = null;
    protected bool m_isStanding = false; //是否是趋于停止状态
    protected Camera m_cachedFaceToCamera;
    protected float m_LastStandTime = -1f;
    protected Vector3 m_lastTargetPosition = Vector3.zero;

    protected float m_accSpeed = 16.0f; //用于加速
    protected float m_lastMoveSpeed = 6.0f; //用于加速
    private void LateUpdate()
    {
        if (m_DirectionType == DirectionType.FaceToCamera)
        {
            if (null == m_cachedFaceToCamera)
            {
                // Tries a Depth-clearing camera on this layer first, then a Skybox one, and caches
                // whichever is found.
                m_cachedFaceToCamera = CoreUtility.FindCameraForLayerAndClearFlags(gameObject.layer, CameraClearFlags.Depth);
                if(null == m_cachedFaceToCamera)
                {
                    m_cachedFaceToCamera = CoreUtility.FindCameraForLayerAndClearFlags(gameObject.layer, CameraClearFlags.Skybox);
                }
                
            }
            if (null == m_cachedFaceToCamera)
            {
                // With no camera, the whole follow step is skipped for this frame.
                return;
            }
            Vector3 camPos = m_cachedFaceToCamera.transform.position;
            // Flattening to the follower's height keeps the turn to yaw only.
            camPos.y = transform.position.y;

            transform.LookAt(camPos, Vector3.up);
        }
		Transform finalFollowTarget = m_OverrideFollowTarget ?? FollowTarget;
        if (null == finalFollowTarget) return;
		// Unscaled time keeps following when timeScale is zero.
		float time = Time.unscaledTime;
        if (MoveSpeed <= 0)
        {
            // This overwrites the field, so the speed stays at 3 afterwards.
            MoveSpeed = 3f;
        }
        Vector3 curPos = transform.position;
        Vector3 tgtPos = finalFollowTarget.position + finalFollowTarget.rotation * FollowOffset;
        Vector3 deltaVec = tgtPos - curPos;
        float dis = deltaVec.magnitude;
        // stand for point
        if (dis < 0.1f && (!m_isStanding || Vector3.zero == StandOffset))
        {
            if (m_LastStandTime < 0)
                m_LastStandTime = time;
            else if ((time - m_LastStandTime) > 0.5f)
            {
                m_isStanding = true;
                if (null != FollowerAnimator && !string.IsNullOrEmpty(StandAnim))
                {
                    if(!FollowerAnimator.GetCurrentAnimatorStateInfo(0).IsName(StandAnim))
                        FollowerAnimator.CrossFade(StandAnim, 0.1f);
                }
            }
            // Resets the ramp base so the next move accelerates from 6.
            m_lastMoveSpeed = 6.0f;
            return;
        }
        if (Vector3.zero != StandOffset)
        {
            if (m_isStanding)
            {
                Vector3 standTgt = finalFollowTarget.position + StandOffset;
                deltaVec = standTgt - curPos;
                dis = deltaVec.magnitude;
                if (dis > 0.1f)
                {
                    Vector3 dir = deltaVec.normalized;
                    // For example, with MoveSpeed 8, OutDistance 3 and a gap of 1, the speed is
                    // 8*0.8*1/3, about 2.13. The floor on the next line raises it to 4.
                    float ls = MoveSpeed * (0.8f * dis * dis / OutDistance);
                    ls = Mathf.Max(ls, 0.5f * MoveSpeed);
                    Vector3 dV = dir * ls * Time.unscaledDeltaTime;
                    float len = dV.magnitude;
                    // Landing exactly on the spot avoids overshooting it.
                    if (len > dis)
                    {
                        transform.position = standTgt;
                    }
                    else
                    {
                        transform.position += dV;
                    }

                }
                float tgtDis = Vector3.Distance(m_lastTargetPosition, tgtPos);
                // The follower stays at its stand spot until the follow point has moved 0.01 or
                // more since it was last recorded.
                if (tgtDis < 0.01f)
                {
                    return;
                }
            }
        }
        {
            deltaVec = tgtPos - transform.position;
            dis = deltaVec.magnitude;
            m_isStanding = false;
            // This is the transition from standing (or waiting to stand) to moving. It plays the
            // move clip once.
            if (m_LastStandTime > 0.0f)
            {
                m_LastStandTime = -1;
                if (null != FollowerAnimator && !string.IsNullOrEmpty(MoveAnim))
                {
                    FollowerAnimator.CrossFade(MoveAnim, 0.1f);
                }
            }
            Vector3 dstDir = deltaVec.normalized;
            float delDis = MoveSpeed * (0.8f * dis * dis / OutDistance);
            // For example, with a gap of 3 the raw speed is 8*0.8*9/3 = 19.2. With a last speed of
            // 6 and a frame time of 0.02, that is capped to 6 + 16*0.02 = 6.32. The cap applies
            // only to gaps under 36 units, so larger gaps jump to full speed.
            if (dis < 6 * 6 && delDis > m_lastMoveSpeed)
            {
                float newSpd = m_lastMoveSpeed + m_accSpeed * Time.unscaledDeltaTime;
                if (delDis > newSpd)
                {
                    delDis = newSpd;
                }
            }
            delDis = Mathf.Max(delDis, 0.5f * MoveSpeed);
            m_lastMoveSpeed = delDis;
            Vector3 delV = dstDir * delDis * Time.unscaledDeltaTime;
            float delVDis = delV.magnitude;
            if (delVDis > dis)
            {
                transform.position = tgtPos;
            }
            else
            {
                transform.position += delV;
            }
            // Recorded here so the standing check can detect when the target moves.
            m_lastTargetPosition = tgtPos;

            //面朝目标
            if (m_DirectionType == DirectionType.AlignToTarget)
            {
                Vector3 aV = finalFollowTarget.forward;
                // Zeroing y keeps the follower level while it copies the target's heading.
                aV.y = 0;
                transform.forward = aV;
            }
            else if(m_DirectionType == DirectionType.FaceToTarget)
            {
                Vector3 tempVec = finalFollowTarget.position;
                tempVec.y = transform.position.y;
                transform.LookAt(tempVec, Vector3.up);
            }
        }
    }
}
