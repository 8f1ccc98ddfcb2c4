/*
 * Static forwarding layer over an IRocketEffect held in Instance, which other code must assign
 * before use. The replay, recycle and exhibit calls guard against a null Instance by logging an
 * error and returning, with IsExhibit reporting false. The tracker-binding and action-camera calls
 * forward without any check.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class RocketEffectHelper
    {
        /// <summary>
        /// Starts null; until it is assigned, the guarded methods only log an error and the
        /// unguarded ones throw NullReferenceException.
        /// </summary>
        public static IRocketEffect Instance = null;

        public static void SetReplayEffect(GameObject obj)
        {
            if (Instance == null)
            {
                Debug.LogError("RocketEffectHelper.SetReplayEffect (error) : Invalid Instance.");
                return;
            }
            Instance.SetReplayEffect(obj);
        }

        public static void RunReplayEffect(GameObject obj)
        {
            if (Instance == null)
            {
                Debug.LogError("RocketEffectHelper.RunReplayEffect (error) : Invalid Instance.");
                return;
            }
            Instance.RunReplayEffect(obj);
        }

        public static void OnRecycleExternalPlugins(GameObject obj)
        {
            if (Instance == null)
            {
                Debug.LogError("RocketEffectHelper.OnRecycleExternalPlugins (error) : Invalid Instance.");
                return;
            }
            Instance.OnRecycleExternalPlugins(obj);
        }

        public static bool IsExhibit(Renderer render)
        {
            if (Instance == null)
            {
                Debug.LogError("RocketEffectHelper.IsExhibit (error) : Invalid Instance.");
                // False is the fallback when there is no Instance, so a caller cannot tell a
                // renderer that is not an exhibit from a missing Instance.
                return false;
            }
            return Instance.IsExhibit(render);
        }

        public static void BindEffectTrackerAndStart(EntityEffectTrigger trigger, GameObject effect, EffectOptionParameter opt)
        {
            // No null check here or in the four methods below, so Instance must already be set or
            // the call throws NullReferenceException.
            Instance.BindEffectTrackerAndStart(trigger, effect, opt);
        }

        public static void StartActionCameraFrame(EntityEffectTrigger trigger)
        {
            Instance.StartActionCameraFrame(trigger);
        }

        public static void StopActionCameraFrame(EntityEffectTrigger trigger)
        {
            Instance.StopActionCameraFrame(trigger);
        }

        public static void FreezeActionCameraFrame(EntityEffectTrigger trigger)
        {
            Instance.FreezeActionCameraFrame(trigger);
        }

        public static void RebindEffects(List<EntityEffectTrigger> triggers)
        {
            Instance.RebindEffects(triggers);
        }
    }
}
