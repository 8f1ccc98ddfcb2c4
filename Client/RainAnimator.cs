/*
 * While the static on flag is set, each frame advances a 32-frame splash flipbook offset and a
 * slowly rising wave offset.
 */
using UnityEngine;

public class RainAnimator : MonoBehaviour
{


	public static bool on = false;
	public float framesPerSecond = 16;
	public float splashesSpeed = 1;
	public float waveSpeed = 1;

	public void Start()
	{
		on = true;
	}

	public void Update()
	{
		if (on)
		{
			int index = (int)(Time.time * framesPerSecond * splashesSpeed);
			index = index % 32;

			// At Time.time 3 with 16 fps and speed 1, the index is 48 % 32 = 16, so the offset is
			// 0.5.
			float uOffset = index / 32.0f;
			GetComponent<Renderer>().material.SetFloat("_SplashesUOffset", uOffset);

			GetComponent<Renderer>().material.SetFloat("_WaveOffset", Time.time * waveSpeed * 0.01f);
		}
	}
}
