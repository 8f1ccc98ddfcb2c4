/*
 * Declares an empty MonoBehaviour that adds no fields or behaviour.
 */
using UnityEngine;

namespace calrivio
{
	public class AnimatorMotionComponent : MonoBehaviour
	{
	}
}
