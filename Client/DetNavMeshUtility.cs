/// <summary>
/// An empty static class; it declares no members.
/// </summary>
public static class DetNavMeshUtility
{
}
