/*
 * Every frame after other updates, this copies the main camera's rotation onto the object so that
 * it always faces the camera.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{

    void LateUpdate()
    {
        if (null == transform)
        {
            return;
        }
        Camera cam = calrivio.CameraController.mainCamera;
        if (null == cam)
        {
            return;
        }

        transform.rotation = cam.transform.rotation * Quaternion.identity;
    }
}
