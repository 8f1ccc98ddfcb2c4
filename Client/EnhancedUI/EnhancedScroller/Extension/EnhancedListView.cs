using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

namespace EnhancedUI.EnhancedScroller.Extension
{
    /// <summary>
    /// This class allows the user to use an EnhancedScroller and EnhancedListViewCell components
    /// to post a simple list.  This is also a demonstration of how to use an EnhancedScroller
    /// and an EnhancedScrollerCellView.
    /// </summary>
    public class EnhancedListView : MonoBehaviour, IEnhancedScrollerDelegate
    {
		#region Inspector Variables

        /// <summary>
        /// The EnhancedScroller attached to the list view
        /// </summary>
        public EnhancedScroller m_Scroller;

        [NoToLua]
        /// <summary>
        /// The size of each cell in the list
        /// </summary>
        public float m_CellViewSize;

        /// <summary>
        /// The number of cells in the list
        /// </summary>
        public int m_CellCount;

        /// <summary>
        /// This prefab will be instantiated at runtime to display each cell in the list
        /// </summary>
        public EnhancedListViewCell m_CellViewPrefab;

        [HideInInspector]
        public GameObjectEvent onGetCellView;

        
        [HideInInspector]
        public GameObjectEvent onCellViewVisiable;

        [HideInInspector]
        public UnityEvent onReloadData;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the number of cells in the list
        /// </summary>
        public int CellCount{ get { return m_CellCount; } }


        /// <summary>
        /// Sets the cell count and reloads the list to show new values
        /// </summary>
        public virtual void SetCellCount(int cellCount, bool reload)
        {
            // The count is stored only when it differs, and a negative value is stored as zero, so
            // SetCellCount(-3, false) leaves CellCount at 0.
            if (cellCount != m_CellCount)
            {
                m_CellCount = cellCount;

                if (m_CellCount < 0)
                {
                    m_CellCount = 0;
                }
            }

            // Reloading does not depend on whether the count changed, so passing the same count
            // with reload true still rebuilds the visible rows.
            if (reload && null != m_Scroller)
            {
                m_Scroller.ReloadData();
            }
        }


        /// <summary>
        /// This gets the prefab that is used to create the cells
        /// </summary>
        public EnhancedListViewCell CellViewPrefab
        {
            get { return m_CellViewPrefab; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// This function gets the number of cells to use in the list
        /// </summary>
        /// <param name="scroller"></param>
        /// <returns></returns>
        public virtual int GetNumberOfCells(EnhancedScroller scroller)
        {
            return m_CellCount;
        }


        /// <summary>
        /// This gets the cell size from the inspector variable
        /// </summary>
        /// <param name="scroller"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        public virtual float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            // Every row gets the same size whatever its dataIndex. A per-row height needs an
            // override.
            return m_CellViewSize;
        }


        /// <summary>
        /// Gets a reusable cell view from the EnhancedScroller's pooling system
        /// </summary>
        /// <param name="scroller"></param>
        /// <param name="dataIndex"></param>
        /// <param name="cellIndex"></param>
        /// <returns></returns>
        public virtual EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The scroller may return a pooled view that last showed another row, so the name and
            // both indices are reset on every fetch.
            EnhancedScrollerCellView cellView = scroller.GetCellView(m_CellViewPrefab,cellIndex);
            cellView.name = "Cell " + dataIndex.ToString();
            cellView.dataIndex = dataIndex;
            cellView.cellIndex = cellIndex;
            EnhancedListViewCell simpleCell = cellView as EnhancedListViewCell;
            // Listeners hear about the fetch only when the view is an EnhancedListViewCell.
            if (null != simpleCell && onGetCellView != null) {
                onGetCellView.Invoke(simpleCell.gameObject);
            }

            return cellView;
        }

        public virtual void OnReloadData() {
            if (onReloadData != null) {
                onReloadData.Invoke();
            }
        }

        protected virtual void OnCellViewVisibilityChanged(EnhancedScrollerCellView cellView) {
            if (null == cellView) {
                return;
            }
            if (null == onCellViewVisiable) {
                return;
            }
            // The event fires only when a view becomes visible. Views being hidden raise nothing.
            if (cellView.active) {
                onCellViewVisiable.Invoke(cellView.gameObject);
            }
        }
        #endregion

        /// <summary>
        /// Until Start runs, the scroller has no delegate here. Without an assigned scroller, one
        /// on the same GameObject is used.
        /// </summary>
        protected virtual void Start() {
            if (null == m_Scroller) {
                m_Scroller = GetComponent<EnhancedScroller>();
            }
            if (null != m_Scroller) {
                m_Scroller.Delegate = this;
                m_Scroller.cellViewVisibilityChanged = OnCellViewVisibilityChanged;

                //CellViewPrefab 不能是EnhancedScroller的孩子

                if (null != m_CellViewPrefab && m_CellViewPrefab.transform.IsChildOf(m_Scroller.transform)) {
                    // This only logs. The delegate and visibility callback stay assigned.
                    Debug.LogErrorFormat("EnhancedListView.m_CellViewPrefab can't be it's child , NodePath : {0}",m_Scroller.transform.GetNodePath());
                }

            }
        }
    }
}
