using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A waypoint of a scene's navigation graph; its links are the neighbours it lists.
/// </summary>
public interface INavGraphNode
{
    Vector3 position { get; }
    INavGraphNode[] neightbours { get; }
    bool isLandingPoint { get; }
    Transform transform { get; }
}

/// <summary>
/// The scene's navigation graph service behind NavGraphHelper.Instance.
/// </summary>
public interface INavGraph
{
    bool active { get; }
    INavGraphNode FindNearestNode(Vector3 position, bool isLandingPoint, float maxDist);
    INavGraphNode[] FindNearestNodes(Vector3 pos, bool isLandingPoint, float maxDist, int count);
    List<INavGraphNode> FindPath(INavGraphNode start, INavGraphNode end);
    List<INavGraphNode> FindPath(INavGraphNode[] starts, INavGraphNode[] ends);
    void UpdateNavGraphBlock();
    void DestroyAllNavGraph();
}
