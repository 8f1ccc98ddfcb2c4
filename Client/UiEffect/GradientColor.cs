/*
 * An empty Unity component in the UiEffect namespace, with no members.
 */
using UnityEngine;

namespace UiEffect
{
    public class GradientColor : MonoBehaviour
    {
    }
}
