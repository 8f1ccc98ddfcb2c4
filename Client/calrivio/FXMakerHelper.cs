/*
 * Forwards IsActive to the static IFXMaker Instance; when Instance is null it logs an error and
 * returns false.
 */
using UnityEngine;

namespace calrivio
{
    public class FXMakerHelper
    {
        public static IFXMaker Instance = null;

        public static bool IsActive()
        {
            if (Instance == null)
            {
                Debug.LogError("FXMakerHelper.IsActive (error): Invalid Instance.");
                return false;
            }
            return Instance.IsActive();
        }
    }
}
