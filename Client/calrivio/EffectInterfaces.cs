/*
 * Declares effect contracts. The first is an effect helper that replays and recycles effect
 * objects and binds trackers to effect triggers. The same helper also starts, stops and freezes
 * action camera frames for a trigger. The second is a tracker tied to an entity, a caster and a
 * body part.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public interface IRocketEffect
    {
        void SetReplayEffect(GameObject obj);
        void RunReplayEffect(GameObject obj);
        void OnRecycleExternalPlugins(GameObject obj);
        bool IsExhibit(Renderer render);
        void BindEffectTrackerAndStart(EntityEffectTrigger trigger, GameObject effect, EffectOptionParameter opt);
        void StartActionCameraFrame(EntityEffectTrigger trigger);
        void StopActionCameraFrame(EntityEffectTrigger trigger);
        void FreezeActionCameraFrame(EntityEffectTrigger trigger);
        void RebindEffects(List<EntityEffectTrigger> triggers);
    }

    public interface ISDEntityEffectTracker
    {
        int DestroyEvent { get; }
        object userData { get; }
        long TrackID { get; }
        long casterID { get; set; }
        long EntityID { get; set; }
        EntityBodyPart bodyPart { get; set; }
        GameObject gameObject { get; }
        Transform transform { get; }

        /// <summary>
        /// When a caller omits them, destroyTime defaults to 0.2 and smoothHide to true.
        /// </summary>
        void DestroyEffect(bool autoDestruct, float destroyTime = 0.2f, bool smoothHide = true);
        long MakeTrackID();
    }
}
