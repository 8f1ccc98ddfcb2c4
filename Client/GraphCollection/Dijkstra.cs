using System;
using System.Collections.Generic;

namespace GraphCollection
{
    public interface IPriorityQueue<T>
    {
        int Count { get; }
        void Push(T item);
        T Pop();
    }

    /// <summary>
    /// Shortest paths over GraphNode links, skipping blocked ones. With a distance estimate set by
    /// SetDistCalc the search is A*, which visits fewer nodes; the estimate must not exceed the
    /// real cost for the path to stay shortest.
    /// </summary>
    public class Dijkstra<T>
    {
        public List<GraphNode<T>> graph;
        private Func<T, T, float> m_DistCalc;
        private int m_SearchSign;

        public Dijkstra(IEnumerable<GraphNode<T>> nodes)
        {
            graph = new List<GraphNode<T>>(nodes);
        }

        public void SetDistCalc(Func<T, T, float> distCalc)
        {
            m_DistCalc = distCalc;
        }

        private float Estimate(GraphNode<T> node, GraphNode<T> end)
        {
            return m_DistCalc != null ? m_DistCalc(node.Value, end.Value) : 0f;
        }

        /// <summary>
        /// The nodes from start to end inclusive, or null when end can't be reached. Sign marks
        /// the nodes reached by this search and Visited the ones already settled.
        /// </summary>
        public List<GraphNode<T>> FindShortestPathBetween(GraphNode<T> start, GraphNode<T> end)
        {
            if (start == null || end == null)
                return null;

            int sign = ++m_SearchSign;
            PriorityQueue<GraphNode<T>> open = new PriorityQueue<GraphNode<T>>(new CompareNeighbour<T>());
            start.Sign = sign;
            start.DistG = 0;
            start.DistF = Estimate(start, end);
            start.parent = null;
            open.Push(start);

            while (open.Count > 0)
            {
                GraphNode<T> cur = open.Pop();
                cur.Visited = sign;
                if (cur == end)
                {
                    List<GraphNode<T>> path = new List<GraphNode<T>>();
                    for (GraphNode<T> n = end; n != null; n = n.parent)
                        path.Add(n);
                    path.Reverse();
                    return path;
                }

                for (int i = 0; i < cur.Neighbours.Count; i++)
                {
                    GraphNode<T>.Neighbour nei = cur.Neighbours[i];
                    GraphNode<T> next = nei.GraphNode;
                    if (nei.Blocked || next.Visited == sign)
                        continue;

                    float g = cur.DistG + nei.Distance;
                    if (next.Sign != sign)
                    {
                        next.Sign = sign;
                        next.DistG = g;
                        next.DistF = g + Estimate(next, end);
                        next.parent = cur;
                        open.Push(next);
                    }
                    else if (g < next.DistG)
                    {
                        next.DistG = g;
                        next.DistF = g + Estimate(next, end);
                        next.parent = cur;
                        open.Modify(next);
                    }
                }
            }
            return null;
        }
    }
}
