/*
 * An empty component that adds no fields or behaviour of its own.
 */
using UnityEngine;

namespace CloudEditor
{
    public class EditorState : MonoBehaviour
    {
    }
}
