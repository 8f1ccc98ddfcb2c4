/*
 * Plans and holds movement paths for a Lua-driven move command, and serializes them for the
 * server. Lua picks the path mode (normal, long or follow) and the start and end points.
 * ReceiveLuaEvent or ReceiveLuaEventLong then does one of three things: repairs the shared static
 * path in msPathList, searches synchronously through calrivioNavUtility, or hands the command to
 * ClientHelper. The two immediate cases call back into Lua through SendLuaEvent. mState gates
 * these requests: they are accepted only while Inactive, and SendLuaEvent sets it back to
 * Inactive. Other methods trim, resample or offset whichever list the mode selects, and the two
 * Send methods write that list into a length-prefixed message on a CLuaConnection.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// Holds one command's path buffers, one per mode. Most accessors pick a buffer by
    /// mFindPathType: NormalPath uses mPathList, LongPath uses mLongPathSegmentList, FollowPath
    /// uses mFollowPathList. Any buffer may be null until a search or repair fills it.
    /// </summary>
    public class CommandMoveBase_CSharp : System.IDisposable
    {
        /// <summary>
        /// Fixed values copied into the SGameMsgHead of outgoing messages as module, action and
        /// endpoint keys. Changing them changes which handler ProtocolCenter resolves for the
        /// message.
        /// </summary>
        const int MSG_MODULEID_ACTION = 3;
        const int MSG_ACTION_CLIENT_3D_MOVE_CS = 224;
        const int MSG_ACTION_FOLLOW_CLIENTOPT_MOVE = 295;
        const int MSG_ENDPOINT_ZONE = 1;
        const int MSG_ENDPOINT_CLIENT = 5;

        public Vector3 mStartPos = Vector3.zero;
        public Vector3 mEndPos = Vector3.zero;
        public Vector3[] mPathList = null;
        /// <summary>
        /// Full long path as returned by FindLongPath. ResampleLongPath cuts mLongPathSegmentList
        /// out of it, and the Send methods transmit that segment rather than this array.
        /// </summary>
        public Vector4[] mLongPathList = null;
        public Vector3[] mLongPathSegmentList = null;
        public Vector3[] mFollowPathList = null;
        LuaFunction m_OnSendLuaMsg = null;
        LuaTable m_CommandMoveBaseMoule = null;
        public NavMeshPath mNavMeshPath = null;
        public LuaCsharpAgentState mState = LuaCsharpAgentState.Inactive;
        public LuaCsharpUseTyp mFindPathType = LuaCsharpUseTyp.NormalPath;
        /// <summary>
        /// When 1, the Receive methods search synchronously instead of handing the command to
        /// ClientHelper.
        /// </summary>
        int mIsAutoFindPath = 0;
        [NoToLua]
        public int mLastPathSegmentType = 0;
        public int LastPathSegmentType{ get {return mLastPathSegmentType;}}

        public int mFindPathBeginIndex = -1;
        public int mFindPathEndIndex = -1;

        public bool mIsFollowPathStatus = false;

        [NoToLua]
        public static System.Collections.Generic.List<Vector3> msPathList = null;
        [NoToLua]
        public static int msMapId = 0;

        [NoToLua]
        public bool mIsCollideWithObject = false;
        /// <summary>
        /// Length in seconds of the blocked state used by FindLinePathFast. mCollideEffectVaule
        /// moves from 0 toward 1 across this period.
        /// </summary>
        public float mCollidePeriodTime = 3.5f;
        public float mCollideStartTime = 0.0f;
        public float mCollideEffectVaule = 0.0f;
        /// <summary>
        /// Start position from the previous FindLinePathFast call. A new start within 0.1 units of
        /// it counts as not having moved.
        /// </summary>
        public Vector3 mCollidePreLastPos = Vector3.zero;

        /// <summary>
        /// Looks up the Lua function runCSharpCL once. SendLuaEvent later calls it, passing this
        /// same module table.
        /// </summary>
        public CommandMoveBase_CSharp(LuaTable luaModule)
        {
            m_CommandMoveBaseMoule = luaModule;
            m_OnSendLuaMsg = luaModule.GetLuaFunction("runCSharpCL");
        }
        public void Initialize(LuaTable data)
        {
        }

        /// <summary>
        /// Set by Lua before the path mode is used. The begin and end indices are only published
        /// again by SetFindPathDataToEntityView.
        /// </summary>
        public void SetFindPathData(int tpe, int beginIndex, int endIndx)
        {
            mFindPathType = (LuaCsharpUseTyp)tpe;
            mFindPathBeginIndex = beginIndex;
            mFindPathEndIndex = endIndx;
        }
        public void SetPathOverFlag(int flag)
        {
            mLastPathSegmentType = flag;
        }
        public void SetFindPathType(int tpe)
        {
            mFindPathType = (LuaCsharpUseTyp)tpe;
        }
        public void SetIsAutoFindPath(int auto)
        {
            mIsAutoFindPath = auto;
        }
        public int GetFindPathType()
        {
            return (int)mFindPathType;
        }
        /// <summary>
        /// Publishes the long-path state to EntityView's static fields. NormalPath clears those
        /// fields. LongPath copies the array element by element into a new array, so later changes
        /// to mLongPathList do not reach EntityView. An empty or null long path returns early and
        /// leaves EntityView's previous values in place. FollowPath changes nothing.
        /// </summary>
        public void SetFindPathDataToEntityView()
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                EntityView.HeroLongPath = null;
                EntityView.HeroLongPathBeginIndex = -1;
                EntityView.HeroLongPathEndIndex = -1;
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                if (mLongPathList == null || mLongPathList.Length <= 0)
                {
                    return;
                }
                EntityView.HeroLongPath = new Vector4[mLongPathList.Length];
                for (int ix = 0; ix < mLongPathList.Length; ++ix)
                {
                    EntityView.HeroLongPath[ix] = mLongPathList[ix];
                }
                EntityView.HeroLongPathBeginIndex = mFindPathBeginIndex;
                EntityView.HeroLongPathEndIndex = mFindPathEndIndex;
            }
        }
        public Vector3[] GetCurrentPathList()
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                return mPathList;
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                return mLongPathSegmentList;
            }
            else if (mFindPathType == LuaCsharpUseTyp.FollowPath)
            {
                return mFollowPathList;
            }
            return null;
        }
        /// <summary>
        /// Does no bounds check, so index must lie within the selected list. FollowPath and any
        /// other mode return Vector3.zero.
        /// </summary>
        public Vector3 GetCurrentPathListFromIndex(int index)
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                return mPathList[index];
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                return mLongPathSegmentList[index];
            }
            return Vector3.zero;
        }
        public Vector4[] GetCurrentLongPathList()
        {
            return mLongPathList;
        }

        /// <summary>
        /// The result from calrivioNavUtility may be null, so callers check IsPathLisValid or
        /// GetPathListLength before reading points.
        /// </summary>
        public void FindPath(float startX, float startY, float startZ, float endX, float endY, float endZ)
        {
            mStartPos = new Vector3(startX, startY, startZ);
            mEndPos = new Vector3(endX, endY, endZ);
            mPathList = calrivioNavUtility.FindPath(mStartPos, mEndPos);
        }
        /// <summary>
        /// Builds a straight two-point path. The second point is the destination adjusted by
        /// PhysicsUtility.CalcMoveDest for the given radius and height, not the raw endPos.
        /// </summary>
        public void FindLinePath(Vector3 startPos, Vector3 endPos, float radius, float height)
        {
            Vector3 dest = PhysicsUtility.CalcMoveDest(startPos, endPos, radius, height, false);

            if (mPathList != null)
            {
                System.Array.Clear(mPathList, 0, mPathList.Length);
                mPathList = null;
            }

            mPathList = new Vector3[2];
            mPathList[0] = startPos;
            mPathList[1] = dest;
        }
        /// <summary>
        /// Two-point path for direct steering. While the command counts as blocked, the probe end
        /// equals the start, so the path does not advance. Otherwise the probe runs 32 units along
        /// dir. Either a reported collision or an unmoved start restarts the blocked timer, so a
        /// command that keeps calling from the same spot stays blocked.
        /// </summary>
        public void FindLinePathFast(Vector3 startPos, Vector3 dir, float radius, float height)
        {
            // check if collide with Pre Last Pos
            if((mCollidePreLastPos - startPos).magnitude <= 0.1f)
            {
                mIsCollideWithObject = true;
                mCollideStartTime = Time.realtimeSinceStartup;
            }
            Vector3 endPos = Vector3.zero;
            if(mIsCollideWithObject)
            {
                endPos = startPos;
            }
            else
            {
                endPos = startPos + dir.normalized * 32.0f;
            }
            bool isCollide = false;
            // isCollide is set by CalcMoveDestFast when the probe hits something. dest is the
            // point the move can actually reach.
            Vector3 dest = PhysicsUtility.CalcMoveDestFast(startPos, endPos, radius, height, ref isCollide);

            if(isCollide)
            {
                mIsCollideWithObject = isCollide;
                mCollideStartTime = Time.realtimeSinceStartup;
            }
            if(mIsCollideWithObject)
            {
                // Leaves the blocked state once mCollidePeriodTime has passed since the last
                // restart. Until then it reports progress as a fraction, for example 1.75 s
                // elapsed of 3.5 s gives 0.5.
                if ((Time.realtimeSinceStartup - mCollideStartTime) > mCollidePeriodTime)
                {
                    mIsCollideWithObject = false;
                }
                else
                {
                    mCollideEffectVaule = (Time.realtimeSinceStartup - mCollideStartTime) / mCollidePeriodTime;
                }
            }

            if (mPathList != null)
            {
                System.Array.Clear(mPathList, 0, mPathList.Length);
                mPathList = null;
            }

            mPathList = new Vector3[2];
            mPathList[0] = startPos;
            mPathList[1] = dest;
            // Saved for the unmoved-start test on the next call.
            mCollidePreLastPos = startPos;
        }
        /// <summary>
        /// Returns int instead of bool for Lua. It checks only mPathList, whatever the current mode
        /// is.
        /// </summary>
        public int IsShortPathLisValid()
        {
            if (mPathList != null && mPathList.Length > 0)
            {
                return 1;
            }
            return 0;
        }
        public int IsPathLisValid()
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                if (mPathList != null && mPathList.Length > 0)
                {
                    return 1;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                if (mLongPathSegmentList != null && mLongPathSegmentList.Length > 0)
                {
                    return 1;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.FollowPath)
            {
                if (mFollowPathList != null && mFollowPathList.Length > 0)
                {
                    return 1;
                }
            }
            return 0;
        }
        [NoToLua]
        public static bool msRepairListFromStart(Vector3 startPos, ref System.Collections.Generic.List<Vector3> list)
        {
            if (list != null && list.Count > 3)
            {
                int index = 0;
                int removeCount = 0;
                // Compares the directions from startPos to each pair of consecutive points. A
                // negative dot product means startPos lies between the two. At most three
                // same-side pairs are checked before giving up. Example: start (0,0,0) and points
                // x=-1,1,2,3. At ix 0 the directions are +x and -x, so removeCount is 1 and the
                // point at x=-1 is dropped.
                for (int ix = 0; ix < list.Count - 1; ++ix)
                {
                    Vector3 vDirector0 = (startPos - list[ix]).normalized;
                    Vector3 vDirector1 = (startPos - list[ix + 1]).normalized;
                    if (Vector3.Dot(vDirector0, vDirector1) < 0.0f)
                    {
                        removeCount = ix + 1;
                        break;
                    }
                    else
                    {
                        index++;
                        if (index > 2)
                        {
                            break;
                        }
                    }
                }
                if (removeCount > 0)
                {
                    list.RemoveRange(0, removeCount);
                }

                if(list.Count > 1)
                {
                    // The dot product must be at least 0.5, which means the directions are within
                    // about 60 degrees. In the example, list[0]-list[1] is -x and start-list[0] is
                    // -x, so the dot is 1 and the repair continues.
                    Vector3 vDirector0 = (list[0] - list[1]).normalized;
                    Vector3 vDirector1 = (startPos - list[0]).normalized;
                    if (Vector3.Dot(vDirector0, vDirector1) < 0.5f)
                    {
                        return false;
                    }
                }

                // The searched path replaces only list[0]. It begins at startPos and ends at or
                // near the old first point, and the rest of the cached path follows it.
                Vector3[] pathList = calrivioNavUtility.FindPath(startPos, list[0]);
                if (pathList != null)
                {
                    list.RemoveAt(0);
                    list.InsertRange(0, pathList);
                    return true;
                }
            }
            return false;
        }
        [NoToLua]
        public static bool msRepairListFromEnd(Vector3 endPos, ref System.Collections.Generic.List<Vector3> list)
        {
            if (list != null && list.Count > 3)
            {
                int index = 0;
                // Count - 1 means nothing is removed. Example with 5 points: if endPos lies
                // between index 3 and index 4, removeCount becomes 3 and RemoveRange(4, 1) drops
                // the last point.
                int removeCount = list.Count - 1;
                // The loop stops at ix 2, so the first two points are never examined.
                for (int ix = list.Count - 1; ix > 1; --ix)
                {
                    Vector3 vDirector0 = (endPos - list[ix]).normalized;
                    Vector3 vDirector1 = (endPos - list[ix - 1]).normalized;
                    if (Vector3.Dot(vDirector0, vDirector1) < 0.0f)
                    {
                        removeCount = ix - 1;
                        break;
                    }
                    else
                    {
                        index++;
                        if (index > 2)
                        {
                            break;
                        }
                    }
                }
                if (removeCount < list.Count - 1)
                {
                    list.RemoveRange(removeCount + 1, list.Count - 1 - removeCount);
                }

                if(list.Count > 1)
                {
                    Vector3 vDirector0 = (list[list.Count - 1] - list[list.Count - 2]).normalized;
                    Vector3 vDirector1 = (endPos - list[list.Count - 1]).normalized;
                    if (Vector3.Dot(vDirector0, vDirector1) < 0.5f)
                    {
                        return false;
                    }
                }

                Vector3[] pathList = calrivioNavUtility.FindPath(list[list.Count - 1], endPos);
                if (pathList != null)
                {
                    list.RemoveAt(list.Count - 1);
                    list.AddRange(pathList);
                    return true;
                }
            }
            return false;
        }
        [NoToLua]
        public static bool msRepairListFromStartEndPos(Vector3 startPos, Vector3 endPos, int mapId)
        {
            if(mapId!=msMapId)
            {
                return false;
            }

            if (msPathList != null && msPathList.Count > 6)
            {
                Vector3 prePathStartPos = msPathList[0];
                Vector3 prePathEndPos = msPathList[msPathList.Count - 1];

                Vector3 diffStartPos = prePathStartPos - startPos;
                if(diffStartPos.sqrMagnitude < 25.0f)
                {
                    if((prePathEndPos - endPos).sqrMagnitude < 25.0f)
                    {
                        if(msRepairListFromStart(startPos,ref msPathList) && msRepairListFromEnd(endPos,ref msPathList))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        [NoToLua]
        public void RepairListFromStart(Vector3 startPos,ref Vector3[] list)
        {
            if(list != null && list.Length > 1)
            {
                list[0] = startPos;
                if(list.Length > 2)
                {
                    int index = 0;
                    int removeCount = 0;
                    for(int ix=0;ix< list.Length - 2; ++ix)
                    {
                        Vector3 vDirector0 = (list[0] - list[ix+1]).normalized;
                        Vector3 vDirector1 = (list[0] - list[ix+2]).normalized;
                        if(Vector3.Dot(vDirector0,vDirector1)<0.0f)
                        {
                            removeCount = ix + 1;
                            break;
                        }
                        else
                        {
                            index++;
                            if (index > 3)
                            {
                                break;
                            }
                        }
                    }

                    int count = list.Length - removeCount;
                    Vector3[] newList = new Vector3[count];

                    int sufccessIndex = 0;
                    for (int ix = removeCount; ix < list.Length; ++ix)
                    {
                        newList[sufccessIndex++] = list[ix];
                    }
                    list = newList;
                    list[0] = startPos;
                }
            }
        }
        /// <summary>
        /// Applies the start repair to the buffer that the current mode selects.
        /// </summary>
        public void RepairPathListFromStart(Vector3 startPos)
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                RepairListFromStart(startPos, ref mPathList);
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                RepairListFromStart(startPos, ref mLongPathSegmentList);
            }
            else if (mFindPathType == LuaCsharpUseTyp.FollowPath)
            {
                RepairListFromStart(startPos, ref mFollowPathList);
            }
        }
        /// <summary>
        /// Entry point for a normal move request from Lua. It is ignored unless mState is Inactive.
        /// If the cached path can be repaired, or if auto-find is on, Lua is answered at once. If
        /// neither applies and ClientHelper.MoveAgentActive is false, mState stays Loading, and
        /// later requests are ignored until SendLuaEvent or CloseAtOnce resets it.
        /// </summary>
        public void ReceiveLuaEvent(float startX, float startY, float startZ, float endX, float endY, float endZ)
        {
            if (mState == LuaCsharpAgentState.Inactive)
            {
                mStartPos = new Vector3(startX, startY, startZ);
                mEndPos = new Vector3(endX, endY, endZ);

                // try to update short path
                if (msRepairListFromStartEndPos(mStartPos, mEndPos, TSingleton<PrefabLoadExhibition>.Me.mCurrentMapId))
                {
                    // Copies the repaired shared list so that later edits to msPathList do not
                    // change this command's path.
                    mPathList = msPathList.ToArray();
                    SendLuaEvent();
                }
                else
                {
                    mState = LuaCsharpAgentState.Loading;
                    if (mIsAutoFindPath == 1)
                    {
                        mPathList = calrivioNavUtility.FindPath(mStartPos, mEndPos);
                        SendLuaEvent();
                    }
                    else
                    {
                        // call
                        if (ClientHelper.MoveAgentActive)
                        {
                            // Passes this instance to ClientHelper in the Loading state. It is
                            // expected to fill the path and call SendLuaEvent later.
                            ClientHelper.StartMoveCommandOnce(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as ReceiveLuaEvent, but fills mLongPathList and uses FindLongPath and
        /// StartMoveCommandOnceLong.
        /// </summary>
        public void ReceiveLuaEventLong(float startX, float startY, float startZ, float endX, float endY, float endZ)
        {
            if (mState == LuaCsharpAgentState.Inactive)
            {
                mStartPos = new Vector3(startX, startY, startZ);
                mEndPos = new Vector3(endX, endY, endZ);

                if (msRepairListFromStartEndPos(mStartPos, mEndPos, TSingleton<PrefabLoadExhibition>.Me.mCurrentMapId))
                {
                    mLongPathList = new Vector4[msPathList.Count];
                    int index = 0;
                    foreach (Vector3 vec in msPathList)
                    {
                        // The implicit Vector3 to Vector4 conversion sets w to 0 for points taken
                        // from the cache.
                        mLongPathList[index++] = vec;
                    }
                    SendLuaEvent();
                }
                else
                {
                    mState = LuaCsharpAgentState.Loading;
                    if (mIsAutoFindPath == 1)
                    {
                        mLongPathList = calrivioNavUtility.FindLongPath(mStartPos, mEndPos);
                        SendLuaEvent();
                    }
                    else
                    {
                        // call
                        if (ClientHelper.MoveAgentActive)
                        {
                            ClientHelper.StartMoveCommandOnceLong(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Notifies Lua by calling runCSharpCL with the module table. It always sets mState back to
        /// Inactive, even when the Lua function is gone after Close, so the next request can be
        /// accepted.
        /// </summary>
        public void SendLuaEvent()
        {
            if (null == m_OnSendLuaMsg)
            {
                mState = LuaCsharpAgentState.Inactive;
                return;
            }

            m_OnSendLuaMsg.Call(m_CommandMoveBaseMoule);
            mState = LuaCsharpAgentState.Inactive;
        }

        public int GetPathListLength()
        {
            if (mPathList != null)
            {
                return mPathList.Length;
            }
            return 0;
        }
        /// <summary>
        /// Checks only the upper bound. An index at or past the end returns Vector3.zero.
        /// </summary>
        public Vector3 GetPathListPosFromIndex(int index)
        {
            if (mPathList != null && index < mPathList.Length)
            {
                return mPathList[index];
            }
            return Vector3.zero;
        }

        public int GetLongPathListLength()
        {
            if (mLongPathList != null)
            {
                return mLongPathList.Length;
            }
            return 0;
        }
        public int GetLongPathSegmentListLength()
        {
            if (mLongPathSegmentList != null)
            {
                return mLongPathSegmentList.Length;
            }
            return 0;
        }
        /// <summary>
        /// Length of the buffer the current mode selects. It returns 0 when that buffer is null, so
        /// the Send methods can use it as their validity test together with IsPathLisValid.
        /// </summary>
        public int GetCurListLength()
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                if (mPathList != null)
                {
                    return mPathList.Length;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                if (mLongPathSegmentList != null)
                {
                    return mLongPathSegmentList.Length;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.FollowPath)
            {
                if (mFollowPathList != null)
                {
                    return mFollowPathList.Length;
                }
            }
            return 0;
        }
        public Vector4 GetLongPathListPosFromIndex(int index)
        {
            if (mLongPathList != null && index < mLongPathList.Length)
            {
                return mLongPathList[index];
            }
            return Vector4.zero;
        }
        /// <summary>
        /// Rebuilds the active long-path segment from mLongPathList between the two indices. The
        /// result is what LongPath mode sends and follows.
        /// </summary>
        public void ResampleLongPath(int beginIndex, int endIndex)
        {
            mLongPathSegmentList = calrivioNavUtility.ResampleLongPath(mLongPathList, beginIndex, endIndex);
        }
        /// <summary>
        /// Replaces the active buffer with calrivioNavUtility's shortened copy. FollowPath mode is
        /// left unchanged.
        /// </summary>
        public void DiscardPathTail(float tailLen)
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                if (mPathList != null)
                {
                    mPathList = calrivioNavUtility.DiscardPathTail(mPathList, tailLen);
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                if (mLongPathSegmentList != null)
                {
                    mLongPathSegmentList = calrivioNavUtility.DiscardPathTail(mLongPathSegmentList, tailLen);
                }
            }
        }
        /// <summary>
        /// Keeps only the first and last points when there are more than two. Lists with two or
        /// fewer points and FollowPath mode are left as they are.
        /// </summary>
        public void DiscardPathCenter()
        {
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                if (mPathList != null && mPathList.Length > 2)
                {
                    Vector3 startPos = mPathList[0];
                    Vector3 endPos = mPathList[(mPathList.Length - 1)];
                    mPathList = new Vector3[2];
                    mPathList[0] = startPos;
                    mPathList[1] = endPos;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                if (mLongPathSegmentList != null && mLongPathSegmentList.Length > 2)
                {
                    Vector3 startPos = mLongPathSegmentList[0];
                    Vector3 endPos = mLongPathSegmentList[(mLongPathSegmentList.Length - 1)];
                    mLongPathSegmentList = new Vector3[2];
                    mLongPathSegmentList[0] = startPos;
                    mLongPathSegmentList[1] = endPos;
                }
            }
        }
        /// <summary>
        /// Compares the squared start-to-end distance with permitDestance unchanged, so the caller
        /// must pass a squared threshold. For example, pass 9 to test 3 units.
        /// </summary>
        public int IsStartEndNearest(float permitDestance)
        {
            if ((mStartPos - mEndPos).sqrMagnitude <= permitDestance)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Rotates the 2D vector (x, y) clockwise by angle degrees, normalizes it and scales it to
        /// dist. Example: (1, 0), 90 degrees and dist 2 give about (0, -2). A zero input or zero
        /// length returns zero. The Vector2 result is widened to a Vector3 with z 0.
        /// </summary>
        public Vector3 GetDiffVector(float x, float y, float angle, float dist)
        {
            if (x.Equals(0.0f) && y.Equals(0.0f))
            {
                return Vector2.zero;
            }
            Vector2 vDirector = new Vector2(x, y);

            float assit = 3.1415925f * angle / 180.0f;
            float xx = vDirector.x * Mathf.Cos(assit) + vDirector.y * Mathf.Sin(assit);
            float yy = -vDirector.x * Mathf.Sin(assit) + vDirector.y * Mathf.Cos(assit);
            float mod = Mathf.Sqrt(xx * xx + yy * yy);
            if (mod.Equals(0.0f))
            {
                return Vector2.zero;
            }
            xx /= mod;
            yy /= mod;
            return new Vector2(xx * dist, yy * dist);
        }
        /// <summary>
        /// Turns the shifted path into a walkable one. It snaps the last point onto the NavMesh and
        /// finds the longest run of points that lie within 2 units of walkable mesh. It then links
        /// selfPos to the start of that run and the end of the run to the last point by path
        /// searches, and resamples the result. It returns null only for fewer than two points.
        /// Otherwise it returns an array that may be empty.
        /// </summary>
        private Vector3[] GetFollowPath(Vector3[] tempList, int len, float angle, float distance, Vector3 selfPos)
        {
            if (tempList == null || tempList.Length < 2 || len < 2)
            {
                return null;
            }

            Vector3 lastPos = tempList[len - 1];
            Vector3 newPos = Vector3.zero;
            // Searches radii 2, 4, 8, 16 and 32 around the last point. When a hit is found, the
            // snapped position replaces the last point both locally and in tempList.
            if (SamplePostion(lastPos, 5, calrivioNavUtility.WalkableAreaMask, out newPos))
            {
                lastPos = newPos;
            }
            tempList[len - 1] = lastPos;

            int findBeginIndex = -1;
            int findCount = 0;

            int tempBeginIndex = -1;
            int tempCount = 0;

            // Tracks the current run and the best run so far. A run still open when the loop ends
            // is checked after the loop. Example: hits at indices 0,1, a miss at 2, hits at 3,4,5
            // give findBeginIndex 3 and findCount 3.
            for (int ix = 0; ix < len; ++ix)
            {
                if (SamplePostion(tempList[ix], 1, calrivioNavUtility.WalkableAreaMask, out newPos))
                {
                    if (tempBeginIndex == -1)
                    {
                        tempBeginIndex = ix;
                    }
                    tempCount++;
                }
                else
                {
                    if (tempCount > findCount)
                    {
                        findBeginIndex = tempBeginIndex;
                        findCount = tempCount;
                    }
                    tempCount = 0;
                    tempBeginIndex = -1;
                }
            }
            if (tempBeginIndex >= 0 && tempCount > findCount)
            {
                findBeginIndex = tempBeginIndex;
                findCount = tempCount;
            }

            System.Collections.Generic.List<Vector3> tempPathList = null;
            if (findBeginIndex >= 0 && findCount > 0)
            {
                // A path search is needed only when selfPos is more than 1 unit from the run start
                // on x or z. If that search fails, the raw points up to and including the run
                // start are used instead.
                if (Mathf.Abs(selfPos.x - tempList[findBeginIndex].x) > 1.0f || Mathf.Abs(selfPos.z - tempList[findBeginIndex].z) > 1.0f)
                {
                    Vector3[] path = calrivioNavUtility.FindPath(selfPos, tempList[findBeginIndex]);
                    if (path != null)
                    {
                        tempPathList = new System.Collections.Generic.List<Vector3>(path);
                    }
                    else
                    {
                        tempPathList = new System.Collections.Generic.List<Vector3>();
                        for (int ix = 0; ix <= findBeginIndex; ++ix)
                        {
                            tempPathList.Add(tempList[ix]);
                        }
                    }
                }
                else
                {
                    tempPathList = new System.Collections.Generic.List<Vector3>();
                    tempPathList.Add(tempList[findBeginIndex]);
                }
                for (int ix = findBeginIndex + 1; ix < findBeginIndex + findCount; ++ix)
                {
                    tempPathList.Add(tempList[ix]);
                }
                Vector3 lastCheckPos = Vector3.zero;
                // The tail search starts from index findBeginIndex + findCount + 1, clamped to the
                // last point. When that clamps to the last point, lastCheckPos equals lastPos and
                // no tail is added. Example: a run at 3 to 5 with len 6 clamps to index 5.
                int lastCheckIndex = findBeginIndex + findCount + 1;
                if (lastCheckIndex >= len)
                {
                    lastCheckPos = tempList[len - 1];
                }
                else
                {
                    lastCheckPos = tempList[lastCheckIndex];
                }
                if (Mathf.Abs(lastPos.x - lastCheckPos.x) > 1.0f || Mathf.Abs(lastPos.z - lastCheckPos.z) > 1.0f)
                {
                    Vector3[] path = calrivioNavUtility.FindPath(lastCheckPos, lastPos);
                    if (path != null)
                    {
                        for (int ix = 0; ix < path.Length; ++ix)
                        {
                            tempPathList.Add(path[ix]);
                        }
                    }
                    else
                    {
                        for (int ix = lastCheckIndex; ix < len; ++ix)
                        {
                            tempPathList.Add(tempList[ix]);
                        }
                    }
                }
            }
            if (tempPathList == null)
            {
                tempPathList = new System.Collections.Generic.List<Vector3>();
            }

            Vector3[] newFindPath = null;
            // If no walkable run was found, it falls back to one search straight from selfPos to
            // the snapped last point.
            if (tempPathList.Count <= 0)
            {
                newFindPath = calrivioNavUtility.FindPath(selfPos, lastPos);
                if (newFindPath != null)
                {
                    for (int ix = 0; ix < newFindPath.Length; ++ix)
                    {
                        tempPathList.Add(newFindPath[ix]);
                    }
                }
            }
            else
            {
                newFindPath = calrivioNavUtility.ResamplePath(tempPathList.ToArray());
                tempPathList.Clear();
                if (newFindPath != null)
                {
                    for (int ix = 0; ix < newFindPath.Length; ++ix)
                    {
                        tempPathList.Add(newFindPath[ix]);
                    }
                }
            }

            return tempPathList.ToArray();
        }
        /// <summary>
        /// Tries NavMesh.SamplePosition with a radius that starts at 2 and doubles after each miss,
        /// up to times attempts. On failure hitPos is Vector3.zero.
        /// </summary>
        private bool SamplePostion(Vector3 pos, int times, int mask, out Vector3 hitPos)
        {
            float distance = 2.0f;
            NavMeshHit sample = new NavMeshHit();
            for (int ix = 0; ix < times; ++ix)
            {
                if (NavMesh.SamplePosition(pos, out sample, distance, mask))
                {
                    hitPos = sample.position;
                    return true;
                }
                distance *= 2.0f;
            }
            hitPos = Vector3.zero;
            return false;
        }
        public int GetFollowPathListLen()
        {
            if (mFollowPathList != null)
            {
                return mFollowPathList.Length;
            }
            return 0;
        }
        /// <summary>
        /// Builds a follower path from the leader's current path. Each point is offset by distance,
        /// rotated by angle away from the backward direction of the final segment, and kept flat in
        /// y. With one point, it searches only when the leader is more than 2 units from that
        /// point. With none, mFollowPathList stays null.
        /// </summary>
        public void CalcuteFollowPathList(Vector3 leaderPos, Vector3 sefPos, float angle, float distance)
        {
            int len = GetCurListLength();
            mFollowPathList = null;
            if (len < 2)
            {
                if (len < 1)
                {
                    return;
                }
                Vector3 firstNodePos = leaderPos;
                Vector3 oldFirstPos = GetCurrentPathListFromIndex(0);
                Vector3 diff = firstNodePos - oldFirstPos;
                if (diff.magnitude <= 2.0f)
                {
                    return;
                }
                mFollowPathList = calrivioNavUtility.FindPath(sefPos,oldFirstPos);
                return;
            }

            Vector3[] oldList = GetCurrentPathList();
            Vector3 lastPos = oldList[len - 1];
            Vector3 diffVec = oldList[len - 2] - lastPos;
            Vector2 addVec = GetDiffVector(diffVec.x, diffVec.z, angle, distance);
            diffVec.x = addVec.x;
            diffVec.y = 0.0f;
            diffVec.z = addVec.y;

            Vector3[] lastChechList = new Vector3[len];
            for (int ix = 0; ix < len; ++ix)
            {
                lastChechList[ix] = oldList[ix] + diffVec;
            }
            // If the two shifted starting points lie more than 90 degrees apart as seen from the
            // follower, the follower is between them. The first point is then replaced with the
            // follower's own position.
            Vector3 startCheck0 = (sefPos - lastChechList[0]).normalized;
            Vector3 startCheck1 = (sefPos - lastChechList[1]).normalized;
            if (Vector3.Angle(startCheck0, startCheck1) > 90.0f)
            {
                lastChechList[0] = sefPos;
            }

            // If the shifted end cannot reach the leader's final point, it tries the four diagonal
            // neighbours of that point at offsets of plus or minus 1 on x and z. The first
            // reachable neighbour becomes the new end.
            Vector3[] findPath = calrivioNavUtility.FindPath(lastChechList[len - 1], oldList[len - 1]);
            if (findPath == null)
            {
                Vector2[] aroundCheck = new Vector2[4];
                aroundCheck[0] = new Vector2(1.0f, 1.0f);
                aroundCheck[1] = new Vector2(1.0f, -1.0f);
                aroundCheck[2] = new Vector2(-1.0f, -1.0f);
                aroundCheck[3] = new Vector2(-1.0f, 1.0f);
                for (int ix = 0; ix < aroundCheck.Length; ++ix)
                {
                    Vector3 tempPos = oldList[len - 1] + new Vector3(aroundCheck[ix].x, 0.0f, aroundCheck[ix].y);
                    if (calrivioNavUtility.FindPath(lastChechList[len - 1], tempPos) != null)
                    {
                        lastChechList[len - 1] = tempPos;
                        break;
                    }
                }
            }

            mFollowPathList = GetFollowPath(lastChechList, len, angle, distance, sefPos);
        }

        /// <summary>
        /// Drops the Lua references so this object no longer holds the module or callback.
        /// Finalization is suppressed because there is nothing left for the finalizer to do.
        /// </summary>
        public void Dispose()
        {
            if (m_OnSendLuaMsg != null)
            {
                m_OnSendLuaMsg = null;
            }

            if (m_CommandMoveBaseMoule != null)
            {
                m_CommandMoveBaseMoule = null;
            }

            System.GC.SuppressFinalize(this);
        }
        ~CommandMoveBase_CSharp()
        {

        }
        public void Close()
        {
            CloseAtOnce();
        }
        /// <summary>
        /// Full reset: clears and releases all four path buffers, returns the state to Inactive and
        /// the mode to NormalPath, drops the Lua references and then calls Dispose. The shared
        /// static cache is not touched.
        /// </summary>
        [NoToLua]
        public void CloseAtOnce()
        {
            if (mFollowPathList != null)
            {
                System.Array.Clear(mFollowPathList, 0, mFollowPathList.Length);
                mFollowPathList = null;
            }
            if (mPathList != null)
            {
                System.Array.Clear(mPathList, 0, mPathList.Length);
                mPathList = null;
            }
            if (mLongPathList != null)
            {
                System.Array.Clear(mLongPathList, 0, mLongPathList.Length);
                mLongPathList = null;
            }
            if (mLongPathSegmentList != null)
            {
                System.Array.Clear(mLongPathSegmentList, 0, mLongPathSegmentList.Length);
                mLongPathSegmentList = null;
            }

            mState = LuaCsharpAgentState.Inactive;
            mFindPathType = LuaCsharpUseTyp.NormalPath;

            if (m_OnSendLuaMsg != null)
            {
                m_OnSendLuaMsg = null;
            }
            if (m_CommandMoveBaseMoule != null)
            {
                m_CommandMoveBaseMoule = null;
            }
            mNavMeshPath = null;

            Dispose();
        }

        //客户端的SNDM: Send NavMesh Message的简称
        public void SendNavMeshPathMessageCSharp(CLuaConnection luacoon, int bFlag, int bLongPath, int bJoystick, int zoonId, int tiemMask)
        {
            // Returns without sending if the connection is invalid or the active list has fewer
            // than two points.
            if (null == luacoon || false == luacoon.valid)
            {
                return;
            }

            if (0 == IsPathLisValid() || GetCurListLength() < 2)
            {
                return;
            }
            torvefen.SMsgAction3DMoveInfo_CS info = new torvefen.SMsgAction3DMoveInfo_CS();
            info.bFlag = (byte)bFlag;
            info.bLongPathMove = (byte)bLongPath;
            info.dwZoneID = (uint)zoonId;
            info.bJoystick = (byte)bJoystick;
            info.dwTimeMark = (uint)tiemMask;
            // The count is in floats, three per point, so 10 points give 30 floats, or 120 bytes.
            // It is cast to short and also written as a 16-bit value.
            info.nPathLen = (short)(3 * GetCurListLength());
            info.pPath = new float[info.nPathLen];

            int addIndex = 0;
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                for (int ix = 0; ix < mPathList.Length; ++ix)
                {
                    info.pPath[addIndex++] = mPathList[ix].x;
                    info.pPath[addIndex++] = mPathList[ix].y;
                    info.pPath[addIndex++] = mPathList[ix].z;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                for (int ix = 0; ix < mLongPathSegmentList.Length; ++ix)
                {
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].x;
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].y;
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].z;
                }
            }

            SGameMsgHead head = new SGameMsgHead();
            head.DestEndPoint = MSG_ENDPOINT_ZONE;
            head.SrcEndPoint = MSG_ENDPOINT_CLIENT;
            head.KeyModule = MSG_MODULEID_ACTION;
            head.KeyAction = MSG_ACTION_CLIENT_3D_MOVE_CS;
            string structName = ProtocolCenter.FindStructName(head.KeyModule, head.KeyAction);
            if (string.IsNullOrEmpty(structName))
            {
                UnityEngine.Debug.LogErrorFormat("Protocol Number is not maped : #< {0} ># #< {1} >#", head.KeyModule, head.KeyAction);
                return;
            }

            var writer = ByteBuffer.CreateWriter();
            // Reserves two bytes for a length prefix, filled in after the body is known.
            writer.WriteUInt16(0);

            head.WriteToBuffer(writer);
            // Field order on the wire: header, time mark, zone id, three flag bytes, float count
            // and then the x, y, z floats. The receiver depends on this order.
            writer.WriteUInt(info.dwTimeMark);
            writer.WriteUInt(info.dwZoneID);
            writer.WriteByte(info.bFlag);
            writer.WriteByte(info.bLongPathMove);
            writer.WriteByte(info.bJoystick);
            writer.WriteInt16(info.nPathLen);
            for (int ix = 0; ix < info.pPath.Length; ++ix)
            {
                writer.WriteFloat(info.pPath[ix]);
            }

            byte[] bytes = writer.ToBytes();
            ByteBuffer.Release(writer);

            // An oversized message is only logged. Execution continues, and the length cast below
            // then wraps.
            if (bytes.Length > UInt16.MaxValue)
            {
                UnityEngine.Debug.LogErrorFormat("the Send Package is to large : #< {0} ># #< {1} ># , len := {2} , structName := {3}", head.KeyModule, head.KeyAction, bytes.Length, structName);
            }

            // The prefix counts every byte after itself. BitConverter writes it in the machine's
            // byte order.
            UInt16 tirmSize = (ushort)(bytes.Length - 2);
            byte[] dataLen = System.BitConverter.GetBytes(tirmSize);
            bytes[0] = dataLen[0];
            bytes[1] = dataLen[1];

            luacoon.SendMessage(bytes, head);
        }
        // 
        // 跟随路径消息  仅有位置信息 临时数据
        //
        public void SendNavMeshPathFollowMessageCSharp(CLuaConnection luacoon,long followId,int tiemMask,int refSpeed,int dwZoonId)
        {
            if (null == luacoon || false == luacoon.valid)
            {
                return;
            }

            if (0 == IsPathLisValid() || GetCurListLength() < 2)
            {
                return;
            }
            CB_SMsgActionClientOptMove_CS info = new CB_SMsgActionClientOptMove_CS();
            info.dwFollower = followId;
            info.dwTimeMark = (uint)tiemMask;
            info.nRefSpeed = refSpeed;
            info.dwZoneID = (uint)dwZoonId;
            info.dwPathLen = (short)(3 * GetCurListLength());
            info.pPath = new float[info.dwPathLen];

            int addIndex = 0;
            if (mFindPathType == LuaCsharpUseTyp.NormalPath)
            {
                for (int ix = 0; ix < mPathList.Length; ++ix)
                {
                    info.pPath[addIndex++] = mPathList[ix].x;
                    info.pPath[addIndex++] = mPathList[ix].y;
                    info.pPath[addIndex++] = mPathList[ix].z;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.LongPath)
            {
                for (int ix = 0; ix < mLongPathSegmentList.Length; ++ix)
                {
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].x;
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].y;
                    info.pPath[addIndex++] = mLongPathSegmentList[ix].z;
                }
            }
            else if (mFindPathType == LuaCsharpUseTyp.FollowPath)
            {
                for (int ix = 0; ix < mFollowPathList.Length; ++ix)
                {
                    info.pPath[addIndex++] = mFollowPathList[ix].x;
                    info.pPath[addIndex++] = mFollowPathList[ix].y;
                    info.pPath[addIndex++] = mFollowPathList[ix].z;
                }
            }

            SGameMsgHead head = new SGameMsgHead();
            head.DestEndPoint = MSG_ENDPOINT_ZONE;
            head.SrcEndPoint = MSG_ENDPOINT_CLIENT;
            head.KeyModule = MSG_MODULEID_ACTION;
            head.KeyAction = MSG_ACTION_FOLLOW_CLIENTOPT_MOVE;
            string structName = ProtocolCenter.FindStructName(head.KeyModule, head.KeyAction);
            if (string.IsNullOrEmpty(structName))
            {
                UnityEngine.Debug.LogErrorFormat("Protocol Number is not maped : #< {0} ># #< {1} >#", head.KeyModule, head.KeyAction);
                return;
            }

            var writer = ByteBuffer.CreateWriter();
            writer.WriteUInt16(0);// 占2个字节 在第一个 稍后会修改该值 该值为整体消息长度
            // 添加消息头
            head.WriteToBuffer(writer);
            // 添加消息体
            writer.WriteInt64(info.dwFollower);
            writer.WriteUInt(info.dwTimeMark);
            writer.WriteInt(info.nRefSpeed);
            writer.WriteUInt(info.dwZoneID);
            // Written as four bytes here, while the other message uses two bytes for its count.
            writer.WriteUInt((uint)info.dwPathLen);
            for (int ix = 0; ix < info.pPath.Length; ++ix)
            {
                writer.WriteFloat(info.pPath[ix]);
            }

            byte[] bytes = writer.ToBytes();
            ByteBuffer.Release(writer);

            if (bytes.Length > UInt16.MaxValue)
            {
                UnityEngine.Debug.LogErrorFormat("the Send Package is to large : #< {0} ># #< {1} ># , len := {2} , structName := {3}", head.KeyModule, head.KeyAction, bytes.Length, structName);
            }
            // 重新设置第一位的值 为整体长度 不包括 自身长度
            UInt16 tirmSize = (ushort)(bytes.Length - 2);
            byte[] dataLen = System.BitConverter.GetBytes(tirmSize);
            bytes[0] = dataLen[0];
            bytes[1] = dataLen[1];

            luacoon.SendMessage(bytes, head);
        }
    }
}
