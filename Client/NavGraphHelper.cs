/*
 * Static facade that forwards every navigation call to the INavGraph held in Instance. Instance
 * must be assigned before any call other than active, which returns false while it is null.
 */
using System.Collections.Generic;
using GraphCollection;

using UnityEngine;

public class NavGraphHelper
{
    public static INavGraph Instance;
    public static bool active
    {
        get
        {
            return Instance!=null&&Instance.active;
        }
    }
    /// <summary>
    /// Defaults to non-landing nodes, a maximum distance of 50 and one result, all passed through
    /// unchanged.
    /// </summary>
    public static INavGraphNode[] FindNearestNodes(Vector3 pos,bool isLandingPoint=false,float maxDist=50, int count =1)
    {
        return Instance.FindNearestNodes(pos, isLandingPoint, maxDist, count);
    }

    public static INavGraphNode FindNearestNode(Vector3 pos, bool isLandingPoint = false, float maxDist = 50)
    {
        return Instance.FindNearestNode(pos, isLandingPoint, maxDist);
    }

    public static List<INavGraphNode> FindPath(INavGraphNode start,INavGraphNode end)
    {
        return Instance.FindPath(start, end);
    }

    /// <summary>
    /// Overload that takes several start and end candidates, still delegated as is.
    /// </summary>
    public static List<INavGraphNode> FindPath(INavGraphNode[] starts, INavGraphNode[] ends)
    {
        return Instance.FindPath(starts, ends);
    }

    public static void UpdateNavGraphBlock()
    {
        Instance.UpdateNavGraphBlock();
    }

    public static void DestroyAllNavGraph()
    {
        Instance.DestroyAllNavGraph();
    }
 }
