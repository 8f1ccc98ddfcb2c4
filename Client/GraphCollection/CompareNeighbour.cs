/*
 * Compares graph nodes by DistF alone, smaller first; equal DistF values compare as 0.
 */
using System.Collections.Generic;

namespace GraphCollection
{
    internal class CompareNeighbour<T>: IComparer<GraphNode<T>>
    {
        public int Compare(GraphNode<T> x, GraphNode<T> y)
        {
            if (x.DistF > y.DistF) return 1;
            else if (x.DistF < y.DistF) return -1;
            else return 0;
        }
    }
}
