 /*
  * Keeps an editable story track as a doubly linked chain of nodes, and stores the curve section
  * from each node to the next inside that node. A node's role (new, start, transmit or end) comes
  * from which of its Prev and Next links are set. Its timing and control-point members forward to
  * its curveSectionInfo. Choosing a curve type first resizes that section's control-point list,
  * then places the points at fixed fractions along the segment with sideways offsets, then
  * rebuilds the point sequence. The timing setters notify the owning track through
  * UpdateTimeConsume, but only when a value actually changes.
  */
 using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GAMESTORY
{
	/// <summary>
	/// A track node that owns the section running from itself to its Next node. Any code that
	/// relinks Prev or Next changes the node's type and which section it uses, so callers must
	/// reset the control points afterwards.
	/// </summary>
	public class CurveNode:CtrlPoint
	{		
        //前指针
        CurveNode    prevNode;
		//后指针		
		CurveNode    nextNode;
        // 曲线段从这个节点开始到他的下一个节点，全部的曲线段信息都暂存放在这个节点里面
        curveSectionInfo curveInfo;
        /// <summary>
        /// The section is created after the base constructor has run and while both links are still
        /// null. Its own constructor therefore calls SetLine with no Next node and skips the length
        /// step.
        /// </summary>
        public CurveNode(Vector3 pt, PlayStoryCurveTrack father)
            : base(pt, father)
		{
            prevNode = null;
            nextNode = null;
            curveInfo = new curveSectionInfo(this);

		}
        /// <summary>
        /// Setting the link is a plain assignment. The code that relinks nodes must also update the
        /// neighbour's opposite link, or the chain's two directions will disagree.
        /// </summary>
        public CurveNode Prev                  //前指针
        {
            get
            {
                return prevNode;
            }
            set
            {
                prevNode = value;
            }
        }
        public CurveNode Next                  //后指针
        {
            get
            {
                return nextNode;
            }
            set
            {
                nextNode = value;
            }
        }
        /// <summary>
        /// Derives the node's role from its two links. No prev and no next gives emNode_New. Next
        /// only gives emNode_Start. Prev only gives emNode_End. Both links give emNode_Transmit.
        /// </summary>
        public PlayStoryCurveNodeType NodeType
        {
            get 
            {
                if (prevNode == null)
                {
                    if (nextNode == null)
                        return PlayStoryCurveNodeType.emNode_New;
                    else return PlayStoryCurveNodeType.emNode_Start;
                }
                else
                {
                    if (nextNode == null)
                        return PlayStoryCurveNodeType.emNode_End;
                    else return PlayStoryCurveNodeType.emNode_Transmit;
                }
            }
        }
        /// <summary>
        /// These four predicates match the four NodeType cases one to one, so exactly one of them
        /// is true for any node.
        /// </summary>
        public bool IsNewCreatedNode()
        {
            if (prevNode == null && nextNode == null)
                return true;
            return false;
        }
        public bool IsBeginNode()
        {
            if (prevNode == null && nextNode != null)
                return true;
            return false;
        }
        public bool IsTransmitNode()
        {
            if (prevNode != null && nextNode != null)
                return true;
            return false;
        }
        public bool IsEndNode()
        {
            if (prevNode != null && nextNode == null)
                return true;
            return false;
        }
        /// <summary>
        /// Compares by reference with the manager's CurrentNode, so only that one instance counts
        /// as selected. When CurrentNode is null, no node is selected.
        /// </summary>
        public bool IsSelected()
        {
            return this == PlayStoryCurveManager.inst.CurrentNode;
        }
        /// <summary>
        /// The setter replaces the whole section object. The old object's control points and
        /// timings are discarded, and the new object keeps whatever fatherNode it was built with.
        /// </summary>
        public curveSectionInfo CurveInfo 
        { 
            get 
            {
                return curveInfo;
            }
            set
            {
                curveInfo = value;
            }
        }
        /// <summary>
        /// Forwards the section's track time plus stay time. An end node reports only its stay
        /// time, because its track time reads as 0.
        /// </summary>
        public int TimeConsume
        {
            get { return curveInfo.TimeConsume; }
        }
        public int TrackTime
        {
            get { return curveInfo.TrackTime; }
        }
        public int NodeStayTime
        {
            get { return curveInfo.NodeStayTime; }
        }
        public int StartTime
        {
            get { return curveInfo.StartTime; }
            set { curveInfo.StartTime = value; }
        }
        /// <summary>
        /// Delegates to the section, which does nothing when the value is unchanged and otherwise
        /// notifies the owning track.
        /// </summary>
        public void SetTrackTimeConsume(int time)
        {
            curveInfo.SetTrackTimeConsume(time);
        }
        public void SetNodeStayTime(int time)
        {
            curveInfo.SetNodeStayTime(time);
        }         
        /// <summary>
        /// An end node has no outgoing section, so it resets the section that leads into it, which
        /// belongs to Prev (IsEndNode guarantees Prev is non-null). Reapplying the current type
        /// makes SetType resize the control-point list, move the points to match the current
        /// endpoints and rerun the length step. This is the call to make after a node moves or is
        /// relinked.
        /// </summary>
        public void ResetCtrl()
        {          
            // For a new, start or transmit node the node's own section is used. On a new node
            // there is no Next, so SetType only resizes the list.
            curveSectionInfo info = IsEndNode() ? Prev.CurveInfo : CurveInfo;
            info.SetType(info.CurveType);
        }
        /// <summary>
        /// Returns the live list, not a copy, so changes made through it change this section
        /// directly.
        /// </summary>
        public List<CtrlPoint> Ctrl
        { get { return curveInfo.Ctrl; } }
        /// <summary>
        /// Yields lazily from the live list. Adding or removing control points while a caller is
        /// still iterating makes List&lt;T&gt; throw InvalidOperationException.
        /// </summary>
        public IEnumerable<CtrlPoint> Ctrls
        {
            get
            {
                foreach (var index in Ctrl)
                    yield return index;
            }
        }
	}

    
    /// <summary>
    /// Holds one curve section: its type, its ordered control points, its timings and its
    /// approximate-length fields. fatherNode is the node where the section starts, and the segment
    /// ends at fatherNode.Next.
    /// </summary>
    public class curveSectionInfo
    {
        PlayStoryCurveTrackType mCurveType;
        private int mTrackTime;
        private int mNodeStayTime;
        private int mStartTime;
        /// <summary>
        /// The start node of the section. TrackTime, SetType, SetLine and UpdateCtrlList all read
        /// its links, so this field must be set before any of them run.
        /// </summary>
        CurveNode fatherNode;

        /// <summary>
        /// The control points strictly between the two endpoints, in path order. The initial
        /// capacity of 8 matches the largest count the length step handles.
        /// </summary>
        private List<CtrlPoint> ctrlList = new List<CtrlPoint>(8);

        public float ApproxLength = 0.0f;                 //曲线段近似长度
        /// <summary>
        /// Set to 0 together with ApproxLength whenever the length step exits early.
        /// </summary>
        public float ApproxProjLen = 0.0f;

        public PlayStoryCurveTrackType CurveType
        {
            get { return mCurveType; }
            private set { mCurveType = value; }
        }
        /// <summary>
        /// Example: a new section with the default 3000 track time and 0 stay time gives 3000. Once
        /// its node becomes an end node, it gives 0 + NodeStayTime.
        /// </summary>
        public int TimeConsume
        {
            get { return TrackTime + NodeStayTime; }
        }
        public int NodeStayTime
        {
            get { return mNodeStayTime; }
            private set { mNodeStayTime = value; }
        }
        /// <summary>
        /// The stored mTrackTime is kept even while the node is an end node. It reappears as soon
        /// as the node gains a Next link.
        /// </summary>
        public int TrackTime
        {
            get { if (fatherNode.IsEndNode()) return 0; else return mTrackTime; }
            private set { mTrackTime = value; }
        }
        public int StartTime
        {
            get { return mStartTime; }
            set { mStartTime = value; }
        }
        public List<CtrlPoint> Ctrl
        {
            get { return ctrlList; }
        }
        public int CtrlNum { get { return ctrlList.Count; } }
            
        /// <summary>
        /// Defaults are 3000 track time, 0 stay time, 0 start time and a straight line. fatherNode
        /// is assigned first because SetLine reads fatherNode.Next.
        /// </summary>
        public curveSectionInfo(CurveNode beginNode)
        {
            fatherNode = beginNode;
            TrackTime = 3000;
            NodeStayTime = 0;
            StartTime = 0;
            SetLine();            
        }
        /// <summary>
        /// The order of steps matters. UpdateCtrlList indexes ctrlList directly, so the list must
        /// first be resized to the count the type needs. Without a Next node there is no segment to
        /// lay out, so only the resize happens.
        /// </summary>
        public void SetType(PlayStoryCurveTrackType type)
        {
            CurveType = type;
            CheckCtrlListSize();
            if (fatherNode.Next != null)
            {
                UpdateCtrlList();
                CalcuApproxLen();
            }
        }
        /// <summary>
        /// Clears the control points directly instead of going through CheckCtrlListSize. With a
        /// Next node, the sequence is rebuilt from the two endpoints alone.
        /// </summary>
        public void SetLine()
        {
            CurveType = PlayStoryCurveTrackType.emLine;
            ctrlList.Clear();
            if (fatherNode.Next != null) 
                CalcuApproxLen();
        }
        /// <summary>
        /// Compares against the TrackTime getter, which reads 0 on an end node. Setting 0 there
        /// returns early without notifying the track.
        /// </summary>
        public void SetTrackTimeConsume(int time)
        {
            // The early return avoids calling UpdateTimeConsume when the value has not changed.
            if (time == TrackTime) return;
            TrackTime = time;
            fatherNode.fatherTrack.UpdateTimeConsume();         
        }
        /// <summary>
        /// Works like SetTrackTimeConsume, except that NodeStayTime is stored and read unchanged
        /// for every node type.
        /// </summary>
        public void SetNodeStayTime(int time)
        {
            if (time == NodeStayTime) return;
            NodeStayTime = time;
            fatherNode.fatherTrack.UpdateTimeConsume();         
        }
        public void DelCtrl(CtrlPoint ctrl)
        { 
            // A null argument removes the last control point. When the list is empty, the index is
            // -1 and List<T> throws ArgumentOutOfRangeException.
            ctrlList.Remove(ctrl == null ? ctrlList[ctrlList.Count - 1] : ctrl);
            //更新曲线类型 
            if (CurveType == PlayStoryCurveTrackType.emBezierSquareRight)
                CurveType -= 1;
            else 
                CurveType -= 2;
            // Runs after the point is removed and the type adjusted, so the rebuilt sequence
            // reflects the shorter list.
            CalcuApproxLen();
        }
        //根据曲线的类型，检查控制点列表ctrlList.Count是否正确，如果需要，对控制点的数量进行添加和移除
        private void CheckCtrlListSize()
        {
            // The required count per type comes from the manager. Extra points are added at the
            // end, each attached to fatherNode, and surplus points are removed from the tail.
            // Example: going from 3 points to 1 calls RemoveRange(1, 2), which keeps index 0.
            int newSize = PlayStoryCurveManager.GetCtrlNum(CurveType);
            int oldSize = ctrlList.Count;
            if (oldSize == newSize) return;  
            if(oldSize < newSize)  
            {
                for(int i=0; i<newSize-oldSize; ++i)
                   ctrlList.Add(new CtrlPoint(fatherNode));
            }
            else
                ctrlList.RemoveRange(newSize, (oldSize - newSize));
        }
        //计算出曲线各控制点此时的位置
        public void UpdateCtrlList()
        {
            Vector3 p0, p1;            
            // When the owning node reports IsMouseNode, the segment runs from the manager's
            // CurrentNode to this node. With nothing selected, the method returns and leaves the
            // points where they were.
            if (fatherNode.IsMouseNode())
            {
                if (PlayStoryCurveManager.inst.CurrentNode == null) return;
                p0 = PlayStoryCurveManager.inst.CurrentNode.Pos;
                p1 = fatherNode.Pos;
            }
            else
            {
                // A node without Next has no segment, so its control points are dropped.
                if (fatherNode.Next == null)
                {
                    ctrlList.Clear();
                    return;
                }
                p0 = fatherNode.Pos;
                p1 = fatherNode.Next.Pos;
            }
            //以一种固定的取向，确定各个控制点的位置
            Vector3 yAxis = new Vector3(0, 1, 0);
            // Stays zero when p0 equals p1, so every control point then falls on the segment with
            // no sideways offset.
            Vector3 xAxis = new Vector3();

            Vector3 vSub = new Vector3();          
            vSub = p1 - p0;
            if (vSub.magnitude > 0)
            {
                vSub.Normalize();
                // The sideways direction is perpendicular to both world up and the segment.
                // Example: p0=(0,0,0) and p1=(10,0,0) give vSub=(1,0,0) and xAxis=(0,0,-1). A
                // vertical segment is parallel to yAxis, which makes xAxis zero.
                xAxis = Vector3.Cross(yAxis, vSub);
            }
            switch (CurveType)
            {
                // A line has no control points. The list is cleared here, whatever
                // CheckCtrlListSize left in it.
                case PlayStoryCurveTrackType.emLine:
                    ctrlList.Clear();
                    break;
                // Example with the segment above: the midpoint (5,0,0) plus xAxis*5 gives
                // (5,0,-5). The Left variant subtracts the offset instead and gives (5,0,5).
                case PlayStoryCurveTrackType.emBezierSquareRight:
                    Vector3 pCtrl_1 = (p1 + p0) * 0.5f;
                    pCtrl_1 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl_1;
                    break;
                case PlayStoryCurveTrackType.emBezierSquareLeft:
                    Vector3 pCtrl_2 = (p1 + p0) * 0.5f;
                    pCtrl_2 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl_2;
                    break;
                // The points sit at one third and two thirds of the way along the segment, each
                // pushed 5 units along xAxis. Left cases mirror Right cases by subtracting the
                // same kind of offset.
                case PlayStoryCurveTrackType.emBezierCubicRight:
                    Vector3 pCtrl1_3 = p0 + (p1 - p0) * 0.33333334f;
                    Vector3 pCtrl2_3 = p0 + (p1 - p0) * 0.6666667f;
                    pCtrl1_3 += xAxis * 5;
                    pCtrl2_3 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_3;
                    ctrlList[1].Pos = pCtrl2_3;
                    break;
                case PlayStoryCurveTrackType.emBezierCubicLeft:
                    Vector3 pCtrl1_4 = p0 + (p1 - p0) * 0.33333334f;
                    Vector3 pCtrl2_4 = p0 + (p1 - p0) * 0.6666667f;
                    pCtrl1_4 -= xAxis * 5;
                    pCtrl2_4 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_4;
                    ctrlList[1].Pos = pCtrl2_4;
                    break;
                // Here the middle point is pushed 3 units to the right, while the Left case below
                // pushes its middle point 7 units.
                case PlayStoryCurveTrackType.emBezierQuadRight:
                    Vector3 pCtrl1_5 = p0 + (p1 - p0) * 0.25f;
                    Vector3 pCtrl2_5 = p0 + (p1 - p0) * 0.5f;
                    Vector3 pCtrl3_5 = p0 + (p1 - p0) * 0.75f;
                    pCtrl1_5 += xAxis * 5;
                    pCtrl2_5 += xAxis * 3;
                    pCtrl3_5 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_5;
                    ctrlList[1].Pos = pCtrl2_5;
                    ctrlList[2].Pos = pCtrl3_5;
                    break;
                case PlayStoryCurveTrackType.emBezierQuadLeft:
                    Vector3 pCtrl1_6 = p0 + (p1 - p0) * 0.25f;
                    Vector3 pCtrl2_6 = p0 + (p1 - p0) * 0.5f;
                    Vector3 pCtrl3_6 = p0 + (p1 - p0) * 0.75f;
                    pCtrl1_6 -= xAxis * 5;
                    pCtrl2_6 -= xAxis * 7;
                    pCtrl3_6 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_6;
                    ctrlList[1].Pos = pCtrl2_6;
                    ctrlList[2].Pos = pCtrl3_6;
                    break;
                // The points are spaced at fifths of the segment, with offsets of 5, 3, 7 and 5
                // units. Every case writes ctrlList[0..n-1], so the list must hold exactly n
                // points, as CheckCtrlListSize ensures.
                case PlayStoryCurveTrackType.emBezierFourRight:
                    Vector3 pCtrl1_7 = p0 + (p1 - p0) * 0.2f;
                    Vector3 pCtrl2_7 = p0 + (p1 - p0) * 0.4f;
                    Vector3 pCtrl3_7 = p0 + (p1 - p0) * 0.6f;
                    Vector3 pCtrl4_7 = p0 + (p1 - p0) * 0.8f;
                    pCtrl1_7 += xAxis * 5;
                    pCtrl2_7 += xAxis * 3;
                    pCtrl3_7 += xAxis * 7;
                    pCtrl4_7 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_7;
                    ctrlList[1].Pos = pCtrl2_7;
                    ctrlList[2].Pos = pCtrl3_7;
                    ctrlList[3].Pos = pCtrl4_7;
                    break;
                case PlayStoryCurveTrackType.emBezierFourLeft:
                    Vector3 pCtrl1_8 = p0 + (p1 - p0) * 0.2f;
                    Vector3 pCtrl2_8 = p0 + (p1 - p0) * 0.4f;
                    Vector3 pCtrl3_8 = p0 + (p1 - p0) * 0.6f;
                    Vector3 pCtrl4_8 = p0 + (p1 - p0) * 0.8f;
                    pCtrl1_8 -= xAxis * 5;
                    pCtrl2_8 -= xAxis * 3;
                    pCtrl3_8 -= xAxis * 7;
                    pCtrl4_8 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_8;
                    ctrlList[1].Pos = pCtrl2_8;
                    ctrlList[2].Pos = pCtrl3_8;
                    ctrlList[3].Pos = pCtrl4_8;
                    break;
                // The points are spaced at steps of 0.17, so the last one sits at 0.85 rather than
                // at an even division of the segment.
                case PlayStoryCurveTrackType.emBezierFiveRight:
                    Vector3 pCtrl1_9 = p0 + (p1 - p0) * 0.17f;
                    Vector3 pCtrl2_9 = p0 + (p1 - p0) * 0.34f;
                    Vector3 pCtrl3_9 = p0 + (p1 - p0) * 0.51f;
                    Vector3 pCtrl4_9 = p0 + (p1 - p0) * 0.68f;
                    Vector3 pCtrl5_9 = p0 + (p1 - p0) * 0.85f;                    
                    pCtrl1_9 += xAxis * 5;
                    pCtrl2_9 += xAxis * 3;
                    pCtrl3_9 += xAxis * 7;
                    pCtrl4_9 += xAxis * 3;
                    pCtrl5_9 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_9;
                    ctrlList[1].Pos = pCtrl2_9;
                    ctrlList[2].Pos = pCtrl3_9;
                    ctrlList[3].Pos = pCtrl4_9;
                    ctrlList[4].Pos = pCtrl5_9;
                    break;
                case PlayStoryCurveTrackType.emBezierFiveLeft:
                    Vector3 pCtrl1_10 = p0 + (p1 - p0) * 0.17f;
                    Vector3 pCtrl2_10 = p0 + (p1 - p0) * 0.34f;
                    Vector3 pCtrl3_10 = p0 + (p1 - p0) * 0.51f;
                    Vector3 pCtrl4_10 = p0 + (p1 - p0) * 0.68f;
                    Vector3 pCtrl5_10 = p0 + (p1 - p0) * 0.85f;
                    pCtrl1_10 -= xAxis * 5;
                    pCtrl2_10 -= xAxis * 3;
                    pCtrl3_10 -= xAxis * 7;
                    pCtrl4_10 -= xAxis * 3;
                    pCtrl5_10 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_10;
                    ctrlList[1].Pos = pCtrl2_10;
                    ctrlList[2].Pos = pCtrl3_10;
                    ctrlList[3].Pos = pCtrl4_10;
                    ctrlList[4].Pos = pCtrl5_10;
                    break;
                // The points are spaced at steps of 0.14, so the last one sits at 0.84.
                case PlayStoryCurveTrackType.emBezierSixRight:
                    Vector3 pCtrl1_11 = p0 + (p1 - p0) * 0.14f;
                    Vector3 pCtrl2_11 = p0 + (p1 - p0) * 0.28f;
                    Vector3 pCtrl3_11 = p0 + (p1 - p0) * 0.42f;
                    Vector3 pCtrl4_11 = p0 + (p1 - p0) * 0.56f;
                    Vector3 pCtrl5_11 = p0 + (p1 - p0) * 0.7f;
                    Vector3 pCtrl6_11 = p0 + (p1 - p0) * 0.84f;
                    pCtrl1_11 += xAxis * 5;
                    pCtrl2_11 += xAxis * 3;
                    pCtrl3_11 += xAxis * 7;
                    pCtrl4_11 += xAxis * 3;
                    pCtrl5_11 += xAxis * 7;
                    pCtrl6_11 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_11;
                    ctrlList[1].Pos = pCtrl2_11;
                    ctrlList[2].Pos = pCtrl3_11;
                    ctrlList[3].Pos = pCtrl4_11;
                    ctrlList[4].Pos = pCtrl5_11;
                    ctrlList[5].Pos = pCtrl6_11;
                    break;
                case PlayStoryCurveTrackType.emBezierSixLeft:
                    Vector3 pCtrl1_12 = p0 + (p1 - p0) * 0.14f;
                    Vector3 pCtrl2_12 = p0 + (p1 - p0) * 0.28f;
                    Vector3 pCtrl3_12 = p0 + (p1 - p0) * 0.42f;
                    Vector3 pCtrl4_12 = p0 + (p1 - p0) * 0.56f;
                    Vector3 pCtrl5_12 = p0 + (p1 - p0) * 0.7f;
                    Vector3 pCtrl6_12 = p0 + (p1 - p0) * 0.84f;
                    pCtrl1_12 -= xAxis * 5;
                    pCtrl2_12 -= xAxis * 3;
                    pCtrl3_12 -= xAxis * 7;
                    pCtrl4_12 -= xAxis * 3;
                    pCtrl5_12 -= xAxis * 7;
                    pCtrl6_12 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_12;
                    ctrlList[1].Pos = pCtrl2_12;
                    ctrlList[2].Pos = pCtrl3_12;
                    ctrlList[3].Pos = pCtrl4_12;
                    ctrlList[4].Pos = pCtrl5_12;
                    ctrlList[5].Pos = pCtrl6_12;
                    break;
                // The points are spaced in eighths, from 0.125 to 0.875, with offsets that peak at
                // 7 units on the middle point.
                case PlayStoryCurveTrackType.emBezierSevenRight:
                    Vector3 pCtrl1_13 = p0 + (p1 - p0) * 0.125f;
                    Vector3 pCtrl2_13 = p0 + (p1 - p0) * 0.25f;
                    Vector3 pCtrl3_13 = p0 + (p1 - p0) * 0.375f;
                    Vector3 pCtrl4_13 = p0 + (p1 - p0) * 0.5f;
                    Vector3 pCtrl5_13 = p0 + (p1 - p0) * 0.625f;
                    Vector3 pCtrl6_13 = p0 + (p1 - p0) * 0.75f;
                    Vector3 pCtrl7_13 = p0 + (p1 - p0) * 0.875f;
                    pCtrl1_13 += xAxis * 5;
                    pCtrl2_13 += xAxis * 3;
                    pCtrl3_13 += xAxis * 6;
                    pCtrl4_13 += xAxis * 7;
                    pCtrl5_13 += xAxis * 4;
                    pCtrl6_13 += xAxis * 3;
                    pCtrl7_13 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_13;
                    ctrlList[1].Pos = pCtrl2_13;
                    ctrlList[2].Pos = pCtrl3_13;
                    ctrlList[3].Pos = pCtrl4_13;
                    ctrlList[4].Pos = pCtrl5_13;
                    ctrlList[5].Pos = pCtrl6_13;
                    ctrlList[6].Pos = pCtrl7_13;
                    break;
                case PlayStoryCurveTrackType.emBezierSevenLeft:
                    Vector3 pCtrl1_14 = p0 + (p1 - p0) * 0.125f;
                    Vector3 pCtrl2_14 = p0 + (p1 - p0) * 0.25f;
                    Vector3 pCtrl3_14 = p0 + (p1 - p0) * 0.375f;
                    Vector3 pCtrl4_14 = p0 + (p1 - p0) * 0.5f;
                    Vector3 pCtrl5_14 = p0 + (p1 - p0) * 0.625f;
                    Vector3 pCtrl6_14 = p0 + (p1 - p0) * 0.75f;
                    Vector3 pCtrl7_14 = p0 + (p1 - p0) * 0.875f;
                    pCtrl1_14 -= xAxis * 5;
                    pCtrl2_14 -= xAxis * 3;
                    pCtrl3_14 -= xAxis * 6;
                    pCtrl4_14 -= xAxis * 7;
                    pCtrl5_14 -= xAxis * 4;
                    pCtrl6_14 -= xAxis * 3;
                    pCtrl7_14 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_14;
                    ctrlList[1].Pos = pCtrl2_14;
                    ctrlList[2].Pos = pCtrl3_14;
                    ctrlList[3].Pos = pCtrl4_14;
                    ctrlList[4].Pos = pCtrl5_14;
                    ctrlList[5].Pos = pCtrl6_14;
                    ctrlList[6].Pos = pCtrl7_14;
                    break;
                // The points are spaced at steps of 0.11, so the last one sits at 0.88. Offsets
                // stay between 3 and 7 units.
                case PlayStoryCurveTrackType.emBezierEightRight:
                    Vector3 pCtrl1_15 = p0 + (p1 - p0) * 0.11f;
                    Vector3 pCtrl2_15 = p0 + (p1 - p0) * 0.22f;
                    Vector3 pCtrl3_15 = p0 + (p1 - p0) * 0.33f;
                    Vector3 pCtrl4_15 = p0 + (p1 - p0) * 0.44f;
                    Vector3 pCtrl5_15 = p0 + (p1 - p0) * 0.55f;
                    Vector3 pCtrl6_15 = p0 + (p1 - p0) * 0.66f;
                    Vector3 pCtrl7_15 = p0 + (p1 - p0) * 0.77f;
                    Vector3 pCtrl8_15 = p0 + (p1 - p0) * 0.88f;
                    pCtrl1_15 += xAxis * 5;
                    pCtrl2_15 += xAxis * 3;
                    pCtrl3_15 += xAxis * 6;
                    pCtrl4_15 += xAxis * 7;
                    pCtrl5_15 += xAxis * 3;
                    pCtrl6_15 += xAxis * 4;
                    pCtrl7_15 += xAxis * 7;
                    pCtrl8_15 += xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_15;
                    ctrlList[1].Pos = pCtrl2_15;
                    ctrlList[2].Pos = pCtrl3_15;
                    ctrlList[3].Pos = pCtrl4_15;
                    ctrlList[4].Pos = pCtrl5_15;
                    ctrlList[5].Pos = pCtrl6_15;
                    ctrlList[6].Pos = pCtrl7_15;
                    ctrlList[7].Pos = pCtrl8_15;
                    break;
                case PlayStoryCurveTrackType.emBezierEightLeft:
                    Vector3 pCtrl1_16 = p0 + (p1 - p0) * 0.11f;
                    Vector3 pCtrl2_16 = p0 + (p1 - p0) * 0.22f;
                    Vector3 pCtrl3_16 = p0 + (p1 - p0) * 0.33f;
                    Vector3 pCtrl4_16 = p0 + (p1 - p0) * 0.44f;
                    Vector3 pCtrl5_16 = p0 + (p1 - p0) * 0.55f;
                    Vector3 pCtrl6_16 = p0 + (p1 - p0) * 0.66f;
                    Vector3 pCtrl7_16 = p0 + (p1 - p0) * 0.77f;
                    Vector3 pCtrl8_16 = p0 + (p1 - p0) * 0.88f;
                    pCtrl1_16 -= xAxis * 5;
                    pCtrl2_16 -= xAxis * 3;
                    pCtrl3_16 -= xAxis * 6;
                    pCtrl4_16 -= xAxis * 7;
                    pCtrl5_16 -= xAxis * 3;
                    pCtrl6_16 -= xAxis * 4;
                    pCtrl7_16 -= xAxis * 7;
                    pCtrl8_16 -= xAxis * 5;
                    ctrlList[0].Pos = pCtrl1_16;
                    ctrlList[1].Pos = pCtrl2_16;
                    ctrlList[2].Pos = pCtrl3_16;
                    ctrlList[3].Pos = pCtrl4_16;
                    ctrlList[4].Pos = pCtrl5_16;
                    ctrlList[5].Pos = pCtrl6_16;
                    ctrlList[6].Pos = pCtrl7_16;
                    ctrlList[7].Pos = pCtrl8_16;
                    break;
            }
            
        }
        /// <summary>
        /// Exits early with both fields set to 0 when there is no segment, that is when fatherNode
        /// or its Next is null.
        /// </summary>
        public void CalcuApproxLen()
        {
            if (fatherNode == null || fatherNode.Next == null)
            {
                ApproxLength = 0;
                ApproxProjLen = 0;
                return;
            }
            Vector3[] posList;
            int count = ctrlList.Count;
            // Builds the ordered sequence of start position, control points and Next position.
            // Example: 2 control points give 4 positions. Lists with more than 8 points take the
            // default branch and set both fields to 0.
            switch (count)
            {
                case 0:
                    posList = new Vector3[] { fatherNode.Pos, fatherNode.Next.Pos };                    
                    break;
                case 1:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, fatherNode.Next.Pos };                   
                    break;
                case 2:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos,fatherNode.Next.Pos };                                    
                    break;
                case 3:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos,fatherNode.Next.Pos };                    
                    break;
                case 4:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos, ctrlList[3].Pos, fatherNode.Next.Pos };                    
                    break;
                case 5:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos, ctrlList[3].Pos, ctrlList[4].Pos, fatherNode.Next.Pos };                    
                    break;
                case 6:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos, ctrlList[3].Pos, ctrlList[4].Pos, ctrlList[5].Pos, fatherNode.Next.Pos };                    
                    break;
                case 7:
                    posList = new Vector3[] {fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos, ctrlList[3].Pos, ctrlList[4].Pos, ctrlList[5].Pos, ctrlList[6].Pos,fatherNode.Next.Pos };                    
                    break;
                case 8:
                    posList = new Vector3[] { fatherNode.Pos, ctrlList[0].Pos, ctrlList[1].Pos, ctrlList[2].Pos, ctrlList[3].Pos, ctrlList[4].Pos, ctrlList[5].Pos, ctrlList[6].Pos, ctrlList[7].Pos, fatherNode.Next.Pos};                    
                    break;
                default:
                    ApproxLength = 0;
                    ApproxProjLen = 0;
                    return;
            }
            List<Vector3> pList = new List<Vector3>();
            for (uint i = 0; i < posList.Length; ++i)
            {
                pList.Add(posList[i]);
            }
        }
        /// <summary>
        /// Reads or replaces a control point by position, with List&lt;T&gt; bounds checking. A
        /// replacement is not moved or re-parented, and it does not trigger the length step.
        /// </summary>
        public CtrlPoint this[int index]
        {
            get
            {
                return ctrlList[index];
            }
            set
            {
                ctrlList[index] = value;
            }
        }
    }
}
