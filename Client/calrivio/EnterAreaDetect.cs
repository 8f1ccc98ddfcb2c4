/*
 * Keeps a static registry of polygon areas and circle areas, each holding the ids of the entities
 * currently counted as inside it, and turns an entity position into lists of entered and exited
 * area ids. CheckEntity runs the polygon pass and then the circle pass. Each pass both reports
 * changes and updates the membership lists, so a second call with the same position reports
 * nothing new. Adding an area, or removing a circle area that matched, calls AreaDetect(true) on
 * the move component of the entity whose id GetPlayerId returns. GetEnteredArea only reads the
 * membership lists and tests no positions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    public static class EnterAreaDetect
    {
        /// <summary>
        /// Polygon areas in insertion order. Duplicate area ids are not rejected, and each entry
        /// keeps its own membership list.
        /// </summary>
        private static List<AreaInfo> m_AreaInfoList = new List<AreaInfo>();

        public class AreaInfo
        {
            public int m_AreaID;
            /// <summary>
            /// Outline vertices. Only x and z are used by the inside test, and the polygon closes
            /// from the last vertex back to the first.
            /// </summary>
            public Vector3[] m_points;
            /// <summary>
            /// Ids of entities that CheckEntity found inside. An id is added only when it is
            /// absent, so each appears at most once.
            /// </summary>
            public List<long> m_Entities = new List<long>();
        };
        private static List<CircleAreaInfo> m_CircleAreaInfo = new List<CircleAreaInfo>();

        public class CircleAreaInfo
        {
            public int m_AreaID;
            /// <summary>
            /// Tested with Vector3.Distance, which uses all three axes, so a height difference in y
            /// also counts toward leaving the area.
            /// </summary>
            public Vector3 m_originPoint = Vector3.zero;
            public float m_Radius;
            public List<long> m_Entities = new List<long>();
        };
        /// <summary>
        /// If the entity returned by GetPlayerId has no EntityMoveComponent, nothing is refreshed,
        /// and new areas stay empty until a later CheckEntity call.
        /// </summary>
        private static void UpdateEntityArea()
        {
            EntityMoveComponent moveComp = TSingleton<EntityManager>.Me.GetEntityComponent<EntityMoveComponent>(TSingleton<EntityManager>.Me.GetPlayerId());
            if (moveComp != null)
            {
                moveComp.AreaDetect(true);
            }
        }

        /// <summary>
        /// The points array is stored by reference, so changing it later changes this area's
        /// outline.
        /// </summary>
        public static void AddAnAreaInfo(int AreaID, Vector3[] points)
        {
            AreaInfo newInfo = new AreaInfo();
            newInfo.m_AreaID = AreaID;
            newInfo.m_points = points;
            m_AreaInfoList.Add(newInfo);
            UpdateEntityArea();
        }

        /// <summary>
        /// Drops polygon areas together with their membership lists, so no exit is reported for
        /// entities that were inside. Circle areas are kept.
        /// </summary>
        public static void ClearAreaInfo()
        {
            m_AreaInfoList.Clear();
        }

        /// <summary>
        /// Returns polygon ids first, then circle ids. An id used by both kinds of area appears
        /// twice.
        /// </summary>
        public static int[] GetEnteredArea(long entityId)
        {
            List<int> idlist = new List<int>();
            for (int i = 0; i < m_AreaInfoList.Count; ++i)
            {
                if (m_AreaInfoList[i].m_Entities.Contains(entityId))
                    idlist.Add(m_AreaInfoList[i].m_AreaID);
            }

            for (int i = 0; i < m_CircleAreaInfo.Count; ++i)
            {
                if (m_CircleAreaInfo[i].m_Entities.Contains(entityId))
                    idlist.Add(m_CircleAreaInfo[i].m_AreaID);
            }

            return idlist.ToArray();
        }

        public static void AddACircleAreaInfo(int AreaID, Vector3 originPoint, float radius)
        {
            CircleAreaInfo circleInfo = new CircleAreaInfo();
            circleInfo.m_AreaID = AreaID;
            circleInfo.m_originPoint = originPoint;
            circleInfo.m_Radius = radius;
            m_CircleAreaInfo.Add(circleInfo);
            UpdateEntityArea();
        }

        /// <summary>
        /// Removes only the first circle whose id matches, and the break stops the loop right after
        /// the list shifts. With no match, nothing is refreshed.
        /// </summary>
        public static void RemoveACircleAreaInfoByAreaID(int AreaID)
        {
            bool bUpdateArea = false;
            for (int i = 0; i < m_CircleAreaInfo.Count; i++)
            {
                if (m_CircleAreaInfo[i].m_AreaID == AreaID)
                {
                    m_CircleAreaInfo.Remove(m_CircleAreaInfo[i]);
                    bUpdateArea = true;
                    break;
                }
            }
            if (bUpdateArea)
            {
                UpdateEntityArea();
            }
        }

        public static void ClearCircleAreaInfo()
        {
            m_CircleAreaInfo.Clear();
        }

        /// <summary>
        /// Kept out of the Lua bindings by NoToLuaAttribute. The caller supplies and owns both
        /// lists, which are appended to and never cleared.
        /// </summary>
        [NoToLuaAttribute]
        public static void CheckEntity(long entityId, Vector3 entityPosition, List<int> enterList, List<int> exitList, bool bCheckEnter = true)
        {
            CheckEntityEnterPointArea(entityId, entityPosition, enterList, exitList, bCheckEnter);
            CheckEntityEnterCircleArea(entityId, entityPosition, enterList, exitList, bCheckEnter);
        }

        private static void CheckEntityEnterPointArea(long entityID, Vector3 entityPosition, List<int> enterList, List<int> exitList, bool bCheckEnter)
        {
            for (int i = 0; i < m_AreaInfoList.Count; i++)
            {
                AreaInfo tmpInfo = m_AreaInfoList[i];
                bool bEnter = EntityEnterArea(tmpInfo.m_AreaID, tmpInfo.m_points, entityPosition);
                if (bEnter)
                {
                    // When bCheckEnter is false, an entity found inside is neither added nor
                    // reported, while exits below are still applied.
                    if (bCheckEnter && !tmpInfo.m_Entities.Contains(entityID))
                    {
                        enterList.Add(tmpInfo.m_AreaID);
                        tmpInfo.m_Entities.Add(entityID);
                    }
                }
                else
                {
                    // Only a recorded member can exit, so an entity never seen inside produces no
                    // exit.
                    if (tmpInfo.m_Entities.Contains(entityID))
                    {
                        exitList.Add(tmpInfo.m_AreaID);
                        tmpInfo.m_Entities.Remove(entityID);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same enter and exit rules as the polygon pass, using the distance test
        /// instead.
        /// </summary>
        private static void CheckEntityEnterCircleArea(long entityID, Vector3 entityPosition, List<int> enterList, List<int> exitList, bool bCheckEnter)
        {
            for (int i = 0; i < m_CircleAreaInfo.Count; i++)
            {
                CircleAreaInfo tmpInfo = m_CircleAreaInfo[i];
                bool bEnter = EntityEnterCircleArea(tmpInfo.m_originPoint, tmpInfo.m_Radius, entityPosition);
                if (bEnter)
                {
                    if (bCheckEnter && !tmpInfo.m_Entities.Contains(entityID))
                    {
                        enterList.Add(tmpInfo.m_AreaID);
                        tmpInfo.m_Entities.Add(entityID);
                    }
                }
                else
                {
                    if (tmpInfo.m_Entities.Contains(entityID))
                    {
                        exitList.Add(tmpInfo.m_AreaID);
                        tmpInfo.m_Entities.Remove(entityID);
                    }
                }
            }
        }

        /// <summary>
        /// Even-odd crossing test in the XZ plane: it counts polygon edges that lie above the point
        /// along +z, and an odd count means inside. An outline with fewer than three points never
        /// contains anything.
        /// </summary>
        private static bool EntityEnterArea(int nAreaID, Vector3[] points, Vector3 entityPosition)
        {
            if (points == null || points.Length < 3)
            {
                return false;
            }

            float minX = points[0].x;
            float maxX = points[0].x;
            float minZ = points[0].z;
            float maxZ = points[0].z;
            for (int i = 0; i < points.Length; i++)
            {
                if (points[i].x < minX)
                    minX = points[i].x;
                if (points[i].z < minZ)
                    minZ = points[i].z;
                if (points[i].x > maxX)
                    maxX = points[i].x;
                if (points[i].z > maxZ)
                    maxZ = points[i].z;
            }
            // Cheap bounding-box rejection. Its bounds are inclusive, so boundary points go on to
            // the crossing test.
            if (entityPosition.x < minX || entityPosition.x > maxX ||
                entityPosition.z < minZ || entityPosition.z > maxZ)
            {
                return false;
            }
            int entityCount = 0;
            for (int i = 0; i < points.Length; i++)
            {
                int pointIdx2 = i == points.Length - 1 ? 0 : i + 1;

                // 斜率
                float k = (points[pointIdx2].z - points[i].z) / (points[pointIdx2].x - points[i].x);
                // The half-open x interval counts a vertex shared by two edges only once. It is
                // always false for a vertical edge, so that edge's infinite or NaN slope is never
                // used.
                bool bCase1 = points[i].x <= entityPosition.x && entityPosition.x < points[pointIdx2].x;
                bool bCase2 = points[pointIdx2].x <= entityPosition.x && entityPosition.x < points[i].x;
                //求出当前entity应该在的高度
                bool bRes = entityPosition.z < k * (entityPosition.x - points[i].x) + points[i].z;
                if (bCase1 || bCase2)
                {
                    if (bRes)
                    {
                        entityCount++;
                    }
                }
            }
            // Example: for the square (0,0),(10,0),(10,10),(0,10) and the point (5,5), only the
            // top edge spans x=5 with its z of 10 above 5, so the count is 1 and the point is
            // inside.
            if (entityCount % 2 != 0)
            {
                return true;
            }
            return false;
        }

        private static bool EntityEnterCircleArea(Vector3 originPoint, float radius, Vector3 entityPosition)
        {
            bool bInCircle = false;
            float distance = Vector3.Distance(originPoint, entityPosition);
            // Strict comparison, so a point exactly at the radius is outside.
            if (distance < radius)
            {
                bInCircle = true;
            }
            return bInCircle;
        }

        /// <summary>
        /// Draws each polygon's closed outline with Debug.DrawLine, which appears in the editor
        /// Scene view. Circle areas are not drawn.
        /// </summary>
        [NoToLuaAttribute]
        public static void DrawArea()
        {
            if (m_AreaInfoList != null)
            {
                foreach (AreaInfo tmpInfo in m_AreaInfoList)
                {
                    Vector3[] points = tmpInfo.m_points;
                    if (points != null)
                    {
                        for (int i = 0; i < points.Length; i++)
                        {
                            // The last vertex wraps to points[0] to close the outline.
                            if (i <= points.Length - 2)
                            {
                                Debug.DrawLine(points[i], points[i + 1], Color.white);
                            }
                            else
                            {
                                Debug.DrawLine(points[i], points[0], Color.white);
                            }
                        }
                    }
                }
            }
        }
    };
}
