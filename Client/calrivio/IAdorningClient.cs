/*
 * Declares a scene loader contract with a progress read and reset, pause and resume, and begin and
 * loaded notifications.
 */
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    //For calrivio-Base.Adorn.AdorningClient.cs
    public interface IAdorningClient
    {
        bool IsAdorningScene();
        float GetLoadProgress();
        void CleanLoadProgress();
        void PauseLoad();
        void ResumeLoad();
        void BeginLoadScene();
        void SceneLoaded();
    }
}
