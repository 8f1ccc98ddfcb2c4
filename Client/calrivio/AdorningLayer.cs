/*
 * Streams static decorations in and out around a view point by splitting them into a square grid
 * of cells, each groupSize world units wide, measured from an origin on the x/z plane. Build-side
 * calls (SetGroupSize, AddAdorningData, FillAdorningGroupData) fill the serialized lists.
 * StartAdorning then builds the per-cell lookup arrays and must run before UpdateAdorning. Each
 * UpdateAdorning rebuilds the candidate cell list when the view point changes cell. It unloads
 * loaded groups beyond the max distance, creates and loads groups within the min distance, and
 * forces LOD levels on registered LODGroups. Both distances are scaled by quality level or by a
 * dynamic factor.
 */
using System.Collections.Generic;
using UnityEngine;
namespace calrivio
{
    /// <summary>
    /// 摆件管理类
    /// </summary>
    public class AdorningLayer : QualityInfluenceable, IAdorningLayer
    {
        // 是否启用静态批处理加快显示
        public bool enableStaticBatching = true;	
        // 摆件更新应该卸载的间隔(秒)
        public float updateInterval = 0.5f;
        // 可视距离衰减系数
        public float visableDistanceAttenuateFact = 0.8f;
        [HideInInspector]
        public bool isBuilt = false;
        public bool showGizmos = false;


        // 静态摆件数据列表
        [SerializeField]
        [HideInInspector]
        private List<AdorningData> m_AdorningDataList = new List<AdorningData>();
        /// <summary>
        /// Grid width in cells; it is also the row stride of every flattened cell index, so it must
        /// match the data before StartAdorning sizes the arrays.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        private int m_GroupColCount;
        [SerializeField]
        [HideInInspector]
        private int m_GroupRowCount;
        /// <summary>
        /// Offset of the grid origin from the layer's transform; y holds the world z offset.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        private Vector2 m_OriginPointLocalPos;
        /// <summary>
        /// Side length of one square cell in world units; with the default 80, a view point 170
        /// units past the origin on x falls in column 2.
        /// </summary>
        [HideInInspector]
        public float groupSize = 80f;
        /// <summary>
        /// Only cells with at least one adorning are stored here (see FillAdorningGroupData).
        /// </summary>
        [SerializeField]
        [HideInInspector]
        private List<AdorningGroupData> m_AdorningGroupDataList =
            new List<AdorningGroupData>();
        /// <summary>
        /// When true, StartAdorning queues async loads of every prefab, pooling is turned off,
        /// OnGamePause keeps groups loaded, and distance unloads pass destroy false.
        /// </summary>
        public bool preload = false;

        /// <summary>
        /// A group is created and loaded only inside the min distance and unloaded only beyond the
        /// max. A group in the band between them keeps its current state, so small moves near the
        /// edge do not reload it.
        /// </summary>
        [SerializeField]
        private float m_VisableDistanceMin = 80;
        [SerializeField]
        private float m_VisableDistanceMax = 120;
        /// <summary>
        /// Layer-wide LOD switch distances; a LODRunningData with nonzero values overrides them per
        /// LODGroup.
        /// </summary>
        [SerializeField]
        private int m_lod1Distance = 50;
        [SerializeField]
        private int m_lod2Distance = 100;

        /// <summary>
        /// Groups currently loaded; the load check both adds to and removes from this list.
        /// </summary>
        private List<AdorningGroup> m_VisableGroups;	// 加载过的摆件组
        /// <summary>
        /// Flattened index of the view point's cell when m_GroupIndices was last rebuilt.
        /// </summary>
        private int m_CurGroupIndex = -1;
        /// <summary>
        /// One slot per cell in row-major order, filled lazily; a slot keeps its group after
        /// unload, so each cell's GameObject is created once and reused.
        /// </summary>
        private AdorningGroup[] m_AdorningGroups;
        /// <summary>
        /// Per-cell lookup built from m_AdorningGroupDataList in StartAdorning; empty cells stay
        /// null.
        /// </summary>
        private AdorningGroupData[] m_AdorningGroupDataMap;
        private bool enablePool = false;
        /// <summary>
        /// Copy of originPointPos taken in StartAdorning, so moving the layer afterwards does not
        /// shift the grid until StartAdorning runs again.
        /// </summary>
        private Vector2 m_OriginPointPos;
        private Vector3 m_ViewPointPosition = new Vector3();
        /// <summary>
        /// Scratch x/z difference; y holds the z difference.
        /// </summary>
        private Vector2 m_DistanceVector = new Vector2();
        private float m_lastUpdateTime;
        /// <summary>
        /// Any value other than 1 replaces the quality-based scaling of both visible distances.
        /// </summary>
        private float m_DynamicDistanceFact = 1;
        /// <summary>
        /// Candidate cells ordered from the view cell outward, ring by ring.
        /// </summary>
        private List<GroupPosition> m_GroupIndices;
        private struct GroupPosition
        {
            public int col, row;
            public GroupPosition(int _col, int _row)
            {
                col = _col;
                row = _row;
            }
        }

        private float m_VisableDistanceMaxRunning = 0f;
        private float m_VisableDistanceMinRunning = 0f;

        private const float FlyModeDistanceFact = 1.6f;


        public List<AdorningData> adorningDataList
        {
            get
            {
                return m_AdorningDataList;
            }
        }

        public List<AdorningGroupData> adorningGroupDataList
        {
            get
            {
                return m_AdorningGroupDataList;
            }
        }

        /// <summary>
        /// Converts between the stored local offset and world x/z: a transform at (10,0,20) with
        /// offset (-5,3) gives (5,23). The setter stores the offset relative to the current
        /// transform, so moving the layer later moves the origin too.
        /// </summary>
        public Vector2 originPointPos
        {
            get
            {
                Vector3 pos = this.transform.position;
                return new Vector2(
                    pos.x + m_OriginPointLocalPos.x,
                    this.transform.position.z + m_OriginPointLocalPos.y
                );
            }
            set
            {
                m_OriginPointLocalPos = new Vector2(
                    value.x - this.transform.position.x,
                    value.y - this.transform.position.z
                );
            }
        }

        public float visableDistanceMin
        {
            get
            {
                return m_VisableDistanceMin;
            }
            set
            {
                m_VisableDistanceMin = value;
            }
        }
        public float visableDistanceMax
        {
            get
            {
                return m_VisableDistanceMax;
            }
            set
            {
                m_VisableDistanceMax = value;
            }
        }
        /// <summary>
        /// Computed on every read, so quality changes take effect on the next update. Example: min
        /// 80 at Medium on a normal device gives 48. On a low-memory device, Low and Medium return
        /// a fixed 150 whatever the configured min. A dynamic factor of 1.6 gives 128 and skips the
        /// quality switch.
        /// </summary>
        public float visableDistanceMinRunning
        {
            get
            {
                if (m_DynamicDistanceFact != 1f)
                {
                    return m_VisableDistanceMin * m_DynamicDistanceFact;
                }

                switch (AdorningLayer.GetCurrentQualityLevel())
                {
                    case QualityLevel.Low:
                        if(CoreUtility.IsLowMemoryDevice())
                            return 150f;
                        else
                            return m_VisableDistanceMin * 0.4f;
                    case QualityLevel.Medium:
                        if (CoreUtility.IsLowMemoryDevice())
                            return 150f;
                        else
                            return m_VisableDistanceMin * 0.6f;
                    case QualityLevel.High:
                        return m_VisableDistanceMin * 1f;
                    case QualityLevel.VeryHigh:
                        return m_VisableDistanceMin * 1.2f;
                    default:
                        return m_VisableDistanceMin;
                }
            }
        }
        /// <summary>
        /// Same rules as the min: max 120 at VeryHigh gives 144, and low-memory devices at Low or
        /// Medium get a fixed 180.
        /// </summary>
        public float visableDistanceMaxRunning
        {
            get
            {
                if (m_DynamicDistanceFact != 1f)
                {
                    return m_VisableDistanceMax * m_DynamicDistanceFact;
                }
                switch (AdorningLayer.GetCurrentQualityLevel())
                {
                    case QualityLevel.Low:
                        if (CoreUtility.IsLowMemoryDevice())
                            return 180f;
                        else
                            return m_VisableDistanceMax * 0.4f;
                    case QualityLevel.Medium:
                        if (CoreUtility.IsLowMemoryDevice())
                            return 180f;
                        else
                            return m_VisableDistanceMax * 0.6f;
                    case QualityLevel.High:
                        return m_VisableDistanceMax * 1f;
                    case QualityLevel.VeryHigh:
                        return m_VisableDistanceMax * 1.2f;
                    default:
                        return m_VisableDistanceMax;
                }
            }
        }

        public int lod1Distance
        {
            get
            {
                return m_lod1Distance;
            }
            set
            {
                m_lod1Distance = value;
            }
        }
        public int lod2Distance
        {
            get
            {
                return m_lod2Distance;
            }
            set
            {
                m_lod2Distance = value;
            }
        }
        
        public float UpdateInterval
        {
            get
            {
                return updateInterval;
            }
        }

        public float LastUpdateTime
        {
            get
            {
                return m_lastUpdateTime;
            }
            set
            {
                m_lastUpdateTime = value;
            }
        }

        protected override void ApplyQualitySetting(QualityLevel level)
        {
            UpdateViewDistance();
        }

        /// <summary>
        /// Sets cell counts, not cell size (that is groupSize).
        /// </summary>
        public void SetGroupSize(int nCol, int nRow)
        {
            m_GroupColCount = nCol;
            m_GroupRowCount = nRow;
        }
        public void ClearAdorningData()
        {
            m_AdorningDataList.Clear();
        }
        /// <summary>
        /// Copies the adorning's current world transform, layer and LOD distances. The entry's
        /// position in the list is the index that group index lists refer to.
        /// </summary>
        public AdorningData AddAdorningData(int id, Adorning adorning, string prefabPath, LightMapBakedData[] lightMapDatas)
        {
            AdorningData newData = new AdorningData();
            newData.id = id;
            newData.layer = adorning.gameObject.layer;
            newData.position = adorning.transform.position;
            newData.eulerAngles = adorning.transform.eulerAngles;
            newData.lossyScale = adorning.transform.lossyScale;
            newData.adorningPath = prefabPath;
            newData.lightMapDatas = lightMapDatas;
            newData.lod1Distance = adorning.lod1Distance;
            newData.lod2Distance = adorning.lod2Distance;
            m_AdorningDataList.Add(newData);
            return newData;
        }
        /// <summary>
        /// Cells with no indices are dropped. Each kept entry carries its own colIndex/rowIndex, so
        /// the array's shape does not matter to StartAdorning.
        /// </summary>
        public void FillAdorningGroupData(AdorningGroupData[,] datas)
        {
            m_AdorningGroupDataList.Clear();

            int m = datas.GetLength(0);
            int n = datas.GetLength(1);
            for (int i = 0; i < m; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    AdorningGroupData groupData = datas[i, j];
                    if (groupData.adorningIndexList.Count > 0)
                    {
                        m_AdorningGroupDataList.Add(groupData);
                    }
                }
            }
        }

        //计算摆件组索引
        public int CalcGroupIndex(int colIndex, int rowIndex)
        {
            // Row-major with no bounds check: with 10 columns, col 3 and row 2 give 23. Callers
            // must pass in-range values.
            return m_GroupColCount * rowIndex + colIndex;
        }

        //开始重新放置摆件
        public void StartAdorning()
        {
            // Pooling is used only when neither static batching nor preload is on; with the
            // defaults it is off.
            enablePool = !(enableStaticBatching || preload);

            m_VisableGroups = new List<AdorningGroup>();
            m_OriginPointPos = originPointPos;
            m_AdorningGroups = new AdorningGroup[m_GroupColCount * m_GroupRowCount];
            // Resetting to -1 makes the next UpdateAdorning rebuild the candidate list for a view
            // point in any in-range cell.
            m_CurGroupIndex = -1;
            if(preload)
            {
                PreloadAdornings();
            }
            //设置摆件组数据
            m_AdorningGroupDataMap = new AdorningGroupData[m_GroupColCount * m_GroupRowCount];
            for (int i = 0; i < m_AdorningGroupDataList.Count; i++)
            {
                AdorningGroupData groupData = m_AdorningGroupDataList[i];
                int groupIndex = CalcGroupIndex(groupData.colIndex, groupData.rowIndex);
                // If two entries share a cell, the later one overwrites the earlier.
                m_AdorningGroupDataMap[groupIndex] = groupData;
            }
            // The random offset of up to one second gives layers started together different last
            // update times.
            m_lastUpdateTime = CoreUtility.Now + Random.Range(-1f, 1f);
        }

        //dynamic distance factor, will be on recover when == 1f
        public void SetDistanceFactor(float fact = 1f)
        {
            // The factor applies to the configured distances directly, e.g. 1.6 with min 80 gives
            // 128.
            m_DynamicDistanceFact = fact;
            UpdateViewDistance();
        }

        public void PreloadAdornings()
        {
            for (int i = 0; i < m_AdorningDataList.Count; ++i)
            {
                // Only queues the loads at priority 400 with no callbacks; nothing is stored here.
                GResources.LoadAsync(m_AdorningDataList[i].adorningPath, typeof(GameObject), null, null, 400);
            }
        }

        /// <summary>
        /// Unloads at most 10 groups per call, newest first, always with destroy true, so it must
        /// be called repeatedly to drain the list.
        /// </summary>
        public void UpdateStopAdorning()
        {
            for (var i = 0; i < 10; ++i)
            {
                int count = m_VisableGroups.Count;
                if (count == 0)
                    break;

                int index = count - 1;
                AdorningGroup adorningGroup = m_VisableGroups[index];
                adorningGroup.UnloadAdornings(this);
                m_VisableGroups.RemoveAt(index);
            }
        }
        /// <summary>
        /// Order matters: the load check walks the indices just rebuilt. m_VisableGroups only
        /// exists after StartAdorning.
        /// </summary>
        public void UpdateAdorning(Vector3 viewPos)
        {
            m_ViewPointPosition = viewPos;
            UpdateGroupIndices();
            UpdateLoadCheck();
            UpdateLodDistanceSwitch();
        }

        /// <summary>
        /// Unloads every loaded group with destroy true; preload layers keep everything.
        /// </summary>
        public void OnGamePause()
        {
            if (preload)
                return;
            int count = m_VisableGroups.Count;
            for (int i = count - 1; i >= 0; --i)
            {
                AdorningGroup adorningGroup = m_VisableGroups[i];
                adorningGroup.UnloadAdornings(this);
                m_VisableGroups.RemoveAt(i);
            }
        }
        public void OnGameResume()
        {
        }

        /// <summary>
        /// Drops out-of-grid cells; note the row-then-col parameter order, while GroupPosition
        /// takes col first.
        /// </summary>
        private void AddGroupIndex(int row, int col)
        {
            if (row < 0 || col < 0 || row >= m_GroupRowCount || col >= m_GroupColCount)
               return;
            m_GroupIndices.Add(new GroupPosition(col, row));
        }
        private void UpdateGroupIndices()
        {
            // The int cast truncates toward zero, so an offset of -30 with size 80 still maps to
            // column 0.
            int curCol = (int)((m_ViewPointPosition.x - m_OriginPointPos.x) / groupSize);
            int curRow = (int)((m_ViewPointPosition.z - m_OriginPointPos.y) / groupSize);
            int curGroupIndex = CalcGroupIndex(curCol, curRow);
            if (curGroupIndex == m_CurGroupIndex && m_GroupIndices != null)
                return;
            float minDist = visableDistanceMinRunning;
            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                minDist = 3000;
            }
            // Number of rings around the view cell: min 80 with size 80 gives 1, and min 48 also
            // gives 1.
            int groupDist = Mathf.CeilToInt(minDist / groupSize);
            if (m_GroupIndices == null)
                m_GroupIndices = new List<GroupPosition>();
            else
                m_GroupIndices.Clear();
            // Ring n adds a full top and bottom row of 2n+1 cells, then both side columns without
            // corners, 8n cells in all. With d rings that is (2d+1)² cells before bounds
            // filtering, e.g. 9 for d = 1.
            for (int n = 0; n != groupDist+1; ++n)
            {
                if (n == 0) { 
                    AddGroupIndex(curRow, curCol);
                    continue;
                }
                for (int i = -n; i <= n; ++i)
                {
                    AddGroupIndex(curRow - n, curCol + i);
                    AddGroupIndex(curRow + n, curCol + i);
                }
                for (int i = -n + 1; i < n; ++i)
                {
                    AddGroupIndex(curRow + i, curCol + n);
                    AddGroupIndex(curRow + i, curCol - n);
                }
            }
            m_CurGroupIndex = curGroupIndex;
        }
        private void UpdateLoadCheck()
        {
            // Squared so it compares with sqrMagnitude without a square root; 9000000 is 3000².
            float visableDistanceMaxSqrt = visableDistanceMaxRunning * visableDistanceMaxRunning;
            float visableDistanceMin = visableDistanceMinRunning;

            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                visableDistanceMaxSqrt = 9000000;
                visableDistanceMin = 3000;
            }

            int count = m_VisableGroups.Count;
            // Walks backwards so RemoveAt does not skip the next element.
            for (int i = count - 1; i >= 0; --i)
            {
                m_DistanceVector.x = m_VisableGroups[i].position.x - m_ViewPointPosition.x;
                m_DistanceVector.y = m_VisableGroups[i].position.z - m_ViewPointPosition.z;
                if (m_DistanceVector.sqrMagnitude > visableDistanceMaxSqrt)
                {
                    m_VisableGroups[i].UnloadAdornings(this, !preload);
                    m_VisableGroups.RemoveAt(i);
                }
            }

            // Unloading runs first, then every candidate cell is checked for creation and loading.
            float minSqrMagnitude = visableDistanceMin * visableDistanceMin;

            for (int m = 0; m < m_GroupIndices.Count; ++m)
            {
                AdorningGroupLoadCheck(m_GroupIndices[m].row, m_GroupIndices[m].col, minSqrMagnitude);
            }
        }
        /// <summary>
        /// Thresholds are on squared distance: 35 units (1225) gives 4, under 30 units gives 40,
        /// and beyond 200 gives 0.
        /// </summary>
        int GetPriorityLevel(float sqrDist)
        {
            if (sqrDist < 30 * 30)// very close decoration
                return 40;
            if (sqrDist < 40 * 40)
                return 4;
            if (sqrDist < 50 * 50)
                return 3;
            if (sqrDist < 100 * 100)//Moderately distant decoration.
                return 2;
            if (sqrDist < 200 * 200)
                return 1;
            else
                return 0;
        }
        private void AdorningGroupLoadCheck(int row, int col, float minSqrMagnitude)
        {
            // 检查且加载或者更新 索引为col，row的摆件组
            int indexCalc = m_GroupColCount * row + col;
            AdorningGroup adorningGroup = m_AdorningGroups[indexCalc];
            if (null == adorningGroup)
            {
                // 计算距离并且判定是否添加到m_AdorningGroups
                AdorningGroupData groupData = m_AdorningGroupDataMap[indexCalc];
                if (null == groupData || groupData.adorningIndexList.Count == 0)
                    return;
                m_DistanceVector.x = groupData.position.x - m_ViewPointPosition.x;
                m_DistanceVector.y = groupData.position.y - m_ViewPointPosition.z;
                // Candidate cells form a square, so corner cells beyond the min circle are skipped
                // before any object is created.
                if (m_DistanceVector.sqrMagnitude > minSqrMagnitude)
                    return;

                // The object is named after its cell and parented to the layer, which keeps the
                // cell's group in its slot for later reloads.
                GameObject groupGO = new GameObject(string.Format("AdorningGroup_c{0}_r{1}", col, row));
                groupGO.transform.SetParent(transform, false);
                groupGO.transform.position = new Vector3(groupData.position.x, 0, groupData.position.y);
                groupGO.transform.rotation = Quaternion.identity;
                groupGO.transform.localScale = Vector3.one;
                adorningGroup = groupGO.AddComponent<AdorningGroup>();
                adorningGroup.colIndex = col;
                adorningGroup.rowIndex = row;
                adorningGroup.adorningIndexList.Clear();
                adorningGroup.adorningIndexList.AddRange(groupData.adorningIndexList);
                m_AdorningGroups[indexCalc] = adorningGroup;
            }

            //加载size内的摆件组
            if (adorningGroup.isLoaded)
                return;

            m_DistanceVector.x = adorningGroup.position.x - m_ViewPointPosition.x;
            m_DistanceVector.y = adorningGroup.position.z - m_ViewPointPosition.z;
            float sqrMagnitude = m_DistanceVector.sqrMagnitude;
            // The priority passed to the manager comes from this same squared distance.
            if (sqrMagnitude <= minSqrMagnitude)
            {
                adorningGroup.LoadAdornings(this, enablePool, enableStaticBatching, GetPriorityLevel(sqrMagnitude));
                // Listed so that UpdateLoadCheck can unload it once it is beyond the max distance.
                m_VisableGroups.Add(adorningGroup);
            }
        }

        private bool TryGetViewPointPosition(out Vector3 pos)
        {
            if (null == AdorningManager.Me)
            {
                pos = Vector3.zero;
                return false;
            }
            pos = AdorningManager.Me.GetViewPointPosition();
            return true;
        }

        private void UpdateViewDistance()
        {
        }


        // for adrning update lodgroup
        private Dictionary<LODGroup, LODRunningData> m_LODGroupList = new Dictionary<LODGroup, LODRunningData>();

        public void UpdateAdrningLOD(LODGroup lodGroup, LODRunningData lodData) 
        { 
            if (null == lodGroup || null == lodGroup.gameObject)
            {
                return;
            }

            // The layer defaults apply unless the per-group data holds nonzero overrides.
            float dist1 = lod1Distance;
            float dist2 = lod2Distance;

            {
                if (lodData.lod1Distance != 0)
                {
                    dist1 = lodData.lod1Distance;
                }
                if (lodData.lod2Distance != 0)
                {
                    dist2 = lodData.lod2Distance;
                }
            }

            if (GlobalQualitySettings.debugVeryVeryHighQuality)
            {
                dist1 = 3000;
                dist2 = 5000;
            }

            // Uses full 3D distance from the LOD reference point, unlike the grid checks, which
            // use only x/z.
            Vector3 worldCenter = lodGroup.transform.TransformPoint(lodGroup.localReferencePoint);
            var cameraDist = Vector3.Distance(worldCenter, m_ViewPointPosition);

            var lodCount = lodGroup.lodCount;
            var lastForceLODIndex = lodData.forceLODIndex;
            // With dist1 50 and dist2 100: at 70 units a 3-level group gets 1 and a 1-level group
            // gets 0; at 150 units a 2-level group gets 1.
            if (cameraDist < dist1)
            {
                lodData.forceLODIndex = 0;
            }
            else if (cameraDist < dist2)
            {
                if (lodCount > 1)
                {
                    lodData.forceLODIndex = 1;
                }
                else
                {
                    lodData.forceLODIndex = 0;
                }
            }
            else
            {
                if (lodCount > 2)
                {
                    lodData.forceLODIndex = 2;
                }
                else if (lodCount > 1)
                {
                    lodData.forceLODIndex = 1;
                }
                else
                {
                    lodData.forceLODIndex = 0;
                }
            }

            // At quality 1 or below, level 1 is forced whatever the distance, when the group has it.
            if (GlobalQualitySettings.qualityLevel <= 1 && lodCount > 1)
            {
                lodData.forceLODIndex = 1;
            }

            // The starting value of -1 makes the first call always apply a level; after that, only
            // changes are applied.
            if (lastForceLODIndex == lodData.forceLODIndex)
            {
                return;
            }

            var adorning = lodGroup.GetComponent<Adorning>();
            // Lazy adornings switch levels themselves; all others go through ForceLOD.
            if (null != adorning && adorning.lazy)
            {
                adorning.SwitchLODLevel(lodData.forceLODIndex);
            }
            else
            {
                lodGroup.ForceLOD(lodData.forceLODIndex);
            }
        }
        private void UpdateLodDistanceSwitch()
        {
            if (m_LODGroupList.Count == 0)
            {
                return;
            }

            // When the layer's lod1Distance is not positive, no group is updated, even one with
            // its own overrides.
            if (lod1Distance <= 0)
            {
                return;
            }

            foreach (var item in m_LODGroupList)
            {
                UpdateAdrningLOD(item.Key, item.Value);
            }
        }

        public void AddLODGroup(LODGroup lodGroup, LODRunningData lodData)
        {
            // Uses the indexer, so registering the same group again replaces its data.
            m_LODGroupList[lodGroup] = lodData;
        }

        public void RemoveLODGroup(LODGroup lodGroup)
        {
            m_LODGroupList.Remove(lodGroup);
        }
    }

    /// <summary>
    /// Per-LODGroup state: zero distances fall back to the layer's, and forceLODIndex -1 means no
    /// level has been forced yet.
    /// </summary>
    public class LODRunningData
    {
        public int lod1Distance = 0;
        public int lod2Distance = 0;
        public int forceLODIndex = -1;
    }
}
