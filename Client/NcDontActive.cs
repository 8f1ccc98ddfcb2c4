/*
 * Destroys its own game object in Awake; OnEnable does nothing.
 */
using UnityEngine;

public class NcDontActive : NcEffectBehaviour
{
	void Awake()
	{
		Destroy(gameObject);
	}
	void OnEnable()
	{
	}
}
