public static class DetNavMeshUtility
{
}
