/*
 * Every frame, the rain particle lifetime is set to 1 second. Quality level 0 deactivates the
 * rain. Levels 1 and 2 emit 500 particles per second, capped at 500, and any other level emits
 * 1000, capped at 1000.
 */
using UnityEngine;

public class Rain : MonoBehaviour
{
	public GameObject rain;
	
	void Start()
	{
	}
	
    // Update is called once per frame
    void Update()
    {		
		ParticleSystem ps = rain.GetComponent<ParticleSystem>();		
		// These module structs write through to the particle system, so setting their properties
		// takes effect without assigning them back.
		ParticleSystem.EmissionModule em = ps.emission;
		ParticleSystem.MainModule ma = ps.main;
		
		ma.startLifetime = 1.0f;

		if (calrivio.GlobalQualitySettings.qualityLevel == 0)
		{
			if (rain.activeSelf)
            {
                rain.SetActive(false);
            }
		}
		else
		{
			if (!rain.activeSelf)
            {
                rain.SetActive(true);
            }

            if (calrivio.GlobalQualitySettings.qualityLevel == 1)
			{
				em.rateOverTime = 500.0f;
				ma.maxParticles = 500;
			}
			else if (calrivio.GlobalQualitySettings.qualityLevel == 2)
			{
				em.rateOverTime = 500.0f;
				ma.maxParticles = 500;
			}
			else
			{
				em.rateOverTime = 1000.0f;
				ma.maxParticles = 1000;
			}
		}
    }
}
