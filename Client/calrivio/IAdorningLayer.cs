/*
 * Contract for a layer with start, per-update, stop-update and pause/resume hooks, plus an update
 * interval and last-update time.
 */
using UnityEngine;

namespace calrivio
{
    public interface IAdorningLayer
    {
        float UpdateInterval { get; }

        float LastUpdateTime { get; set; }

        void StartAdorning();

        void UpdateAdorning(Vector3 viewPos);

        void UpdateStopAdorning();

        void OnGamePause();

        void OnGameResume();
    }
}
