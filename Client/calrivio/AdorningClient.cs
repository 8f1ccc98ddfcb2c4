/*
 * Adapts the static AdorningManager to IAdorningClient: it reports whether an instance exists and
 * forwards pause, resume and progress. BeginLoadScene clears LoadingInited and SceneLoaded, and
 * SceneLoaded sets the latter again.
 */
using UnityEngine;

namespace calrivio
{
    public class AdorningClient : IAdorningClient
    {
        public AdorningClient()
        {

        }

        public bool IsAdorningScene()
        {
            return AdorningManager.Me != null;
        }

        /// <summary>
        /// Progress is 0 until SceneLoaded is set and 1 if the scene loaded without a manager
        /// instance; otherwise the manager reports it.
        /// </summary>
        public float GetLoadProgress()
        {
            if(!AdorningManager.SceneLoaded)
            {
                return 0.0f;
            }

            if(!AdorningManager.Me)
            {
                return 1.0f;
            }

            return AdorningManager.Me.GetLoadProgress();
        }

        public void CleanLoadProgress()
        {
            if(AdorningManager.Me == null)
            {
                return;
            }

            AdorningManager.Me.ClearLoadProgress();
        }

        public void PauseLoad()
        {
            AdorningManager.Pause();
        }

        public void ResumeLoad()
        {
            AdorningManager.Resume();
        }

        public void BeginLoadScene()
        {
            AdorningManager.LoadingInited = false;
            AdorningManager.SceneLoaded = false;
        }

        public void SceneLoaded()
        {
            AdorningManager.SceneLoaded = true;
        }
    }
}
