using System;
using System.Collections.Generic;
using UnityEngine;

namespace SettlersEngine
{
    /// <summary>
    /// A* search on a grid of nodes indexed [x, y]. A step goes to any of the eight neighbouring
    /// cells whose node is walkable; its cost is NeighborDistance and the estimate of what is left
    /// is Heuristic, both of which a subclass may replace.
    /// </summary>
    public class SpatialAStar<TPathNode, TUserContext> where TPathNode : IPathNode<TUserContext>
    {
        /// <summary>
        /// One cell of the search. Index is its slot in the open set's priority queue.
        /// </summary>
        public class PathNode : IIndexedObject
        {
            public int X { get; internal set; }
            public int Y { get; internal set; }
            public int Index { get; set; }
            internal TPathNode UserContext;
            internal double G;
            internal double F;
            internal int Order;
            internal bool Opened;
            internal bool Closed;
            internal PathNode Parent;
        }

        /// <summary>
        /// Lowest F first; among equal F the node that entered the open set first.
        /// </summary>
        class OpenComparer : IComparer<PathNode>
        {
            public int Compare(PathNode a, PathNode b)
            {
                int c = a.F.CompareTo(b.F);
                return c != 0 ? c : a.Order.CompareTo(b.Order);
            }
        }

        PathNode[,] mNodes;
        int Width;
        int Height;

        public SpatialAStar(TPathNode[,] inGrid)
        {
            Width = inGrid.GetLength(0);
            Height = inGrid.GetLength(1);
            mNodes = new PathNode[Width, Height];
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    mNodes[x, y] = new PathNode() { X = x, Y = y, UserContext = inGrid[x, y] };
                }
            }
        }

        /// <summary>
        /// Straight-line distance between the two cells.
        /// </summary>
        protected virtual double Heuristic(PathNode inStart, PathNode inEnd)
        {
            int x = inStart.X - inEnd.X;
            int y = inStart.Y - inEnd.Y;
            return Math.Sqrt(x * x + y * y);
        }

        protected virtual double NeighborDistance(PathNode inStart, PathNode inEnd)
        {
            return Heuristic(inStart, inEnd);
        }

        /// <summary>
        /// The nodes of a path from the start cell to the end cell, both included, or null when
        /// the end cannot be reached. Walkability is asked of each node with inUserContext; the
        /// start cell itself is not asked.
        /// </summary>
        public LinkedList<TPathNode> Search(Vector2 inStartNode, Vector2 inEndNode, TUserContext inUserContext)
        {
            PathNode start = mNodes[(int)inStartNode.x, (int)inStartNode.y];
            PathNode end = mNodes[(int)inEndNode.x, (int)inEndNode.y];
            foreach (PathNode node in mNodes)
            {
                node.Opened = false;
                node.Closed = false;
                node.Parent = null;
            }
            PriorityQueue<PathNode> open = new PriorityQueue<PathNode>(new OpenComparer());
            int order = 0;
            start.G = 0;
            start.F = Heuristic(start, end);
            start.Order = order++;
            start.Opened = true;
            open.Push(start);
            while (open.Count > 0)
            {
                PathNode current = open.Pop();
                if (current == end)
                {
                    LinkedList<TPathNode> path = new LinkedList<TPathNode>();
                    for (PathNode n = end; n != null; n = n.Parent)
                    {
                        path.AddFirst(n.UserContext);
                    }
                    return path;
                }
                current.Opened = false;
                current.Closed = true;
                for (int dx = -1; dx <= 1; dx++)
                {
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        int x = current.X + dx;
                        int y = current.Y + dy;
                        if ((dx == 0 && dy == 0) || x < 0 || y < 0 || x >= Width || y >= Height)
                        {
                            continue;
                        }
                        PathNode next = mNodes[x, y];
                        if (next.Closed || !next.UserContext.IsWalkable(inUserContext))
                        {
                            continue;
                        }
                        double g = current.G + NeighborDistance(current, next);
                        if (next.Opened && g >= next.G)
                        {
                            continue;
                        }
                        next.Parent = current;
                        next.G = g;
                        next.F = g + Heuristic(next, end);
                        if (next.Opened)
                        {
                            open.Update(next);
                        }
                        else
                        {
                            next.Order = order++;
                            next.Opened = true;
                            open.Push(next);
                        }
                    }
                }
            }
            return null;
        }
    }
}
