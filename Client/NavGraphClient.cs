/*
 * Implements INavGraph by forwarding each query and update to the NavGraphManager singleton, so
 * callers can use the interface without holding the manager itself.
 */
using System.Collections.Generic;

using UnityEngine;
using calrivio;

public class NavGraphClient : INavGraph
{
    /// <summary>
    /// Check this before the other members: they read TMonoSingleton&lt;NavGraphManager&gt;.Me with
    /// no null check.
    /// </summary>
    public bool active { get { return TMonoSingleton<NavGraphManager>.Me != null; } }

    public INavGraphNode FindNearestNode(Vector3 position, bool isLandingPoint, float maxDist)
    {
        return TMonoSingleton<NavGraphManager>.Me.FindNearestNode(position, isLandingPoint, maxDist);
    }

    public INavGraphNode[] FindNearestNodes(Vector3 pos, bool isLandingPoint, float maxDist, int count)
    {
        return TMonoSingleton<NavGraphManager>.Me.FindNearestNodes(pos, isLandingPoint, maxDist, count);
    }

    public List<INavGraphNode> FindPath(INavGraphNode start, INavGraphNode end)
    {
        return TMonoSingleton<NavGraphManager>.Me.FindPath(start, end);
    }

    public List<INavGraphNode> FindPath(INavGraphNode[] starts, INavGraphNode[] ends)
    {
        return TMonoSingleton<NavGraphManager>.Me.FindPath(starts, ends);
    }

    /// <summary>
    /// 动态改变NavGraph的block
    /// </summary>
    public void UpdateNavGraphBlock()
    {
        TMonoSingleton<NavGraphManager>.Me.UpdateNavGraphBlock();
    }

    public void DestroyAllNavGraph()
    {
        // Unlike the other members, this calls a static member of NavGraphManager rather than
        // going through the singleton instance.
        NavGraphManager.DestroyAllNavGraph();
    }
}
