/*
 * Turns a start and a target position into ground-hugging point lists for movement. Short routes
 * come from Unity's NavMesh, and long ones from a separate node graph reached through
 * NavGraphHelper. Every route passes through the same resampling helpers, which step along each
 * segment about once per unit, drop each sample onto scene geometry with a downward raycast, and
 * keep only points where direction, height or spacing changes. Long routes are stitched from three
 * legs: a NavMesh leg to the second graph node, the inner graph nodes, and a NavMesh leg from the
 * second-to-last node to the target. Vector4 results mark graph nodes with w = 1 so
 * ResampleLongPath can choose a resampling mode per segment. The CreateLongPath* methods split the
 * same stitching into calls that must run in order on shared ref arguments.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// 寻路功能入口  
/// </summary>
public static class calrivioNavUtility
{
    /// <summary>
    /// The sampling ray starts this far above the query point, so ground lying up to 3 units above
    /// the point is still found.
    /// </summary>
    public static float AffixeGroundRayHeight = 3f;
    /// <summary>
    /// Length of the downward ray. With the 3-unit lift it reaches 27 units below the query point;
    /// ground lower than that leaves the point unchanged.
    /// </summary>
    public static float AffixeGroundRayDistance = 30f;

    /// <summary>
    /// Layers the ground ray may hit. Including Water here is what lets the long-path methods flag
    /// a start or target as lying on water from the hit collider's layer.
    /// </summary>
    public static int SampleNavPathRaycastLayerMask = LayerMask.GetMask("SceneBackground", "SceneGround", "SceneBuilding", "Water");

    /// <summary>
    /// Used in two ways: as the straight-line distance above which FindPath and TestPath try the
    /// node graph first, and as the search radius passed to every nearest-node lookup on the graph.
    /// </summary>
    public static float MinDistanceUseNavGraph = 100f;
    /// <summary>
    /// Each area index returned by GetAreaFromName becomes one bit, and the two bits are combined
    /// with OR so NavMesh queries accept either area.
    /// </summary>
    [FixedField]
    public static readonly int WalkableAreaMask = (1 << NavMesh.GetAreaFromName("Walkable")) // 特殊地面Navigation上打OffMeshLink专用区域
                                                | (1 << NavMesh.GetAreaFromName("Walkable 1")); // 共享于大部分场景的区域(该区域即导航网格寻路在之前的黑白场景的地面上唯一可寻路的区域)
    [FixedField]
    public static readonly int WaterAreaMask = (1 << NavMesh.GetAreaFromName("Water")); // 水面区域
    /// <summary>
    /// Default area mask for every NavMesh query in this class, so routes may cross both ground and
    /// water areas.
    /// </summary>
    [FixedField]
    public static readonly int WalkableAndWaterAreaMask = WalkableAreaMask | WaterAreaMask; // 寻路可以走的区域

    /// <summary>
    /// One ray shared by every sampling call. Each call overwrites its origin before casting; only
    /// CheckEntityOnGround also sets the direction, and it sets it downward again.
    /// </summary>
    private static Ray sampleRay = new Ray(Vector3.zero, Vector3.down);

    /// <summary>
    /// Projects a point onto scene geometry, then keeps that projection only if the NavMesh has
    /// walkable or water area within 2 units of it; otherwise the untouched input point is
    /// returned. On success the raycast hit is returned, not the NavMesh sample, so the result lies
    /// on the hit collider rather than on the mesh. hitInfo stays default when the ray misses.
    /// </summary>
    private static Vector3 samplePosition(Vector3 point, out RaycastHit hitInfo, out NavMeshHit hitInfo1)
    {
        sampleRay.origin = point + Vector3.up * AffixeGroundRayHeight;
        var pos = point;
        hitInfo = default(RaycastHit);
        if (Physics.Raycast(sampleRay, out hitInfo, AffixeGroundRayDistance, SampleNavPathRaycastLayerMask)) // 若要支持非水面上NavAgent, 请修改SampleNavPathRaycastLayerMask对应配置
        {
            pos = hitInfo.point;
        }
        hitInfo1 = default(NavMeshHit);
        // After a raycast miss, pos still equals point, so this test then checks the raw point and
        // returns it either way.
        if (!NavMesh.SamplePosition(pos, out hitInfo1, 2, WalkableAndWaterAreaMask))
        {
            pos = point; // 作为OffMeshLink起始的位置不要修改为N格子可以走的位置，因为有时起始点(单位所在点)偏移在离开OffMeshLink后的可走区域不需要自动跳一下，该需求是导致新WalkNavAgent采用手工更新模式的原因
        }
        return pos;
    }

    /// <summary>
    /// Raycast-only variant: moves the point to the first hit below it, or returns it as given on a
    /// miss, with no NavMesh check. The hit is handed back so callers can read the collider's layer
    /// for their water checks.
    /// </summary>
    private static Vector3 samplePosition(Vector3 point, out RaycastHit hitInfo)
    {
        sampleRay.origin = point + Vector3.up * AffixeGroundRayHeight;
        var pos = point;
        hitInfo = default(RaycastHit);
        if (Physics.Raycast(sampleRay, out hitInfo, AffixeGroundRayDistance, SampleNavPathRaycastLayerMask)) // 若要支持非水面上NavAgent, 请修改SampleNavPathRaycastLayerMask对应配置
        {
            pos = hitInfo.point;
        }
        return pos;
    }

    /// <summary>
    /// Straight-line resampling that consults only the raycast, used between graph nodes. The
    /// segment is split into floor(distance)+1 equal steps; for example, 3.7 units gives 4 steps of
    /// about 0.93. Each sample is taken from the previous sampled point plus the step, so heights
    /// follow the ground. The start point is never in the result, and the sampled end is always its
    /// last entry.
    /// </summary>
    public static Vector3[] ResamplePath(Vector3 last, Vector3 end)
    {
        // 剔除共线点
        var path = new List<Vector3>();
        RaycastHit hitInfo;
        // 1. 重新按照米粒度插入point
        int steps = Mathf.FloorToInt(Vector3.Distance(last, end)) + 1;
        float lerpStep = 1 / (float)steps;
        var lerp = (end - last) * lerpStep;

        var next = samplePosition(last + lerp, out hitInfo);
        for (int i = 1; i < steps; i++)
        {
            var following = samplePosition(next + lerp, out hitInfo);
            var v1 = next - last;
            var v2 = following - last;
            float angle = Vector3.Angle(v1, v2);
            var range = Vector3.Distance(last, next);
            // A sample becomes a kept point when the direction to the next sample bends more than
            // 5 degrees from the direction to it, when it is more than 0.5 higher or lower than
            // the last kept point, or when it lies over 5 units from that point. As a result,
            // straight flat stretches still get a point roughly every 5 units.
            if (angle > 5 || Mathf.Abs(last.y - next.y) > 0.5f || range > 5)
            {
                last = next;
                path.Add(last);
            }
            next = following;
        }
        // When the end's height differs from the last sample by more than 5, the end takes that
        // sample's height so the ray, which starts only 3 above, lands on the ground the walk
        // reached. Example: last sample at y = 0 and end at y = 12 gives end.y = 0, and the ray
        // starts at y = 3.
        if (Mathf.Abs(end.y - next.y) > 5)
        {
            end.y = next.y;
        }
        path.Add(samplePosition(end, out hitInfo));
        return path.ToArray();
    }

    /// <summary>
    /// Resamples a whole polyline with NavMesh checks. The first point is sampled and added, then
    /// each following point is reached through ResampleNavPath from the previous segment's last
    /// output, so segments join without gaps. Needs at least one input point.
    /// </summary>
    public static Vector3[] ResamplePath(Vector3[] path)
    {
        RaycastHit hitInfo;
        NavMeshHit navMeshHit;
        var newpath = new List<Vector3>();
        var last = samplePosition(path[0], out hitInfo, out navMeshHit);
        newpath.Add(last);
        for (int i = 1; i < path.Length; i++)
        {
            var tmppath = ResampleNavPath(last, path[i]);
            last = tmppath[tmppath.Length - 1];
            newpath.AddRange(tmppath);
        }
        return newpath.ToArray();
    }
    /// <summary>
    /// Uses the same stepping and point selection as the raycast-only ResamplePath, but every
    /// sample also goes through the NavMesh check. A sample with no walkable or water area within 2
    /// units falls back to its interpolated position instead of the raycast hit.
    /// </summary>
    public static Vector3[] ResampleNavPath(Vector3 last, Vector3 end)
    {
        // 剔除共线点
        var path = new List<Vector3>();
        RaycastHit hitInfo;
        NavMeshHit hitInfo1;
        // 1. 重新按照米粒度插入point
        int steps = Mathf.FloorToInt(Vector3.Distance(last, end)) + 1;
        float lerpStep = 1 / (float)steps;
        var lerp = (end - last) * lerpStep;

        var next = samplePosition(last + lerp, out hitInfo, out hitInfo1);
        for (int i = 1; i < steps; i++)
        {
            var following = samplePosition(next + lerp, out hitInfo, out hitInfo1);
            var v1 = next - last;
            var v2 = following - last;
            float angle = Vector3.Angle(v1, v2);
            var range = Vector3.Distance(last, next);
            if (angle > 5 || Mathf.Abs(last.y - next.y) > 0.5f || range > 5)
            {
                last = next;
                path.Add(last);
            }
            next = following;
        }
        if (Mathf.Abs(end.y - next.y) > 5)
        {
            end.y = next.y;
        }
        path.Add(samplePosition(end, out hitInfo, out hitInfo1));
        return path.ToArray();
    }

    /// <summary>
    /// 重采样long path（长寻路）
    /// </summary>
    /// <param name="path"></param>
    /// <param name="beginIndex">起点下标, 含起点</param>
    /// <param name="endIndex">终点下标，含终点</param>
    /// <returns></returns>
    public static Vector3[] ResampleLongPath(Vector4[] path, int beginIndex, int endIndex)
    {
        // The w component set by FindLongPath marks graph nodes; the cast to Vector3 drops it.
        var p1 = path[beginIndex];
        var newPath = new List<Vector3>();
        newPath.Add((Vector3)p1);

        Vector3 last; //发生问题的位置
        // beginIndex and endIndex are both inclusive, and each iteration resamples the segment
        // ending at path[i].
        for (int i = beginIndex + 1; i <= endIndex; i++)
        {
            var p2 = path[i];
            Vector3[] seg;
            // Only a segment whose two ends both have w ≥ 0.5, meaning two graph nodes, uses the
            // raycast-only resampler. Any segment touching a NavMesh corner, which carries w = 0,
            // gets the NavMesh-checked one.
            if (p1.w < 0.5f || p2.w < 0.5f) //判断是否是生成的点
            {
                seg = ResampleNavPath(p1, p2);
            }
            else
            {
                seg = ResamplePath(p1, p2);
            }

            // An empty segment ends the walk, and everything appended so far is returned as a
            // partial path.
            if (seg == null || seg.Length == 0)
            {
                return newPath.ToArray();
            }
            newPath.AddRange(seg);
            last = seg[seg.Length - 1];

            // If a segment's last sample lands more than 2 units from p2, sampling did not reach
            // that point. The path is cut there, with this short segment already included.
            if (Vector3.Distance(last, p2) > 2)
            {
                return newPath.ToArray();
            }
            p1 = p2;
        }
        return newPath.ToArray();
    }

    #region 不使用 NavGraph 的寻路方案
    /// <summary>
    ///  根据source和target计算一个最优的有序寻路点列表
    ///  规划路径返回的最大长度也受限于CalculateNavGraphPath/CalculateNavMeshPath，超出一定长度后无损失以非最优方式纠正路径(直接刷新到远点，由寻路终止条件判断最后一个点)
    /// </summary>
    /// <param name="sourcePosition"></param>
    /// <param name="targetPosition"></param>
    /// <returns>首个点为寻路起点</returns>
    public static Vector3[] FindPath(Vector3 sourcePosition, Vector3 targetPosition)
    {
        // Below MinDistanceUseNavGraph, or when the graph answer is rejected, the NavMesh route is
        // returned, which itself may be null.
        var dist = Vector3.Distance(sourcePosition, targetPosition);
        if (dist > MinDistanceUseNavGraph)
        {
            var points = CalculateNavGraphPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask);
            // A graph route is accepted only with at least two points and a first point within 2
            // units of the source.
            if (points != null && points.Length >= 2 && Vector3.Distance(points[0], sourcePosition) < 2.0f) // 首先和源Position跳一致则认为是可过路径(CalculateNavGraphPath的起点路径垫片保证了输入位置是期望寻路起点)
            {
                return points;
            }
        }
        return CalculateNavMeshPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask);
    }

    /// <summary>
    /// 此函数用来创建某个区域支持寻路的导航网格，target没有使用，为以后动态升级做准备
    /// </summary>
    /// <param name="sourcePosition">范围中心的位置</param>
    /// <param name="targetPosition">目标位置</param>
    [NoToLuaAttribute]
    public static NavMeshPath CreatePathFast(Vector3 sourcePosition, Vector3 targetPosition)
    {
        // Hands back the raw NavMeshPath for later use with CalculateNavMeshPathFast. The result
        // is null when CalculatePath fails or the status is invalid; a partial path is still
        // returned.
        NavMeshPath nav_path = new NavMeshPath();
        if (!NavMesh.CalculatePath(sourcePosition, targetPosition, WalkableAndWaterAreaMask, nav_path) || NavMeshPathStatus.PathInvalid == nav_path.status)
        {
            return null;
        }
        else
        {
            return nav_path;
        }
    }
    /// <summary>
    /// 粗指路使用
    /// </summary>
    /// <param name="nav_path">已经CreatePathFast创建</param>
    /// <param name="sourcePosition">起点位置</param>
    /// <param name="targetPosition">目标位置</param>
    /// <param name="areaMask">默认值</param>
    /// <returns></returns>
    [NoToLuaAttribute]
    public static Vector3[] CalculateNavMeshPathFast(NavMeshPath nav_path, Vector3 sourcePosition, Vector3 targetPosition, int areaMask)
    {
        // A prepared path with fewer than two corners gives null.
        var corners = nav_path.corners;
        if (corners.Length == 0 || 1 == corners.Length)
        {
            return null;
        }
        else if (corners.Length == 0 && Vector3.Distance(sourcePosition, corners[1]) < 0.01)
        {
            return null;
        }
        // 2. 计算
        RaycastHit hitInfo;
        NavMeshHit navMeshHit;
        var newPath = new List<Vector3>();
        /// 换了寻路方案之后，导航网格的采样可以不用处理之前的黑白场景问题，这样起点可以不是固定的白色区域了
        var start = samplePosition(corners[0], out hitInfo, out navMeshHit); // 与寻路请求提供的位置一致
        newPath.Add(start);
        for (int i = 1; i < corners.Length; i++)
        {
            var path = ResampleNavPath(start, corners[i]);
            start = path[path.Length - 1];
            newPath.AddRange(path);
        }
        return newPath.ToArray();
    }
    #endregion


    /// <summary>
    /// 用来规划长路径的函数（谨慎使用）
    /// </summary>
    /// <param name="sourcePosition">寻路起始点</param>
    /// <param name="targetPosition">寻路终点</param>
    /// <returns></returns>
    public static Vector4[] FindLongPath(Vector3 sourcePosition, Vector3 targetPosition)
    {
        // Without an active graph there is no long path, and callers receive null.
        if (!NavGraphHelper.active)
        {
            return null;
        }
        INavGraph navGraph = NavGraphHelper.Instance;
        RaycastHit hitInfo;
        // The ray hits decide whether start and target lie on the Water layer. The sampled s and
        // targetPos are later used as NavMesh leg endpoints, while the nearest-node searches use
        // the raw positions.
        var s = samplePosition(sourcePosition, out hitInfo);
        bool startOnWater = false;
        bool isTargetWater = false;
        //对起始位置校正
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            startOnWater = true;
        }
        var targetPos = samplePosition(targetPosition, out hitInfo);
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            isTargetWater = true;
        }

        if (startOnWater)
        {
            if (isTargetWater)
            {
                //同为水上，不使用寻路
                return null;
            }
        }
        var path = new NavMeshPath();
        List<INavGraphNode> list = null;
        // When one end is on water, several candidate nodes are fetched: 3 near a water start, 2
        // near a water target, and 1 on the land side. Entries from index 1 on are kept only if
        // the NavMesh reaches them completely from the raw position. Index 0 is never tested, the
        // scan stops at the first null entry, and failing entries are set to null before the
        // arrays go to the graph's FindPath.
        if (startOnWater || isTargetWater)
        {
            var offNodeArray = navGraph.FindNearestNodes(sourcePosition, startOnWater, MinDistanceUseNavGraph, startOnWater ? 3 : 1);//上下找3个点
            for (int i = 1; i < offNodeArray.Length; ++i)
            {
                if (offNodeArray[i] == null)//前面加过水上至少有一个
                {
                    break;
                }
                path.ClearCorners();
                if (!NavMesh.CalculatePath(sourcePosition, offNodeArray[i].position, WalkableAndWaterAreaMask, path) || path.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray[i] = null;
                }
            }
            var offNodeArray1 = navGraph.FindNearestNodes(targetPosition, isTargetWater, MinDistanceUseNavGraph, isTargetWater ? 2 : 1);//上下找2个点 减少计算量
            for (int i = 1; i < offNodeArray1.Length; ++i)
            {
                if (offNodeArray1[i] == null)
                {
                    break;
                }
                path.ClearCorners();
                if (!NavMesh.CalculatePath(targetPosition, offNodeArray1[i].position, WalkableAndWaterAreaMask, path) || path.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray1[i] = null;
                }
            }
            list = navGraph.FindPath(offNodeArray, offNodeArray1);
        }
        else
        {
            // When both ends are on land, a single nearest node is taken at each end.
            var offNode = navGraph.FindNearestNode(sourcePosition, startOnWater, MinDistanceUseNavGraph);
            var offNode1 = navGraph.FindNearestNode(targetPosition, isTargetWater, MinDistanceUseNavGraph);
            list = navGraph.FindPath(offNode, offNode1);
        }
        if (list == null)
        {
            calrivioLogUtil.GDebug("FindLongPath Find NavGraphNode failed : " + sourcePosition.ToString("F3") + " --> " + targetPosition.ToString("F3"));
            return null; //如果没找到路径返回null
        }
        int count = list.Count;
        List<Vector4> newPath = new List<Vector4>();
        // A graph path of two nodes or fewer is replaced by a plain NavMesh route converted to
        // Vector4 with w = 0, so ResampleLongPath treats every segment of it as a NavMesh segment.
        if (count <= 2)
        {
            //如果找到的点数小于2，说明用导航图计算不符合实际
            Vector3[] p = CalculateNavMeshPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask);
            if (p == null)//如果用默认寻路方式没找到路径返回null
            {
                return null;
            }
            for (int i = 0; i < p.Length; ++i)
            {
                newPath.Add(p[i]);
            }
            return newPath.ToArray();
        }
        // The graph path's first and last nodes are not used; the route enters at list[1] and
        // leaves at list[count - 2]. Example: with five nodes, sPoint = list[1] and ePoint =
        // list[3].
        Vector3 sPoint = list[1].position;
        Vector3 ePoint = list[count - 2].position;
        path.ClearCorners();
        // Start leg: the whole long path is dropped if the NavMesh from the sampled start fails,
        // returns no corners, or ends more than 1 unit from sPoint. A partial NavMesh result is
        // accepted if it ends that close.
        if (!NavMesh.CalculatePath(s, sPoint, WalkableAndWaterAreaMask, path) || NavMeshPathStatus.PathInvalid == path.status)
        {
            calrivioLogUtil.GDebug("[EditorOnly] 长距离寻路，起始阶段导航网格寻路失败，请检查导航网格 : {0} --> {1}", s.ToString(), sPoint.ToString());
            return null;
        }
        Vector3[] spath = path.corners;
        if (spath == null || spath.Length == 0)
        {
            return null;
        }
        if (Vector3.Distance(spath[spath.Length - 1], sPoint) > 1)
        {
            return null;
        }

        for (int i = 0; i < spath.Length; ++i)
        {
            newPath.Add(spath[i]);
        }
        
        // If the leg's final corner is practically on sPoint (under 0.1 apart), it is replaced by
        // sPoint carrying w = 1. That way the segment from it to the following node is resampled
        // as a graph segment.
        if(Vector3.Distance(spath[spath.Length-1],sPoint)<0.1f)
        {
            newPath.RemoveAt(newPath.Count - 1);  //删除最后
            Vector4 corner = (Vector4)sPoint;
            corner.w = 1f; //添加第GoodPos点
            newPath.Add(corner);
        }

        // Inner nodes are emitted with w = 1. Corners of the start and end legs keep w = 0 from
        // the implicit Vector3-to-Vector4 conversion.
        for (int i = 1; i < count-1; ++i)
        {
            Vector4 newValue=(Vector4)list[i].position;
            newValue.w = 1f;
            newPath.Add(newValue);
        }

        path.ClearCorners();
        // End leg: a failed NavMesh query from ePoint to the sampled target does not discard the
        // route; the path ending at ePoint is returned instead.
        if (!NavMesh.CalculatePath(ePoint, targetPos, WalkableAndWaterAreaMask, path) || NavMeshPathStatus.PathInvalid == path.status)
        {
            return newPath.ToArray();
        }
        spath = path.corners;
        if (spath != null && spath.Length>0)
        {
            // The end leg starts at or near ePoint, which is already the last entry. When the two
            // are under 0.2 apart, the node entry is removed so the point is not doubled, and the
            // corner with w = 0 takes its place.
            if (Vector3.Distance(newPath[newPath.Count - 1], spath[0]) < 0.2f)
            {
                newPath.RemoveAt(newPath.Count - 1); //删除最后
            }
            for (int i = 0; i < spath.Length; ++i)
            {
                newPath.Add(spath[i]);
            }
        }
        return newPath.ToArray();
    }

    /// <summary>
    /// 用于创建一个长距离寻路的，会获取一个可能寻路结果的节点以及起始结束导航网格信息
    /// </summary>
    /// <param name="sourcePosition">寻路起点信息</param>
    /// <param name="targetPosition">寻路终点信息</param>
    /// <param name="nav_path">记录前半段导航网格寻路距离的</param>
    /// <param name="path">存储节点可能的路径</param>
    /// <param name="result">存储节点可能的路径，为luaCLRList提供</param>
    /// <param name="start">起始点</param>
    /// <param name="end">重点</param>
    /// <returns>是否找到可能的路径节点</returns>
    [NoToLuaAttribute]
    public static bool CreateLongPathNavGraph(Vector3 sourcePosition, Vector3 targetPosition, ref NavMeshPath nav_path, ref List<INavGraphNode> path, ref List<Vector4> result, ref Vector3 start, ref Vector3 end)
    {
        // First of three calls that build a long path in pieces. It repeats FindLongPath's
        // endpoint sampling, water checks and node search, and stores the sampled start and end, a
        // fresh NavMeshPath and the node list in the ref arguments. It returns true only when the
        // node list has more than two entries and the NavMesh gets within 1 unit of list[1] from
        // the raw source. After true, call CreateLongPathStart and then CreateLongPathEnd with the
        // same arguments to fill result.
        if (!NavGraphHelper.active)
        {
            return false;
        }
        INavGraph navGraph = NavGraphHelper.Instance;
        RaycastHit hitInfo;
        start = samplePosition(sourcePosition, out hitInfo);
        bool startOnWater = false;
        bool isTargetWater = false;
        //对起始位置校正
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            startOnWater = true;
        }
        end = samplePosition(targetPosition, out hitInfo);
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            isTargetWater = true;
        }

        if (startOnWater)
        {
            if (isTargetWater)
            {
                //同为水上，不使用寻路
                return false;
            }
        }
        // nav_path and path are reassigned here, so whatever the caller passed in is discarded.
        nav_path = new NavMeshPath();
        path = null;
        if (startOnWater || isTargetWater)
        {
            var offNodeArray = navGraph.FindNearestNodes(sourcePosition, startOnWater, MinDistanceUseNavGraph, startOnWater ? 3 : 1);//上下找3个点
            for (int i = 1; i < offNodeArray.Length; ++i)
            {
                if (offNodeArray[i] == null)//前面加过水上至少有一个
                {
                    break;
                }
                nav_path.ClearCorners();
                if (!NavMesh.CalculatePath(sourcePosition, offNodeArray[i].position, WalkableAndWaterAreaMask, nav_path) || nav_path.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray[i] = null;
                }
            }
            var offNodeArray1 = navGraph.FindNearestNodes(targetPosition, isTargetWater, MinDistanceUseNavGraph, isTargetWater ? 2 : 1);//上下找2个点 减少计算量
            for (int i = 1; i < offNodeArray1.Length; ++i)
            {
                if (offNodeArray1[i] == null)
                {
                    break;
                }
                nav_path.ClearCorners();
                if (!NavMesh.CalculatePath(targetPosition, offNodeArray1[i].position, WalkableAndWaterAreaMask, nav_path) || nav_path.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray1[i] = null;
                }
            }
            path = navGraph.FindPath(offNodeArray, offNodeArray1);
        }
        else
        {
            var offNode = navGraph.FindNearestNode(sourcePosition, startOnWater, MinDistanceUseNavGraph);
            var offNode1 = navGraph.FindNearestNode(targetPosition, isTargetWater, MinDistanceUseNavGraph);
            path = navGraph.FindPath(offNode, offNode1);
        }
        if (path == null)
        {
            return false;
        }

        // result becomes a new empty list once a node path exists; CreateLongPathStart and
        // CreateLongPathEnd append to this list.
        result = new List<Vector4>();
        int count = path.Count;
        if (count <= 2)
        {
            //如果找到的点数小于2，说明用导航图计算不符合实际
            Vector3[] p = CalculateNavMeshPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask);
            if (p == null)//如果用默认寻路方式没找到路径返回null
            {
                return false;
            }
            for (int i = 0; i < p.Length; ++i)
            {
                result.Add(p[i]);
            }
            return false;
        }
        Vector3 sPoint = path[1].position;
        nav_path.ClearCorners();
        // Unlike FindLongPath, this reachability check starts from the raw source position.
        // CreateLongPathStart recomputes the leg from the sampled start.
        if (!NavMesh.CalculatePath(sourcePosition, sPoint, WalkableAndWaterAreaMask, nav_path) || NavMeshPathStatus.PathInvalid == nav_path.status)
        {
            path = null;
            return false;
        }
        Vector3[] spath = nav_path.corners;
        if(spath == null || spath.Length==0)
        {
            path = null;
            return false;
        }
        if(Vector3.Distance(spath[spath.Length-1], sPoint) > 1)
        {
            path = null;
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// 粗指路专用-起始段规划
    /// </summary>
    /// <param name="start"></param>
    /// <param name="nav_path"></param>
    /// <param name="path"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    [NoToLuaAttribute]
    public static bool CreateLongPathStart(Vector3 start, ref NavMeshPath nav_path, ref List<INavGraphNode> path, ref List<Vector4> result)
    {
        // Requires path to hold at least three nodes, which a true return from
        // CreateLongPathNavGraph guarantees. It recomputes the NavMesh leg from start to path[1]
        // and appends its corners with w = 0. A last corner within 0.1 of path[1] is swapped for
        // that node with w = 1, then nodes 1 to count - 2 are appended with w = 1. It returns
        // false, leaving result untouched, when the leg fails, is empty, or ends more than 1 unit
        // from path[1].
        int count = path.Count;
        Vector3 sPoint = path[1].position;
        Vector3 ePoint = path[count - 2].position;
        nav_path.ClearCorners();
        if (!NavMesh.CalculatePath(start, sPoint, WalkableAndWaterAreaMask, nav_path) || NavMeshPathStatus.PathInvalid == nav_path.status)
        {
            return false;
        }
        Vector3[] spath = nav_path.corners;
        if (spath == null || spath.Length == 0)
        {
            return false;
        }
        if (Vector3.Distance(spath[spath.Length - 1], sPoint) > 1)
        {
            return false;
        }
        for (int i = 0; i < spath.Length; ++i)
        {
            result.Add(spath[i]);
        }
        if(Vector3.Distance(spath[spath.Length-1],sPoint)<0.1f)
        {
            result.RemoveAt(result.Count - 1); //删除最后
            Vector4 corner = (Vector4)sPoint;
            corner.w = 1f; //添加第GoodPos点
            result.Add(corner);
        }
        for (int i = 1; i < count - 1; ++i)
        {
            Vector4 newValue=(Vector4)path[i].position;
            newValue.w = 1f;
            result.Add(newValue);
        }
        return true;
    }

    /// <summary>
    /// 粗指路专用-终止段规划
    /// </summary>
    /// <param name="end"></param>
    /// <param name="nav_path"></param>
    /// <param name="path"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    [NoToLuaAttribute]
    public static bool CreateLongPathEnd(Vector3 end, ref NavMeshPath nav_path, ref List<INavGraphNode> path, ref List<Vector4> result)
    {
        // Appends the NavMesh leg from path[count - 2] to end, first dropping the current last
        // entry when the leg's first corner is within 0.2 of it. Needs a non-empty result, as left
        // by a successful CreateLongPathStart. Returns false only when the NavMesh query fails; an
        // empty corner list still returns true.
        int count = path.Count;
        Vector3 sPoint = path[1].position;
        Vector3 ePoint = path[count - 2].position;
        nav_path.ClearCorners();
        if (!NavMesh.CalculatePath(ePoint, end, WalkableAndWaterAreaMask, nav_path) || NavMeshPathStatus.PathInvalid == nav_path.status)
        {
            return false;
        }
        Vector3[] spath = nav_path.corners;
        if (spath != null && spath.Length>0)
        {
            if (Vector3.Distance(result[result.Count - 1], spath[0]) < 0.2f)
            {
                result.RemoveAt(result.Count - 1); //删除最后
            }
            for (int i = 0; i < spath.Length; ++i)
            {
                result.Add(spath[i]);
            }
        }
        return true;
    }

    /// <summary>
    /// 用来检测某个点寻路是否可能，仅限于使用NavGraph的路径
    /// </summary>
    /// <param name="sourcePosition">需要寻路的点</param>
    /// <param name="checkDistance">检测的距离类型（2-附近，20-单屏，100-全屏）</param>
    /// <returns></returns>
    public static bool TestPostionInNavGraph(Vector3 sourcePosition, float checkDistance)
    {
        // Reports whether a graph node lies within checkDistance of the point. The ray hit only
        // decides whether water nodes or land nodes are searched.
        if (!NavGraphHelper.active)
        {
            return false;
        }
        RaycastHit hitInfo;
        var s = samplePosition(sourcePosition, out hitInfo);
        bool startOnWater = false;
        //对起始位置校正
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            startOnWater = true;
        }
        var sp = NavGraphHelper.FindNearestNode(sourcePosition, startOnWater, checkDistance);
        if (sp != null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 用于检测两点寻路是否可以成功的，到达和目标点距离为指定距离范围内
    /// </summary>
    /// <param name="sourcePosition">起始点</param>
    /// <param name="targetPosition">目标点</param>
    /// <param name="checkDistance">检测的类型距离（2-附近，20-单屏，100-全屏）</param>
    /// <returns></returns>
    public static bool TestPath(Vector3 sourcePosition, Vector3 targetPosition, float checkDistance)
    {
        // Boolean counterpart of FindPath. Far pairs try the graph check first; a graph failure,
        // or a short distance, falls through to the NavMesh check.
        var dist = Vector3.Distance(sourcePosition, targetPosition);
        if (dist > MinDistanceUseNavGraph)
        {
            var isPass = TestNavGraphPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask, checkDistance);
            if (isPass)
            {
                return true;
            }
        }
        return TestNavMeshPath(sourcePosition, targetPosition, WalkableAndWaterAreaMask, checkDistance);
    }

    /// <summary>
    /// 计算两点导航网格的最优寻路点序列(减少中途点计算量)
    /// </summary>
    /// <param name="sourcePosition"></param>
    /// <param name="targetPosition"></param>
    /// <param name="areaMask"></param>
    /// <returns></returns>
    public static Vector3[] CalculateNavMeshPath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask)
    {
        // 1. 计算
        var path = new NavMeshPath();
        // Partial NavMesh paths pass this check; only a failed call or an invalid status gives
        // null.
        if (!NavMesh.CalculatePath(sourcePosition, targetPosition, areaMask, path) || NavMeshPathStatus.PathInvalid == path.status)
        {
            return null;
        }
        var corners = path.corners;
        // Fewer than two corners gives null, so a target on the source itself yields no path.
        if (corners.Length == 0 || 1 == corners.Length)
        {
            return null;
        }
        else if (corners.Length == 0 && Vector3.Distance(sourcePosition, corners[1]) < 0.01)
        {
            return null;
        }
        RaycastHit hitInfo;
        NavMeshHit navMeshHit;

        var newPath = new List<Vector3>();
        // The result is the sampled first corner followed by the resampled points of each
        // corner-to-corner segment. It is therefore denser than the raw corners: about one
        // candidate per unit, thinned to bends, height changes and 5-unit spacing.
        var last = samplePosition(corners[0], out hitInfo, out navMeshHit); // 与寻路请求提供的位置一致
        newPath.Add(last);
        for (int i = 1; i < corners.Length; i++)
        {
            var path1 = ResampleNavPath(last, corners[i]);
            last = path1[path1.Length - 1];
            newPath.AddRange(path1);
        }
        return newPath.ToArray();
    }

    /// <summary>
    /// Succeeds when the NavMesh route, partial or complete, has at least two corners and its last
    /// corner lies within checkDistance of the target. Example: a partial path stopping 15 units
    /// short passes with checkDistance 20 but fails with 2.
    /// </summary>
    public static bool TestNavMeshPath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, float checkDistance)
    {
        // 1. 计算
        var path = new NavMeshPath();
        if (!NavMesh.CalculatePath(sourcePosition, targetPosition, areaMask, path) || NavMeshPathStatus.PathInvalid == path.status)
        {
            return false;
        }
        var corners = path.corners;
        if (corners.Length == 0 || 1 == corners.Length)
        {
            return false;
        }
        else if (corners.Length == 0 && Vector3.Distance(sourcePosition, corners[1]) < 0.01)
        {
            return false;
        }
        Vector3 endPoint = corners[corners.Length - 1];
        return Vector3.Distance(endPoint, targetPosition) < checkDistance;
    }

    /// <summary>
    /// !!!重要规划了长距离的情况下的规划方案，减少了途中节点的数量来换取更高的效率，但是节点数量依然太多
    /// </summary>
    /// <param name="sourcePosition">寻路起始点坐标</param>
    /// <param name="targetPosition">寻路终点坐标</param>
    /// <param name="areaMask">使用默认或者不改变</param>
    /// <returns></returns>
    public static Vector3[] CalculateNavGraphPath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask)
    {
        // Uses the same node search as FindLongPath but returns plain points that are already
        // resampled. The start leg comes from CalculateNavMeshPath, the node chain from
        // raycast-only ResamplePath, and the end leg again from CalculateNavMeshPath.
        if (!NavGraphHelper.active)
        {
            return null;
        }
        INavGraph navGraph = NavGraphHelper.Instance;
        RaycastHit hitInfo;
        var s = samplePosition(sourcePosition, out hitInfo);
        bool startOnWater = false;
        bool isTargetWater = false;
        //对起始位置校正
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            startOnWater = true;
        }
        var targetPos = samplePosition(targetPosition, out hitInfo);
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            isTargetWater = true;
        }

        if (startOnWater)
        {
            if (isTargetWater)
            {
                //同为水上，不使用寻路
                return null;
            }
        }
        List<INavGraphNode> list = null;
        if (startOnWater || isTargetWater)
        {
            var offNodeArray = navGraph.FindNearestNodes(sourcePosition, startOnWater, MinDistanceUseNavGraph, startOnWater ? 3 : 1);//上下找3个点
            var navPath = new NavMeshPath();
            for (int i = 1; i < offNodeArray.Length; ++i)
            {
                if (offNodeArray[i] == null)//前面加过水上至少有一个
                {
                    break;
                }
                if (!NavMesh.CalculatePath(sourcePosition, offNodeArray[i].position, WalkableAndWaterAreaMask, navPath) || navPath.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray[i] = null;
                }
            }
            var offNodeArray1 = navGraph.FindNearestNodes(targetPosition, isTargetWater, MinDistanceUseNavGraph, isTargetWater ? 2 : 1);//上下找2个点 减少计算量
            for (int i = 1; i < offNodeArray1.Length; ++i)
            {
                if (offNodeArray1[i] == null)
                {
                    break;
                }
                if (!NavMesh.CalculatePath(targetPosition, offNodeArray1[i].position, WalkableAndWaterAreaMask, navPath) || navPath.status != NavMeshPathStatus.PathComplete)
                {
                    offNodeArray1[i] = null;
                }
            }
            list = navGraph.FindPath(offNodeArray, offNodeArray1);
        }
        else
        {
            var offNode = navGraph.FindNearestNode(sourcePosition, startOnWater, MinDistanceUseNavGraph);
            var offNode1 = navGraph.FindNearestNode(targetPosition, isTargetWater, MinDistanceUseNavGraph);
            list = navGraph.FindPath(offNode, offNode1);
        }
        if (list == null)
        {
            return null; //如果没找到路径返回null
        }
        int count = list.Count;
        if (count <= 2)
        {
            return null; //原有处理方式不支持在这种情况下正确校验目的地点，改为直接返回空，由其他逻辑(fixedposition)处理传来的目的地点
        }
        List<Vector3> newPath = new List<Vector3>();
        Vector3 sPoint = list[1].position;
        Vector3 ePoint = list[count - 2].position;
        Vector3[] path = CalculateNavMeshPath(s, sPoint, WalkableAndWaterAreaMask);
        if (path == null || path.Length == 0)
        {
            return null;
        }
        // The dense start leg must end within 1 unit of the first used node, or the whole graph
        // route is dropped.
        if (Vector3.Distance(path[path.Length - 1], sPoint) > 1)
        {
            return null;
        }
        newPath.AddRange(path);
        Vector3 last = sPoint;
        // Each node-to-node segment is resampled against the ground only. The build stops with
        // what it has when a segment is empty or ends more than 2 units from its node.
        for (int i = 1; i < count - 1; ++i)
        {
            Vector3 vs = list[i].position;
            path = ResamplePath(last, vs);
            if (path == null || path.Length == 0)
            {
                return newPath.ToArray();
            }
            newPath.AddRange(path);
            if (Vector3.Distance(path[path.Length - 1], vs) > 2)
            {
                return newPath.ToArray();
            }
            last = vs;
        }
        path = ResamplePath(last, ePoint);
        if (path == null || path.Length == 0)
        {
            return newPath.ToArray();
        }
        newPath.AddRange(path);
        if (Vector3.Distance(path[path.Length - 1], ePoint) > 2)
        {
            return newPath.ToArray();
        }
        // If the end leg fails or is empty, the path ends near ePoint. Otherwise a join point
        // within 0.2 of the leg's first point is removed before the leg is appended.
        path = CalculateNavMeshPath(ePoint, targetPos, WalkableAndWaterAreaMask);
        if (path != null && path.Length > 0)
        {
            if (Vector3.Distance(newPath[newPath.Count - 1], path[0]) < 0.2f)
            {
                newPath.RemoveAt(newPath.Count - 1); //删除最后
            }
            newPath.AddRange(path);
        }
        return newPath.ToArray();
    }

    /// <summary>
    /// A looser test than CalculateNavGraphPath. It takes only the single nearest node at each end,
    /// accepts a graph path of two nodes, and attaches the legs to the first and last nodes rather
    /// than the second and second-to-last. The start leg may end up to 5 units from its node, and
    /// success depends on the end leg reaching within checkDistance of the sampled target.
    /// </summary>
    private static bool TestNavGraphPath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, float checkDistance)
    {
        if (!NavGraphHelper.active)
        {
            return false;
        }
        INavGraph navGraph = NavGraphHelper.Instance;
        RaycastHit hitInfo;
        var s = samplePosition(sourcePosition, out hitInfo);
        bool startOnWater = false;
        bool isTargetWater = false;
        //对起始位置校正
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            startOnWater = true;
        }
        var tempS = samplePosition(targetPosition, out hitInfo);
        if (null != hitInfo.collider && hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            isTargetWater = true;
        }
        if (startOnWater)
        {
            if (isTargetWater)
            {
                //同为水上，不使用寻路
                return false;
            }
        }
        var sp = navGraph.FindNearestNode(sourcePosition, startOnWater, MinDistanceUseNavGraph);
        var ep = navGraph.FindNearestNode(targetPosition, isTargetWater, MinDistanceUseNavGraph);
        var list = navGraph.FindPath(sp, ep);
        if (list == null)
        {
            return false; //如果没找到路径返回null
        }
        int count = list.Count;
        if (count <= 1)
        {
            return false; //没有经过网格点不能相信,只认为最好的下一个点与目标点是可走的
        }
        Vector3 sPoint = list[0].position;
        Vector3 ePoint = list[count - 1].position;
        var path = CalculateNavMeshPath(s, sPoint, WalkableAndWaterAreaMask);
        if (path == null || path.Length == 0)
        {
            return false;
        }
        if (Vector3.Distance(path[path.Length - 1], sPoint) > 5)
        {
            return false;
        }
        path = CalculateNavMeshPath(ePoint, tempS, WalkableAndWaterAreaMask);//从终点到最终位置，默认只修补中点到最终起点的距离，起点都是可以直接走的部分，path[path.Length - 1]会被最优路径影响呢怎么办
        if (path != null && path.Length > 0 && Vector3.Distance(path[path.Length - 1], tempS) < checkDistance)//经过修补的路径是否到达目标附近
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 检测实体是否站在正确的位置（暂时没用到）
    /// </summary>
    /// <param name="point"></param>
    /// <param name="height"></param>
    /// <param name="distance"></param>
    /// <returns></returns>
    public static Vector3 CheckEntityOnGround(Vector3 point, float height = 4, float distance = 100)
    {
        // Unlike samplePosition, the lift and ray length come from the arguments and the layers
        // from the entity ground mask (defaults: 4 up, 100 long). The point snaps to the hit only
        // when it is within 5 units vertically; a farther hit or a miss returns the point
        // unchanged.
        sampleRay.origin = point + Vector3.up * height;
        sampleRay.direction = Vector3.down;
        RaycastHit hitInfo;
        if (Physics.Raycast(sampleRay, out hitInfo, distance, calrivio.EntityView.GroundCheckMask) &&
            Mathf.Abs(point.y - hitInfo.point.y) < 5.0f)//距离变化的幅度如果大于5的话就认为不用进行更新了
        {
            point = hitInfo.point;
        }
        return point;
    }

    /// <summary>
    /// 砍掉路径末尾一段，并进行插值处理
    /// </summary>
    /// <param name="path"></param>
    /// <param name="tail_len"></param>
    /// <returns></returns>
    public static Vector3[] DiscardPathTail(Vector3[] path, float tail_len)
    {
        // Shortens a path by tail_len, measured along its segments from the end, by cutting into
        // the last remaining segment. Null input gives null. A two-point path shorter than
        // tail_len gives null, and so does any path whose total length stays below tail_len.
        if (path == null)
        {
            return null;
        }

        if (2 == path.Length && Vector3.Distance(path[0], path[1]) < tail_len)
        {
            return null;
        }

        int lastIdx = path.Length - 1;
        Vector3 last = path[lastIdx];
        int index = lastIdx - 1;
        Vector3 v = path[index];

        bool find_target = false;
        // Walks backwards, consuming whole segments while each is shorter than what remains of
        // tail_len. index stops at the first segment, from path[index] to path[index + 1], that is
        // at least as long as the remainder. Example: (0,0,0), (10,0,0), (12,0,0) with tail_len 3
        // consumes the 2-unit segment, leaving 1, then stops at index 0.
        while (index >= 0)
        {
            v = path[index];
            float dist = Vector3.Distance(v, last);
            if (dist < tail_len)
            {
                tail_len -= dist;
                last = v;
            }
            else
            {
                find_target = true;
                break;
            }
            --index;
        }
        if (!find_target)
        {
            return null;
        }

        // When the remainder is under 0.05, path[index + 1] is kept as the new last point without
        // interpolation.
        if (tail_len < 0.05f)
        {
            var ret = new Vector3[index + 2];
            System.Array.Copy(path, 0, ret, 0, index + 2);
            return ret;
        }
        else
        {
            var ret = new Vector3[index + 2];
            System.Array.Copy(path, 0, ret, 0, index + 1);
            float dist = Vector3.Distance(path[index], path[index + 1]);
            if (dist > 0)
            {
                // Otherwise the new end is moved back along the stopping segment by the remainder.
                // In the example, 1 - 1/10 = 0.9 gives (9,0,0), and the result has two points.
                ret[index + 1] = Vector3.Lerp(path[index], path[index + 1], 1f - tail_len / dist);
            }
            else
            {
                ret[index + 1] = path[index];
            }
            return ret;
        }
    }

    /// <summary>
    /// 完成所有添加和删除请求
    /// </summary>
    public static void UpdateNavGraphBlock()
    {
        // Both graph maintenance calls do nothing when no graph is active.
        if (!NavGraphHelper.active)
        {
            return;
        }
        NavGraphHelper.UpdateNavGraphBlock();
    }

    /// <summary>
    /// 销毁导航图 
    /// </summary>
    public static void DestroyAllNavGraph()
    {
        if (!NavGraphHelper.active)
        {
            return;
        }
        NavGraphHelper.DestroyAllNavGraph();
    }
}
