/*
 * Plain data holders: a named bind of a transform to an avatar, a hidden object's hide state and
 * position, and a hidden body part's position.
 */
using UnityEngine;

namespace calrivio
{
	public class AvatarBindRecord
	{
		public EntityAvatarComponent avatar;
		public Transform trans;
		public string bindName = "";
	}
	
	public class GameObjectHideRecord
	{
		public bool bValid = false;
		public bool bHided = false;
		public float startHideTime = 0;
		public Vector3 localPosition = Vector3.zero;
	}
	
	public class BodyPartHideRecord
	{
		public EntityBodyPart bodyPart = EntityBodyPart.Skeleton;
		public Vector3 localPosition = Vector3.zero;
		public int delayCallId = 0;
	}
}
