/*
 * In each LateUpdate, this object copies the position and rotation of the first enabled camera
 * that clears to skybox or solid colour and passes CoreUtility.MaskTst with this object's layer.
 */
using UnityEngine;

public class RainFollowCamera : MonoBehaviour
{
    void Start()
	{	
	}

    // Update is called once per frame
    void Update()
    {
    }

	void LateUpdate()
	{
		int rainLayerMask = gameObject.layer;
		foreach (Camera c in Camera.allCameras)
		{
			if (!c.enabled)
			{
				continue;
			}
			if (c.clearFlags != CameraClearFlags.Skybox && c.clearFlags != CameraClearFlags.SolidColor)
			{
				continue;
			}
			if (CoreUtility.MaskTst((uint)c.cullingMask, rainLayerMask))
			{
				transform.position = c.transform.position;
				transform.eulerAngles = c.transform.eulerAngles;
				return;
			}
		}
	}

}
