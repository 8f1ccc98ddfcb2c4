/*
 * Represents a graph vertex carrying a value and an adjacency list of Neighbour entries.
 * AddNeighbour keeps links symmetric, and the public DistG, DistF, parent, sign and weight fields
 * are left for callers to set.
 */
using System.Collections.Generic;

namespace GraphCollection
{
    public class GraphNode<T>
    {
        public readonly List<Neighbour> Neighbours;
        public int Sign;
        public int Visited;
        public T Value;
        public float DistG;
        public float DistF;
        public GraphNode<T> parent;
        public int StartSign;
        public int EndSign;
        public float WeightStartValue;
        public float WeightEndValue;

        public GraphNode(T value)
        {
            Value = value;
            Neighbours = new List<Neighbour>();
        }

        /// <summary>
        /// Adds the edge in both directions and skips any side that already links to the other
        /// node, so repeated calls keep one entry each way; an existing entry's distance is not
        /// updated.
        /// </summary>
        public void AddNeighbour(GraphNode<T> graphNode, int distance)
        {
            if(!Neighbours.Exists(item => item.GraphNode == graphNode))
            {
                Neighbours.Add(new Neighbour(graphNode, distance));
            }
            if(!graphNode.Neighbours.Exists(item => item.GraphNode == this))
            {
                graphNode.Neighbours.Add(new Neighbour(this, distance));
            }
        }

        public struct Neighbour
        {
            public int Distance;
            public bool Blocked;
            public GraphNode<T> GraphNode;

            public Neighbour(GraphNode<T> graphNode, int distance)
            {
                GraphNode = graphNode;
                Distance = distance;
                Blocked = false;
            }
        }
    }
}
