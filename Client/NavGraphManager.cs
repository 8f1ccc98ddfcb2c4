/*
 * Builds a weighted graph from the node components under this object and answers queries on it:
 * shortest paths, the best path among several start and end candidates, slices of hand-ordered
 * cached paths, and the nearest usable nodes to a point. CheckDijkstra creates the graph lazily
 * and every query calls it first; ClearDijkstra drops it so the next query rebuilds.
 * UpdateNavGraphBlock flags each directed edge crossed by a scene air-wall collider, and
 * FindNearestNode relies on those flags. Live managers sit in a static list so DestroyAllNavGraph
 * can remove them all.
 */
using UnityEngine;
using System.Collections.Generic;
using calrivio;
using UnityEngine.AI;

public class NavGraphManager : TMonoSingleton<NavGraphManager>
{
	private GraphCollection.Dijkstra<INavGraphNode> m_dijkstra;

	/// <summary>
	/// Hand-ordered node sequences searched by FindCachePath, separate from the computed graph.
	/// </summary>
	public NavGraphCachePath[] CachePaths;

	protected override void Awake()
	{
		_LIST.Add(this);
		base.Awake();
	}

	protected override void OnDestroy()
	{
		_LIST.Remove(this);
		base.OnDestroy();
	}

	public static void DestroyAllNavGraph()
	{
		if (_LIST.Count != 0)
		{
			// The list is swapped out before destroying so that removals from OnDestroy go to the
			// fresh list, not the one being iterated.
			List<NavGraphManager> temp = _LIST;
			_LIST = new List<NavGraphManager>();
			for (int i = 0; i < temp.Count; i++)
			{
				if (temp[i] != null && temp[i].gameObject != null)
				{
					GResources.DestroyGameObject(temp[i].gameObject);
				}
			}
		}
	}

	public void CheckDijkstra()
	{
		// Built once; nodes added or relinked afterwards are not seen until ClearDijkstra resets
		// it.
		if (m_dijkstra != null)
		{
			return;
		}
		INavGraphNode[] allNodes = GetComponentsInChildren<INavGraphNode>();
		Dictionary<INavGraphNode, GraphCollection.GraphNode<INavGraphNode>> list = new Dictionary<INavGraphNode, GraphCollection.GraphNode<INavGraphNode>>();
		for (int i = 0; i < allNodes.Length; i++)
		{
			// Every node is wrapped first so neighbour lookups below find an entry; a neighbour
			// that is not a child of this object has none and the lookup throws.
			list.Add(allNodes[i], new GraphCollection.GraphNode<INavGraphNode>(allNodes[i]));
		}
		for (int i = 0; i < allNodes.Length; i++)
		{
			INavGraphNode node = allNodes[i];
			if (node.neightbours == null || node.neightbours.Length == 0)
			{
				continue;
			}
			GraphCollection.GraphNode<INavGraphNode> graphNode = list[node];
			for (int j = 0; j < node.neightbours.Length; j++)
			{
				INavGraphNode n = node.neightbours[j];
				if (n == null || n == node)
				{
					continue;
				}
				// Edges are directed, from a node to each of its own listed neighbours. Cost is
				// distance in hundredths, truncated: 2.345 units gives 234.
				int cost = (int)(100 * Vector3.Distance(node.position, n.position));
				graphNode.AddNeighbour(list[n], cost);
			}
		}
		m_dijkstra = new GraphCollection.Dijkstra<INavGraphNode>(list.Values);
		m_dijkstra.SetDistCalc(DistCalcF);
	}

	/// <summary>
	/// Same hundredths scale as the edge costs, kept as a float.
	/// </summary>
	public float DistCalcF(INavGraphNode start, INavGraphNode end)
	{
		return (Vector3.Distance(end.position, start.position) * 100f);
	}

	public void ClearDijkstra()
	{
		m_dijkstra = null;
	}

	void Start()
	{
		CheckDijkstra();
		UpdateNavGraphBlock();
	}

	// 查找节点
	GraphCollection.GraphNode<INavGraphNode> FindNode(INavGraphNode node)
	{
		// Linear scan over all graph nodes; null when the node is not in this graph.
		for (int i = 0; i < m_dijkstra.graph.Count; i++)
		{
			if (m_dijkstra.graph[i].Value == node)
			{
				return m_dijkstra.graph[i];
			}
		}

		return null;
	}

	// 查找缓存路径
	public List<NavGraphNode> FindCachePath(NavGraphNode start, NavGraphNode end)
	{
		if (CachePaths == null || CachePaths.Length == 0)
		{
			return null;
		}

		for (int i = 0; i < CachePaths.Length; i++)
		{
			NavGraphCachePath graph = CachePaths[i];
			if (graph == null || graph.CachePath == null || graph.CachePath.Length == 0)
			{
				continue;
			}

			// The first cached path holding both nodes wins; later ones are not compared.
			int startIndex = System.Array.IndexOf<NavGraphNode>(graph.CachePath, start);
			if (startIndex == -1)
			{
				continue;
			}

			int endIndex = System.Array.IndexOf<NavGraphNode>(graph.CachePath, end);
			if (endIndex == -1)
			{
				continue;
			}

			List<NavGraphNode> path = new List<NavGraphNode>();

			// Slices are inclusive and run backwards when needed: for [A,B,C,D], start D and end B
			// gives D,C,B; start equal to end gives one node.
			if (endIndex >= startIndex)
			{
				for (int j = startIndex; j <= endIndex; j++)
				{
					path.Add(graph.CachePath[j]);
				}
			}
			else
			{
				for (int j = startIndex; j >= endIndex; j--)
				{
					path.Add(graph.CachePath[j]);
				}
			}

			return path;
		}

		return null;
	}

	// 查找路径
	public List<INavGraphNode> FindPath(INavGraphNode start, INavGraphNode end)
	{
		CheckDijkstra();

		var startNode = FindNode(start);
		var endNode = FindNode(end);
		if (startNode == null || endNode == null)
		{
			return null;
		}

		var path = m_dijkstra.FindShortestPathBetween(startNode, endNode);
		if (path == null)
		{
			return null;
		}

		List<INavGraphNode> nodeList = new List<INavGraphNode>();
		foreach (var node in path)
		{
			nodeList.Add(node.Value);
		}
		return nodeList;
	}

	// 计算路径长度
	public static float PathLength(List<INavGraphNode> path)
	{
		float ret = 0;
		// Sum of straight segment lengths in world units; zero or one node gives 0.
		for (int i = 1; i < path.Count; ++i)
		{
			ret += Vector3.Distance(path[i - 1].position, path[i].position);
		}
		return ret;
	}

	// 查找路径
	public List<INavGraphNode> FindPath(INavGraphNode[] starts, INavGraphNode[] ends)
	{
		CheckDijkstra();

		// 生成首尾节点对使用
		List<KeyValuePair<INavGraphNode, INavGraphNode>> tester = new List<KeyValuePair<INavGraphNode, INavGraphNode>>();
		// Every non-null start is paired with every non-null end: 3 starts and 2 ends give 6
		// searches.
		for (int i = 0; i < starts.Length; ++i)
		{
			INavGraphNode s = starts[i];
			if (s == null)
				continue;

			for (int j = 0; j < ends.Length; ++j)
			{
				INavGraphNode e = ends[j];
				if (e == null)
					continue;

				tester.Add(new KeyValuePair<INavGraphNode, INavGraphNode>(s, e));
			}
		}

		if (tester.Count == 0)
			return null;

		// 计算路径长度。
		List<INavGraphNode> best = null;
		float bestLength = 100000f;
		for (int i = 0; i < tester.Count; ++i)
		{
			List<INavGraphNode> path = FindPath(tester[i].Key as NavGraphNode, tester[i].Value as NavGraphNode);
			if (path == null)
			{
				continue;
			}

			float dist = PathLength(path);
			if (best == null)
			{
				best = path;
				bestLength = dist;
			}
			else if (dist < bestLength * 0.75f)
			{
				best = path;
				bestLength = dist;
			}
		}
		return best;
	}

	// 查找距离固定点最近的节点
	public INavGraphNode FindNearestNode(Vector3 pos, bool isLandingPoint = false, float maxDist = 50f)
	{
		CheckDijkstra();

		// Candidates must beat this bound (10000 units) as well as maxDist; squared values avoid
		// square roots.
		float bestSqrDist = 100000000f;
		float maxDistSqr = maxDist * maxDist;

		INavGraphNode best = null;
		bool block = true;

		for (int i = 0; i < m_dijkstra.graph.Count; i++)
		{
			var neightbor = m_dijkstra.graph[i];
			if (isLandingPoint && !neightbor.Value.isLandingPoint)
			{
				continue;
			}

			block = true;
			// A node is usable only if at least one outgoing edge is unblocked; nodes with no
			// edges stay blocked and are skipped.
			for (int j = 0; j < neightbor.Neighbours.Count; j++)
			{
				var x = neightbor.Neighbours[j];
				if (!x.Blocked)
				{
					block = false;
					break;
				}
			}
			if (block)
			{
				continue;
			}

			var sqrMag = (pos - neightbor.Value.position).sqrMagnitude;
			if (sqrMag > maxDistSqr)
			{
				continue;
			}

			if (sqrMag < bestSqrDist)
			{
				bestSqrDist = sqrMag;
				best = neightbor.Value;
			}
		}
		return best;
	}

	// 查找距离固定点最近的节点
	public INavGraphNode FindNearestNodeSlow(Vector3 pos, bool isLandingPoint = false, float maxDist = 50f, int mask = 25, float checkDistance = 1.5f)
	{
		CheckDijkstra();

		float bestSqrDist = 1000000f;
		INavGraphNode best = null;

		for (int i = 0; i < m_dijkstra.graph.Count; i++)
		{
			var neightbor = m_dijkstra.graph[i];
			if (isLandingPoint && !neightbor.Value.isLandingPoint)
			{
				continue;
			}

			// Plain distances are compared here, capped at 1000 by the initial bound.
			var mag = Vector3.Distance(pos, neightbor.Value.position);
			if (mag > maxDist)
			{
				continue;
			}

			if (mag < bestSqrDist)
			{
				// Nodes closer than 3 units are accepted without the nav mesh test and end the
				// scan at once, so the result is the first such node met, not necessarily the
				// closest; farther ones need TestNavMeshPath to succeed.
				if (Vector3.Distance(pos, neightbor.Value.position) < 3 || calrivioNavUtility.TestNavMeshPath(pos, neightbor.Value.position, mask, checkDistance))
				{
					bestSqrDist = mag;
					best = neightbor.Value;

					if (Vector3.Distance(pos, neightbor.Value.position) < 3)
					{
						break;
					}
				}
			}
		}
		return best;
	}

	// 查找距离固定点最近的节点, 数组返回
	public INavGraphNode[] FindNearestNodes(Vector3 pos, bool isLandingPoint = false, float maxDist = 50f, int count = 1)
	{
		CheckDijkstra();

		float bestSqrDist = 100000000f;
		float maxDistSqr = maxDist * maxDist;

		// At most 5 results; unfilled slots stay null.
		if (count > 5)
		{
			count = 5;
		}
		INavGraphNode[] best = new INavGraphNode[count];

		for (int i = 0; i < m_dijkstra.graph.Count; i++)
		{
			var neightbor = m_dijkstra.graph[i];
			if (isLandingPoint && !neightbor.Value.isLandingPoint)
			{
				continue;
			}

			// Only nodes without edges are skipped; blocked flags are not checked here.
			if (neightbor.Neighbours.Count == 0)
			{
				continue;
			}

			var sqrMag = (pos - neightbor.Value.position).sqrMagnitude;
			if (sqrMag > maxDistSqr)
			{
				continue;
			}

			if (sqrMag < bestSqrDist)
			{
				bestSqrDist = sqrMag;
				// Each improvement is pushed to the front and older entries shift back, so the
				// array holds successive improvements in scan order: nodes at 10, 4 and 7 with
				// count 2 give the 4 and 10 nodes, since 7 is not below 4.
				for (int j = count - 1; j > 0; --j)
					best[j] = best[j - 1];
				best[0] = neightbor.Value;
			}
		}
		return best;
	}

	/// <summary>
	/// Every live manager, added in Awake and removed in OnDestroy.
	/// </summary>
	private static List<NavGraphManager> _LIST = new List<NavGraphManager>();

	// 刷新节点阻挡信息
	public void UpdateNavGraphBlock()
	{
		CheckDijkstra();

		List<GraphCollection.GraphNode<INavGraphNode>> nodeList = m_dijkstra.graph;
		if (nodeList.Count == 0)
		{
			return;
		}
		
		int airwall = LayerMask.NameToLayer("SceneAirWall");
		List<Collider> cols = new List<Collider>();
		// Collects enabled box and capsule colliders of entities on the air-wall layer.
		TSingleton<EntityManager>.Me.ForeachEntities(delegate(IEntityViewComponent entity)
		{
			if (entity.gameObject.layer != airwall)
			{
				return true;
			}
			var ec = (entity as EntityViewComponent);
			if (null != ec.CachedBoxCollider && ec.CachedBoxCollider.enabled)
			{
				cols.Add(ec.CachedBoxCollider);
			}
			if (null != ec.CachedCapsuleCollider && ec.CachedCapsuleCollider.enabled)
			{
				cols.Add(ec.CachedCapsuleCollider);
			}
			return true;
		});

		// With no walls, every edge is reset to unblocked, clearing flags from an earlier run.
		if (cols.Count == 0)
		{
			for (int i = 0; i < nodeList.Count; i++)
			{
				var neighbor = nodeList[i];
				for (int j = 0; j < neighbor.Neighbours.Count; j++)
				{
					GraphCollection.GraphNode<INavGraphNode>.Neighbour nei = neighbor.Neighbours[j];
					nei.Blocked = false;
					neighbor.Neighbours[j] = nei;
				}
			}
		}
		else
		{
			Ray ray = new Ray();
			RaycastHit hit;
			foreach (var n in nodeList)
			{
				ray.origin = n.Value.position;
				for (int j = 0; j < n.Neighbours.Count; j++)
				{
					var nei = n.Neighbours[j];
					nei.Blocked = false;
					// The ray runs from this node toward the neighbour, limited to the edge
					// length, so walls beyond the neighbour do not count.
					var delta = nei.GraphNode.Value.position - ray.origin;
					ray.direction = delta.normalized;
					float distance = delta.magnitude;
					for (int iCol = 0; iCol < cols.Count; iCol++)
					{
						if (cols[iCol].Raycast(ray, out hit, distance))
						{
							nei.Blocked = true;
							break; // col
						}
						else if (cols[iCol].bounds.Contains(ray.origin))
						{// 节点在墙体内
							// Collider.Raycast reports no hit for a ray starting inside that
							// collider, so when this node sits in the wall the test is repeated
							// from the neighbour back toward it.
							Ray ray2 = new Ray(nei.GraphNode.Value.position, -ray.direction);
							if (cols[iCol].Raycast(ray2, out hit, distance))
							{
								nei.Blocked = true;
								break;// col
							}
						}
					}
					n.Neighbours[j] = nei;
				}
			}
		}
	}
}
