using System;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// This component is used as the base for a cell view.
    /// </summary>
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        /// <summary>
        /// The identifier of the cell view.
        /// </summary>
        public string cellIdentifier;

        /// <summary>
        /// The index into the list of cells that are being used to cover the scroll rect viewable area.
        /// This is a read-only value set by the scroller.
        /// </summary>
        [System.NonSerialized]
        public int cellIndex;

        /// <summary>
        /// The index of the data element that will be displayed by the view.
        /// This is a read-only value set by the scroller.
        /// </summary>
        [System.NonSerialized]
        public int dataIndex;

        /// <summary>
        /// Whether the cell is currently active.
        /// </summary>
        [System.NonSerialized]
        public bool active;

        #region Overrides
        /// <summary>
        ///  Called when the cell view is pulled out of the recycle bin for reuse.
        /// </summary>
        public virtual void RefreshCellView()
        {
            // override to do something when this cell is reused
        }

        /// <summary>
        /// Called when the cell view is taken out of reuse and put into the recycle bin.
        /// </summary>
        public virtual void RecycleCellView()
        {
            // override to do something when this cell is recycled
        }
        #endregion
    }
}
