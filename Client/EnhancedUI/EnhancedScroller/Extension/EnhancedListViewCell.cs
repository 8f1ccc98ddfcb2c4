/*
 * Forwards each reuse of a pooled list cell to an assignable callback, and on recycling clears
 * that callback and lets an attached UIWindowBehaviour, if present, recycle itself.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

namespace EnhancedUI.EnhancedScroller.Extension
{
    /// <summary>
    /// This class is a simple cell view that will display the values for the list.
    /// </summary>
    public class EnhancedListViewCell : EnhancedScrollerCellView
    {
        [NonSerialized]
        [HideInInspector]
        public UnityAction<GameObject> onRefreshCellView;


        #region LuaSupport Notion

        [NoToLua]
        public override void RefreshCellView()
        {
            if (onRefreshCellView != null) {
                onRefreshCellView(gameObject);
            }
        }

        [NoToLua]
        public override void RecycleCellView() {
            // Cleared so that a reused cell runs no stale refresh callback; until a new one is
            // assigned, refreshing does nothing.
            onRefreshCellView = null;

            var window = GetComponent<UIWindowBehaviour>();
            if (null != window) {
                window.ManualRecycle();
            }
        }
        #endregion
    }
}
