/*
 * Reparents the actor under the parent object's transform when triggered; Reverse does nothing, so
 * the actor keeps its new parent.
 */
using UnityEngine;
using CinemaDirector.Helpers;


namespace CinemaDirector
{
    [CutsceneItem("Transform", "Set Parent", CutsceneItemGenre.ActorItem)]
    public class SetParent : CinemaActorEvent
    {
        public GameObject parent;

        /// <summary>
        /// Passed to Unity's SetParent: true keeps the actor's world position, false keeps its
        /// local values under the new parent.
        /// </summary>
        public bool worldPositionStays;

        public override void Trigger(GameObject actor)
        {
            if (actor != null)
            {
                actor.transform.SetParent(parent.transform, worldPositionStays);
            }
        }

        public override void Reverse(GameObject actor)
        {
        }
    }
}
