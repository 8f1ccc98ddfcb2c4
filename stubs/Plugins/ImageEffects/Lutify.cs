// Stand-in for Lutify (global namespace, colour-grading image effect): keeps the lookup settings set on it; nothing is rendered.
using UnityEngine;

public class Lutify : MonoBehaviour
{
    public Texture2D LookupTexture;
    public bool ForceCompatibility;
    public FilterMode LutFiltering = FilterMode.Bilinear;
    public float Blend = 1f;
    public Shader Shader2D;
    public Shader Shader3D;
}
