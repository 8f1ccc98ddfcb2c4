/*
 * A MonoBehaviour with an empty body, adding no state or behaviour.
 */
using UnityEngine;

namespace calrivio
{
    public class UIWorldPositionToScreen : MonoBehaviour
    {
    }
}
