/*
 * Supplies an effect target position for debugging: if another target is set as Agent, the query
 * is forwarded to it; otherwise its own position is returned with random jitter. Awake and
 * OnDestroy keep a static reference to the latest instance.
 */
using DG.Tweening;
using UnityEngine;
using calrivio;

public class SDEffectDebugTarget : SDEffectTarget
{
    public static SDEffectDebugTarget Me = null;

    public SDEffectTarget Agent;

    public Vector3 RandomOffset;

    public override Vector3 TargetPosition( EntityBodyPart bodyPart , EntityTargetVirtualNodeEnum node )
    {
        if( null != Agent && Agent != this )
        {
            return Agent.TargetPosition(bodyPart,node);
        }
        // Each axis is drawn separately within ±RandomOffset, e.g. (0.5,0,0) varies x by up to
        // half a metre and leaves y and z fixed.
        return transform.position + new Vector3(Random.Range(-RandomOffset.x,RandomOffset.x), Random.Range(-RandomOffset.y,RandomOffset.y), Random.Range(-RandomOffset.z,RandomOffset.z));
    }

    public void Awake()
    {
        Me = this;
    }

    public void OnDestroy()
    {
        Me = null;
    }
}
