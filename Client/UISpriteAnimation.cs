/*
 * An empty Unity component that declares no fields or behaviour.
 */
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
}
