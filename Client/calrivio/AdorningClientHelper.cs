/*
 * Forwards scene-loading queries and load control to the IAdorningClient held in the public static
 * Instance field. Each method checks Instance first; when it is null the method logs an error and
 * falls back to a neutral result instead of throwing. The fallbacks are false for IsAdorningScene,
 * 1.0 for GetLoadProgress, and no action for the void calls. Instance has to be assigned by
 * outside code before these calls do anything.
 */
using UnityEngine;

namespace calrivio
{
    public class AdorningClientHelper
    {
        /// <summary>
        /// Shared by every method here; while it stays null, each call only logs and returns its
        /// fallback.
        /// </summary>
        public static IAdorningClient Instance;

        public static bool IsAdorningScene()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.IsAdorningScene (error) : Invalid Instance.");
                return false;
            }

            return Instance.IsAdorningScene();
        }

        public static float GetLoadProgress()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.GetLoadProgress (error) : Invalid Instance.");
                // Reporting 1.0 means loading looks complete, so a caller that polls until
                // progress reaches 1 does not wait forever when no client exists.
                return 1.0f;
            }

            return Instance.GetLoadProgress();
        }

        public static void CleanLoadProgress()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.CleanLoadProgress (error) : Invalid Instance.");
                return;
            }

            Instance.CleanLoadProgress();
        }

        public static void PauseLoad()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.PauseLoad (error) : Invalid Instance.");
                return;
            }
            Instance.PauseLoad();
        }

        public static void ResumeLoad()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.ResumeLoad (error) : Invalid Instance.");
                return;
            }
            Instance.ResumeLoad();
        }

        public static void BeginLoadScene()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.BeginLoadScene (error) : Invalid Instance.");
                return;
            }
            Instance.BeginLoadScene();
        }

        public static void SceneLoaded()
        {
            if (Instance == null)
            {
                Debug.LogError("AdorningClientHelper.SceneLoaded (error) : Invalid Instance.");
                return;
            }
            Instance.SceneLoaded();
        }
    }
}
