/*
 * Holds a lightweight entity's id, type, position and path, and moves it along a list of points.
 * FollowPath loads the points, and each Update steps toward the first one by accumulated elapsed
 * time times Speed. Setting CurrentPosition calls UpdateTile, which reports the move to
 * TileManager when m_bNeedAddTile is set. Callers add time with AddElapsedTime and reset it with
 * ClearElapsedTime, since TickPath never resets it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 逻辑实体，进入AOI就会创建
/// 掌握一个物体的所有关键信息和方法，包括移动控制，收集TriggerUnit，
/// </summary>
namespace calrivio
{
    public class TinyEntityObject
    {
        public long EntityID;
        public bool entityViewCreated = false;//对应的view对象是否已经创建

        public int layer;
        public int EntityType;
        public int EntitySubType;

        public long proxyLeader;//代理实体的主人

        //位置
        public Vector3 m_CurrentPosition = Vector3.zero;
        public Vector3 m_CurrentDirection = Vector3.forward;
        public float Speed = 5;

        public bool m_bNeedAddTile = false;
        public float m_IncElapsedTime = 0;
        public long ignoreHideState;//跳过隐身状态

        /// <summary>
        /// Writing m_CurrentPosition directly skips UpdateTile, so the tile record only follows
        /// moves made through this setter.
        /// </summary>
        public Vector3 CurrentPosition
        {
            set
            {
                m_CurrentPosition = value;
                UpdateTile();
            }
            get { return m_CurrentPosition; }
        }

        public void AddElapsedTime(float deltaTime)
        {
            m_IncElapsedTime += deltaTime;
        }

        public void ClearElapsedTime()
        {
            m_IncElapsedTime = 0;
        }

        //路径移动服务==================== BEGIN
        public Vector3[] m_PathData;//服务器传过来的，原始路径数据
        public int m_FollowMode = 2;
        public List<Vector3> PathPoint = new List<Vector3>(10);//需要逐帧移动的位置
        public void ClearPath()
        {
            m_FollowMode = 0;
            PathPoint.Clear();
        }

        public void FollowPath(int mode, Vector3[] path)
        {
            // A null or empty path leaves the current path and mode unchanged.
            if (path == null || path.Length == 0)
                return;

            m_FollowMode = mode;
            PathPoint.Clear();
            PathPoint.AddRange(path);
            // A start point more than 10 units away is jumped to at once and dropped; a nearer one
            // is walked to by TickPath.
            if (Vector3.Distance(CurrentPosition, PathPoint[0]) > 10f)
            {
                CurrentPosition = PathPoint[0];
                PathPoint.RemoveAt(0);
            }
        }

        public void TickPath()
        {
            if (PathPoint.Count == 0)
                return;

            Vector3 point = PathPoint[0];
            Vector3 delta = point - CurrentPosition;
            // Within 0.2 units the entity snaps to the point, and only one point is consumed per
            // tick.
            if (delta.magnitude < 0.2f)
            {
                // 不用移动了，吧前面的数据去掉，处理下一个点，如果处理不来，就等下一帧
                CurrentPosition = point;
                PathPoint.RemoveAt(0);
                return;
            }

            m_CurrentDirection = delta.normalized;
            // The step is capped at the remaining distance, so it never overshoots: Speed 5 with
            // 0.1 elapsed moves 0.5 units, or less if the point is nearer.
            delta = Mathf.Min(m_IncElapsedTime * Speed, delta.magnitude) * m_CurrentDirection;
            CurrentPosition += delta;
        }
        //路径移动服务 =============END

        /// <summary>
        /// 所有移动都会通过这个函数，并且进行同步
        /// </summary>
        public void UpdateTile()
        {
            // m_TilePos is passed by ref, so MoveEntity can write the entity's new cell into it.
            if (m_bNeedAddTile)
                TileManager.Me.MoveEntity(EntityID, ref m_TilePos, CurrentPosition);
        }

        public Vector2Int m_TilePosEx; // 高精度的
        public Vector2Int m_TilePos; //所在的逻辑格子


        public void Update()
        {
            TickPath();//路径推进
        }

        //=================第三类，这些接口的存在就是为了满足view端一些能力的需求，
        public void SyncFromEntityView(IEntityViewComponent entityView)
        {
            // Once set, SkillTargetCollector stops scanning this object.
            entityViewCreated = true;
        }

    }
}
