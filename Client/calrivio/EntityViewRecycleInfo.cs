/*
 * Plain data record pairing an entity view with its parent transform, destroy time, ResID and
 * HighModel flag.
 */
using UnityEngine;

namespace calrivio
{
	public class EntityViewRecycleInfo
	{
		public IEntityViewComponent view;

		public Transform parent;

		public float destroyTime;

		public int ResID;

		public bool HighModel;
	}
}
