/*
 * Keeps a flat list of every node it created plus the list of root nodes, while the parent and
 * child links live in each TreeViewItem. InsertTreeViewItem instantiates Template, registers and
 * links the node, then calls RefreshTreeView. RefreshTreeView walks the roots depth-first in child
 * order, giving each visible node the next row and deactivating descendants of collapsed nodes,
 * then sizes the TreeItems content to the row count. The check queries read each node's Toggle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// 树形控件
    /// Nodes are copies of Template placed under TreeItems. RefreshTreeView lays the visible nodes
    /// out top-down, one row each, indented by depth; children of a closed node are hidden.
    /// </summary>
    public class TreeViewControl : MonoBehaviour
    {
        public GameObject Template;
        public Transform TreeItems;
        public int VerticalItemSpace = 0;
        public int HorizontalItemSpace = 20;
        public int ItemWidth = 0;
        public int ItemHeight = 30;
        public Sprite ItemExpandIcon;
        public Sprite ItemCollapseIcon;
        public Sprite ItemLeafNodeIcon;
        public GameObjectEvent onClickItemEvent = new GameObjectEvent();
        public GameObjectEvent onExpandingItemEvent = new GameObjectEvent();

        private List<TreeViewItem> m_RootItems = new List<TreeViewItem>();
        private List<TreeViewItem> m_AllItems = new List<TreeViewItem>();

        /// <summary>
        /// Whether the check box of the first node named itemName is on.
        /// </summary>
        public bool ItemIsCheck(string itemName)
        {
            // Linear scan in creation order. If no node has the name, or the node has no Toggle,
            // the result is false.
            for (int i = 0; i < m_AllItems.Count; ++i)
            {
                if (m_AllItems[i].ItemName == itemName)
                {
                    return IsChecked(m_AllItems[i]);
                }
            }
            return false;
        }

        /// <summary>
        /// Names come out in creation order, not tree order. A node without a Toggle is skipped.
        /// </summary>
        public List<string> ItemsIsCheck()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < m_AllItems.Count; ++i)
            {
                if (IsChecked(m_AllItems[i]))
                {
                    names.Add(m_AllItems[i].ItemName);
                }
            }
            return names;
        }

        private static bool IsChecked(TreeViewItem item)
        {
            Toggle toggle = item.GetComponentInChildren<Toggle>();
            return null != toggle && toggle.isOn;
        }

        public void RefreshTreeView()
        {
            // Unity objects destroyed elsewhere compare equal to null, so those nodes are dropped
            // from both lists before layout touches them.
            m_AllItems.RemoveAll(item => null == item);
            m_RootItems.RemoveAll(item => null == item);
            int row = 0;
            for (int i = 0; i < m_RootItems.Count; ++i)
            {
                LayoutItem(m_RootItems[i], true, ref row);
            }
            RectTransform content = TreeItems as RectTransform;
            if (null != content)
            {
                Vector2 size = content.sizeDelta;
                // For example, 5 visible rows with ItemHeight 30 and VerticalItemSpace 4 give a
                // content height of 170. With no nodes the height becomes 0.
                size.y = row * (ItemHeight + VerticalItemSpace);
                content.sizeDelta = size;
            }
        }

        private void LayoutItem(TreeViewItem item, bool visible, ref int row)
        {
            // Hidden nodes are still visited, so collapsing a node deactivates its whole subtree.
            // Only visible nodes consume a row.
            item.gameObject.SetActive(visible);
            if (visible)
            {
                item.RefreshItemState();
                // x is depth times the indent and y goes downward by row. For example, depth 2 at
                // row 3 with indent 20, height 30 and spacing 0 is placed at (40, -90).
                item.transform.localPosition = new Vector3(item.GetHierarchy() * HorizontalItemSpace, -row * (ItemHeight + VerticalItemSpace), 0f);
                RectTransform rect = item.transform as RectTransform;
                // The size is set only when both dimensions are positive. The default ItemWidth of
                // 0 leaves the Template's own size.
                if (null != rect && ItemWidth > 0 && ItemHeight > 0)
                {
                    rect.sizeDelta = new Vector2(ItemWidth, ItemHeight);
                }
                ++row;
            }
            bool childVisible = visible && item.IsExpanding;
            for (int i = 0; i < item.GetChildrenNumber(); ++i)
            {
                LayoutItem(item.GetChildrenByIndex(i), childVisible, ref row);
            }
        }

        /// <summary>
        /// Makes a node from Template as the last child of parent (a root node when parent is
        /// nil) and lays the tree out again.
        /// </summary>
        public TreeViewItem InsertTreeViewItem(TreeViewItem parent)
        {
            return InsertTreeViewItem(parent, null);
        }

        /// <summary>
        /// As above, but the node goes right after the sibling 'after' (last when it is not a
        /// child of parent).
        /// </summary>
        public TreeViewItem InsertTreeViewItem(TreeViewItem parent, TreeViewItem after)
        {
            if (null == Template)
            {
                calrivioLogUtil.GError("TreeViewControl.InsertTreeViewItem Template is null : " + name);
                return null;
            }
            GameObject go = Instantiate(Template);
            // Passing false for worldPositionStays keeps the Template's local layout under the new
            // parent. Without TreeItems, nodes go under the control itself.
            go.transform.SetParent(null != TreeItems ? TreeItems : transform, false);
            go.SetActive(true);
            TreeViewItem item = go.GetComponent<TreeViewItem>();
            if (null == item)
            {
                item = go.AddComponent<TreeViewItem>();
            }
            // A new node starts as a collapsed leaf. It becomes a branch only when InsertChildren
            // gives it a child.
            item.Controler = this;
            item.IsLeafNode = true;
            item.IsExpanding = false;
            m_AllItems.Add(item);
            if (null == parent)
            {
                // When 'after' is absent or is not a root, IndexOf gives -1 and the node is
                // appended.
                int index = null == after ? -1 : m_RootItems.IndexOf(after);
                m_RootItems.Insert(index < 0 ? m_RootItems.Count : index + 1, item);
                // SetParent(null) resets the node's depth to 0.
                item.SetParent(null);
            }
            else
            {
                int index = -1;
                for (int i = 0; null != after && i < parent.GetChildrenNumber(); ++i)
                {
                    if (parent.GetChildrenByIndex(i) == after)
                    {
                        index = i;
                    }
                }
                // InsertChildren also sets the node's depth from the parent and marks the parent
                // as a branch.
                parent.InsertChildren(index < 0 ? parent.GetChildrenNumber() : index + 1, item);
            }
            // Every insert re-lays out the whole tree.
            RefreshTreeView();
            return item;
        }

        public void DestroyTreeViewItems()
        {
            for (int i = 0; i < m_AllItems.Count; ++i)
            {
                if (null != m_AllItems[i])
                {
                    // Destroy takes effect at the end of the frame, but the lists are cleared at
                    // once. The following refresh therefore lays out nothing and sets the content
                    // height to 0.
                    Destroy(m_AllItems[i].gameObject);
                }
            }
            m_AllItems.Clear();
            m_RootItems.Clear();
            RefreshTreeView();
        }
    }
}
