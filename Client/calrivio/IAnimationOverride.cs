/*
 * Declares an animator override: Init takes the Animator, a replay callback and an entity id, and
 * states then play by name hash and layer.
 */
using System;
using UnityEngine;



namespace calrivio
{
    public interface IAnimationOverride
    {
        GameObject gameObject { get; }

        // init once at unspay
        bool Init(Animator animator, Action<PlayStateInfo> funcReplay, long entityid);

        bool IsOverrideAnim(int hash);

        void PlayState(int stateNameHash, float transitionTime, float offsetTime, int layer, bool playing);

        void ClearAllAnimtions();
    }
}
