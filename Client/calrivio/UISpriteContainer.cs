/*
 * An empty MonoBehaviour: it declares no fields, methods or messages.
 */
using UnityEngine;

namespace calrivio
{
    public class UISpriteContainer : MonoBehaviour
    {
    }
}
