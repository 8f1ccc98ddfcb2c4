/*
 * In each LateUpdate, this object moves to the position of the first enabled camera that clears to
 * skybox or solid colour and passes CoreUtility.MaskTst with this object's layer. Its rotation is
 * left unchanged.
 */
using UnityEngine;

public class ParticleFollowCamera : MonoBehaviour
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
		int particleLayerMask = gameObject.layer;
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
			if (CoreUtility.MaskTst((uint)c.cullingMask, particleLayerMask))
			{
				transform.position = c.transform.position;
				return;
			}
		}
	}
}
