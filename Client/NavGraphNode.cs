/*
 * Scene component acting as one graph node: its position follows the transform, its name falls
 * back to the GameObject name when none is set, and its serialized neighbours and landing-point
 * flag are read when the graph is built.
 */
using UnityEngine;

public class NavGraphNode : MonoBehaviour , INavGraphNode
{
  public Vector3 position { get { return transform.position; } }

  public string nodeName
  {
    get
    {
      if(string.IsNullOrEmpty(m_NodeName))
      {
        return gameObject.name;
      }
      return m_NodeName;
    }
  }

  public INavGraphNode[] neightbours { get { return Neighbours; } }

  public bool isLandingPoint { get { return m_isLandingPoint; } }

  Transform INavGraphNode.transform { get { return transform;} }


  public bool ContainsNeighbour(NavGraphNode node)
  {
    if (null == node || Neighbours == null)
      return false;
    for (int i = 0; i < Neighbours.Length; ++i)
    {
      if (Neighbours[i] == node)
        return true;
    }
    return false;
  }


  [SerializeField] private string m_NodeName;
  /// <summary>
  /// Listing a node here adds an edge only from this node to it.
  /// </summary>
  [SerializeField]
  private NavGraphNode[] Neighbours;

  [SerializeField,Tooltip("是否水面登陆点")]
  private bool m_isLandingPoint;

}
