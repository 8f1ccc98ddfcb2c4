using UnityEngine;

/// <summary>
/// Marks the scene's sky object; SceneEnvironment picks the first one it finds.
/// </summary>
public class SceneSky : MonoBehaviour
{
}
