/*
 * Builds and samples timed paths made of linked nodes, each segment shaped as a line or a Bezier
 * curve by the control points its start node owns. AddNode, DeleteSelectedNode and
 * InsertNodeAfterSelNode relink nodes, re-apply the curve type on the nodes whose segment changed,
 * and recompute node start times through UpdateTimeConsume. These editing calls read
 * PlayStoryCurveManager.inst for the selected node and the default curve type, so that instance
 * must exist first. getCurveInfoFromTime finds the node whose time window holds a moment and
 * reduces its control polygon by De Casteljau steps for position and tangent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GAMESTORY
{
    /// <summary>
    /// Segment shapes: emLine, then Right/Left pairs of rising control count (AddCtrl/DelCtrl step by 1 and 2).
    /// </summary>
    public enum PlayStoryCurveTrackType
    {
        emLine = 0,
        emBezierSquareRight,
        emBezierSquareLeft,
        emBezierCubicRight,
        emBezierCubicLeft,
        emBezierQuadRight,
        emBezierQuadLeft,
        emBezierFourRight,
        emBezierFourLeft,
        emBezierFiveRight,
        emBezierFiveLeft,
        emBezierSixRight,
        emBezierSixLeft,
        emBezierSevenRight,
        emBezierSevenLeft,
        emBezierEightRight,
        emBezierEightLeft,
    }

    public enum PlayStoryCurveNodeType
    {
        emNode_New = 0,
        emNode_Start,
        emNode_Transmit,
        emNode_End,
    }

    /// <summary>
    /// Position and facing on a track at a given time.
    /// </summary>
    public class PSCurveInfo
    {
        public Vector3 pos;
        /// <summary>
        /// Unit travel direction; Vector3.forward when the segment has no length or the track has a
        /// single node.
        /// </summary>
        public Vector3 dir;
    }

    /// <summary>
    /// A point of a track: a CurveNode itself, or a control point owned by the node that starts its segment.
    /// </summary>
    public class CtrlPoint
    {
        public Vector3 Pos { get; set; }
        public PlayStoryCurveTrack fatherTrack;
        public CurveNode fatherNode;

        /// <summary>
        /// Used for control points: the point starts on its owner node and joins that node's track;
        /// with a null owner it sits at the origin with no track.
        /// </summary>
        public CtrlPoint(CurveNode father)
        {
            fatherNode = father;
            fatherTrack = father != null ? father.fatherTrack : null;
            Pos = father != null ? father.Pos : Vector3.zero;
        }

        /// <summary>
        /// Used for track nodes: a CurveNode is its own father node, and any other point gets none.
        /// </summary>
        public CtrlPoint(Vector3 pt, PlayStoryCurveTrack father)
        {
            Pos = pt;
            fatherTrack = father;
            fatherNode = this as CurveNode;
        }

        public bool IsCurveNode()
        {
            return this is CurveNode;
        }

        public bool IsMouseNode()
        {
            // False when no PlayStoryCurveManager instance exists.
            return PlayStoryCurveManager.inst != null && PlayStoryCurveManager.inst.MouseNode == this;
        }
    }

    /// <summary>
    /// A doubly linked list of CurveNodes. Each node stays NodeStayTime at its place, then travels TrackTime
    /// along its segment to the next node; times are in milliseconds.
    /// </summary>
    public class PlayStoryCurveTrack
    {
        public int ID { get; private set; }
        public CurveNode BeginNode { get; private set; }
        public CurveNode EndNode { get; private set; }
        public int NodeCount { get; private set; }

        public PlayStoryCurveTrack(int id)
        {
            ID = id;
        }

        /// <summary>
        /// Walks Next links from BeginNode; each enumeration starts a fresh walk over the links as
        /// they are at that moment.
        /// </summary>
        IEnumerable<CurveNode> Nodes
        {
            get
            {
                for (CurveNode node = BeginNode; node != null; node = node.Next)
                    yield return node;
            }
        }

        public CtrlPoint AddNode(Vector3 pt)
        {
            CurveNode node = new CurveNode(pt, this);
            if (EndNode == null)
            {
                BeginNode = node;
            }
            else
            {
                EndNode.Next = node;
                node.Prev = EndNode;
                // The old end node now starts a segment, so it takes the manager's default curve
                // type; the new end node has no segment.
                EndNode.CurveInfo.SetType(PlayStoryCurveManager.inst.DefNewCurveType);
            }
            EndNode = node;
            ++NodeCount;
            UpdateTimeConsume();
            return node;
        }

        public CtrlPoint DeleteSelectedNode()
        {
            CurveNode node = PlayStoryCurveManager.inst.CurrentNode;
            // Returns the selection unchanged, deleting nothing, when nothing is selected or the
            // selected node lies on another track.
            if (node == null || node.fatherTrack != this)
                return node;
            CurveNode prev = node.Prev;
            CurveNode next = node.Next;
            if (prev != null)
                prev.Next = next;
            else
                BeginNode = next;
            if (next != null)
                next.Prev = prev;
            else
                EndNode = prev;
            node.Prev = null;
            node.Next = null;
            --NodeCount;
            // prev now leads to next, so its segment type is re-applied for the new end point; if
            // prev became the last node it has no segment left and is set to a line.
            if (prev != null)
            {
                if (next != null)
                    prev.CurveInfo.SetType(prev.CurveInfo.CurveType);
                else
                    prev.CurveInfo.SetLine();
            }
            UpdateTimeConsume();
            // The node to select next: the previous one, else the following one, or null once the
            // track is empty.
            return prev != null ? prev : next;
        }

        public CtrlPoint InsertNodeAfterSelNode()
        {
            CurveNode node = PlayStoryCurveManager.inst.CurrentNode;
            if (node == null || node.fatherTrack != this)
                return node;
            // At the tail there is no segment to split, so a node is appended one step further
            // along the last direction: prev (0,0,0) and node (4,0,0) give (8,0,0); a lone node
            // gives a copy of its own position.
            if (node.Next == null)
                return AddNode(node.Prev != null ? node.Pos * 2 - node.Prev.Pos : node.Pos);
            CurveNode next = node.Next;
            // The new node sits at the curve midpoint u = 0.5, evaluated before the links change
            // so the old segment is used; both halves then take the old segment type.
            CurveNode inserted = new CurveNode(Evaluate(node, 0.5f), this);
            inserted.Prev = node;
            inserted.Next = next;
            node.Next = inserted;
            next.Prev = inserted;
            ++NodeCount;
            PlayStoryCurveTrackType type = node.CurveInfo.CurveType;
            node.CurveInfo.SetType(type);
            inserted.CurveInfo.SetType(type);
            UpdateTimeConsume();
            return inserted;
        }

        public void CloneTrackFrom(PlayStoryCurveTrack orignal)
        {
            List<CurveNode> copies = new List<CurveNode>();
            // All nodes are created first so each copy but the last has a Next before its type and
            // control points are set; copies are appended after any nodes this track already has.
            foreach (CurveNode src in orignal.Nodes)
                copies.Add(AddNode(src.Pos) as CurveNode);
            int i = 0;
            foreach (CurveNode src in orignal.Nodes)
            {
                CurveNode dst = copies[i++];
                dst.CurveInfo.SetType(src.CurveInfo.CurveType);
                // Only the control points that both nodes have are copied.
                for (int k = 0; k < src.Ctrl.Count && k < dst.Ctrl.Count; ++k)
                    dst.Ctrl[k].Pos = src.Ctrl[k].Pos;
                dst.SetNodeStayTime(src.NodeStayTime);
                dst.SetTrackTimeConsume(src.CurveInfo.TrackTime);
            }
            UpdateNodeCurveLen();
        }

        /// <summary>
        /// Lays the nodes out in time: each StartTime is the sum of the TimeConsume of the nodes before it.
        /// </summary>
        public void UpdateTimeConsume()
        {
            // Example: TimeConsume values 500, 300 and 700 give StartTime 0, 500 and 800.
            int time = 0;
            foreach (CurveNode node in Nodes)
            {
                node.StartTime = time;
                time += node.TimeConsume;
            }
        }

        public void UpdateNodeCurveLen()
        {
            foreach (CurveNode node in Nodes)
                node.CurveInfo.CalcuApproxLen();
        }

        public void MoveTrackWithDir(Vector3 dir)
        {
            // Only the horizontal part is applied: dir (1, 5, 2) moves every node and control
            // point by (1, 0, 2).
            Vector3 move = new Vector3(dir.x, 0, dir.z);
            foreach (CurveNode node in Nodes)
            {
                node.Pos += move;
                foreach (CtrlPoint ctrl in node.Ctrl)
                    ctrl.Pos += move;
            }
        }

        /// <summary>
        /// Turns the track by angle degrees about the vertical axis through pos.
        /// </summary>
        public void RotTrackWithPos(Vector3 pos, float angle)
        {
            Quaternion rot = Quaternion.AngleAxis(angle, Vector3.up);
            foreach (CurveNode node in Nodes)
            {
                // Each point is shifted relative to pos, turned, and shifted back, so pos itself
                // stays put.
                node.Pos = rot * (node.Pos - pos) + pos;
                foreach (CtrlPoint ctrl in node.Ctrl)
                    ctrl.Pos = rot * (ctrl.Pos - pos) + pos;
            }
        }

        /// <summary>
        /// Zero-based linear walk; null for a negative or too large index.
        /// </summary>
        public CurveNode getCurveNodeFromIndex(int index)
        {
            int i = 0;
            foreach (CurveNode node in Nodes)
            {
                if (i++ == index)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Linear walk; -1 when the node is not on this track.
        /// </summary>
        public int getIndexFromCurveNode(CurveNode curveNode)
        {
            int i = 0;
            foreach (CurveNode node in Nodes)
            {
                if (node == curveNode)
                    return i;
                ++i;
            }
            return -1;
        }

        public CurveNode getLastCurveNode()
        {
            return EndNode;
        }

        /// <summary>
        /// Position and direction at elapseTime (ms) from the track start; before the start gives the first
        /// node, past the end the last node.
        /// </summary>
        public PSCurveInfo getCurveInfoFromTime(float elapseTime)
        {
            PSCurveInfo info = new PSCurveInfo();
            if (BeginNode == null)
                return info;
            CurveNode node = BeginNode;
            // Stops at the node whose window [StartTime, StartTime + TimeConsume) holds
            // elapseTime, or at the last node; a negative time stays on the first node.
            while (node.Next != null && elapseTime >= node.StartTime + node.TimeConsume)
                node = node.Next;
            // The last node has no segment, so it gives its own position and the tangent at the
            // end of the segment reaching it, or forward on a single-node track.
            if (node.Next == null)
            {
                info.pos = node.Pos;
                info.dir = node.Prev != null ? Tangent(node.Prev, 1f) : Vector3.forward;
                return info;
            }
            // The stay comes first, so t is the time spent travelling. Example: StartTime 1000,
            // NodeStayTime 200, TrackTime 400 and elapseTime 1400 give t 200 and u 0.5; elapseTime
            // 1100 gives t -100, clamped to u 0 at the node itself. A zero TrackTime gives u 1,
            // the next node.
            float t = elapseTime - node.StartTime - node.NodeStayTime;
            float u = node.TrackTime > 0 ? Mathf.Clamp01(t / node.TrackTime) : 1f;
            info.pos = Evaluate(node, u);
            info.dir = Tangent(node, u);
            return info;
        }

        static List<Vector3> ControlPolygon(CurveNode node)
        {
            // Start node, its control points in order, then the next node, so node.Next must not
            // be null; a segment with no control points gives two points, a straight line.
            List<Vector3> pts = new List<Vector3>(PlayStoryCurveManager.MaxCtrlCount + 2);
            pts.Add(node.Pos);
            foreach (CtrlPoint ctrl in node.Ctrl)
                pts.Add(ctrl.Pos);
            pts.Add(node.Next.Pos);
            return pts;
        }

        // De Casteljau on the segment's control polygon; count points from the front are reduced.
        static Vector3 Reduce(List<Vector3> pts, int first, int count, float u)
        {
            // Works on a copy so the same polygon can be reduced again for the tangent. Example
            // with u 0.5 and points (0,0,0), (2,0,0), (2,0,2): the first pass gives (1,0,0) and
            // (2,0,1), the second (1.5,0,0.5).
            Vector3[] work = new Vector3[count];
            for (int i = 0; i < count; ++i)
                work[i] = pts[first + i];
            for (int n = count - 1; n > 0; --n)
            {
                for (int i = 0; i < n; ++i)
                    work[i] = Vector3.LerpUnclamped(work[i], work[i + 1], u);
            }
            return work[0];
        }

        static Vector3 Evaluate(CurveNode node, float u)
        {
            List<Vector3> pts = ControlPolygon(node);
            return Reduce(pts, 0, pts.Count, u);
        }

        static Vector3 Tangent(CurveNode node, float u)
        {
            List<Vector3> pts = ControlPolygon(node);
            // Bezier derivative: n times the difference between the curves of the last n and the
            // first n points, n being the degree.
            int n = pts.Count - 1;
            Vector3 d = (Reduce(pts, 1, n, u) - Reduce(pts, 0, n, u)) * n;
            // A zero derivative, as at an end whose control point coincides with the node, falls
            // back to the chord to the next node, and a zero chord falls back to forward.
            if (d.sqrMagnitude < 1e-8f)
                d = node.Next.Pos - node.Pos;
            return d.sqrMagnitude < 1e-8f ? Vector3.forward : d.normalized;
        }
    }
}
