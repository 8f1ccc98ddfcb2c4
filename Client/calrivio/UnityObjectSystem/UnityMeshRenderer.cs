/*
 * Adds no fields, so it serializes exactly as UnityRenderer does.
 */
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    public class UnityMeshRenderer : UnityRenderer
    {
    }
}
