/*
 * Moves the base target position by a random offset within MinOffset to MaxOffset, turned by the
 * target rotation. Awake fills a pool of MaxCount offsets. TargetPosition keeps a single offset
 * when MaxCount is 1, picks from the pool when it is above 1 and rolls a new offset when it is 0.
 * The choice changes at most once per SleepTime.
 */
using UnityEngine;
using calrivio;

public class SDRandomTarget : SDEffectTarget
{
	public Vector3 MinOffset;
	public Vector3 MaxOffset;

	public int MaxCount = 1;

	[HideInInspector]
	public System.Collections.Generic.List<Vector3> RandomOffset = new System.Collections.Generic.List<Vector3>();

	public float SleepTime;
	public Vector3 LastRandomValue;
	protected float LastRandomTime;

	public void Awake()
	{
		LastRandomValue = Vector3.zero;
		if (MaxCount > 0)
		{
			for (int i = 0; i < MaxCount; ++i)
			{
				RandomOffset.Add(new Vector3(Random.Range(MinOffset.x, MaxOffset.x), Random.Range(MinOffset.y, MaxOffset.y), Random.Range(MinOffset.z, MaxOffset.z)));
			}
			if (MaxCount == 1)
			{
				LastRandomValue = RandomOffset[0];
			}
		}
	}

	public override Vector3 TargetPosition(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
	{
		var targetPos = base.TargetPosition(bodyPart, node);
		var randomPos = LastRandomValue;

		if (MaxCount > 1)
		{
			// Example: a SleepTime of 0.5 keeps the same offset until more than 0.5 s have passed
			// since the last pick.
			if (Time.time - LastRandomTime > SleepTime)
			{
				randomPos = RandomOffset[Random.Range(0, RandomOffset.Count)];
				LastRandomValue = randomPos;
				LastRandomTime = Time.time;
			}
		}
		else if (MaxCount == 0)
		{
			if (Time.time - LastRandomTime > SleepTime)
			{
				randomPos = new Vector3(Random.Range(MinOffset.x, MaxOffset.x), Random.Range(MinOffset.y, MaxOffset.y), Random.Range(MinOffset.z, MaxOffset.z));
				LastRandomValue = randomPos;
				LastRandomTime = Time.time;
			}
		}


		return targetPos + TargetRotation(bodyPart, node) * randomPos;
	}
}
