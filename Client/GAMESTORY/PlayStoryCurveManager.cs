/*
 * Keeps the curve tracks that a PlayStory path editor works on, in a dictionary keyed by int ID,
 * together with one selection and a "mouse node" preview used while drawing. The selection is a
 * single CtrlPoint, and the selected node, control point and track are all derived from it. While
 * the mouse node is active (CreateMouseNode), CreateNewTrack and AppendNodeToCurrentTrack add
 * nodes under the cursor. ReleaseMouseNode then either drops a track that has at most one node or
 * recomputes its timing and lengths. The other methods reshape curves by changing their
 * control-point count, cycle the selection, move or rotate every track, and read or write node
 * timing by track ID and node index.
 */
using GAMESTORY;
using UnityEngine;
using System.Collections.Generic;


namespace GAMESTORY
{
	// Tools for designted PlayStory
	public class PlayStoryCurveManager 
	{
        internal const float CurveNodeOffsetY = 5.0f;
        internal const int Segment = 100;

        /// <summary>
        /// GenerateID pre-increments before testing, so it never hands out this value.
        /// </summary>
        public const int INVALID_ID = 0;
        /// <summary>
        /// Equals the largest count GetCtrlNum returns, which is 8 for the Eight curve types.
        /// </summary>
        public const int MaxCtrlCount = 8;
        internal const int DEF_TIMECONSUME = 3000;

        // last generated track ID
        private static int ID = INVALID_ID;

        /// <summary>
        /// Built when the type is first used. AddCtrl and DelCtrl read HaveMouseNode from this
        /// instance.
        /// </summary>
        public static PlayStoryCurveManager inst = new PlayStoryCurveManager();
        /// <summary>
        /// Keyed by track ID. GenerateID skips keys already present, and AddTrack never replaces an
        /// existing entry.
        /// </summary>
        private Dictionary<int , PlayStoryCurveTrack> JumpTrackList = new Dictionary<int ,PlayStoryCurveTrack >();

        public string mCurCurveXmlName = "DefaultPlayStoryCurveName.xml";

        public bool IsPlayStoryEditorFresh;
        public bool isRefreshByOuter;

        public PlayStoryCurveManager()
        {
            Init();
        }

        public int TrackNums
        {
            get
            {
                return JumpTrackList.Count;
            }
        }

        private CtrlPoint currentSelect = null;
        private CurveNode mouseNode = null;      // node of mouse pos   
        private bool mbHaveMouseNode = false;

        public CurveNode MouseNode
        {
            get
            {
                return mouseNode;
            }
        }
        
        // current select
        public CtrlPoint CurrentSelect
        {
            get
            {
                return currentSelect;
            }
            // Keeps CurrentNode and CurrentCtrl consistent with the selection. Selecting a curve
            // node clears CurrentCtrl. Selecting a control point also selects its owning node, and
            // null clears both.
            private set
            {
                currentSelect = value;
                if (currentSelect != null)
                {
                    if (currentSelect.IsCurveNode())
                    {
                        CurrentNode = currentSelect as CurveNode;
                        CurrentCtrl = null;
                    }
                    else
                    {
                        CurrentCtrl = currentSelect;
                        CurrentNode = currentSelect.fatherNode;    
                    }
                }
                else
                {
                    CurrentNode = null;
                    CurrentCtrl = null;
                }
            }
        }

        // current select node
        public CurveNode CurrentNode{ get; private set; }
        // current select ctrl
        public CtrlPoint CurrentCtrl { get; private set; }
		// current operator track
		public PlayStoryCurveTrack CurrentTrack 
		{ 
			// There is no separate track field: the track is read from the selected point, so
			// clearing the selection also clears the current track.
			get 
			{ 
				return CurrentSelect != null ? CurrentSelect.fatherTrack : null; 
			} 
		}
		
		// mouse node pos
		public Vector3 MouseNodePos
		{
			get
			{
				// Dereferences mouseNode without a check; Init always creates it.
				return mouseNode.Pos;
			}
		}
        public bool HaveMouseNode 
        { 
            get { return this.mbHaveMouseNode; }
            // Turning the preview on rebuilds its curve straight away. Turning it off leaves the
            // preview as it is.
            private set 
            {
                this.mbHaveMouseNode = value;
                if (mbHaveMouseNode)
                {
                    UpdateMouseNodeCurve();
                }
            }
        }

        // display options
        #region DisplayOptions
        //////////////////////////////////////////////////////////////////////////
        // display option
        // control point
        public bool ShowCtrlPoint { get; set; }

        // show select only
        public bool ShowSelectOnly { get; set; }

        // show select node section only
        public bool ShowSelSectionOnly { get; set; }

        // show node height assis line
        public bool ShowNodeHeightAss { get; set; }

        // show ctrl assis line
        public bool ShowCtrlAssisLine { get; set; }

        // affix terrain move
        public bool AffixTerrainMove { get; set; }

        // affix model move
        public bool AffixModelMove { get; set; }

        // show node info
        public bool ShowNodeInfo { get; set; }

        // show ctrl info
        public bool ShowCtrlInfo { get; set; }

        // reset ctrl
        public bool ResetCtrls { get; set; }

        // no equal proportion
        public bool NoEqualPropor { get; set; }

        private bool mbUseDepthTest = false;
        // open depth test
        public bool UseDepthTest 
        { 
            get
            {
                return mbUseDepthTest;
            }
            // On gives DepthOrder -1, off gives 0. Init turns it on, so DepthOrder starts at -1.
            set
            {
                mbUseDepthTest = value;
                DepthOrder = !mbUseDepthTest ? 0.0f : -1.0f;
            }
        }

        public float DepthOrder { get; private set;}

        public bool GenServerScp { get; set; }
        public bool IsDragTrackToMove { get; set; }

        #endregion

        //////////////////////////////////////////////////////////////////////////
        private PlayStoryCurveTrackType mDefNewCurveType = PlayStoryCurveTrackType.emBezierCubicRight;
        public PlayStoryCurveTrackType DefNewCurveType 
        { 
            get
            {
                return mDefNewCurveType;
            }
            // Also pushes the type onto the mouse-node preview, so this needs mouseNode to exist,
            // which it does after Init.
            set
            {
                mDefNewCurveType = value;
                mouseNode.CurveInfo.SetType(mDefNewCurveType);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        public bool bShow { get; private set;}

        /// <summary>
        /// Clear runs first, while mouseNode is still null. That is why Clear writes
        /// mDefNewCurveType directly and guards its mouseNode access; the DefNewCurveType setter
        /// would dereference the null node.
        /// </summary>
        private void Init()
        {
            Clear();

            mouseNode = new CurveNode(Vector3.zero, null); // mouse node pos
            mouseNode.CurveInfo.SetType(DefNewCurveType);

            ShowCtrlPoint = true;
            ShowSelectOnly = false;
            ShowSelSectionOnly = false;
            ShowNodeHeightAss = true;
            ShowCtrlAssisLine = true;
            AffixTerrainMove = false;
            AffixModelMove = false;
            UseDepthTest = true;

            ShowNodeInfo = true;
            ShowCtrlInfo = true;
            ResetCtrls = false;
            NoEqualPropor = false;
            GenServerScp = true;
            IsDragTrackToMove = false;
        }


        /// <summary>
        /// Clear empties the tracks, drops the selection and preview, and resets the ID counter, so
        /// the next generated ID is 1 again.
        /// </summary>
        public void Clear()
        {
            JumpTrackList.Clear();
            CurrentSelect = null;
            HaveMouseNode = false;
            ID = INVALID_ID;
            mDefNewCurveType = PlayStoryCurveTrackType.emBezierCubicRight;
            if (mouseNode != null)
            {
                mouseNode.CurveInfo.SetType(DefNewCurveType);
            }
        }
        // get ctrl point num with certain curve type 
        public static int GetCtrlNum(PlayStoryCurveTrackType type)
        {
            // Left and Right variants share a count. The count is 0 for a line and rises by one
            // per Bezier order up to 8; any type not listed also yields 0.
            switch (type)
            {
                case PlayStoryCurveTrackType.emLine:
                    return 0;

                case PlayStoryCurveTrackType.emBezierSquareRight:
                case PlayStoryCurveTrackType.emBezierSquareLeft:
                    return 1;

                case PlayStoryCurveTrackType.emBezierCubicRight:
                case PlayStoryCurveTrackType.emBezierCubicLeft:
                    return 2;

                case PlayStoryCurveTrackType.emBezierQuadRight:
                case PlayStoryCurveTrackType.emBezierQuadLeft:
                    return 3;

                case PlayStoryCurveTrackType.emBezierFourRight:
                case PlayStoryCurveTrackType.emBezierFourLeft:
                    return 4;

                case PlayStoryCurveTrackType.emBezierFiveRight:
                case PlayStoryCurveTrackType.emBezierFiveLeft:
                    return 5;

                case PlayStoryCurveTrackType.emBezierSixRight:
                case PlayStoryCurveTrackType.emBezierSixLeft:
                    return 6;

                case PlayStoryCurveTrackType.emBezierSevenRight:
                case PlayStoryCurveTrackType.emBezierSevenLeft:
                    return 7;

                case PlayStoryCurveTrackType.emBezierEightRight:
                case PlayStoryCurveTrackType.emBezierEightLeft:
                    return 8;
            }
            return 0;
        }


        #region EditNode

        //////////////////////////////////////////////////////////////////////////
        /// edit
        public void CreateMouseNode()
        {
            // Goes through the HaveMouseNode setter, which also refreshes the preview curve from
            // the current node.
            HaveMouseNode = true;
        }
        // release mouse node
        public void ReleaseMouseNode()
        {
            // Calling this when no preview is active does nothing.
            if (HaveMouseNode)
            {
                HaveMouseNode = false;
                // delete curve when it has no more than one node
                if (CurrentTrack != null)
                { 
                    // A track that ends drawing with zero or one node is removed rather than kept.
                    // Otherwise its time consumption is recalculated before the per-node curve
                    // lengths are updated.
                    if (CurrentTrack.NodeCount <= 1)
                    {
                        DeleteSelectedTrack();
                    }
                    else
                    {
                        // recalc consume time
                        CurrentTrack.UpdateTimeConsume();
                        CurrentTrack.UpdateNodeCurveLen();
                    }
                }
                
            }
        }

        // set select ctrl point
        public void SetSelect(CtrlPoint p)
        {
            CurrentSelect = p;
        }
        // unselect all
        public void UnSelectAll()
        {
            CurrentSelect = null;
        }

        // select nothing
        public bool IsSelectNothing()
        {
            return CurrentNode == null;
        }

        // Create new track
        public int CreateNewTrack(Vector3 pt)
        {
            // The steps run in this order: the new ID is taken first, the first node at pt is
            // selected, and the track is then registered under that ID. The preview is refreshed
            // last so that it starts from the new node.
            GenerateID();
            PlayStoryCurveTrack track = new PlayStoryCurveTrack(ID);
            CurrentSelect = track.AddNode(pt);
            JumpTrackList[ID] = track;

			UpdateMouseNodeCurve();
			return ID;
        }

        // clone track
        public int CloneNewTrack(PlayStoryCurveTrack orignalTrack)
        {
            // The empty track is registered before the copy is made. The selection is left
            // unchanged, and the caller receives the new ID.
            GenerateID();
            PlayStoryCurveTrack track = new PlayStoryCurveTrack(ID);
            JumpTrackList[ID] = track;

            track.CloneTrackFrom(orignalTrack);
            return ID;
        }

        // delete current selected track
        public void DeleteSelectedTrack()
        {
            if (CurrentTrack != null)
            {
                // Only when the deleted track holds the most recently generated ID is the counter
                // stepped back, so the next GenerateID can reuse that ID. Deleting an older track
                // leaves a gap that GenerateID only fills after the counter has been reset.
                if (CurrentTrack.ID == ID)
                {
                    DeleteID();
                }
                JumpTrackList.Remove(CurrentTrack.ID);
                CurrentSelect = null;
            }
        }

        // create new ID
        void GenerateID()
        {
            while (JumpTrackList.ContainsKey(++ID)) ;
        }

	
		void DeleteID()
		{
			--ID;
        }
		
		// delete one track
		public void DeleteTrackByID(int trackID)
		{
			// Unknown IDs are ignored. Unlike DeleteSelectedTrack, this never steps the ID counter
			// back, and it only clears the selection when the selection lies on the removed track.
			if (!JumpTrackList.ContainsKey(trackID))
			{
				return;
			}

			if (CurrentTrack != null && CurrentTrack.ID == trackID)
			{
				CurrentSelect = null;
			}
			
			JumpTrackList.Remove(trackID);
		}
		
        // add mouse node pos to current node
        public bool AppendNodeToCurrentTrack(Vector3 pt)
        {
            // Returns false when nothing is selected. Otherwise the new node becomes the selection
            // and the preview is rebuilt from it.
            if (CurrentTrack != null)
            {
                CurrentSelect = CurrentTrack.AddNode(pt);
				UpdateMouseNodeCurve();
				return true;
            }
			return false;
        }

        // delete current node
        public void DeleteSelectedNode()
        {
            if (CurrentTrack != null)
            {
                // The track returns the node to select next, and that node replaces the current
                // selection.
                CurrentSelect = CurrentTrack.DeleteSelectedNode();
            }
        }

        // insert node
        public void InsertNodeAfterSelNode()
        {
            if (CurrentTrack != null)
            {
                CurrentSelect = CurrentTrack.InsertNodeAfterSelNode();
            }
        }
        #endregion

        #region EditCtrl

        //////////////////////////////////////////////////////////////////////////
        // edit curve ctrl
        public void AddCtrl()
        {
            // no select || mouse node
            if (CurrentNode == null || inst.HaveMouseNode)
            {
                return;
            }

            // The end node's curve settings are not edited; the node before it is used instead.
            // Moving the selection there also clears CurrentCtrl.
            if (CurrentNode.IsEndNode())
            {
                CurrentSelect = CurrentNode.Prev;
            }

            // change curve type to upper level
            PlayStoryCurveTrackType type = CurrentNode.CurveInfo.CurveType;
            // The Eight types already carry the maximum number of control points, so nothing
            // changes.
            if (type == PlayStoryCurveTrackType.emBezierEightLeft || type == PlayStoryCurveTrackType.emBezierEightRight)
            {
                return;
            }

            // The enum value moves by one from emLine and by two from any other type. The node is
            // then reselected so that CurrentCtrl is cleared.
            if (type == PlayStoryCurveTrackType.emLine)
            {
                CurrentNode.CurveInfo.SetType(type + 1);
            }
            else
            {
                CurrentNode.CurveInfo.SetType(type + 2);
            }
            CurrentSelect = CurrentNode;
        }

        // delete current ctrl
        public void DelCtrl()
        {
            // no select || mouse node
            if (CurrentNode == null || inst.HaveMouseNode)
            {
                return;
            }

            // As in AddCtrl, an end-node selection is moved to the preceding node, and a line has
            // no control points to remove.
            if (CurrentNode.IsEndNode())
            {
                CurrentSelect = CurrentNode.Prev;
            }

            PlayStoryCurveTrackType type = CurrentNode.CurveInfo.CurveType;
            if (type == PlayStoryCurveTrackType.emLine)
            {
                return;
            }

            // The control point is passed before the selection is reset, because resetting the
            // selection to the node clears CurrentCtrl.
            CurrentNode.CurveInfo.DelCtrl(CurrentCtrl);
            CurrentSelect = CurrentNode;
        }
 

        #endregion

        // add track if its ID is not used yet
        public void AddTrack(PlayStoryCurveTrack track)
        {
            // The first track with a given ID wins; a later one with the same ID is dropped
            // silently. ID is not updated, but GenerateID will still skip the taken key.
            if (JumpTrackList.ContainsKey(track.ID))
            {
                return;
            }

            JumpTrackList[track.ID] = track;
        }

        public PlayStoryCurveTrack GetTrackByID(int id)
        {
            if (JumpTrackList.ContainsKey(id))
            {
                return JumpTrackList[id];
            }
            return null;
        }

        // select track
        public bool SelectTrackByID(int id)
        {
            PlayStoryCurveTrack track = GetTrackByID(id);
            if (track != null)
            {
                // Selecting a track means selecting its first node.
                CurrentSelect = track.BeginNode;
                return true;
            }
            return false;
        }

        // next node in track
        public void SelectNextNode()
        {
            if (CurrentTrack == null || HaveMouseNode)
            {
                return;
            }

            // The selection wraps around: after the last node it returns to the begin node. Both
            // this and SelectLastNode do nothing while the preview is active.
            if (CurrentNode.Next != null)
            {
                CurrentSelect = CurrentNode.Next;
            }
            else
            {
                CurrentSelect = CurrentTrack.BeginNode;
            }
        }

        public void SelectLastNode()
        {
            if (CurrentTrack == null || HaveMouseNode)
            {
                return;
            }

            // The selection wraps around: before the first node it goes to the end node.
            if (CurrentNode.Prev != null)
            {
                CurrentSelect = CurrentNode.Prev;
            }
            else
            {
                CurrentSelect = CurrentTrack.EndNode;
            }
        }

        // next ctrl in node
        public void SelectNextCtrl()
        {
            if (CurrentTrack == null || HaveMouseNode)
            {
                return;
            }

            CurveNode node = CurrentNode;
            // An end node's controls belong to the previous node, so cycling uses that node's
            // list.
            if (node.IsEndNode())
            {
                node = node.Prev;
            }

            if (node.Ctrl.Count == 0)
            {
                return;
            }

            CtrlPoint ctrl = CurrentCtrl;
            if (ctrl == null)
            {
                CurrentSelect = node.Ctrl[0];
            }
            else
            {
                bool bMark = false;
                // The loop finds the selected control and returns the one after it. Example: with
                // controls [a, b, c] and b selected, it returns c. With c selected, the loop finds
                // no successor and the code below falls back to a.
                foreach(CtrlPoint cur in node.Ctrls)
                {
                    if(bMark)
                    {
                        CurrentSelect = cur;
                        return;
                    }

                    if (cur == ctrl)
                    {
                        bMark = true;
                    }
				}

                // select first
                CurrentSelect = node.Ctrl[0];
			}
		}

		// last ctrl in node
		public void SelectLastCtrl()
		{
			if (CurrentTrack == null || HaveMouseNode)
			{
				return;
			}
			
			CurveNode node = CurrentNode;
			if (node.IsEndNode())
			{
				node = node.Prev;
			}
			
			if (node.Ctrl.Count == 0)
			{
				return;
			}
			
			CtrlPoint ctrl = CurrentCtrl;
			if (ctrl == null)
			{
				CurrentSelect = node.Ctrl[node.Ctrl.Count - 1];
			}
			else
			{
				// The loop returns the control before the selected one. When the first control is
				// selected, pre is still null at the match, so the loop runs to the end and the
				// code below wraps to the last control. Example: with [a, b, c] and a selected,
				// the result is c.
				CtrlPoint pre = null;
				foreach(CtrlPoint cur in node.Ctrls)
				{
					if (cur == ctrl && pre != null)
					{
						CurrentSelect = pre;
						return;
					}
					pre = cur;
				}
				
				// select last
				CurrentSelect = node.Ctrl[node.Ctrl.Count - 1];
			}
		}
		
        public void UpdateMouseNodeCurve()
        {
            // The preview's control list is rebuilt only while some node is selected.
            if (CurrentNode == null || MouseNode == null)
            {
                return;
            }

            mouseNode.CurveInfo.UpdateCtrlList();
        }

        // move all tracks in fixed direction(xz plane)
        public void MoveAllTrackWithDir(Vector3 dir)
        {
            // Null entries in the dictionary are skipped. Each track moves itself.
            foreach (var track in JumpTrackList.Values)
            {   
                if(track != null)
                    track.MoveTrackWithDir(dir);
            }
        }

        public void RotAllTrackWithPos(Vector3 pos,float angle)
        {
            foreach (var track in JumpTrackList.Values)
            {
                if (track != null)
                    track.RotTrackWithPos(pos,angle);
            }
        }

        // serach all track and find out the curvenode that has this NodeId...  
        public void SearchTrackData(ref int trackId, ref int nodeId, ref int trackTime, ref int stayTime)
        {
            // All four ref arguments are both input and output. trackId and nodeId select the
            // node, and the outputs report the node that ends up selected. Example: for nodeId 9
            // on a track with 4 nodes, the lookup fails, the last node is used, and nodeId becomes
            // that node's index.
            bool bSearch = false;
            PlayStoryCurveTrack bingoTrack = null;
            CurveNode bingoCurveNode = null;

            foreach (var track in JumpTrackList.Values)
            {
                if (track != null && track.ID == trackId)
                {
                    bSearch = true;
                    bingoTrack = track;
                    bingoCurveNode = bingoTrack.getCurveNodeFromIndex(nodeId);
                    if (bingoCurveNode == null)
                    {
                        bingoCurveNode = bingoTrack.getLastCurveNode();
                        nodeId = bingoTrack.getIndexFromCurveNode(bingoCurveNode);
                    }
                    break;
                }
            }

            if (bSearch)
            {
                // When the found node is already selected, only a nodeId fallback may have
                // changed; the times are left untouched.
                if (bingoCurveNode != CurrentNode)
                {
                    CurrentSelect = bingoCurveNode;
                    trackId = bingoTrack.ID; 
                    nodeId = bingoTrack.getIndexFromCurveNode(bingoCurveNode);
                    trackTime = CurrentNode.CurveInfo.TrackTime;
                    stayTime = CurrentNode.CurveInfo.NodeStayTime;
                }
            }
            else if (currentSelect != null)
            {
                trackId = CurrentTrack.ID;
                nodeId = CurrentTrack.getIndexFromCurveNode(CurrentNode);
                trackTime = CurrentNode.CurveInfo.TrackTime;
                stayTime = CurrentNode.CurveInfo.NodeStayTime;
            }

        } 

        // set time and duration
        public void SetTrackData(int trackId, int nodeId, int trackTime, int stayTime)
        {
            bool bSearch = false;
            PlayStoryCurveTrack bingoTrack = null;
            CurveNode bingoCurveNode = null;

            foreach (var track in JumpTrackList.Values)
            {
                if (track != null && track.ID == trackId)
                {
                    bingoTrack = track;
                    bingoCurveNode = bingoTrack.getCurveNodeFromIndex(nodeId);
                    // Nothing is written unless both the track and the node index resolve. The
                    // node's stay time is set before its track time.
                    if (bingoCurveNode != null)
                    {
                        bSearch = true;
                    }
                    break;
                }
            }

            if (bSearch)
            {
                bingoCurveNode.SetNodeStayTime(stayTime);
                bingoCurveNode.SetTrackTimeConsume(trackTime);
            }
        }

        public void SetCurrentSelect(CtrlPoint ctrl)
        {
            CurrentSelect = ctrl;
        }

        public IEnumerable<PlayStoryCurveTrack> Tracks
        {
            get
            {
                // The values are enumerated lazily over the live dictionary. Creating or deleting
                // a track while a caller is still iterating makes Dictionary throw
                // InvalidOperationException.
                foreach (PlayStoryCurveTrack track in JumpTrackList.Values)
                {
                    yield return track;
                }
            }
        }

        #region Hidden
        public void Hide()
        {
            // Only bShow is changed; nothing in this class reads it.
            bShow = false;
        }

        public void Show()
        {
            bShow = true;
        }
        #endregion

        public PSCurveInfo getCurveInfoFromCurveTrackTime(int trackId,float elapseTime)
        {
            PlayStoryCurveTrack track = GetTrackByID(trackId);
            if(track != null)
            {
                // Returns null when the track ID is unknown; the time lookup itself is done by the
                // track.
                return track.getCurveInfoFromTime(elapseTime);
            }
            return null;
        }

        // change direction to turn angle
        public void changeDirToAngle(Vector3 dir, ref float levelAngle, ref float verticalAngle)
        {
            // Returns degrees: verticalAngle is the elevation asin(y/len), in the range -90 to 90.
            // levelAngle is measured in the xz plane from +z toward +x and lies in [0, 360). A
            // zero-length dir divides by zero and yields NaN.
            float angleY = 0.0f;
            float angleX = 0.0f;

            Vector3 v = dir;
            float lenSqrt = v.sqrMagnitude;
            float len = v.magnitude;
            angleY = Mathf.Asin(v.y / len);

            Vector2 v2;
            // RLen is the length of dir projected onto the xz plane. Acos of z/RLen alone gives 0
            // to 180 degrees, so a negative x is mirrored to 360 minus that angle. Example:
            // (1,0,0) gives 90, and (-1,0,0) gives 270.
            float RLen = len * Mathf.Cos(angleY);
            v2.x = v.z;
            v2.y = v.x;
            angleX = Mathf.Acos(v2.x / RLen);
            if (v2.y < 0)
            {
                angleX = -angleX;
                angleX += 2 * Mathf.PI;
            }

            verticalAngle = angleY * 180.0f / Mathf.PI;
            levelAngle = angleX * 180.0f / Mathf.PI;
        }

    }

    //////////////////////////////////////////////////////////////////////////
}
