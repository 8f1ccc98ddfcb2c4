/*
 * An empty MonoBehaviour; attached to an object it adds no behaviour.
 */
using UnityEngine;

namespace calrivio
{
    public class FollowMe : MonoBehaviour
    {
    }
}
