/*
 * Declares a camera mode's update of a camera transform and of an audio listener.
 */
using UnityEngine;

namespace calrivio
{
    public interface CameraFrame
    {
        CameraMode Mode { get; }
        Vector3 FocusPosition { get; }

        void UpdateCamera(Transform camera, float deltaTime = 0f);
        void UpdateAudioListener(Transform audioListener);
    }
}
