/*
 * MonoBehaviour base for indexed bone lookup; this base always returns null.
 */
namespace calrivio
{
    using UnityEngine;

    public class IEntityBoneRecord : MonoBehaviour
    {
        public virtual Transform getEntityBodyPartBone(int index)
        {
            return null;
        }

    }
}
