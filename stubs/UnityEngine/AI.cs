// Stand-in for the host engine's navigation (NavMesh queries, paths, obstacles): no navigation mesh is loaded, so
// queries find no path; components keep what is set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }
    public enum NavMeshObstacleShape { Capsule = 0, Box = 1 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public sealed class NavMeshPath
    {
        private Vector3[] m_Corners = new Vector3[0];
        public NavMeshPath() { status = NavMeshPathStatus.PathInvalid; }
        public Vector3[] corners { get { return (Vector3[])m_Corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; }
        public void ClearCorners() { m_Corners = new Vector3[0]; }
    }

    public static class NavMesh
    {
        public delegate void OnNavMeshPreUpdate();
        public const int AllAreas = -1;
        public static OnNavMeshPreUpdate onPreUpdate;
        private static readonly List<string> s_Areas = new List<string> { "Walkable", "Not Walkable", "Jump" };

        // Built-in areas keep their indices; a project area gets the next free index the first time it is named.
        public static int GetAreaFromName(string areaName)
        {
            lock (s_Areas)
            {
                int i = s_Areas.IndexOf(areaName);
                // Unity returns -1 for a name not defined in the project's area settings. Here any
                // new non-empty name is accepted while fewer than 32 areas exist, so a misspelt
                // name gets a valid index instead of -1.
                if (i < 0 && s_Areas.Count < 32 && !string.IsNullOrEmpty(areaName)) { s_Areas.Add(areaName); i = s_Areas.Count - 1; }
                return i;
            }
        }
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.ClearCorners();
            path.status = NavMeshPathStatus.PathInvalid;
            return false;
        }
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity), distance = float.PositiveInfinity };
            return false;
        }
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return false;
        }
    }

    public class NavMeshObstacle : Behaviour
    {
        public NavMeshObstacleShape shape { get; set; } = NavMeshObstacleShape.Box;
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 1f;
        public Vector3 velocity { get; set; }
        public bool carving { get; set; }
        public bool carveOnlyStationary { get; set; } = true;
        public float carvingMoveThreshold { get; set; } = 0.1f;
        public float carvingTimeToStationary { get; set; } = 0.5f;
    }
}
