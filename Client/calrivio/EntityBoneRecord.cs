/*
 * Holds one bone Transform per common virtual node, indexed by node number, and returns them by
 * index.
 */
using UnityEngine;


using calrivio;

namespace calrivio
{
    public class EntityBoneRecord : IEntityBoneRecord
    {
		public Transform[] EntityBodyPartBone;

	    public void Reset()
	    {
		    // Allocates only when null, so bones already assigned survive repeated resets.
		    if (EntityBodyPartBone == null)
		    {
			    EntityBodyPartBone = new Transform[EntityUtil.CommonVirtualNodeName.Length];
		    }
	    }

		override public Transform getEntityBodyPartBone(int index)
		{
			// No array yet, or an index at or past its length, gives null.
			if (EntityBodyPartBone == null || EntityBodyPartBone.Length <= index)
			{
				return null;
			}
			return EntityBodyPartBone[index];
		}
    }
}
